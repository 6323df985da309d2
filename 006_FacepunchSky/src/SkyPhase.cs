/*
 * Names four sky phases: day 0, night 1, dawn 2, dusk 3.
 */
namespace Facepunch.Sky
{
    public enum SkyPhase
    {
        Day = 0,
        Night = 1,
        Dawn = 2,
        Dusk = 3
    }
}
