/*
 * Declares one query that hands back two double time values and returns a bool.
 */
namespace Facepunch.Sky
{
    public interface ITimeProvider
    {
        bool GetTimeOfDay(out double time, out double visualTime);
    }
}
