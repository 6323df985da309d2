/*
 * Gives Mod a write-only indexer that copies chosen groups of settings from one Mod into another,
 * with a ModFlags mask picking the groups. Writing m[flags] = source runs one test per group. When
 * every bit of that group's ModFlags constant is set in flags, the setter copies that group's
 * values from source into m, one leaf member at a time; otherwise it leaves the group as it was.
 * The groups are independent: each block reads only one field of value and writes only the field
 * of the same name on this instance, so the order of the blocks does not change the result. The
 * indexer has no get accessor, so nothing is read back through it.
 */
namespace Facepunch
{
	namespace Sky
	{
        public partial struct Mod : System.IEquatable<Mod>
        {
            /// <summary>
            /// Set-only indexer for partial overwrites: m[flags] = other leaves m unchanged except
            /// for the groups selected by flags, which take other's values. Because Mod is a
            /// struct, the write lands in the storage m names (a local, a field or an array
            /// element), and value arrives as a copy, so m[flags] = m changes nothing. Combining
            /// constants with | copies several groups in one call. Bits in flags that belong to no
            /// group's constant have no effect, because each test masks flags with its own constant
            /// first.
            /// </summary>
            public Mod this[ModFlags flags]
            {
                // The tests run top to bottom but never depend on each other, so any mix of groups
                // can be selected. A test passes only when all bits of its constant are in flags.
                // With flags set to exactly cloud_Cover, (cloud_Cover & cloud_Cover) ==
                // cloud_Cover holds and that group's four slots are copied; any other group's test
                // passes only if all of that group's bits also lie inside cloud_Cover. Copying is
                // per leaf member, so a member added to one of these nested types is not copied
                // until a line for it is written here.
                set
                {
                    // cloud_ColorVariance is copied as four parts i, j, k and l, each holding
                    // parts a and b with members x, y and z, which makes 24 assignments. The list
                    // must name every leaf, because any leaf left out keeps the value this
                    // instance already had, and the struct would then hold half of one source and
                    // half of another.
                    if ((flags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
                    {
						cloud_ColorVariance.i.a.x = value.cloud_ColorVariance.i.a.x;
						cloud_ColorVariance.i.a.y = value.cloud_ColorVariance.i.a.y;
						cloud_ColorVariance.i.a.z = value.cloud_ColorVariance.i.a.z;
						cloud_ColorVariance.i.b.x = value.cloud_ColorVariance.i.b.x;
						cloud_ColorVariance.i.b.y = value.cloud_ColorVariance.i.b.y;
						cloud_ColorVariance.i.b.z = value.cloud_ColorVariance.i.b.z;
						cloud_ColorVariance.j.a.x = value.cloud_ColorVariance.j.a.x;
						cloud_ColorVariance.j.a.y = value.cloud_ColorVariance.j.a.y;
						cloud_ColorVariance.j.a.z = value.cloud_ColorVariance.j.a.z;
						cloud_ColorVariance.j.b.x = value.cloud_ColorVariance.j.b.x;
						cloud_ColorVariance.j.b.y = value.cloud_ColorVariance.j.b.y;
						cloud_ColorVariance.j.b.z = value.cloud_ColorVariance.j.b.z;
						cloud_ColorVariance.k.a.x = value.cloud_ColorVariance.k.a.x;
						cloud_ColorVariance.k.a.y = value.cloud_ColorVariance.k.a.y;
						cloud_ColorVariance.k.a.z = value.cloud_ColorVariance.k.a.z;
						cloud_ColorVariance.k.b.x = value.cloud_ColorVariance.k.b.x;
						cloud_ColorVariance.k.b.y = value.cloud_ColorVariance.k.b.y;
						cloud_ColorVariance.k.b.z = value.cloud_ColorVariance.k.b.z;
						cloud_ColorVariance.l.a.x = value.cloud_ColorVariance.l.a.x;
						cloud_ColorVariance.l.a.y = value.cloud_ColorVariance.l.a.y;
						cloud_ColorVariance.l.a.z = value.cloud_ColorVariance.l.a.z;
						cloud_ColorVariance.l.b.x = value.cloud_ColorVariance.l.b.x;
						cloud_ColorVariance.l.b.y = value.cloud_ColorVariance.l.b.y;
						cloud_ColorVariance.l.b.z = value.cloud_ColorVariance.l.b.z;
                    }
                    // Same 24-leaf layout as cloud_ColorVariance, but behind its own flag. A
                    // caller can therefore overwrite cloud_NearColorVariance without touching
                    // cloud_ColorVariance, or copy both by passing both constants.
                    if ((flags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
                    {
						cloud_NearColorVariance.i.a.x = value.cloud_NearColorVariance.i.a.x;
						cloud_NearColorVariance.i.a.y = value.cloud_NearColorVariance.i.a.y;
						cloud_NearColorVariance.i.a.z = value.cloud_NearColorVariance.i.a.z;
						cloud_NearColorVariance.i.b.x = value.cloud_NearColorVariance.i.b.x;
						cloud_NearColorVariance.i.b.y = value.cloud_NearColorVariance.i.b.y;
						cloud_NearColorVariance.i.b.z = value.cloud_NearColorVariance.i.b.z;
						cloud_NearColorVariance.j.a.x = value.cloud_NearColorVariance.j.a.x;
						cloud_NearColorVariance.j.a.y = value.cloud_NearColorVariance.j.a.y;
						cloud_NearColorVariance.j.a.z = value.cloud_NearColorVariance.j.a.z;
						cloud_NearColorVariance.j.b.x = value.cloud_NearColorVariance.j.b.x;
						cloud_NearColorVariance.j.b.y = value.cloud_NearColorVariance.j.b.y;
						cloud_NearColorVariance.j.b.z = value.cloud_NearColorVariance.j.b.z;
						cloud_NearColorVariance.k.a.x = value.cloud_NearColorVariance.k.a.x;
						cloud_NearColorVariance.k.a.y = value.cloud_NearColorVariance.k.a.y;
						cloud_NearColorVariance.k.a.z = value.cloud_NearColorVariance.k.a.z;
						cloud_NearColorVariance.k.b.x = value.cloud_NearColorVariance.k.b.x;
						cloud_NearColorVariance.k.b.y = value.cloud_NearColorVariance.k.b.y;
						cloud_NearColorVariance.k.b.z = value.cloud_NearColorVariance.k.b.z;
						cloud_NearColorVariance.l.a.x = value.cloud_NearColorVariance.l.a.x;
						cloud_NearColorVariance.l.a.y = value.cloud_NearColorVariance.l.a.y;
						cloud_NearColorVariance.l.a.z = value.cloud_NearColorVariance.l.a.z;
						cloud_NearColorVariance.l.b.x = value.cloud_NearColorVariance.l.b.x;
						cloud_NearColorVariance.l.b.y = value.cloud_NearColorVariance.l.b.y;
						cloud_NearColorVariance.l.b.z = value.cloud_NearColorVariance.l.b.z;
                    }
                    // weather_Fog is copied as parts a to d, each with six members x, y, z, w, u
                    // and v, for 24 assignments. It is the widest per-part layout in this setter,
                    // so a new member in these parts needs four new lines, one per part.
                    if ((flags & ModFlags.weather_Fog) == ModFlags.weather_Fog)
                    {
						weather_Fog.a.x = value.weather_Fog.a.x;
						weather_Fog.a.y = value.weather_Fog.a.y;
						weather_Fog.a.z = value.weather_Fog.a.z;
						weather_Fog.a.w = value.weather_Fog.a.w;
						weather_Fog.a.u = value.weather_Fog.a.u;
						weather_Fog.a.v = value.weather_Fog.a.v;
						weather_Fog.b.x = value.weather_Fog.b.x;
						weather_Fog.b.y = value.weather_Fog.b.y;
						weather_Fog.b.z = value.weather_Fog.b.z;
						weather_Fog.b.w = value.weather_Fog.b.w;
						weather_Fog.b.u = value.weather_Fog.b.u;
						weather_Fog.b.v = value.weather_Fog.b.v;
						weather_Fog.c.x = value.weather_Fog.c.x;
						weather_Fog.c.y = value.weather_Fog.c.y;
						weather_Fog.c.z = value.weather_Fog.c.z;
						weather_Fog.c.w = value.weather_Fog.c.w;
						weather_Fog.c.u = value.weather_Fog.c.u;
						weather_Fog.c.v = value.weather_Fog.c.v;
						weather_Fog.d.x = value.weather_Fog.d.x;
						weather_Fog.d.y = value.weather_Fog.d.y;
						weather_Fog.d.z = value.weather_Fog.d.z;
						weather_Fog.d.w = value.weather_Fog.d.w;
						weather_Fog.d.u = value.weather_Fog.d.u;
						weather_Fog.d.v = value.weather_Fog.d.v;
                    }
                    // Scattering groups use parts a to d with five members x, y, z, w and u each,
                    // so each group takes 20 assignments. The day and night groups have separate
                    // flags, so one can be replaced while the other keeps its current values.
                    if ((flags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
                    {
						daySky_Scattering.a.x = value.daySky_Scattering.a.x;
						daySky_Scattering.a.y = value.daySky_Scattering.a.y;
						daySky_Scattering.a.z = value.daySky_Scattering.a.z;
						daySky_Scattering.a.w = value.daySky_Scattering.a.w;
						daySky_Scattering.a.u = value.daySky_Scattering.a.u;
						daySky_Scattering.b.x = value.daySky_Scattering.b.x;
						daySky_Scattering.b.y = value.daySky_Scattering.b.y;
						daySky_Scattering.b.z = value.daySky_Scattering.b.z;
						daySky_Scattering.b.w = value.daySky_Scattering.b.w;
						daySky_Scattering.b.u = value.daySky_Scattering.b.u;
						daySky_Scattering.c.x = value.daySky_Scattering.c.x;
						daySky_Scattering.c.y = value.daySky_Scattering.c.y;
						daySky_Scattering.c.z = value.daySky_Scattering.c.z;
						daySky_Scattering.c.w = value.daySky_Scattering.c.w;
						daySky_Scattering.c.u = value.daySky_Scattering.c.u;
						daySky_Scattering.d.x = value.daySky_Scattering.d.x;
						daySky_Scattering.d.y = value.daySky_Scattering.d.y;
						daySky_Scattering.d.z = value.daySky_Scattering.d.z;
						daySky_Scattering.d.w = value.daySky_Scattering.d.w;
						daySky_Scattering.d.u = value.daySky_Scattering.d.u;
                    }
                    // Night counterpart of the daySky_Scattering block. As written, the two member
                    // lists match leaf for leaf, so a member added to one of the shared part types
                    // needs a line in both blocks.
                    if ((flags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
                    {
						nightSky_Scattering.a.x = value.nightSky_Scattering.a.x;
						nightSky_Scattering.a.y = value.nightSky_Scattering.a.y;
						nightSky_Scattering.a.z = value.nightSky_Scattering.a.z;
						nightSky_Scattering.a.w = value.nightSky_Scattering.a.w;
						nightSky_Scattering.a.u = value.nightSky_Scattering.a.u;
						nightSky_Scattering.b.x = value.nightSky_Scattering.b.x;
						nightSky_Scattering.b.y = value.nightSky_Scattering.b.y;
						nightSky_Scattering.b.z = value.nightSky_Scattering.b.z;
						nightSky_Scattering.b.w = value.nightSky_Scattering.b.w;
						nightSky_Scattering.b.u = value.nightSky_Scattering.b.u;
						nightSky_Scattering.c.x = value.nightSky_Scattering.c.x;
						nightSky_Scattering.c.y = value.nightSky_Scattering.c.y;
						nightSky_Scattering.c.z = value.nightSky_Scattering.c.z;
						nightSky_Scattering.c.w = value.nightSky_Scattering.c.w;
						nightSky_Scattering.c.u = value.nightSky_Scattering.c.u;
						nightSky_Scattering.d.x = value.nightSky_Scattering.d.x;
						nightSky_Scattering.d.y = value.nightSky_Scattering.d.y;
						nightSky_Scattering.d.z = value.nightSky_Scattering.d.z;
						nightSky_Scattering.d.w = value.nightSky_Scattering.d.w;
						nightSky_Scattering.d.u = value.nightSky_Scattering.d.u;
                    }
                    // Light intensity groups copy parts a to d with members x, y, z and w each, 16
                    // assignments per group. Passing daySky_LightIntensity alone copies these 16
                    // values and leaves nightSky_LightIntensity as it was.
                    if ((flags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
                    {
						daySky_LightIntensity.a.x = value.daySky_LightIntensity.a.x;
						daySky_LightIntensity.a.y = value.daySky_LightIntensity.a.y;
						daySky_LightIntensity.a.z = value.daySky_LightIntensity.a.z;
						daySky_LightIntensity.a.w = value.daySky_LightIntensity.a.w;
						daySky_LightIntensity.b.x = value.daySky_LightIntensity.b.x;
						daySky_LightIntensity.b.y = value.daySky_LightIntensity.b.y;
						daySky_LightIntensity.b.z = value.daySky_LightIntensity.b.z;
						daySky_LightIntensity.b.w = value.daySky_LightIntensity.b.w;
						daySky_LightIntensity.c.x = value.daySky_LightIntensity.c.x;
						daySky_LightIntensity.c.y = value.daySky_LightIntensity.c.y;
						daySky_LightIntensity.c.z = value.daySky_LightIntensity.c.z;
						daySky_LightIntensity.c.w = value.daySky_LightIntensity.c.w;
						daySky_LightIntensity.d.x = value.daySky_LightIntensity.d.x;
						daySky_LightIntensity.d.y = value.daySky_LightIntensity.d.y;
						daySky_LightIntensity.d.z = value.daySky_LightIntensity.d.z;
						daySky_LightIntensity.d.w = value.daySky_LightIntensity.d.w;
                    }
                    // Night version of the block above, with the same 16 leaves read from
                    // value.nightSky_LightIntensity.
                    if ((flags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
                    {
						nightSky_LightIntensity.a.x = value.nightSky_LightIntensity.a.x;
						nightSky_LightIntensity.a.y = value.nightSky_LightIntensity.a.y;
						nightSky_LightIntensity.a.z = value.nightSky_LightIntensity.a.z;
						nightSky_LightIntensity.a.w = value.nightSky_LightIntensity.a.w;
						nightSky_LightIntensity.b.x = value.nightSky_LightIntensity.b.x;
						nightSky_LightIntensity.b.y = value.nightSky_LightIntensity.b.y;
						nightSky_LightIntensity.b.z = value.nightSky_LightIntensity.b.z;
						nightSky_LightIntensity.b.w = value.nightSky_LightIntensity.b.w;
						nightSky_LightIntensity.c.x = value.nightSky_LightIntensity.c.x;
						nightSky_LightIntensity.c.y = value.nightSky_LightIntensity.c.y;
						nightSky_LightIntensity.c.z = value.nightSky_LightIntensity.c.z;
						nightSky_LightIntensity.c.w = value.nightSky_LightIntensity.c.w;
						nightSky_LightIntensity.d.x = value.nightSky_LightIntensity.d.x;
						nightSky_LightIntensity.d.y = value.nightSky_LightIntensity.d.y;
						nightSky_LightIntensity.d.z = value.nightSky_LightIntensity.d.z;
						nightSky_LightIntensity.d.w = value.nightSky_LightIntensity.d.w;
                    }
                    // sky_ambientIntensity has the same a-to-d by x, y, z, w shape as the two
                    // light intensity groups, but it is selected by its own flag and is not copied
                    // along with either of them.
                    if ((flags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
                    {
						sky_ambientIntensity.a.x = value.sky_ambientIntensity.a.x;
						sky_ambientIntensity.a.y = value.sky_ambientIntensity.a.y;
						sky_ambientIntensity.a.z = value.sky_ambientIntensity.a.z;
						sky_ambientIntensity.a.w = value.sky_ambientIntensity.a.w;
						sky_ambientIntensity.b.x = value.sky_ambientIntensity.b.x;
						sky_ambientIntensity.b.y = value.sky_ambientIntensity.b.y;
						sky_ambientIntensity.b.z = value.sky_ambientIntensity.b.z;
						sky_ambientIntensity.b.w = value.sky_ambientIntensity.b.w;
						sky_ambientIntensity.c.x = value.sky_ambientIntensity.c.x;
						sky_ambientIntensity.c.y = value.sky_ambientIntensity.c.y;
						sky_ambientIntensity.c.z = value.sky_ambientIntensity.c.z;
						sky_ambientIntensity.c.w = value.sky_ambientIntensity.c.w;
						sky_ambientIntensity.d.x = value.sky_ambientIntensity.d.x;
						sky_ambientIntensity.d.y = value.sky_ambientIntensity.d.y;
						sky_ambientIntensity.d.z = value.sky_ambientIntensity.d.z;
						sky_ambientIntensity.d.w = value.sky_ambientIntensity.d.w;
                    }
                    // From here the vector groups use parts a to d with only x, y and z, 12
                    // assignments each. cloud_NearSpeed and cloud_Speed have separate flags, so
                    // copying one speed group does not carry the other with it.
                    if ((flags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
                    {
						cloud_NearSpeed.a.x = value.cloud_NearSpeed.a.x;
						cloud_NearSpeed.a.y = value.cloud_NearSpeed.a.y;
						cloud_NearSpeed.a.z = value.cloud_NearSpeed.a.z;
						cloud_NearSpeed.b.x = value.cloud_NearSpeed.b.x;
						cloud_NearSpeed.b.y = value.cloud_NearSpeed.b.y;
						cloud_NearSpeed.b.z = value.cloud_NearSpeed.b.z;
						cloud_NearSpeed.c.x = value.cloud_NearSpeed.c.x;
						cloud_NearSpeed.c.y = value.cloud_NearSpeed.c.y;
						cloud_NearSpeed.c.z = value.cloud_NearSpeed.c.z;
						cloud_NearSpeed.d.x = value.cloud_NearSpeed.d.x;
						cloud_NearSpeed.d.y = value.cloud_NearSpeed.d.y;
						cloud_NearSpeed.d.z = value.cloud_NearSpeed.d.z;
                    }
                    // Counterpart of cloud_NearSpeed with the same 12 leaves, read from
                    // value.cloud_Speed.
                    if ((flags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
                    {
						cloud_Speed.a.x = value.cloud_Speed.a.x;
						cloud_Speed.a.y = value.cloud_Speed.a.y;
						cloud_Speed.a.z = value.cloud_Speed.a.z;
						cloud_Speed.b.x = value.cloud_Speed.b.x;
						cloud_Speed.b.y = value.cloud_Speed.b.y;
						cloud_Speed.b.z = value.cloud_Speed.b.z;
						cloud_Speed.c.x = value.cloud_Speed.c.x;
						cloud_Speed.c.y = value.cloud_Speed.c.y;
						cloud_Speed.c.z = value.cloud_Speed.c.z;
						cloud_Speed.d.x = value.cloud_Speed.d.x;
						cloud_Speed.d.y = value.cloud_Speed.d.y;
						cloud_Speed.d.z = value.cloud_Speed.d.z;
                    }
                    // daySky_LightFrequencies and daySky_Radii share the 12-leaf a-to-d by x, y, z
                    // shape, yet each is selected on its own. Copying the frequencies leaves the
                    // radii this instance already held in place.
                    if ((flags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
                    {
						daySky_LightFrequencies.a.x = value.daySky_LightFrequencies.a.x;
						daySky_LightFrequencies.a.y = value.daySky_LightFrequencies.a.y;
						daySky_LightFrequencies.a.z = value.daySky_LightFrequencies.a.z;
						daySky_LightFrequencies.b.x = value.daySky_LightFrequencies.b.x;
						daySky_LightFrequencies.b.y = value.daySky_LightFrequencies.b.y;
						daySky_LightFrequencies.b.z = value.daySky_LightFrequencies.b.z;
						daySky_LightFrequencies.c.x = value.daySky_LightFrequencies.c.x;
						daySky_LightFrequencies.c.y = value.daySky_LightFrequencies.c.y;
						daySky_LightFrequencies.c.z = value.daySky_LightFrequencies.c.z;
						daySky_LightFrequencies.d.x = value.daySky_LightFrequencies.d.x;
						daySky_LightFrequencies.d.y = value.daySky_LightFrequencies.d.y;
						daySky_LightFrequencies.d.z = value.daySky_LightFrequencies.d.z;
                    }
                    // daySky_Radii is copied with the same 12 assignments as the frequency block
                    // above, under its own flag.
                    if ((flags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
                    {
						daySky_Radii.a.x = value.daySky_Radii.a.x;
						daySky_Radii.a.y = value.daySky_Radii.a.y;
						daySky_Radii.a.z = value.daySky_Radii.a.z;
						daySky_Radii.b.x = value.daySky_Radii.b.x;
						daySky_Radii.b.y = value.daySky_Radii.b.y;
						daySky_Radii.b.z = value.daySky_Radii.b.z;
						daySky_Radii.c.x = value.daySky_Radii.c.x;
						daySky_Radii.c.y = value.daySky_Radii.c.y;
						daySky_Radii.c.z = value.daySky_Radii.c.z;
						daySky_Radii.d.x = value.daySky_Radii.d.x;
						daySky_Radii.d.y = value.daySky_Radii.d.y;
						daySky_Radii.d.z = value.daySky_Radii.d.z;
                    }
                    // Night versions of the frequency and radii groups follow, each copying the
                    // same 12 leaves as its day version from the matching night field of value.
                    if ((flags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
                    {
						nightSky_LightFrequencies.a.x = value.nightSky_LightFrequencies.a.x;
						nightSky_LightFrequencies.a.y = value.nightSky_LightFrequencies.a.y;
						nightSky_LightFrequencies.a.z = value.nightSky_LightFrequencies.a.z;
						nightSky_LightFrequencies.b.x = value.nightSky_LightFrequencies.b.x;
						nightSky_LightFrequencies.b.y = value.nightSky_LightFrequencies.b.y;
						nightSky_LightFrequencies.b.z = value.nightSky_LightFrequencies.b.z;
						nightSky_LightFrequencies.c.x = value.nightSky_LightFrequencies.c.x;
						nightSky_LightFrequencies.c.y = value.nightSky_LightFrequencies.c.y;
						nightSky_LightFrequencies.c.z = value.nightSky_LightFrequencies.c.z;
						nightSky_LightFrequencies.d.x = value.nightSky_LightFrequencies.d.x;
						nightSky_LightFrequencies.d.y = value.nightSky_LightFrequencies.d.y;
						nightSky_LightFrequencies.d.z = value.nightSky_LightFrequencies.d.z;
                    }
                    // Last of the 12-leaf vector groups. Its test and its copy depend only on the
                    // nightSky_Radii constant and field.
                    if ((flags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
                    {
						nightSky_Radii.a.x = value.nightSky_Radii.a.x;
						nightSky_Radii.a.y = value.nightSky_Radii.a.y;
						nightSky_Radii.a.z = value.nightSky_Radii.a.z;
						nightSky_Radii.b.x = value.nightSky_Radii.b.x;
						nightSky_Radii.b.y = value.nightSky_Radii.b.y;
						nightSky_Radii.b.z = value.nightSky_Radii.b.z;
						nightSky_Radii.c.x = value.nightSky_Radii.c.x;
						nightSky_Radii.c.y = value.nightSky_Radii.c.y;
						nightSky_Radii.c.z = value.nightSky_Radii.c.z;
						nightSky_Radii.d.x = value.nightSky_Radii.d.x;
						nightSky_Radii.d.y = value.nightSky_Radii.d.y;
						nightSky_Radii.d.z = value.nightSky_Radii.d.z;
                    }
                    // Slot groups copy the four members morning, noon, afternoon and midnight
                    // directly, four assignments each. These members are assigned whole rather
                    // than broken into sub-members, so whatever type they have is copied as one
                    // value.
                    if ((flags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
                    {
						cloud_Cover.morning = value.cloud_Cover.morning;
						cloud_Cover.noon = value.cloud_Cover.noon;
						cloud_Cover.afternoon = value.cloud_Cover.afternoon;
						cloud_Cover.midnight = value.cloud_Cover.midnight;
                    }
                    // cloud_GlowVariance uses the same four slots as cloud_Cover, behind a
                    // separate flag.
                    if ((flags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
                    {
						cloud_GlowVariance.morning = value.cloud_GlowVariance.morning;
						cloud_GlowVariance.noon = value.cloud_GlowVariance.noon;
						cloud_GlowVariance.afternoon = value.cloud_GlowVariance.afternoon;
						cloud_GlowVariance.midnight = value.cloud_GlowVariance.midnight;
                    }
                    // The near cloud groups from here to cloud_NearViewDistance each have their
                    // own flag. Overwriting cloud_NearCover does not touch cloud_Cover or any
                    // other near group.
                    if ((flags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
                    {
						cloud_NearCover.morning = value.cloud_NearCover.morning;
						cloud_NearCover.noon = value.cloud_NearCover.noon;
						cloud_NearCover.afternoon = value.cloud_NearCover.afternoon;
						cloud_NearCover.midnight = value.cloud_NearCover.midnight;
                    }
                    // Four-slot copy for cloud_NearGlowVariance, independent of cloud_GlowVariance
                    // above.
                    if ((flags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
                    {
						cloud_NearGlowVariance.morning = value.cloud_NearGlowVariance.morning;
						cloud_NearGlowVariance.noon = value.cloud_NearGlowVariance.noon;
						cloud_NearGlowVariance.afternoon = value.cloud_NearGlowVariance.afternoon;
						cloud_NearGlowVariance.midnight = value.cloud_NearGlowVariance.midnight;
                    }
                    // Four-slot copy for cloud_NearPrecipitationLevel; its far counterpart
                    // cloud_PrecipitationLevel is handled further down under its own flag.
                    if ((flags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
                    {
						cloud_NearPrecipitationLevel.morning = value.cloud_NearPrecipitationLevel.morning;
						cloud_NearPrecipitationLevel.noon = value.cloud_NearPrecipitationLevel.noon;
						cloud_NearPrecipitationLevel.afternoon = value.cloud_NearPrecipitationLevel.afternoon;
						cloud_NearPrecipitationLevel.midnight = value.cloud_NearPrecipitationLevel.midnight;
                    }
                    // Four-slot copy for cloud_NearViewDistance.
                    if ((flags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
                    {
						cloud_NearViewDistance.morning = value.cloud_NearViewDistance.morning;
						cloud_NearViewDistance.noon = value.cloud_NearViewDistance.noon;
						cloud_NearViewDistance.afternoon = value.cloud_NearViewDistance.afternoon;
						cloud_NearViewDistance.midnight = value.cloud_NearViewDistance.midnight;
                    }
                    // Four-slot copy for cloud_PrecipitationLevel, selected apart from the near
                    // precipitation group.
                    if ((flags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
                    {
						cloud_PrecipitationLevel.morning = value.cloud_PrecipitationLevel.morning;
						cloud_PrecipitationLevel.noon = value.cloud_PrecipitationLevel.noon;
						cloud_PrecipitationLevel.afternoon = value.cloud_PrecipitationLevel.afternoon;
						cloud_PrecipitationLevel.midnight = value.cloud_PrecipitationLevel.midnight;
                    }
                    // Four-slot copy for cloud_ViewDistance.
                    if ((flags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
                    {
						cloud_ViewDistance.morning = value.cloud_ViewDistance.morning;
						cloud_ViewDistance.noon = value.cloud_ViewDistance.noon;
						cloud_ViewDistance.afternoon = value.cloud_ViewDistance.afternoon;
						cloud_ViewDistance.midnight = value.cloud_ViewDistance.midnight;
                    }
                    // Only the x member of each part a to d is copied for daySky_LightBrightness,
                    // four assignments in total. Any other members those parts have keep the
                    // values this instance already held, even when this flag is set.
                    if ((flags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
                    {
						daySky_LightBrightness.a.x = value.daySky_LightBrightness.a.x;
						daySky_LightBrightness.b.x = value.daySky_LightBrightness.b.x;
						daySky_LightBrightness.c.x = value.daySky_LightBrightness.c.x;
						daySky_LightBrightness.d.x = value.daySky_LightBrightness.d.x;
                    }
                    // moon_Size uses the same four named slots as the cloud groups and is copied
                    // whole per slot.
                    if ((flags & ModFlags.moon_Size) == ModFlags.moon_Size)
                    {
						moon_Size.morning = value.moon_Size.morning;
						moon_Size.noon = value.moon_Size.noon;
						moon_Size.afternoon = value.moon_Size.afternoon;
						moon_Size.midnight = value.moon_Size.midnight;
                    }
                    // Night version of the brightness block: again only x of parts a to d is
                    // copied, and any other members of those parts stay as they were.
                    if ((flags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
                    {
						nightSky_LightBrightness.a.x = value.nightSky_LightBrightness.a.x;
						nightSky_LightBrightness.b.x = value.nightSky_LightBrightness.b.x;
						nightSky_LightBrightness.c.x = value.nightSky_LightBrightness.c.x;
						nightSky_LightBrightness.d.x = value.nightSky_LightBrightness.d.x;
                    }
                    // rainCloud_Cover is copied like cloud_Cover but under its own flag, so rain
                    // cover and regular cover can come from different source values.
                    if ((flags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
                    {
						rainCloud_Cover.morning = value.rainCloud_Cover.morning;
						rainCloud_Cover.noon = value.rainCloud_Cover.noon;
						rainCloud_Cover.afternoon = value.rainCloud_Cover.afternoon;
						rainCloud_Cover.midnight = value.rainCloud_Cover.midnight;
                    }
                    // The last four weather groups each copy a single member x. Any other members
                    // these fields have are left unchanged, so a full overwrite of these fields
                    // needs more than this setter.
                    if ((flags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
                    {
						weather_DropletLevel.x = value.weather_DropletLevel.x;
                    }
                    // Single-member copy of weather_HeavyRainLevel.x, selected apart from the
                    // light rain and droplet groups.
                    if ((flags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
                    {
						weather_HeavyRainLevel.x = value.weather_HeavyRainLevel.x;
                    }
                    // Single-member copy of weather_LightningFrequency.x.
                    if ((flags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
                    {
						weather_LightningFrequency.x = value.weather_LightningFrequency.x;
                    }
                    // Single-member copy of weather_LightRainLevel.x. After this last test the
                    // setter returns, and every group whose test failed keeps its earlier values.
                    if ((flags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
                    {
						weather_LightRainLevel.x = value.weather_LightRainLevel.x;
                    }
                }
            }
        }
	}
}
