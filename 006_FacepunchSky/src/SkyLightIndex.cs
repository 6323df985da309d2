/*
 * Numbers the two sky lights, sun 0 and moon 1.
 */
namespace Facepunch.Sky
{
    public enum SkyLightIndex
    {
        Sun = 0,
        Moon = 1,
    }
}
