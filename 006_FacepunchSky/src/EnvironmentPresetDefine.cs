/*
 * Holds one sky and weather preset as flat float fields and converts between that flat form and
 * grouped values both ways. Each group of fields has a property that builds a new grouped value on
 * get and writes the fields back on set. The mod property does the same for every group at once,
 * and its Mod carries a tag pointing back to this preset. The ModEquals overloads compare every
 * stored float and leave flags out. Write emits flags and then the floats, and Read patches only
 * the groups a record reports as present.
 */
using System;
using UnityEngine;
namespace Facepunch.Sky
{
	using Structs;
	/// <summary>
	/// ライブラリ定義済みデータ
	/// ランタイムでEnvironmentPresetとして扱われる。
	/// </summary>
	public class EnvironmentPresetDefine : EnvironmentPreset {
		
		/// <summary>
		/// First of the 24 floats behind cloud_ColorVariance. The suffix spells the path the
		/// accessors use: _kbx is read into k.b.x and _lay into l.a.y, so each of i, j, k and l
		/// carries an a and a b, each with x, y and z. Every field is named in the group property,
		/// the mod getter and setter, both ModEquals overloads, Write and its block in Read.
		/// Renaming or adding one means editing all of those places in step, because none of them
		/// derives names from the others.
		/// </summary>
		public float cloud_ColorVariance_iax;
		
		public float cloud_ColorVariance_iay;
		
		public float cloud_ColorVariance_iaz;
		
		public float cloud_ColorVariance_ibx;
		
		public float cloud_ColorVariance_iby;
		
		public float cloud_ColorVariance_ibz;
		
		public float cloud_ColorVariance_jax;
		
		public float cloud_ColorVariance_jay;
		
		public float cloud_ColorVariance_jaz;
		
		public float cloud_ColorVariance_jbx;
		
		public float cloud_ColorVariance_jby;
		
		/// <summary>
		/// This field, spelled without the b, is the one every accessor in the class pairs with
		/// j.b.z of cloud_ColorVariance. No field named cloud_ColorVariance_jbz exists here, so a
		/// search on the regular pattern misses it. The property, the mod getter and setter, both
		/// ModEquals overloads, Write and Read all use this exact name, and any rename has to reach
		/// each of them.
		/// </summary>
		public float cloud_ColorVariance_jz;
		
		public float cloud_ColorVariance_kax;
		
		public float cloud_ColorVariance_kay;
		
		public float cloud_ColorVariance_kaz;
		
		public float cloud_ColorVariance_kbx;
		
		public float cloud_ColorVariance_kby;
		
		public float cloud_ColorVariance_kbz;
		
		public float cloud_ColorVariance_lax;
		
		public float cloud_ColorVariance_lay;
		
		public float cloud_ColorVariance_laz;
		
		public float cloud_ColorVariance_lbx;
		
		public float cloud_ColorVariance_lby;
		
		public float cloud_ColorVariance_lbz;
		
		/// <summary>
		/// Start of the 24 floats behind cloud_NearColorVariance. They are laid out exactly like
		/// the cloud_ColorVariance block above, with i through l each holding an a and a b of x, y
		/// and z. The two groups share a shape and nothing else. Read copies this group only when
		/// present holds every bit of ModFlags.cloud_NearColorVariance, so a record that leaves it
		/// out keeps these values as they were.
		/// </summary>
		public float cloud_NearColorVariance_iax;
		
		public float cloud_NearColorVariance_iay;
		
		public float cloud_NearColorVariance_iaz;
		
		public float cloud_NearColorVariance_ibx;
		
		public float cloud_NearColorVariance_iby;
		
		public float cloud_NearColorVariance_ibz;
		
		public float cloud_NearColorVariance_jax;
		
		public float cloud_NearColorVariance_jay;
		
		public float cloud_NearColorVariance_jaz;
		
		public float cloud_NearColorVariance_jbx;
		
		public float cloud_NearColorVariance_jby;
		
		/// <summary>
		/// As in the far group, the field that stores j.b.z drops the b from its name. Every
		/// accessor for cloud_NearColorVariance uses this exact spelling, including Read and both
		/// ModEquals overloads, so a new accessor written from the pattern of its neighbours must
		/// name this field and not an _jbz one.
		/// </summary>
		public float cloud_NearColorVariance_jz;
		
		public float cloud_NearColorVariance_kax;
		
		public float cloud_NearColorVariance_kay;
		
		public float cloud_NearColorVariance_kaz;
		
		public float cloud_NearColorVariance_kbx;
		
		public float cloud_NearColorVariance_kby;
		
		public float cloud_NearColorVariance_kbz;
		
		public float cloud_NearColorVariance_lax;
		
		public float cloud_NearColorVariance_lay;
		
		public float cloud_NearColorVariance_laz;
		
		public float cloud_NearColorVariance_lbx;
		
		public float cloud_NearColorVariance_lby;
		
		public float cloud_NearColorVariance_lbz;
		
		/// <summary>
		/// The 24 floats behind weather_Fog: four rows a, b, c and d, each stored in the order x,
		/// y, z, w, u, v. For example weather_Fog_cw is c.w and weather_Fog_dv is d.v. Unlike the
		/// color variance groups there is no second level, so each suffix is just a row letter and
		/// an axis letter. The same six-per-row order appears in every accessor below.
		/// </summary>
		public float weather_Fog_ax;
		
		public float weather_Fog_ay;
		
		public float weather_Fog_az;
		
		public float weather_Fog_aw;
		
		public float weather_Fog_au;
		
		public float weather_Fog_av;
		
		public float weather_Fog_bx;
		
		public float weather_Fog_by;
		
		public float weather_Fog_bz;
		
		public float weather_Fog_bw;
		
		public float weather_Fog_bu;
		
		public float weather_Fog_bv;
		
		public float weather_Fog_cx;
		
		public float weather_Fog_cy;
		
		public float weather_Fog_cz;
		
		public float weather_Fog_cw;
		
		public float weather_Fog_cu;
		
		public float weather_Fog_cv;
		
		public float weather_Fog_dx;
		
		public float weather_Fog_dy;
		
		public float weather_Fog_dz;
		
		public float weather_Fog_dw;
		
		public float weather_Fog_du;
		
		public float weather_Fog_dv;
		
		/// <summary>
		/// The 20 floats behind daySky_Scattering: rows a to d, each with x, y, z, w and u but no
		/// v, so a row holds five values where weather_Fog holds six. nightSky_Scattering below
		/// uses the same layout. The two are copied, compared and read back as separate groups with
		/// separate flags in Read.
		/// </summary>
		public float daySky_Scattering_ax;
		
		public float daySky_Scattering_ay;
		
		public float daySky_Scattering_az;
		
		public float daySky_Scattering_aw;
		
		public float daySky_Scattering_au;
		
		public float daySky_Scattering_bx;
		
		public float daySky_Scattering_by;
		
		public float daySky_Scattering_bz;
		
		public float daySky_Scattering_bw;
		
		public float daySky_Scattering_bu;
		
		public float daySky_Scattering_cx;
		
		public float daySky_Scattering_cy;
		
		public float daySky_Scattering_cz;
		
		public float daySky_Scattering_cw;
		
		public float daySky_Scattering_cu;
		
		public float daySky_Scattering_dx;
		
		public float daySky_Scattering_dy;
		
		public float daySky_Scattering_dz;
		
		public float daySky_Scattering_dw;
		
		public float daySky_Scattering_du;
		
		/// <summary>
		/// Night counterpart of the daySky_Scattering block, with the same five values per row.
		/// Nothing in the class ties the two together. Read can replace one while leaving the other
		/// unchanged, depending on which bits present carries.
		/// </summary>
		public float nightSky_Scattering_ax;
		
		public float nightSky_Scattering_ay;
		
		public float nightSky_Scattering_az;
		
		public float nightSky_Scattering_aw;
		
		public float nightSky_Scattering_au;
		
		public float nightSky_Scattering_bx;
		
		public float nightSky_Scattering_by;
		
		public float nightSky_Scattering_bz;
		
		public float nightSky_Scattering_bw;
		
		public float nightSky_Scattering_bu;
		
		public float nightSky_Scattering_cx;
		
		public float nightSky_Scattering_cy;
		
		public float nightSky_Scattering_cz;
		
		public float nightSky_Scattering_cw;
		
		public float nightSky_Scattering_cu;
		
		public float nightSky_Scattering_dx;
		
		public float nightSky_Scattering_dy;
		
		public float nightSky_Scattering_dz;
		
		public float nightSky_Scattering_dw;
		
		public float nightSky_Scattering_du;
		
		/// <summary>
		/// The 16 floats behind daySky_LightIntensity: rows a to d, each with x, y, z and w.
		/// nightSky_LightIntensity and sky_ambientIntensity below share this four-by-four layout.
		/// Each of the three goes through its own M44-valued property and its own guard in Read.
		/// </summary>
		public float daySky_LightIntensity_ax;
		
		public float daySky_LightIntensity_ay;
		
		public float daySky_LightIntensity_az;
		
		public float daySky_LightIntensity_aw;
		
		public float daySky_LightIntensity_bx;
		
		public float daySky_LightIntensity_by;
		
		public float daySky_LightIntensity_bz;
		
		public float daySky_LightIntensity_bw;
		
		public float daySky_LightIntensity_cx;
		
		public float daySky_LightIntensity_cy;
		
		public float daySky_LightIntensity_cz;
		
		public float daySky_LightIntensity_cw;
		
		public float daySky_LightIntensity_dx;
		
		public float daySky_LightIntensity_dy;
		
		public float daySky_LightIntensity_dz;
		
		public float daySky_LightIntensity_dw;
		
		/// <summary>
		/// Night counterpart of daySky_LightIntensity, stored row by row in x, y, z, w order. The
		/// mod getter and Write both copy it into the nightSky_LightIntensity member of a Mod.
		/// </summary>
		public float nightSky_LightIntensity_ax;
		
		public float nightSky_LightIntensity_ay;
		
		public float nightSky_LightIntensity_az;
		
		public float nightSky_LightIntensity_aw;
		
		public float nightSky_LightIntensity_bx;
		
		public float nightSky_LightIntensity_by;
		
		public float nightSky_LightIntensity_bz;
		
		public float nightSky_LightIntensity_bw;
		
		public float nightSky_LightIntensity_cx;
		
		public float nightSky_LightIntensity_cy;
		
		public float nightSky_LightIntensity_cz;
		
		public float nightSky_LightIntensity_cw;
		
		public float nightSky_LightIntensity_dx;
		
		public float nightSky_LightIntensity_dy;
		
		public float nightSky_LightIntensity_dz;
		
		public float nightSky_LightIntensity_dw;
		
		/// <summary>
		/// The 16 floats behind sky_ambientIntensity. Its prefix is sky_ rather than daySky_ or
		/// nightSky_, and it is a single group with no day and night pair. Read guards it with
		/// ModFlags.sky_ambientIntensity.
		/// </summary>
		public float sky_ambientIntensity_ax;
		
		public float sky_ambientIntensity_ay;
		
		public float sky_ambientIntensity_az;
		
		public float sky_ambientIntensity_aw;
		
		public float sky_ambientIntensity_bx;
		
		public float sky_ambientIntensity_by;
		
		public float sky_ambientIntensity_bz;
		
		public float sky_ambientIntensity_bw;
		
		public float sky_ambientIntensity_cx;
		
		public float sky_ambientIntensity_cy;
		
		public float sky_ambientIntensity_cz;
		
		public float sky_ambientIntensity_cw;
		
		public float sky_ambientIntensity_dx;
		
		public float sky_ambientIntensity_dy;
		
		public float sky_ambientIntensity_dz;
		
		public float sky_ambientIntensity_dw;
		
		/// <summary>
		/// The 12 floats behind cloud_NearSpeed: rows a to d, each with only x, y and z.
		/// cloud_Speed and the light frequency and radii groups that follow have the same
		/// three-per-row shape and the same order of rows.
		/// </summary>
		public float cloud_NearSpeed_ax;
		
		public float cloud_NearSpeed_ay;
		
		public float cloud_NearSpeed_az;
		
		public float cloud_NearSpeed_bx;
		
		public float cloud_NearSpeed_by;
		
		public float cloud_NearSpeed_bz;
		
		public float cloud_NearSpeed_cx;
		
		public float cloud_NearSpeed_cy;
		
		public float cloud_NearSpeed_cz;
		
		public float cloud_NearSpeed_dx;
		
		public float cloud_NearSpeed_dy;
		
		public float cloud_NearSpeed_dz;
		
		/// <summary>
		/// The 12 floats behind cloud_Speed, the far partner of cloud_NearSpeed. They share a shape
		/// but no storage, so setting one property leaves the other's fields untouched.
		/// </summary>
		public float cloud_Speed_ax;
		
		public float cloud_Speed_ay;
		
		public float cloud_Speed_az;
		
		public float cloud_Speed_bx;
		
		public float cloud_Speed_by;
		
		public float cloud_Speed_bz;
		
		public float cloud_Speed_cx;
		
		public float cloud_Speed_cy;
		
		public float cloud_Speed_cz;
		
		public float cloud_Speed_dx;
		
		public float cloud_Speed_dy;
		
		public float cloud_Speed_dz;
		
		/// <summary>
		/// The 12 floats behind daySky_LightFrequencies, rows a to d in x, y, z order. As with
		/// every float in this class, a NaN stored in one of these makes both ModEquals overloads
		/// return false. That follows from float == treating NaN as unequal to everything, itself
		/// included.
		/// </summary>
		public float daySky_LightFrequencies_ax;
		
		public float daySky_LightFrequencies_ay;
		
		public float daySky_LightFrequencies_az;
		
		public float daySky_LightFrequencies_bx;
		
		public float daySky_LightFrequencies_by;
		
		public float daySky_LightFrequencies_bz;
		
		public float daySky_LightFrequencies_cx;
		
		public float daySky_LightFrequencies_cy;
		
		public float daySky_LightFrequencies_cz;
		
		public float daySky_LightFrequencies_dx;
		
		public float daySky_LightFrequencies_dy;
		
		public float daySky_LightFrequencies_dz;
		
		/// <summary>
		/// The 12 floats behind daySky_Radii, laid out like daySky_LightFrequencies just above. The
		/// day and night radii are separate groups, and each has its own flag in Read.
		/// </summary>
		public float daySky_Radii_ax;
		
		public float daySky_Radii_ay;
		
		public float daySky_Radii_az;
		
		public float daySky_Radii_bx;
		
		public float daySky_Radii_by;
		
		public float daySky_Radii_bz;
		
		public float daySky_Radii_cx;
		
		public float daySky_Radii_cy;
		
		public float daySky_Radii_cz;
		
		public float daySky_Radii_dx;
		
		public float daySky_Radii_dy;
		
		public float daySky_Radii_dz;
		
		/// <summary>
		/// The 12 floats behind nightSky_LightFrequencies, the night partner of
		/// daySky_LightFrequencies, with rows a to d of x, y and z.
		/// </summary>
		public float nightSky_LightFrequencies_ax;
		
		public float nightSky_LightFrequencies_ay;
		
		public float nightSky_LightFrequencies_az;
		
		public float nightSky_LightFrequencies_bx;
		
		public float nightSky_LightFrequencies_by;
		
		public float nightSky_LightFrequencies_bz;
		
		public float nightSky_LightFrequencies_cx;
		
		public float nightSky_LightFrequencies_cy;
		
		public float nightSky_LightFrequencies_cz;
		
		public float nightSky_LightFrequencies_dx;
		
		public float nightSky_LightFrequencies_dy;
		
		public float nightSky_LightFrequencies_dz;
		
		/// <summary>
		/// The 12 floats behind nightSky_Radii. This is the last of the row-based groups before the
		/// groups keyed by time of day begin.
		/// </summary>
		public float nightSky_Radii_ax;
		
		public float nightSky_Radii_ay;
		
		public float nightSky_Radii_az;
		
		public float nightSky_Radii_bx;
		
		public float nightSky_Radii_by;
		
		public float nightSky_Radii_bz;
		
		public float nightSky_Radii_cx;
		
		public float nightSky_Radii_cy;
		
		public float nightSky_Radii_cz;
		
		public float nightSky_Radii_dx;
		
		public float nightSky_Radii_dy;
		
		public float nightSky_Radii_dz;
		
		/// <summary>
		/// First of the groups keyed by time of day. Each of these groups has four floats, morning,
		/// noon, afternoon and midnight, which map one to one onto the daystate4_t member of the
		/// same name; for example cloud_Cover_noon goes to noon. No row or axis letters are
		/// involved.
		/// </summary>
		public float cloud_Cover_morning;
		
		public float cloud_Cover_noon;
		
		public float cloud_Cover_afternoon;
		
		public float cloud_Cover_midnight;
		
		/// <summary>
		/// cloud_GlowVariance in the same four time slots. These fields hold whatever was last
		/// assigned to them: the class applies no clamping or range check to them or to any other
		/// float it stores.
		/// </summary>
		public float cloud_GlowVariance_morning;
		
		public float cloud_GlowVariance_noon;
		
		public float cloud_GlowVariance_afternoon;
		
		public float cloud_GlowVariance_midnight;
		
		/// <summary>
		/// cloud_NearCover uses the same time slots as cloud_Cover but is a separate group, with
		/// its own storage and its own flag, ModFlags.cloud_NearCover, in Read.
		/// </summary>
		public float cloud_NearCover_morning;
		
		public float cloud_NearCover_noon;
		
		public float cloud_NearCover_afternoon;
		
		public float cloud_NearCover_midnight;
		
		/// <summary>
		/// cloud_NearGlowVariance, the near partner of cloud_GlowVariance, again with one float per
		/// time slot.
		/// </summary>
		public float cloud_NearGlowVariance_morning;
		
		public float cloud_NearGlowVariance_noon;
		
		public float cloud_NearGlowVariance_afternoon;
		
		public float cloud_NearGlowVariance_midnight;
		
		/// <summary>
		/// cloud_NearPrecipitationLevel per time slot. Read guards it with
		/// ModFlags.cloud_NearPrecipitationLevel, which is distinct from
		/// ModFlags.cloud_PrecipitationLevel for the far group further down.
		/// </summary>
		public float cloud_NearPrecipitationLevel_morning;
		
		public float cloud_NearPrecipitationLevel_noon;
		
		public float cloud_NearPrecipitationLevel_afternoon;
		
		public float cloud_NearPrecipitationLevel_midnight;
		
		/// <summary>
		/// cloud_NearViewDistance per time slot. It passes through the group property, the mod
		/// accessors, Write and Read the same way as the other daystate4_t groups.
		/// </summary>
		public float cloud_NearViewDistance_morning;
		
		public float cloud_NearViewDistance_noon;
		
		public float cloud_NearViewDistance_afternoon;
		
		public float cloud_NearViewDistance_midnight;
		
		/// <summary>
		/// cloud_PrecipitationLevel per time slot, the far counterpart of
		/// cloud_NearPrecipitationLevel above.
		/// </summary>
		public float cloud_PrecipitationLevel_morning;
		
		public float cloud_PrecipitationLevel_noon;
		
		public float cloud_PrecipitationLevel_afternoon;
		
		public float cloud_PrecipitationLevel_midnight;
		
		/// <summary>
		/// cloud_ViewDistance per time slot. After this group the field list switches back to
		/// row-named values for daySky_LightBrightness.
		/// </summary>
		public float cloud_ViewDistance_morning;
		
		public float cloud_ViewDistance_noon;
		
		public float cloud_ViewDistance_afternoon;
		
		public float cloud_ViewDistance_midnight;
		
		/// <summary>
		/// daySky_LightBrightness keeps one float per row: the x of a, b, c and d. The property
		/// getter sets just those four members on a new M14 and the setter reads just those four.
		/// Anything else an M14 value carries is neither stored nor restored by this class.
		/// </summary>
		public float daySky_LightBrightness_ax;
		
		public float daySky_LightBrightness_bx;
		
		public float daySky_LightBrightness_cx;
		
		public float daySky_LightBrightness_dx;
		
		/// <summary>
		/// moon_Size per time slot. It is a daystate4_t group placed between the two
		/// LightBrightness groups.
		/// </summary>
		public float moon_Size_morning;
		
		public float moon_Size_noon;
		
		public float moon_Size_afternoon;
		
		public float moon_Size_midnight;
		
		/// <summary>
		/// nightSky_LightBrightness, like daySky_LightBrightness, stores only the x of rows a to d.
		/// </summary>
		public float nightSky_LightBrightness_ax;
		
		public float nightSky_LightBrightness_bx;
		
		public float nightSky_LightBrightness_cx;
		
		public float nightSky_LightBrightness_dx;
		
		/// <summary>
		/// rainCloud_Cover per time slot, the last of the daystate4_t groups.
		/// </summary>
		public float rainCloud_Cover_morning;
		
		public float rainCloud_Cover_noon;
		
		public float rainCloud_Cover_afternoon;
		
		public float rainCloud_Cover_midnight;
		
		/// <summary>
		/// Four single-float groups follow, each stored in a field ending in _x. Each has its own
		/// flag in Read, so a record can change one of them without touching the other three.
		/// </summary>
		public float weather_DropletLevel_x;
		
		public float weather_HeavyRainLevel_x;
		
		public float weather_LightningFrequency_x;
		
		public float weather_LightRainLevel_x;
		/// <summary>
		/// Exposes the 24 cloud_ColorVariance floats as one M324 value. Each get builds a new M324
		/// and fills it from the fields, and each set writes all 24 fields from the given value.
		/// The fields remain the only storage. Assigning to a member of the value returned by get
		/// therefore leaves this preset as it was; to change it, assign the whole value back
		/// through set.
		/// </summary>
		public M324 cloud_ColorVariance {
			get {
				M324 result = new M324();
				result.i.a.x = cloud_ColorVariance_iax;
				result.i.a.y = cloud_ColorVariance_iay;
				result.i.a.z = cloud_ColorVariance_iaz;
				result.i.b.x = cloud_ColorVariance_ibx;
				result.i.b.y = cloud_ColorVariance_iby;
				result.i.b.z = cloud_ColorVariance_ibz;
				result.j.a.x = cloud_ColorVariance_jax;
				result.j.a.y = cloud_ColorVariance_jay;
				result.j.a.z = cloud_ColorVariance_jaz;
				result.j.b.x = cloud_ColorVariance_jbx;
				result.j.b.y = cloud_ColorVariance_jby;
				// j.b.z is filled from the field spelled without the b.
				result.j.b.z = cloud_ColorVariance_jz;
				result.k.a.x = cloud_ColorVariance_kax;
				result.k.a.y = cloud_ColorVariance_kay;
				result.k.a.z = cloud_ColorVariance_kaz;
				result.k.b.x = cloud_ColorVariance_kbx;
				result.k.b.y = cloud_ColorVariance_kby;
				result.k.b.z = cloud_ColorVariance_kbz;
				result.l.a.x = cloud_ColorVariance_lax;
				result.l.a.y = cloud_ColorVariance_lay;
				result.l.a.z = cloud_ColorVariance_laz;
				result.l.b.x = cloud_ColorVariance_lbx;
				result.l.b.y = cloud_ColorVariance_lby;
				result.l.b.z = cloud_ColorVariance_lbz;
				return result;
			}
			// The setter writes all 24 fields and skips none, including those whose member equals
			// the current value. To change a single member, get the value, edit it, and set it
			// back.
			set {
				cloud_ColorVariance_iax = value.i.a.x;
				cloud_ColorVariance_iay = value.i.a.y;
				cloud_ColorVariance_iaz = value.i.a.z;
				cloud_ColorVariance_ibx = value.i.b.x;
				cloud_ColorVariance_iby = value.i.b.y;
				cloud_ColorVariance_ibz = value.i.b.z;
				cloud_ColorVariance_jax = value.j.a.x;
				cloud_ColorVariance_jay = value.j.a.y;
				cloud_ColorVariance_jaz = value.j.a.z;
				cloud_ColorVariance_jbx = value.j.b.x;
				cloud_ColorVariance_jby = value.j.b.y;
				cloud_ColorVariance_jz = value.j.b.z;
				cloud_ColorVariance_kax = value.k.a.x;
				cloud_ColorVariance_kay = value.k.a.y;
				cloud_ColorVariance_kaz = value.k.a.z;
				cloud_ColorVariance_kbx = value.k.b.x;
				cloud_ColorVariance_kby = value.k.b.y;
				cloud_ColorVariance_kbz = value.k.b.z;
				cloud_ColorVariance_lax = value.l.a.x;
				cloud_ColorVariance_lay = value.l.a.y;
				cloud_ColorVariance_laz = value.l.a.z;
				cloud_ColorVariance_lbx = value.l.b.x;
				cloud_ColorVariance_lby = value.l.b.y;
				cloud_ColorVariance_lbz = value.l.b.z;
			}
		}
		/// <summary>
		/// Same packing as cloud_ColorVariance, but over the cloud_NearColorVariance fields. The
		/// two properties share the M324 shape and no storage.
		/// </summary>
		public M324 cloud_NearColorVariance {
			get {
				M324 result = new M324();
				result.i.a.x = cloud_NearColorVariance_iax;
				result.i.a.y = cloud_NearColorVariance_iay;
				result.i.a.z = cloud_NearColorVariance_iaz;
				result.i.b.x = cloud_NearColorVariance_ibx;
				result.i.b.y = cloud_NearColorVariance_iby;
				result.i.b.z = cloud_NearColorVariance_ibz;
				result.j.a.x = cloud_NearColorVariance_jax;
				result.j.a.y = cloud_NearColorVariance_jay;
				result.j.a.z = cloud_NearColorVariance_jaz;
				result.j.b.x = cloud_NearColorVariance_jbx;
				result.j.b.y = cloud_NearColorVariance_jby;
				// j.b.z comes from cloud_NearColorVariance_jz, the field spelled without the b.
				result.j.b.z = cloud_NearColorVariance_jz;
				result.k.a.x = cloud_NearColorVariance_kax;
				result.k.a.y = cloud_NearColorVariance_kay;
				result.k.a.z = cloud_NearColorVariance_kaz;
				result.k.b.x = cloud_NearColorVariance_kbx;
				result.k.b.y = cloud_NearColorVariance_kby;
				result.k.b.z = cloud_NearColorVariance_kbz;
				result.l.a.x = cloud_NearColorVariance_lax;
				result.l.a.y = cloud_NearColorVariance_lay;
				result.l.a.z = cloud_NearColorVariance_laz;
				result.l.b.x = cloud_NearColorVariance_lbx;
				result.l.b.y = cloud_NearColorVariance_lby;
				result.l.b.z = cloud_NearColorVariance_lbz;
				return result;
			}
			// Write-back for the near group, covering all 24 fields, including
			// cloud_NearColorVariance_jz for j.b.z.
			set {
				cloud_NearColorVariance_iax = value.i.a.x;
				cloud_NearColorVariance_iay = value.i.a.y;
				cloud_NearColorVariance_iaz = value.i.a.z;
				cloud_NearColorVariance_ibx = value.i.b.x;
				cloud_NearColorVariance_iby = value.i.b.y;
				cloud_NearColorVariance_ibz = value.i.b.z;
				cloud_NearColorVariance_jax = value.j.a.x;
				cloud_NearColorVariance_jay = value.j.a.y;
				cloud_NearColorVariance_jaz = value.j.a.z;
				cloud_NearColorVariance_jbx = value.j.b.x;
				cloud_NearColorVariance_jby = value.j.b.y;
				cloud_NearColorVariance_jz = value.j.b.z;
				cloud_NearColorVariance_kax = value.k.a.x;
				cloud_NearColorVariance_kay = value.k.a.y;
				cloud_NearColorVariance_kaz = value.k.a.z;
				cloud_NearColorVariance_kbx = value.k.b.x;
				cloud_NearColorVariance_kby = value.k.b.y;
				cloud_NearColorVariance_kbz = value.k.b.z;
				cloud_NearColorVariance_lax = value.l.a.x;
				cloud_NearColorVariance_lay = value.l.a.y;
				cloud_NearColorVariance_laz = value.l.a.z;
				cloud_NearColorVariance_lbx = value.l.b.x;
				cloud_NearColorVariance_lby = value.l.b.y;
				cloud_NearColorVariance_lbz = value.l.b.z;
			}
		}
		/// <summary>
		/// Exposes weather_Fog as an M64. Get fills every row a to d from the matching flat field
		/// in the order x, y, z, w, u, v, and set copies the same 24 members back. Example: setting
		/// a value whose b.u is 0.5 stores 0.5 in weather_Fog_bu. Every other fog field takes the
		/// matching member of that same value.
		/// </summary>
		public M64 weather_Fog {
			get {
				M64 result = new M64();
				result.a.x = weather_Fog_ax;
				result.a.y = weather_Fog_ay;
				result.a.z = weather_Fog_az;
				result.a.w = weather_Fog_aw;
				result.a.u = weather_Fog_au;
				result.a.v = weather_Fog_av;
				result.b.x = weather_Fog_bx;
				result.b.y = weather_Fog_by;
				result.b.z = weather_Fog_bz;
				result.b.w = weather_Fog_bw;
				result.b.u = weather_Fog_bu;
				result.b.v = weather_Fog_bv;
				result.c.x = weather_Fog_cx;
				result.c.y = weather_Fog_cy;
				result.c.z = weather_Fog_cz;
				result.c.w = weather_Fog_cw;
				result.c.u = weather_Fog_cu;
				result.c.v = weather_Fog_cv;
				result.d.x = weather_Fog_dx;
				result.d.y = weather_Fog_dy;
				result.d.z = weather_Fog_dz;
				result.d.w = weather_Fog_dw;
				result.d.u = weather_Fog_du;
				result.d.v = weather_Fog_dv;
				return result;
			}
			// Set touches all 24 fog fields. Updating a single row means a get, an edit and a set
			// of the whole value.
			set {
				weather_Fog_ax = value.a.x;
				weather_Fog_ay = value.a.y;
				weather_Fog_az = value.a.z;
				weather_Fog_aw = value.a.w;
				weather_Fog_au = value.a.u;
				weather_Fog_av = value.a.v;
				weather_Fog_bx = value.b.x;
				weather_Fog_by = value.b.y;
				weather_Fog_bz = value.b.z;
				weather_Fog_bw = value.b.w;
				weather_Fog_bu = value.b.u;
				weather_Fog_bv = value.b.v;
				weather_Fog_cx = value.c.x;
				weather_Fog_cy = value.c.y;
				weather_Fog_cz = value.c.z;
				weather_Fog_cw = value.c.w;
				weather_Fog_cu = value.c.u;
				weather_Fog_cv = value.c.v;
				weather_Fog_dx = value.d.x;
				weather_Fog_dy = value.d.y;
				weather_Fog_dz = value.d.z;
				weather_Fog_dw = value.d.w;
				weather_Fog_du = value.d.u;
				weather_Fog_dv = value.d.v;
			}
		}
		/// <summary>
		/// Exposes daySky_Scattering as an M54, filling x, y, z, w and u of each row a to d from
		/// the 20 stored floats. Set copies those same 20 members back and nothing else.
		/// </summary>
		public M54 daySky_Scattering {
			get {
				M54 result = new M54();
				result.a.x = daySky_Scattering_ax;
				result.a.y = daySky_Scattering_ay;
				result.a.z = daySky_Scattering_az;
				result.a.w = daySky_Scattering_aw;
				result.a.u = daySky_Scattering_au;
				result.b.x = daySky_Scattering_bx;
				result.b.y = daySky_Scattering_by;
				result.b.z = daySky_Scattering_bz;
				result.b.w = daySky_Scattering_bw;
				result.b.u = daySky_Scattering_bu;
				result.c.x = daySky_Scattering_cx;
				result.c.y = daySky_Scattering_cy;
				result.c.z = daySky_Scattering_cz;
				result.c.w = daySky_Scattering_cw;
				result.c.u = daySky_Scattering_cu;
				result.d.x = daySky_Scattering_dx;
				result.d.y = daySky_Scattering_dy;
				result.d.z = daySky_Scattering_dz;
				result.d.w = daySky_Scattering_dw;
				result.d.u = daySky_Scattering_du;
				return result;
			}
			// Set reads five members per row; a v member, had the value one, would be ignored
			// here.
			set {
				daySky_Scattering_ax = value.a.x;
				daySky_Scattering_ay = value.a.y;
				daySky_Scattering_az = value.a.z;
				daySky_Scattering_aw = value.a.w;
				daySky_Scattering_au = value.a.u;
				daySky_Scattering_bx = value.b.x;
				daySky_Scattering_by = value.b.y;
				daySky_Scattering_bz = value.b.z;
				daySky_Scattering_bw = value.b.w;
				daySky_Scattering_bu = value.b.u;
				daySky_Scattering_cx = value.c.x;
				daySky_Scattering_cy = value.c.y;
				daySky_Scattering_cz = value.c.z;
				daySky_Scattering_cw = value.c.w;
				daySky_Scattering_cu = value.c.u;
				daySky_Scattering_dx = value.d.x;
				daySky_Scattering_dy = value.d.y;
				daySky_Scattering_dz = value.d.z;
				daySky_Scattering_dw = value.d.w;
				daySky_Scattering_du = value.d.u;
			}
		}
		/// <summary>
		/// Night counterpart of daySky_Scattering, with the same M54 shape over the
		/// nightSky_Scattering fields. Setting one scattering property never changes the other.
		/// </summary>
		public M54 nightSky_Scattering {
			get {
				M54 result = new M54();
				result.a.x = nightSky_Scattering_ax;
				result.a.y = nightSky_Scattering_ay;
				result.a.z = nightSky_Scattering_az;
				result.a.w = nightSky_Scattering_aw;
				result.a.u = nightSky_Scattering_au;
				result.b.x = nightSky_Scattering_bx;
				result.b.y = nightSky_Scattering_by;
				result.b.z = nightSky_Scattering_bz;
				result.b.w = nightSky_Scattering_bw;
				result.b.u = nightSky_Scattering_bu;
				result.c.x = nightSky_Scattering_cx;
				result.c.y = nightSky_Scattering_cy;
				result.c.z = nightSky_Scattering_cz;
				result.c.w = nightSky_Scattering_cw;
				result.c.u = nightSky_Scattering_cu;
				result.d.x = nightSky_Scattering_dx;
				result.d.y = nightSky_Scattering_dy;
				result.d.z = nightSky_Scattering_dz;
				result.d.w = nightSky_Scattering_dw;
				result.d.u = nightSky_Scattering_du;
				return result;
			}
			set {
				nightSky_Scattering_ax = value.a.x;
				nightSky_Scattering_ay = value.a.y;
				nightSky_Scattering_az = value.a.z;
				nightSky_Scattering_aw = value.a.w;
				nightSky_Scattering_au = value.a.u;
				nightSky_Scattering_bx = value.b.x;
				nightSky_Scattering_by = value.b.y;
				nightSky_Scattering_bz = value.b.z;
				nightSky_Scattering_bw = value.b.w;
				nightSky_Scattering_bu = value.b.u;
				nightSky_Scattering_cx = value.c.x;
				nightSky_Scattering_cy = value.c.y;
				nightSky_Scattering_cz = value.c.z;
				nightSky_Scattering_cw = value.c.w;
				nightSky_Scattering_cu = value.c.u;
				nightSky_Scattering_dx = value.d.x;
				nightSky_Scattering_dy = value.d.y;
				nightSky_Scattering_dz = value.d.z;
				nightSky_Scattering_dw = value.d.w;
				nightSky_Scattering_du = value.d.u;
			}
		}
		/// <summary>
		/// Exposes daySky_LightIntensity as an M44, built row by row from its 16 fields with x, y,
		/// z and w per row. Set writes all 16 fields back.
		/// </summary>
		public M44 daySky_LightIntensity {
			get {
				M44 result = new M44();
				result.a.x = daySky_LightIntensity_ax;
				result.a.y = daySky_LightIntensity_ay;
				result.a.z = daySky_LightIntensity_az;
				result.a.w = daySky_LightIntensity_aw;
				result.b.x = daySky_LightIntensity_bx;
				result.b.y = daySky_LightIntensity_by;
				result.b.z = daySky_LightIntensity_bz;
				result.b.w = daySky_LightIntensity_bw;
				result.c.x = daySky_LightIntensity_cx;
				result.c.y = daySky_LightIntensity_cy;
				result.c.z = daySky_LightIntensity_cz;
				result.c.w = daySky_LightIntensity_cw;
				result.d.x = daySky_LightIntensity_dx;
				result.d.y = daySky_LightIntensity_dy;
				result.d.z = daySky_LightIntensity_dz;
				result.d.w = daySky_LightIntensity_dw;
				return result;
			}
			set {
				daySky_LightIntensity_ax = value.a.x;
				daySky_LightIntensity_ay = value.a.y;
				daySky_LightIntensity_az = value.a.z;
				daySky_LightIntensity_aw = value.a.w;
				daySky_LightIntensity_bx = value.b.x;
				daySky_LightIntensity_by = value.b.y;
				daySky_LightIntensity_bz = value.b.z;
				daySky_LightIntensity_bw = value.b.w;
				daySky_LightIntensity_cx = value.c.x;
				daySky_LightIntensity_cy = value.c.y;
				daySky_LightIntensity_cz = value.c.z;
				daySky_LightIntensity_cw = value.c.w;
				daySky_LightIntensity_dx = value.d.x;
				daySky_LightIntensity_dy = value.d.y;
				daySky_LightIntensity_dz = value.d.z;
				daySky_LightIntensity_dw = value.d.w;
			}
		}
		/// <summary>
		/// nightSky_LightIntensity over the same M44 shape, with storage separate from the day
		/// group.
		/// </summary>
		public M44 nightSky_LightIntensity {
			get {
				M44 result = new M44();
				result.a.x = nightSky_LightIntensity_ax;
				result.a.y = nightSky_LightIntensity_ay;
				result.a.z = nightSky_LightIntensity_az;
				result.a.w = nightSky_LightIntensity_aw;
				result.b.x = nightSky_LightIntensity_bx;
				result.b.y = nightSky_LightIntensity_by;
				result.b.z = nightSky_LightIntensity_bz;
				result.b.w = nightSky_LightIntensity_bw;
				result.c.x = nightSky_LightIntensity_cx;
				result.c.y = nightSky_LightIntensity_cy;
				result.c.z = nightSky_LightIntensity_cz;
				result.c.w = nightSky_LightIntensity_cw;
				result.d.x = nightSky_LightIntensity_dx;
				result.d.y = nightSky_LightIntensity_dy;
				result.d.z = nightSky_LightIntensity_dz;
				result.d.w = nightSky_LightIntensity_dw;
				return result;
			}
			set {
				nightSky_LightIntensity_ax = value.a.x;
				nightSky_LightIntensity_ay = value.a.y;
				nightSky_LightIntensity_az = value.a.z;
				nightSky_LightIntensity_aw = value.a.w;
				nightSky_LightIntensity_bx = value.b.x;
				nightSky_LightIntensity_by = value.b.y;
				nightSky_LightIntensity_bz = value.b.z;
				nightSky_LightIntensity_bw = value.b.w;
				nightSky_LightIntensity_cx = value.c.x;
				nightSky_LightIntensity_cy = value.c.y;
				nightSky_LightIntensity_cz = value.c.z;
				nightSky_LightIntensity_cw = value.c.w;
				nightSky_LightIntensity_dx = value.d.x;
				nightSky_LightIntensity_dy = value.d.y;
				nightSky_LightIntensity_dz = value.d.z;
				nightSky_LightIntensity_dw = value.d.w;
			}
		}
		/// <summary>
		/// sky_ambientIntensity as an M44, the third property of this shape, with storage of its
		/// own.
		/// </summary>
		public M44 sky_ambientIntensity {
			get {
				M44 result = new M44();
				result.a.x = sky_ambientIntensity_ax;
				result.a.y = sky_ambientIntensity_ay;
				result.a.z = sky_ambientIntensity_az;
				result.a.w = sky_ambientIntensity_aw;
				result.b.x = sky_ambientIntensity_bx;
				result.b.y = sky_ambientIntensity_by;
				result.b.z = sky_ambientIntensity_bz;
				result.b.w = sky_ambientIntensity_bw;
				result.c.x = sky_ambientIntensity_cx;
				result.c.y = sky_ambientIntensity_cy;
				result.c.z = sky_ambientIntensity_cz;
				result.c.w = sky_ambientIntensity_cw;
				result.d.x = sky_ambientIntensity_dx;
				result.d.y = sky_ambientIntensity_dy;
				result.d.z = sky_ambientIntensity_dz;
				result.d.w = sky_ambientIntensity_dw;
				return result;
			}
			set {
				sky_ambientIntensity_ax = value.a.x;
				sky_ambientIntensity_ay = value.a.y;
				sky_ambientIntensity_az = value.a.z;
				sky_ambientIntensity_aw = value.a.w;
				sky_ambientIntensity_bx = value.b.x;
				sky_ambientIntensity_by = value.b.y;
				sky_ambientIntensity_bz = value.b.z;
				sky_ambientIntensity_bw = value.b.w;
				sky_ambientIntensity_cx = value.c.x;
				sky_ambientIntensity_cy = value.c.y;
				sky_ambientIntensity_cz = value.c.z;
				sky_ambientIntensity_cw = value.c.w;
				sky_ambientIntensity_dx = value.d.x;
				sky_ambientIntensity_dy = value.d.y;
				sky_ambientIntensity_dz = value.d.z;
				sky_ambientIntensity_dw = value.d.w;
			}
		}
		/// <summary>
		/// Exposes cloud_NearSpeed as an M34: x, y and z of rows a to d, taken from 12 fields. Set
		/// writes all 12.
		/// </summary>
		public M34 cloud_NearSpeed {
			get {
				M34 result = new M34();
				result.a.x = cloud_NearSpeed_ax;
				result.a.y = cloud_NearSpeed_ay;
				result.a.z = cloud_NearSpeed_az;
				result.b.x = cloud_NearSpeed_bx;
				result.b.y = cloud_NearSpeed_by;
				result.b.z = cloud_NearSpeed_bz;
				result.c.x = cloud_NearSpeed_cx;
				result.c.y = cloud_NearSpeed_cy;
				result.c.z = cloud_NearSpeed_cz;
				result.d.x = cloud_NearSpeed_dx;
				result.d.y = cloud_NearSpeed_dy;
				result.d.z = cloud_NearSpeed_dz;
				return result;
			}
			set {
				cloud_NearSpeed_ax = value.a.x;
				cloud_NearSpeed_ay = value.a.y;
				cloud_NearSpeed_az = value.a.z;
				cloud_NearSpeed_bx = value.b.x;
				cloud_NearSpeed_by = value.b.y;
				cloud_NearSpeed_bz = value.b.z;
				cloud_NearSpeed_cx = value.c.x;
				cloud_NearSpeed_cy = value.c.y;
				cloud_NearSpeed_cz = value.c.z;
				cloud_NearSpeed_dx = value.d.x;
				cloud_NearSpeed_dy = value.d.y;
				cloud_NearSpeed_dz = value.d.z;
			}
		}
		/// <summary>
		/// cloud_Speed as an M34 over its own 12 fields. Setting cloud_NearSpeed does not reach
		/// these.
		/// </summary>
		public M34 cloud_Speed {
			get {
				M34 result = new M34();
				result.a.x = cloud_Speed_ax;
				result.a.y = cloud_Speed_ay;
				result.a.z = cloud_Speed_az;
				result.b.x = cloud_Speed_bx;
				result.b.y = cloud_Speed_by;
				result.b.z = cloud_Speed_bz;
				result.c.x = cloud_Speed_cx;
				result.c.y = cloud_Speed_cy;
				result.c.z = cloud_Speed_cz;
				result.d.x = cloud_Speed_dx;
				result.d.y = cloud_Speed_dy;
				result.d.z = cloud_Speed_dz;
				return result;
			}
			set {
				cloud_Speed_ax = value.a.x;
				cloud_Speed_ay = value.a.y;
				cloud_Speed_az = value.a.z;
				cloud_Speed_bx = value.b.x;
				cloud_Speed_by = value.b.y;
				cloud_Speed_bz = value.b.z;
				cloud_Speed_cx = value.c.x;
				cloud_Speed_cy = value.c.y;
				cloud_Speed_cz = value.c.z;
				cloud_Speed_dx = value.d.x;
				cloud_Speed_dy = value.d.y;
				cloud_Speed_dz = value.d.z;
			}
		}
		/// <summary>
		/// daySky_LightFrequencies as an M34 over its 12 fields, in the same row and axis order as
		/// the field list.
		/// </summary>
		public M34 daySky_LightFrequencies {
			get {
				M34 result = new M34();
				result.a.x = daySky_LightFrequencies_ax;
				result.a.y = daySky_LightFrequencies_ay;
				result.a.z = daySky_LightFrequencies_az;
				result.b.x = daySky_LightFrequencies_bx;
				result.b.y = daySky_LightFrequencies_by;
				result.b.z = daySky_LightFrequencies_bz;
				result.c.x = daySky_LightFrequencies_cx;
				result.c.y = daySky_LightFrequencies_cy;
				result.c.z = daySky_LightFrequencies_cz;
				result.d.x = daySky_LightFrequencies_dx;
				result.d.y = daySky_LightFrequencies_dy;
				result.d.z = daySky_LightFrequencies_dz;
				return result;
			}
			set {
				daySky_LightFrequencies_ax = value.a.x;
				daySky_LightFrequencies_ay = value.a.y;
				daySky_LightFrequencies_az = value.a.z;
				daySky_LightFrequencies_bx = value.b.x;
				daySky_LightFrequencies_by = value.b.y;
				daySky_LightFrequencies_bz = value.b.z;
				daySky_LightFrequencies_cx = value.c.x;
				daySky_LightFrequencies_cy = value.c.y;
				daySky_LightFrequencies_cz = value.c.z;
				daySky_LightFrequencies_dx = value.d.x;
				daySky_LightFrequencies_dy = value.d.y;
				daySky_LightFrequencies_dz = value.d.z;
			}
		}
		/// <summary>
		/// daySky_Radii as an M34. Get and set touch only the 12 daySky_Radii fields.
		/// </summary>
		public M34 daySky_Radii {
			get {
				M34 result = new M34();
				result.a.x = daySky_Radii_ax;
				result.a.y = daySky_Radii_ay;
				result.a.z = daySky_Radii_az;
				result.b.x = daySky_Radii_bx;
				result.b.y = daySky_Radii_by;
				result.b.z = daySky_Radii_bz;
				result.c.x = daySky_Radii_cx;
				result.c.y = daySky_Radii_cy;
				result.c.z = daySky_Radii_cz;
				result.d.x = daySky_Radii_dx;
				result.d.y = daySky_Radii_dy;
				result.d.z = daySky_Radii_dz;
				return result;
			}
			set {
				daySky_Radii_ax = value.a.x;
				daySky_Radii_ay = value.a.y;
				daySky_Radii_az = value.a.z;
				daySky_Radii_bx = value.b.x;
				daySky_Radii_by = value.b.y;
				daySky_Radii_bz = value.b.z;
				daySky_Radii_cx = value.c.x;
				daySky_Radii_cy = value.c.y;
				daySky_Radii_cz = value.c.z;
				daySky_Radii_dx = value.d.x;
				daySky_Radii_dy = value.d.y;
				daySky_Radii_dz = value.d.z;
			}
		}
		/// <summary>
		/// nightSky_LightFrequencies as an M34, independent of the day frequencies.
		/// </summary>
		public M34 nightSky_LightFrequencies {
			get {
				M34 result = new M34();
				result.a.x = nightSky_LightFrequencies_ax;
				result.a.y = nightSky_LightFrequencies_ay;
				result.a.z = nightSky_LightFrequencies_az;
				result.b.x = nightSky_LightFrequencies_bx;
				result.b.y = nightSky_LightFrequencies_by;
				result.b.z = nightSky_LightFrequencies_bz;
				result.c.x = nightSky_LightFrequencies_cx;
				result.c.y = nightSky_LightFrequencies_cy;
				result.c.z = nightSky_LightFrequencies_cz;
				result.d.x = nightSky_LightFrequencies_dx;
				result.d.y = nightSky_LightFrequencies_dy;
				result.d.z = nightSky_LightFrequencies_dz;
				return result;
			}
			set {
				nightSky_LightFrequencies_ax = value.a.x;
				nightSky_LightFrequencies_ay = value.a.y;
				nightSky_LightFrequencies_az = value.a.z;
				nightSky_LightFrequencies_bx = value.b.x;
				nightSky_LightFrequencies_by = value.b.y;
				nightSky_LightFrequencies_bz = value.b.z;
				nightSky_LightFrequencies_cx = value.c.x;
				nightSky_LightFrequencies_cy = value.c.y;
				nightSky_LightFrequencies_cz = value.c.z;
				nightSky_LightFrequencies_dx = value.d.x;
				nightSky_LightFrequencies_dy = value.d.y;
				nightSky_LightFrequencies_dz = value.d.z;
			}
		}
		/// <summary>
		/// nightSky_Radii as an M34, the last of the three-per-row properties.
		/// </summary>
		public M34 nightSky_Radii {
			get {
				M34 result = new M34();
				result.a.x = nightSky_Radii_ax;
				result.a.y = nightSky_Radii_ay;
				result.a.z = nightSky_Radii_az;
				result.b.x = nightSky_Radii_bx;
				result.b.y = nightSky_Radii_by;
				result.b.z = nightSky_Radii_bz;
				result.c.x = nightSky_Radii_cx;
				result.c.y = nightSky_Radii_cy;
				result.c.z = nightSky_Radii_cz;
				result.d.x = nightSky_Radii_dx;
				result.d.y = nightSky_Radii_dy;
				result.d.z = nightSky_Radii_dz;
				return result;
			}
			set {
				nightSky_Radii_ax = value.a.x;
				nightSky_Radii_ay = value.a.y;
				nightSky_Radii_az = value.a.z;
				nightSky_Radii_bx = value.b.x;
				nightSky_Radii_by = value.b.y;
				nightSky_Radii_bz = value.b.z;
				nightSky_Radii_cx = value.c.x;
				nightSky_Radii_cy = value.c.y;
				nightSky_Radii_cz = value.c.z;
				nightSky_Radii_dx = value.d.x;
				nightSky_Radii_dy = value.d.y;
				nightSky_Radii_dz = value.d.z;
			}
		}
		/// <summary>
		/// Exposes cloud_Cover as a daystate4_t. Get copies the four time-slot fields into a new
		/// value and set copies them back. Example: setting a value whose noon is 0.8 stores 0.8 in
		/// cloud_Cover_noon. The morning, afternoon and midnight fields take the value's other
		/// three members in the same call.
		/// </summary>
		public daystate4_t cloud_Cover {
			get {
				daystate4_t result = new daystate4_t();
				result.morning = cloud_Cover_morning;
				result.noon = cloud_Cover_noon;
				result.afternoon = cloud_Cover_afternoon;
				result.midnight = cloud_Cover_midnight;
				return result;
			}
			set {
				cloud_Cover_morning = value.morning;
				cloud_Cover_noon = value.noon;
				cloud_Cover_afternoon = value.afternoon;
				cloud_Cover_midnight = value.midnight;
			}
		}
		/// <summary>
		/// cloud_GlowVariance through the same four time slots, with no check on the values passed
		/// in.
		/// </summary>
		public daystate4_t cloud_GlowVariance {
			get {
				daystate4_t result = new daystate4_t();
				result.morning = cloud_GlowVariance_morning;
				result.noon = cloud_GlowVariance_noon;
				result.afternoon = cloud_GlowVariance_afternoon;
				result.midnight = cloud_GlowVariance_midnight;
				return result;
			}
			set {
				cloud_GlowVariance_morning = value.morning;
				cloud_GlowVariance_noon = value.noon;
				cloud_GlowVariance_afternoon = value.afternoon;
				cloud_GlowVariance_midnight = value.midnight;
			}
		}
		/// <summary>
		/// cloud_NearCover as a daystate4_t, kept apart from cloud_Cover.
		/// </summary>
		public daystate4_t cloud_NearCover {
			get {
				daystate4_t result = new daystate4_t();
				result.morning = cloud_NearCover_morning;
				result.noon = cloud_NearCover_noon;
				result.afternoon = cloud_NearCover_afternoon;
				result.midnight = cloud_NearCover_midnight;
				return result;
			}
			set {
				cloud_NearCover_morning = value.morning;
				cloud_NearCover_noon = value.noon;
				cloud_NearCover_afternoon = value.afternoon;
				cloud_NearCover_midnight = value.midnight;
			}
		}
		/// <summary>
		/// cloud_NearGlowVariance as a daystate4_t over its four fields.
		/// </summary>
		public daystate4_t cloud_NearGlowVariance {
			get {
				daystate4_t result = new daystate4_t();
				result.morning = cloud_NearGlowVariance_morning;
				result.noon = cloud_NearGlowVariance_noon;
				result.afternoon = cloud_NearGlowVariance_afternoon;
				result.midnight = cloud_NearGlowVariance_midnight;
				return result;
			}
			set {
				cloud_NearGlowVariance_morning = value.morning;
				cloud_NearGlowVariance_noon = value.noon;
				cloud_NearGlowVariance_afternoon = value.afternoon;
				cloud_NearGlowVariance_midnight = value.midnight;
			}
		}
		/// <summary>
		/// cloud_NearPrecipitationLevel as a daystate4_t over its four fields.
		/// </summary>
		public daystate4_t cloud_NearPrecipitationLevel {
			get {
				daystate4_t result = new daystate4_t();
				result.morning = cloud_NearPrecipitationLevel_morning;
				result.noon = cloud_NearPrecipitationLevel_noon;
				result.afternoon = cloud_NearPrecipitationLevel_afternoon;
				result.midnight = cloud_NearPrecipitationLevel_midnight;
				return result;
			}
			set {
				cloud_NearPrecipitationLevel_morning = value.morning;
				cloud_NearPrecipitationLevel_noon = value.noon;
				cloud_NearPrecipitationLevel_afternoon = value.afternoon;
				cloud_NearPrecipitationLevel_midnight = value.midnight;
			}
		}
		/// <summary>
		/// cloud_NearViewDistance as a daystate4_t over its four fields.
		/// </summary>
		public daystate4_t cloud_NearViewDistance {
			get {
				daystate4_t result = new daystate4_t();
				result.morning = cloud_NearViewDistance_morning;
				result.noon = cloud_NearViewDistance_noon;
				result.afternoon = cloud_NearViewDistance_afternoon;
				result.midnight = cloud_NearViewDistance_midnight;
				return result;
			}
			set {
				cloud_NearViewDistance_morning = value.morning;
				cloud_NearViewDistance_noon = value.noon;
				cloud_NearViewDistance_afternoon = value.afternoon;
				cloud_NearViewDistance_midnight = value.midnight;
			}
		}
		/// <summary>
		/// cloud_PrecipitationLevel as a daystate4_t, the far partner of the near precipitation
		/// group.
		/// </summary>
		public daystate4_t cloud_PrecipitationLevel {
			get {
				daystate4_t result = new daystate4_t();
				result.morning = cloud_PrecipitationLevel_morning;
				result.noon = cloud_PrecipitationLevel_noon;
				result.afternoon = cloud_PrecipitationLevel_afternoon;
				result.midnight = cloud_PrecipitationLevel_midnight;
				return result;
			}
			set {
				cloud_PrecipitationLevel_morning = value.morning;
				cloud_PrecipitationLevel_noon = value.noon;
				cloud_PrecipitationLevel_afternoon = value.afternoon;
				cloud_PrecipitationLevel_midnight = value.midnight;
			}
		}
		/// <summary>
		/// cloud_ViewDistance as a daystate4_t, the far partner of cloud_NearViewDistance.
		/// </summary>
		public daystate4_t cloud_ViewDistance {
			get {
				daystate4_t result = new daystate4_t();
				result.morning = cloud_ViewDistance_morning;
				result.noon = cloud_ViewDistance_noon;
				result.afternoon = cloud_ViewDistance_afternoon;
				result.midnight = cloud_ViewDistance_midnight;
				return result;
			}
			set {
				cloud_ViewDistance_morning = value.morning;
				cloud_ViewDistance_noon = value.noon;
				cloud_ViewDistance_afternoon = value.afternoon;
				cloud_ViewDistance_midnight = value.midnight;
			}
		}
		/// <summary>
		/// Get sets only a.x, b.x, c.x and d.x on a new M14, from the four stored floats. Set reads
		/// only those four members, so any other member of the M14 passed in is dropped.
		/// </summary>
		public M14 daySky_LightBrightness {
			get {
				M14 result = new M14();
				result.a.x = daySky_LightBrightness_ax;
				result.b.x = daySky_LightBrightness_bx;
				result.c.x = daySky_LightBrightness_cx;
				result.d.x = daySky_LightBrightness_dx;
				return result;
			}
			set {
				daySky_LightBrightness_ax = value.a.x;
				daySky_LightBrightness_bx = value.b.x;
				daySky_LightBrightness_cx = value.c.x;
				daySky_LightBrightness_dx = value.d.x;
			}
		}
		/// <summary>
		/// moon_Size as a daystate4_t over its four time-slot fields.
		/// </summary>
		public daystate4_t moon_Size {
			get {
				daystate4_t result = new daystate4_t();
				result.morning = moon_Size_morning;
				result.noon = moon_Size_noon;
				result.afternoon = moon_Size_afternoon;
				result.midnight = moon_Size_midnight;
				return result;
			}
			set {
				moon_Size_morning = value.morning;
				moon_Size_noon = value.noon;
				moon_Size_afternoon = value.afternoon;
				moon_Size_midnight = value.midnight;
			}
		}
		/// <summary>
		/// nightSky_LightBrightness as an M14, storing only the x of each row, like the day
		/// version.
		/// </summary>
		public M14 nightSky_LightBrightness {
			get {
				M14 result = new M14();
				result.a.x = nightSky_LightBrightness_ax;
				result.b.x = nightSky_LightBrightness_bx;
				result.c.x = nightSky_LightBrightness_cx;
				result.d.x = nightSky_LightBrightness_dx;
				return result;
			}
			set {
				nightSky_LightBrightness_ax = value.a.x;
				nightSky_LightBrightness_bx = value.b.x;
				nightSky_LightBrightness_cx = value.c.x;
				nightSky_LightBrightness_dx = value.d.x;
			}
		}
		/// <summary>
		/// rainCloud_Cover as a daystate4_t over its four time-slot fields.
		/// </summary>
		public daystate4_t rainCloud_Cover {
			get {
				daystate4_t result = new daystate4_t();
				result.morning = rainCloud_Cover_morning;
				result.noon = rainCloud_Cover_noon;
				result.afternoon = rainCloud_Cover_afternoon;
				result.midnight = rainCloud_Cover_midnight;
				return result;
			}
			set {
				rainCloud_Cover_morning = value.morning;
				rainCloud_Cover_noon = value.noon;
				rainCloud_Cover_afternoon = value.afternoon;
				rainCloud_Cover_midnight = value.midnight;
			}
		}
		/// <summary>
		/// Wraps the single weather_DropletLevel_x float. Get puts it in x of a new V1, and set
		/// reads back only x.
		/// </summary>
		public V1 weather_DropletLevel {
			get {
				V1 result = new V1();
				result.x = weather_DropletLevel_x;
				return result;
			}
			set {
				weather_DropletLevel_x = value.x;
			}
		}
		/// <summary>
		/// weather_HeavyRainLevel wraps one float the same way, through x only.
		/// </summary>
		public V1 weather_HeavyRainLevel {
			get {
				V1 result = new V1();
				result.x = weather_HeavyRainLevel_x;
				return result;
			}
			set {
				weather_HeavyRainLevel_x = value.x;
			}
		}
		/// <summary>
		/// weather_LightningFrequency wraps one float through x only.
		/// </summary>
		public V1 weather_LightningFrequency {
			get {
				V1 result = new V1();
				result.x = weather_LightningFrequency_x;
				return result;
			}
			set {
				weather_LightningFrequency_x = value.x;
			}
		}
		/// <summary>
		/// weather_LightRainLevel wraps one float through x only. It is the last of the group
		/// properties.
		/// </summary>
		public V1 weather_LightRainLevel {
			get {
				V1 result = new V1();
				result.x = weather_LightRainLevel_x;
				return result;
			}
			set {
				weather_LightRainLevel_x = value.x;
			}
		}
		/// <summary>
		/// 有効なデータフィールドを示すビットフラグ
		/// </summary>
		public ModFlags flags;
		/// <summary>
		/// 正確なModを返す
		/// </summary>
		public Mod mod {
			// Builds a complete Mod from every stored float in one pass. The assignments are
			// written out field by field instead of going through the group properties above, so
			// the field-to-member mapping is repeated here and must match theirs. flags plays no
			// part: a group whose flag is clear is still copied, with whatever values its fields
			// hold.
			get {
				Mod result = new Mod();
				// tag links the returned Mod back to this preset. Write sets tag to null instead,
				// so a Mod obtained here and the one built for serialization differ in that member
				// even when every float matches.
				result.tag = this;
				// From here the getter walks the groups in field declaration order: both color
				// variance groups, fog, scattering, the intensities, speeds, frequencies and
				// radii, then the time-of-day groups and the single values.
				result.cloud_ColorVariance.i.a.x = cloud_ColorVariance_iax;
				result.cloud_ColorVariance.i.a.y = cloud_ColorVariance_iay;
				result.cloud_ColorVariance.i.a.z = cloud_ColorVariance_iaz;
				result.cloud_ColorVariance.i.b.x = cloud_ColorVariance_ibx;
				result.cloud_ColorVariance.i.b.y = cloud_ColorVariance_iby;
				result.cloud_ColorVariance.i.b.z = cloud_ColorVariance_ibz;
				result.cloud_ColorVariance.j.a.x = cloud_ColorVariance_jax;
				result.cloud_ColorVariance.j.a.y = cloud_ColorVariance_jay;
				result.cloud_ColorVariance.j.a.z = cloud_ColorVariance_jaz;
				result.cloud_ColorVariance.j.b.x = cloud_ColorVariance_jbx;
				result.cloud_ColorVariance.j.b.y = cloud_ColorVariance_jby;
				// j.b.z again comes from the field whose name lacks the b.
				result.cloud_ColorVariance.j.b.z = cloud_ColorVariance_jz;
				result.cloud_ColorVariance.k.a.x = cloud_ColorVariance_kax;
				result.cloud_ColorVariance.k.a.y = cloud_ColorVariance_kay;
				result.cloud_ColorVariance.k.a.z = cloud_ColorVariance_kaz;
				result.cloud_ColorVariance.k.b.x = cloud_ColorVariance_kbx;
				result.cloud_ColorVariance.k.b.y = cloud_ColorVariance_kby;
				result.cloud_ColorVariance.k.b.z = cloud_ColorVariance_kbz;
				result.cloud_ColorVariance.l.a.x = cloud_ColorVariance_lax;
				result.cloud_ColorVariance.l.a.y = cloud_ColorVariance_lay;
				result.cloud_ColorVariance.l.a.z = cloud_ColorVariance_laz;
				result.cloud_ColorVariance.l.b.x = cloud_ColorVariance_lbx;
				result.cloud_ColorVariance.l.b.y = cloud_ColorVariance_lby;
				result.cloud_ColorVariance.l.b.z = cloud_ColorVariance_lbz;
				result.cloud_NearColorVariance.i.a.x = cloud_NearColorVariance_iax;
				result.cloud_NearColorVariance.i.a.y = cloud_NearColorVariance_iay;
				result.cloud_NearColorVariance.i.a.z = cloud_NearColorVariance_iaz;
				result.cloud_NearColorVariance.i.b.x = cloud_NearColorVariance_ibx;
				result.cloud_NearColorVariance.i.b.y = cloud_NearColorVariance_iby;
				result.cloud_NearColorVariance.i.b.z = cloud_NearColorVariance_ibz;
				result.cloud_NearColorVariance.j.a.x = cloud_NearColorVariance_jax;
				result.cloud_NearColorVariance.j.a.y = cloud_NearColorVariance_jay;
				result.cloud_NearColorVariance.j.a.z = cloud_NearColorVariance_jaz;
				result.cloud_NearColorVariance.j.b.x = cloud_NearColorVariance_jbx;
				result.cloud_NearColorVariance.j.b.y = cloud_NearColorVariance_jby;
				result.cloud_NearColorVariance.j.b.z = cloud_NearColorVariance_jz;
				result.cloud_NearColorVariance.k.a.x = cloud_NearColorVariance_kax;
				result.cloud_NearColorVariance.k.a.y = cloud_NearColorVariance_kay;
				result.cloud_NearColorVariance.k.a.z = cloud_NearColorVariance_kaz;
				result.cloud_NearColorVariance.k.b.x = cloud_NearColorVariance_kbx;
				result.cloud_NearColorVariance.k.b.y = cloud_NearColorVariance_kby;
				result.cloud_NearColorVariance.k.b.z = cloud_NearColorVariance_kbz;
				result.cloud_NearColorVariance.l.a.x = cloud_NearColorVariance_lax;
				result.cloud_NearColorVariance.l.a.y = cloud_NearColorVariance_lay;
				result.cloud_NearColorVariance.l.a.z = cloud_NearColorVariance_laz;
				result.cloud_NearColorVariance.l.b.x = cloud_NearColorVariance_lbx;
				result.cloud_NearColorVariance.l.b.y = cloud_NearColorVariance_lby;
				result.cloud_NearColorVariance.l.b.z = cloud_NearColorVariance_lbz;
				// Fog rows each take six members, x, y, z, w, u and v.
				result.weather_Fog.a.x = weather_Fog_ax;
				result.weather_Fog.a.y = weather_Fog_ay;
				result.weather_Fog.a.z = weather_Fog_az;
				result.weather_Fog.a.w = weather_Fog_aw;
				result.weather_Fog.a.u = weather_Fog_au;
				result.weather_Fog.a.v = weather_Fog_av;
				result.weather_Fog.b.x = weather_Fog_bx;
				result.weather_Fog.b.y = weather_Fog_by;
				result.weather_Fog.b.z = weather_Fog_bz;
				result.weather_Fog.b.w = weather_Fog_bw;
				result.weather_Fog.b.u = weather_Fog_bu;
				result.weather_Fog.b.v = weather_Fog_bv;
				result.weather_Fog.c.x = weather_Fog_cx;
				result.weather_Fog.c.y = weather_Fog_cy;
				result.weather_Fog.c.z = weather_Fog_cz;
				result.weather_Fog.c.w = weather_Fog_cw;
				result.weather_Fog.c.u = weather_Fog_cu;
				result.weather_Fog.c.v = weather_Fog_cv;
				result.weather_Fog.d.x = weather_Fog_dx;
				result.weather_Fog.d.y = weather_Fog_dy;
				result.weather_Fog.d.z = weather_Fog_dz;
				result.weather_Fog.d.w = weather_Fog_dw;
				result.weather_Fog.d.u = weather_Fog_du;
				result.weather_Fog.d.v = weather_Fog_dv;
				result.daySky_Scattering.a.x = daySky_Scattering_ax;
				result.daySky_Scattering.a.y = daySky_Scattering_ay;
				result.daySky_Scattering.a.z = daySky_Scattering_az;
				result.daySky_Scattering.a.w = daySky_Scattering_aw;
				result.daySky_Scattering.a.u = daySky_Scattering_au;
				result.daySky_Scattering.b.x = daySky_Scattering_bx;
				result.daySky_Scattering.b.y = daySky_Scattering_by;
				result.daySky_Scattering.b.z = daySky_Scattering_bz;
				result.daySky_Scattering.b.w = daySky_Scattering_bw;
				result.daySky_Scattering.b.u = daySky_Scattering_bu;
				result.daySky_Scattering.c.x = daySky_Scattering_cx;
				result.daySky_Scattering.c.y = daySky_Scattering_cy;
				result.daySky_Scattering.c.z = daySky_Scattering_cz;
				result.daySky_Scattering.c.w = daySky_Scattering_cw;
				result.daySky_Scattering.c.u = daySky_Scattering_cu;
				result.daySky_Scattering.d.x = daySky_Scattering_dx;
				result.daySky_Scattering.d.y = daySky_Scattering_dy;
				result.daySky_Scattering.d.z = daySky_Scattering_dz;
				result.daySky_Scattering.d.w = daySky_Scattering_dw;
				result.daySky_Scattering.d.u = daySky_Scattering_du;
				result.nightSky_Scattering.a.x = nightSky_Scattering_ax;
				result.nightSky_Scattering.a.y = nightSky_Scattering_ay;
				result.nightSky_Scattering.a.z = nightSky_Scattering_az;
				result.nightSky_Scattering.a.w = nightSky_Scattering_aw;
				result.nightSky_Scattering.a.u = nightSky_Scattering_au;
				result.nightSky_Scattering.b.x = nightSky_Scattering_bx;
				result.nightSky_Scattering.b.y = nightSky_Scattering_by;
				result.nightSky_Scattering.b.z = nightSky_Scattering_bz;
				result.nightSky_Scattering.b.w = nightSky_Scattering_bw;
				result.nightSky_Scattering.b.u = nightSky_Scattering_bu;
				result.nightSky_Scattering.c.x = nightSky_Scattering_cx;
				result.nightSky_Scattering.c.y = nightSky_Scattering_cy;
				result.nightSky_Scattering.c.z = nightSky_Scattering_cz;
				result.nightSky_Scattering.c.w = nightSky_Scattering_cw;
				result.nightSky_Scattering.c.u = nightSky_Scattering_cu;
				result.nightSky_Scattering.d.x = nightSky_Scattering_dx;
				result.nightSky_Scattering.d.y = nightSky_Scattering_dy;
				result.nightSky_Scattering.d.z = nightSky_Scattering_dz;
				result.nightSky_Scattering.d.w = nightSky_Scattering_dw;
				result.nightSky_Scattering.d.u = nightSky_Scattering_du;
				result.daySky_LightIntensity.a.x = daySky_LightIntensity_ax;
				result.daySky_LightIntensity.a.y = daySky_LightIntensity_ay;
				result.daySky_LightIntensity.a.z = daySky_LightIntensity_az;
				result.daySky_LightIntensity.a.w = daySky_LightIntensity_aw;
				result.daySky_LightIntensity.b.x = daySky_LightIntensity_bx;
				result.daySky_LightIntensity.b.y = daySky_LightIntensity_by;
				result.daySky_LightIntensity.b.z = daySky_LightIntensity_bz;
				result.daySky_LightIntensity.b.w = daySky_LightIntensity_bw;
				result.daySky_LightIntensity.c.x = daySky_LightIntensity_cx;
				result.daySky_LightIntensity.c.y = daySky_LightIntensity_cy;
				result.daySky_LightIntensity.c.z = daySky_LightIntensity_cz;
				result.daySky_LightIntensity.c.w = daySky_LightIntensity_cw;
				result.daySky_LightIntensity.d.x = daySky_LightIntensity_dx;
				result.daySky_LightIntensity.d.y = daySky_LightIntensity_dy;
				result.daySky_LightIntensity.d.z = daySky_LightIntensity_dz;
				result.daySky_LightIntensity.d.w = daySky_LightIntensity_dw;
				result.nightSky_LightIntensity.a.x = nightSky_LightIntensity_ax;
				result.nightSky_LightIntensity.a.y = nightSky_LightIntensity_ay;
				result.nightSky_LightIntensity.a.z = nightSky_LightIntensity_az;
				result.nightSky_LightIntensity.a.w = nightSky_LightIntensity_aw;
				result.nightSky_LightIntensity.b.x = nightSky_LightIntensity_bx;
				result.nightSky_LightIntensity.b.y = nightSky_LightIntensity_by;
				result.nightSky_LightIntensity.b.z = nightSky_LightIntensity_bz;
				result.nightSky_LightIntensity.b.w = nightSky_LightIntensity_bw;
				result.nightSky_LightIntensity.c.x = nightSky_LightIntensity_cx;
				result.nightSky_LightIntensity.c.y = nightSky_LightIntensity_cy;
				result.nightSky_LightIntensity.c.z = nightSky_LightIntensity_cz;
				result.nightSky_LightIntensity.c.w = nightSky_LightIntensity_cw;
				result.nightSky_LightIntensity.d.x = nightSky_LightIntensity_dx;
				result.nightSky_LightIntensity.d.y = nightSky_LightIntensity_dy;
				result.nightSky_LightIntensity.d.z = nightSky_LightIntensity_dz;
				result.nightSky_LightIntensity.d.w = nightSky_LightIntensity_dw;
				result.sky_ambientIntensity.a.x = sky_ambientIntensity_ax;
				result.sky_ambientIntensity.a.y = sky_ambientIntensity_ay;
				result.sky_ambientIntensity.a.z = sky_ambientIntensity_az;
				result.sky_ambientIntensity.a.w = sky_ambientIntensity_aw;
				result.sky_ambientIntensity.b.x = sky_ambientIntensity_bx;
				result.sky_ambientIntensity.b.y = sky_ambientIntensity_by;
				result.sky_ambientIntensity.b.z = sky_ambientIntensity_bz;
				result.sky_ambientIntensity.b.w = sky_ambientIntensity_bw;
				result.sky_ambientIntensity.c.x = sky_ambientIntensity_cx;
				result.sky_ambientIntensity.c.y = sky_ambientIntensity_cy;
				result.sky_ambientIntensity.c.z = sky_ambientIntensity_cz;
				result.sky_ambientIntensity.c.w = sky_ambientIntensity_cw;
				result.sky_ambientIntensity.d.x = sky_ambientIntensity_dx;
				result.sky_ambientIntensity.d.y = sky_ambientIntensity_dy;
				result.sky_ambientIntensity.d.z = sky_ambientIntensity_dz;
				result.sky_ambientIntensity.d.w = sky_ambientIntensity_dw;
				result.cloud_NearSpeed.a.x = cloud_NearSpeed_ax;
				result.cloud_NearSpeed.a.y = cloud_NearSpeed_ay;
				result.cloud_NearSpeed.a.z = cloud_NearSpeed_az;
				result.cloud_NearSpeed.b.x = cloud_NearSpeed_bx;
				result.cloud_NearSpeed.b.y = cloud_NearSpeed_by;
				result.cloud_NearSpeed.b.z = cloud_NearSpeed_bz;
				result.cloud_NearSpeed.c.x = cloud_NearSpeed_cx;
				result.cloud_NearSpeed.c.y = cloud_NearSpeed_cy;
				result.cloud_NearSpeed.c.z = cloud_NearSpeed_cz;
				result.cloud_NearSpeed.d.x = cloud_NearSpeed_dx;
				result.cloud_NearSpeed.d.y = cloud_NearSpeed_dy;
				result.cloud_NearSpeed.d.z = cloud_NearSpeed_dz;
				result.cloud_Speed.a.x = cloud_Speed_ax;
				result.cloud_Speed.a.y = cloud_Speed_ay;
				result.cloud_Speed.a.z = cloud_Speed_az;
				result.cloud_Speed.b.x = cloud_Speed_bx;
				result.cloud_Speed.b.y = cloud_Speed_by;
				result.cloud_Speed.b.z = cloud_Speed_bz;
				result.cloud_Speed.c.x = cloud_Speed_cx;
				result.cloud_Speed.c.y = cloud_Speed_cy;
				result.cloud_Speed.c.z = cloud_Speed_cz;
				result.cloud_Speed.d.x = cloud_Speed_dx;
				result.cloud_Speed.d.y = cloud_Speed_dy;
				result.cloud_Speed.d.z = cloud_Speed_dz;
				result.daySky_LightFrequencies.a.x = daySky_LightFrequencies_ax;
				result.daySky_LightFrequencies.a.y = daySky_LightFrequencies_ay;
				result.daySky_LightFrequencies.a.z = daySky_LightFrequencies_az;
				result.daySky_LightFrequencies.b.x = daySky_LightFrequencies_bx;
				result.daySky_LightFrequencies.b.y = daySky_LightFrequencies_by;
				result.daySky_LightFrequencies.b.z = daySky_LightFrequencies_bz;
				result.daySky_LightFrequencies.c.x = daySky_LightFrequencies_cx;
				result.daySky_LightFrequencies.c.y = daySky_LightFrequencies_cy;
				result.daySky_LightFrequencies.c.z = daySky_LightFrequencies_cz;
				result.daySky_LightFrequencies.d.x = daySky_LightFrequencies_dx;
				result.daySky_LightFrequencies.d.y = daySky_LightFrequencies_dy;
				result.daySky_LightFrequencies.d.z = daySky_LightFrequencies_dz;
				result.daySky_Radii.a.x = daySky_Radii_ax;
				result.daySky_Radii.a.y = daySky_Radii_ay;
				result.daySky_Radii.a.z = daySky_Radii_az;
				result.daySky_Radii.b.x = daySky_Radii_bx;
				result.daySky_Radii.b.y = daySky_Radii_by;
				result.daySky_Radii.b.z = daySky_Radii_bz;
				result.daySky_Radii.c.x = daySky_Radii_cx;
				result.daySky_Radii.c.y = daySky_Radii_cy;
				result.daySky_Radii.c.z = daySky_Radii_cz;
				result.daySky_Radii.d.x = daySky_Radii_dx;
				result.daySky_Radii.d.y = daySky_Radii_dy;
				result.daySky_Radii.d.z = daySky_Radii_dz;
				result.nightSky_LightFrequencies.a.x = nightSky_LightFrequencies_ax;
				result.nightSky_LightFrequencies.a.y = nightSky_LightFrequencies_ay;
				result.nightSky_LightFrequencies.a.z = nightSky_LightFrequencies_az;
				result.nightSky_LightFrequencies.b.x = nightSky_LightFrequencies_bx;
				result.nightSky_LightFrequencies.b.y = nightSky_LightFrequencies_by;
				result.nightSky_LightFrequencies.b.z = nightSky_LightFrequencies_bz;
				result.nightSky_LightFrequencies.c.x = nightSky_LightFrequencies_cx;
				result.nightSky_LightFrequencies.c.y = nightSky_LightFrequencies_cy;
				result.nightSky_LightFrequencies.c.z = nightSky_LightFrequencies_cz;
				result.nightSky_LightFrequencies.d.x = nightSky_LightFrequencies_dx;
				result.nightSky_LightFrequencies.d.y = nightSky_LightFrequencies_dy;
				result.nightSky_LightFrequencies.d.z = nightSky_LightFrequencies_dz;
				result.nightSky_Radii.a.x = nightSky_Radii_ax;
				result.nightSky_Radii.a.y = nightSky_Radii_ay;
				result.nightSky_Radii.a.z = nightSky_Radii_az;
				result.nightSky_Radii.b.x = nightSky_Radii_bx;
				result.nightSky_Radii.b.y = nightSky_Radii_by;
				result.nightSky_Radii.b.z = nightSky_Radii_bz;
				result.nightSky_Radii.c.x = nightSky_Radii_cx;
				result.nightSky_Radii.c.y = nightSky_Radii_cy;
				result.nightSky_Radii.c.z = nightSky_Radii_cz;
				result.nightSky_Radii.d.x = nightSky_Radii_dx;
				result.nightSky_Radii.d.y = nightSky_Radii_dy;
				result.nightSky_Radii.d.z = nightSky_Radii_dz;
				// The time-of-day groups copy morning, noon, afternoon and midnight one to one.
				result.cloud_Cover.morning = cloud_Cover_morning;
				result.cloud_Cover.noon = cloud_Cover_noon;
				result.cloud_Cover.afternoon = cloud_Cover_afternoon;
				result.cloud_Cover.midnight = cloud_Cover_midnight;
				result.cloud_GlowVariance.morning = cloud_GlowVariance_morning;
				result.cloud_GlowVariance.noon = cloud_GlowVariance_noon;
				result.cloud_GlowVariance.afternoon = cloud_GlowVariance_afternoon;
				result.cloud_GlowVariance.midnight = cloud_GlowVariance_midnight;
				result.cloud_NearCover.morning = cloud_NearCover_morning;
				result.cloud_NearCover.noon = cloud_NearCover_noon;
				result.cloud_NearCover.afternoon = cloud_NearCover_afternoon;
				result.cloud_NearCover.midnight = cloud_NearCover_midnight;
				result.cloud_NearGlowVariance.morning = cloud_NearGlowVariance_morning;
				result.cloud_NearGlowVariance.noon = cloud_NearGlowVariance_noon;
				result.cloud_NearGlowVariance.afternoon = cloud_NearGlowVariance_afternoon;
				result.cloud_NearGlowVariance.midnight = cloud_NearGlowVariance_midnight;
				result.cloud_NearPrecipitationLevel.morning = cloud_NearPrecipitationLevel_morning;
				result.cloud_NearPrecipitationLevel.noon = cloud_NearPrecipitationLevel_noon;
				result.cloud_NearPrecipitationLevel.afternoon = cloud_NearPrecipitationLevel_afternoon;
				result.cloud_NearPrecipitationLevel.midnight = cloud_NearPrecipitationLevel_midnight;
				result.cloud_NearViewDistance.morning = cloud_NearViewDistance_morning;
				result.cloud_NearViewDistance.noon = cloud_NearViewDistance_noon;
				result.cloud_NearViewDistance.afternoon = cloud_NearViewDistance_afternoon;
				result.cloud_NearViewDistance.midnight = cloud_NearViewDistance_midnight;
				result.cloud_PrecipitationLevel.morning = cloud_PrecipitationLevel_morning;
				result.cloud_PrecipitationLevel.noon = cloud_PrecipitationLevel_noon;
				result.cloud_PrecipitationLevel.afternoon = cloud_PrecipitationLevel_afternoon;
				result.cloud_PrecipitationLevel.midnight = cloud_PrecipitationLevel_midnight;
				result.cloud_ViewDistance.morning = cloud_ViewDistance_morning;
				result.cloud_ViewDistance.noon = cloud_ViewDistance_noon;
				result.cloud_ViewDistance.afternoon = cloud_ViewDistance_afternoon;
				result.cloud_ViewDistance.midnight = cloud_ViewDistance_midnight;
				// Only x of each row is stored for the LightBrightness groups, so only x is
				// assigned here. The other members of those rows keep what new Mod() gave them.
				result.daySky_LightBrightness.a.x = daySky_LightBrightness_ax;
				result.daySky_LightBrightness.b.x = daySky_LightBrightness_bx;
				result.daySky_LightBrightness.c.x = daySky_LightBrightness_cx;
				result.daySky_LightBrightness.d.x = daySky_LightBrightness_dx;
				result.moon_Size.morning = moon_Size_morning;
				result.moon_Size.noon = moon_Size_noon;
				result.moon_Size.afternoon = moon_Size_afternoon;
				result.moon_Size.midnight = moon_Size_midnight;
				result.nightSky_LightBrightness.a.x = nightSky_LightBrightness_ax;
				result.nightSky_LightBrightness.b.x = nightSky_LightBrightness_bx;
				result.nightSky_LightBrightness.c.x = nightSky_LightBrightness_cx;
				result.nightSky_LightBrightness.d.x = nightSky_LightBrightness_dx;
				result.rainCloud_Cover.morning = rainCloud_Cover_morning;
				result.rainCloud_Cover.noon = rainCloud_Cover_noon;
				result.rainCloud_Cover.afternoon = rainCloud_Cover_afternoon;
				result.rainCloud_Cover.midnight = rainCloud_Cover_midnight;
				result.weather_DropletLevel.x = weather_DropletLevel_x;
				result.weather_HeavyRainLevel.x = weather_HeavyRainLevel_x;
				result.weather_LightningFrequency.x = weather_LightningFrequency_x;
				result.weather_LightRainLevel.x = weather_LightRainLevel_x;
				// Each read of mod runs this whole getter again. A caller that needs several
				// groups can read mod once and keep the result rather than reading it per group.
				return result;
			}
			// Overwrites every stored float from value, group by group, in the same order as the
			// getter. It ignores value.tag and leaves flags as it was, so after a set, flags may
			// no longer match the groups the fields now hold. Unlike Read, nothing here consults a
			// present mask: every group is replaced.
			set {
				cloud_ColorVariance_iax = value.cloud_ColorVariance.i.a.x;
				cloud_ColorVariance_iay = value.cloud_ColorVariance.i.a.y;
				cloud_ColorVariance_iaz = value.cloud_ColorVariance.i.a.z;
				cloud_ColorVariance_ibx = value.cloud_ColorVariance.i.b.x;
				cloud_ColorVariance_iby = value.cloud_ColorVariance.i.b.y;
				cloud_ColorVariance_ibz = value.cloud_ColorVariance.i.b.z;
				cloud_ColorVariance_jax = value.cloud_ColorVariance.j.a.x;
				cloud_ColorVariance_jay = value.cloud_ColorVariance.j.a.y;
				cloud_ColorVariance_jaz = value.cloud_ColorVariance.j.a.z;
				cloud_ColorVariance_jbx = value.cloud_ColorVariance.j.b.x;
				cloud_ColorVariance_jby = value.cloud_ColorVariance.j.b.y;
				// j.b.z of the incoming cloud_ColorVariance lands in cloud_ColorVariance_jz.
				cloud_ColorVariance_jz = value.cloud_ColorVariance.j.b.z;
				cloud_ColorVariance_kax = value.cloud_ColorVariance.k.a.x;
				cloud_ColorVariance_kay = value.cloud_ColorVariance.k.a.y;
				cloud_ColorVariance_kaz = value.cloud_ColorVariance.k.a.z;
				cloud_ColorVariance_kbx = value.cloud_ColorVariance.k.b.x;
				cloud_ColorVariance_kby = value.cloud_ColorVariance.k.b.y;
				cloud_ColorVariance_kbz = value.cloud_ColorVariance.k.b.z;
				cloud_ColorVariance_lax = value.cloud_ColorVariance.l.a.x;
				cloud_ColorVariance_lay = value.cloud_ColorVariance.l.a.y;
				cloud_ColorVariance_laz = value.cloud_ColorVariance.l.a.z;
				cloud_ColorVariance_lbx = value.cloud_ColorVariance.l.b.x;
				cloud_ColorVariance_lby = value.cloud_ColorVariance.l.b.y;
				cloud_ColorVariance_lbz = value.cloud_ColorVariance.l.b.z;
				cloud_NearColorVariance_iax = value.cloud_NearColorVariance.i.a.x;
				cloud_NearColorVariance_iay = value.cloud_NearColorVariance.i.a.y;
				cloud_NearColorVariance_iaz = value.cloud_NearColorVariance.i.a.z;
				cloud_NearColorVariance_ibx = value.cloud_NearColorVariance.i.b.x;
				cloud_NearColorVariance_iby = value.cloud_NearColorVariance.i.b.y;
				cloud_NearColorVariance_ibz = value.cloud_NearColorVariance.i.b.z;
				cloud_NearColorVariance_jax = value.cloud_NearColorVariance.j.a.x;
				cloud_NearColorVariance_jay = value.cloud_NearColorVariance.j.a.y;
				cloud_NearColorVariance_jaz = value.cloud_NearColorVariance.j.a.z;
				cloud_NearColorVariance_jbx = value.cloud_NearColorVariance.j.b.x;
				cloud_NearColorVariance_jby = value.cloud_NearColorVariance.j.b.y;
				// Near group j.b.z goes to cloud_NearColorVariance_jz.
				cloud_NearColorVariance_jz = value.cloud_NearColorVariance.j.b.z;
				cloud_NearColorVariance_kax = value.cloud_NearColorVariance.k.a.x;
				cloud_NearColorVariance_kay = value.cloud_NearColorVariance.k.a.y;
				cloud_NearColorVariance_kaz = value.cloud_NearColorVariance.k.a.z;
				cloud_NearColorVariance_kbx = value.cloud_NearColorVariance.k.b.x;
				cloud_NearColorVariance_kby = value.cloud_NearColorVariance.k.b.y;
				cloud_NearColorVariance_kbz = value.cloud_NearColorVariance.k.b.z;
				cloud_NearColorVariance_lax = value.cloud_NearColorVariance.l.a.x;
				cloud_NearColorVariance_lay = value.cloud_NearColorVariance.l.a.y;
				cloud_NearColorVariance_laz = value.cloud_NearColorVariance.l.a.z;
				cloud_NearColorVariance_lbx = value.cloud_NearColorVariance.l.b.x;
				cloud_NearColorVariance_lby = value.cloud_NearColorVariance.l.b.y;
				cloud_NearColorVariance_lbz = value.cloud_NearColorVariance.l.b.z;
				weather_Fog_ax = value.weather_Fog.a.x;
				weather_Fog_ay = value.weather_Fog.a.y;
				weather_Fog_az = value.weather_Fog.a.z;
				weather_Fog_aw = value.weather_Fog.a.w;
				weather_Fog_au = value.weather_Fog.a.u;
				weather_Fog_av = value.weather_Fog.a.v;
				weather_Fog_bx = value.weather_Fog.b.x;
				weather_Fog_by = value.weather_Fog.b.y;
				weather_Fog_bz = value.weather_Fog.b.z;
				weather_Fog_bw = value.weather_Fog.b.w;
				weather_Fog_bu = value.weather_Fog.b.u;
				weather_Fog_bv = value.weather_Fog.b.v;
				weather_Fog_cx = value.weather_Fog.c.x;
				weather_Fog_cy = value.weather_Fog.c.y;
				weather_Fog_cz = value.weather_Fog.c.z;
				weather_Fog_cw = value.weather_Fog.c.w;
				weather_Fog_cu = value.weather_Fog.c.u;
				weather_Fog_cv = value.weather_Fog.c.v;
				weather_Fog_dx = value.weather_Fog.d.x;
				weather_Fog_dy = value.weather_Fog.d.y;
				weather_Fog_dz = value.weather_Fog.d.z;
				weather_Fog_dw = value.weather_Fog.d.w;
				weather_Fog_du = value.weather_Fog.d.u;
				weather_Fog_dv = value.weather_Fog.d.v;
				daySky_Scattering_ax = value.daySky_Scattering.a.x;
				daySky_Scattering_ay = value.daySky_Scattering.a.y;
				daySky_Scattering_az = value.daySky_Scattering.a.z;
				daySky_Scattering_aw = value.daySky_Scattering.a.w;
				daySky_Scattering_au = value.daySky_Scattering.a.u;
				daySky_Scattering_bx = value.daySky_Scattering.b.x;
				daySky_Scattering_by = value.daySky_Scattering.b.y;
				daySky_Scattering_bz = value.daySky_Scattering.b.z;
				daySky_Scattering_bw = value.daySky_Scattering.b.w;
				daySky_Scattering_bu = value.daySky_Scattering.b.u;
				daySky_Scattering_cx = value.daySky_Scattering.c.x;
				daySky_Scattering_cy = value.daySky_Scattering.c.y;
				daySky_Scattering_cz = value.daySky_Scattering.c.z;
				daySky_Scattering_cw = value.daySky_Scattering.c.w;
				daySky_Scattering_cu = value.daySky_Scattering.c.u;
				daySky_Scattering_dx = value.daySky_Scattering.d.x;
				daySky_Scattering_dy = value.daySky_Scattering.d.y;
				daySky_Scattering_dz = value.daySky_Scattering.d.z;
				daySky_Scattering_dw = value.daySky_Scattering.d.w;
				daySky_Scattering_du = value.daySky_Scattering.d.u;
				nightSky_Scattering_ax = value.nightSky_Scattering.a.x;
				nightSky_Scattering_ay = value.nightSky_Scattering.a.y;
				nightSky_Scattering_az = value.nightSky_Scattering.a.z;
				nightSky_Scattering_aw = value.nightSky_Scattering.a.w;
				nightSky_Scattering_au = value.nightSky_Scattering.a.u;
				nightSky_Scattering_bx = value.nightSky_Scattering.b.x;
				nightSky_Scattering_by = value.nightSky_Scattering.b.y;
				nightSky_Scattering_bz = value.nightSky_Scattering.b.z;
				nightSky_Scattering_bw = value.nightSky_Scattering.b.w;
				nightSky_Scattering_bu = value.nightSky_Scattering.b.u;
				nightSky_Scattering_cx = value.nightSky_Scattering.c.x;
				nightSky_Scattering_cy = value.nightSky_Scattering.c.y;
				nightSky_Scattering_cz = value.nightSky_Scattering.c.z;
				nightSky_Scattering_cw = value.nightSky_Scattering.c.w;
				nightSky_Scattering_cu = value.nightSky_Scattering.c.u;
				nightSky_Scattering_dx = value.nightSky_Scattering.d.x;
				nightSky_Scattering_dy = value.nightSky_Scattering.d.y;
				nightSky_Scattering_dz = value.nightSky_Scattering.d.z;
				nightSky_Scattering_dw = value.nightSky_Scattering.d.w;
				nightSky_Scattering_du = value.nightSky_Scattering.d.u;
				daySky_LightIntensity_ax = value.daySky_LightIntensity.a.x;
				daySky_LightIntensity_ay = value.daySky_LightIntensity.a.y;
				daySky_LightIntensity_az = value.daySky_LightIntensity.a.z;
				daySky_LightIntensity_aw = value.daySky_LightIntensity.a.w;
				daySky_LightIntensity_bx = value.daySky_LightIntensity.b.x;
				daySky_LightIntensity_by = value.daySky_LightIntensity.b.y;
				daySky_LightIntensity_bz = value.daySky_LightIntensity.b.z;
				daySky_LightIntensity_bw = value.daySky_LightIntensity.b.w;
				daySky_LightIntensity_cx = value.daySky_LightIntensity.c.x;
				daySky_LightIntensity_cy = value.daySky_LightIntensity.c.y;
				daySky_LightIntensity_cz = value.daySky_LightIntensity.c.z;
				daySky_LightIntensity_cw = value.daySky_LightIntensity.c.w;
				daySky_LightIntensity_dx = value.daySky_LightIntensity.d.x;
				daySky_LightIntensity_dy = value.daySky_LightIntensity.d.y;
				daySky_LightIntensity_dz = value.daySky_LightIntensity.d.z;
				daySky_LightIntensity_dw = value.daySky_LightIntensity.d.w;
				nightSky_LightIntensity_ax = value.nightSky_LightIntensity.a.x;
				nightSky_LightIntensity_ay = value.nightSky_LightIntensity.a.y;
				nightSky_LightIntensity_az = value.nightSky_LightIntensity.a.z;
				nightSky_LightIntensity_aw = value.nightSky_LightIntensity.a.w;
				nightSky_LightIntensity_bx = value.nightSky_LightIntensity.b.x;
				nightSky_LightIntensity_by = value.nightSky_LightIntensity.b.y;
				nightSky_LightIntensity_bz = value.nightSky_LightIntensity.b.z;
				nightSky_LightIntensity_bw = value.nightSky_LightIntensity.b.w;
				nightSky_LightIntensity_cx = value.nightSky_LightIntensity.c.x;
				nightSky_LightIntensity_cy = value.nightSky_LightIntensity.c.y;
				nightSky_LightIntensity_cz = value.nightSky_LightIntensity.c.z;
				nightSky_LightIntensity_cw = value.nightSky_LightIntensity.c.w;
				nightSky_LightIntensity_dx = value.nightSky_LightIntensity.d.x;
				nightSky_LightIntensity_dy = value.nightSky_LightIntensity.d.y;
				nightSky_LightIntensity_dz = value.nightSky_LightIntensity.d.z;
				nightSky_LightIntensity_dw = value.nightSky_LightIntensity.d.w;
				sky_ambientIntensity_ax = value.sky_ambientIntensity.a.x;
				sky_ambientIntensity_ay = value.sky_ambientIntensity.a.y;
				sky_ambientIntensity_az = value.sky_ambientIntensity.a.z;
				sky_ambientIntensity_aw = value.sky_ambientIntensity.a.w;
				sky_ambientIntensity_bx = value.sky_ambientIntensity.b.x;
				sky_ambientIntensity_by = value.sky_ambientIntensity.b.y;
				sky_ambientIntensity_bz = value.sky_ambientIntensity.b.z;
				sky_ambientIntensity_bw = value.sky_ambientIntensity.b.w;
				sky_ambientIntensity_cx = value.sky_ambientIntensity.c.x;
				sky_ambientIntensity_cy = value.sky_ambientIntensity.c.y;
				sky_ambientIntensity_cz = value.sky_ambientIntensity.c.z;
				sky_ambientIntensity_cw = value.sky_ambientIntensity.c.w;
				sky_ambientIntensity_dx = value.sky_ambientIntensity.d.x;
				sky_ambientIntensity_dy = value.sky_ambientIntensity.d.y;
				sky_ambientIntensity_dz = value.sky_ambientIntensity.d.z;
				sky_ambientIntensity_dw = value.sky_ambientIntensity.d.w;
				cloud_NearSpeed_ax = value.cloud_NearSpeed.a.x;
				cloud_NearSpeed_ay = value.cloud_NearSpeed.a.y;
				cloud_NearSpeed_az = value.cloud_NearSpeed.a.z;
				cloud_NearSpeed_bx = value.cloud_NearSpeed.b.x;
				cloud_NearSpeed_by = value.cloud_NearSpeed.b.y;
				cloud_NearSpeed_bz = value.cloud_NearSpeed.b.z;
				cloud_NearSpeed_cx = value.cloud_NearSpeed.c.x;
				cloud_NearSpeed_cy = value.cloud_NearSpeed.c.y;
				cloud_NearSpeed_cz = value.cloud_NearSpeed.c.z;
				cloud_NearSpeed_dx = value.cloud_NearSpeed.d.x;
				cloud_NearSpeed_dy = value.cloud_NearSpeed.d.y;
				cloud_NearSpeed_dz = value.cloud_NearSpeed.d.z;
				cloud_Speed_ax = value.cloud_Speed.a.x;
				cloud_Speed_ay = value.cloud_Speed.a.y;
				cloud_Speed_az = value.cloud_Speed.a.z;
				cloud_Speed_bx = value.cloud_Speed.b.x;
				cloud_Speed_by = value.cloud_Speed.b.y;
				cloud_Speed_bz = value.cloud_Speed.b.z;
				cloud_Speed_cx = value.cloud_Speed.c.x;
				cloud_Speed_cy = value.cloud_Speed.c.y;
				cloud_Speed_cz = value.cloud_Speed.c.z;
				cloud_Speed_dx = value.cloud_Speed.d.x;
				cloud_Speed_dy = value.cloud_Speed.d.y;
				cloud_Speed_dz = value.cloud_Speed.d.z;
				daySky_LightFrequencies_ax = value.daySky_LightFrequencies.a.x;
				daySky_LightFrequencies_ay = value.daySky_LightFrequencies.a.y;
				daySky_LightFrequencies_az = value.daySky_LightFrequencies.a.z;
				daySky_LightFrequencies_bx = value.daySky_LightFrequencies.b.x;
				daySky_LightFrequencies_by = value.daySky_LightFrequencies.b.y;
				daySky_LightFrequencies_bz = value.daySky_LightFrequencies.b.z;
				daySky_LightFrequencies_cx = value.daySky_LightFrequencies.c.x;
				daySky_LightFrequencies_cy = value.daySky_LightFrequencies.c.y;
				daySky_LightFrequencies_cz = value.daySky_LightFrequencies.c.z;
				daySky_LightFrequencies_dx = value.daySky_LightFrequencies.d.x;
				daySky_LightFrequencies_dy = value.daySky_LightFrequencies.d.y;
				daySky_LightFrequencies_dz = value.daySky_LightFrequencies.d.z;
				daySky_Radii_ax = value.daySky_Radii.a.x;
				daySky_Radii_ay = value.daySky_Radii.a.y;
				daySky_Radii_az = value.daySky_Radii.a.z;
				daySky_Radii_bx = value.daySky_Radii.b.x;
				daySky_Radii_by = value.daySky_Radii.b.y;
				daySky_Radii_bz = value.daySky_Radii.b.z;
				daySky_Radii_cx = value.daySky_Radii.c.x;
				daySky_Radii_cy = value.daySky_Radii.c.y;
				daySky_Radii_cz = value.daySky_Radii.c.z;
				daySky_Radii_dx = value.daySky_Radii.d.x;
				daySky_Radii_dy = value.daySky_Radii.d.y;
				daySky_Radii_dz = value.daySky_Radii.d.z;
				nightSky_LightFrequencies_ax = value.nightSky_LightFrequencies.a.x;
				nightSky_LightFrequencies_ay = value.nightSky_LightFrequencies.a.y;
				nightSky_LightFrequencies_az = value.nightSky_LightFrequencies.a.z;
				nightSky_LightFrequencies_bx = value.nightSky_LightFrequencies.b.x;
				nightSky_LightFrequencies_by = value.nightSky_LightFrequencies.b.y;
				nightSky_LightFrequencies_bz = value.nightSky_LightFrequencies.b.z;
				nightSky_LightFrequencies_cx = value.nightSky_LightFrequencies.c.x;
				nightSky_LightFrequencies_cy = value.nightSky_LightFrequencies.c.y;
				nightSky_LightFrequencies_cz = value.nightSky_LightFrequencies.c.z;
				nightSky_LightFrequencies_dx = value.nightSky_LightFrequencies.d.x;
				nightSky_LightFrequencies_dy = value.nightSky_LightFrequencies.d.y;
				nightSky_LightFrequencies_dz = value.nightSky_LightFrequencies.d.z;
				nightSky_Radii_ax = value.nightSky_Radii.a.x;
				nightSky_Radii_ay = value.nightSky_Radii.a.y;
				nightSky_Radii_az = value.nightSky_Radii.a.z;
				nightSky_Radii_bx = value.nightSky_Radii.b.x;
				nightSky_Radii_by = value.nightSky_Radii.b.y;
				nightSky_Radii_bz = value.nightSky_Radii.b.z;
				nightSky_Radii_cx = value.nightSky_Radii.c.x;
				nightSky_Radii_cy = value.nightSky_Radii.c.y;
				nightSky_Radii_cz = value.nightSky_Radii.c.z;
				nightSky_Radii_dx = value.nightSky_Radii.d.x;
				nightSky_Radii_dy = value.nightSky_Radii.d.y;
				nightSky_Radii_dz = value.nightSky_Radii.d.z;
				// From here the setter copies the time-of-day groups, then the LightBrightness x
				// values, moon_Size, rainCloud_Cover and the single weather values.
				cloud_Cover_morning = value.cloud_Cover.morning;
				cloud_Cover_noon = value.cloud_Cover.noon;
				cloud_Cover_afternoon = value.cloud_Cover.afternoon;
				cloud_Cover_midnight = value.cloud_Cover.midnight;
				cloud_GlowVariance_morning = value.cloud_GlowVariance.morning;
				cloud_GlowVariance_noon = value.cloud_GlowVariance.noon;
				cloud_GlowVariance_afternoon = value.cloud_GlowVariance.afternoon;
				cloud_GlowVariance_midnight = value.cloud_GlowVariance.midnight;
				cloud_NearCover_morning = value.cloud_NearCover.morning;
				cloud_NearCover_noon = value.cloud_NearCover.noon;
				cloud_NearCover_afternoon = value.cloud_NearCover.afternoon;
				cloud_NearCover_midnight = value.cloud_NearCover.midnight;
				cloud_NearGlowVariance_morning = value.cloud_NearGlowVariance.morning;
				cloud_NearGlowVariance_noon = value.cloud_NearGlowVariance.noon;
				cloud_NearGlowVariance_afternoon = value.cloud_NearGlowVariance.afternoon;
				cloud_NearGlowVariance_midnight = value.cloud_NearGlowVariance.midnight;
				cloud_NearPrecipitationLevel_morning = value.cloud_NearPrecipitationLevel.morning;
				cloud_NearPrecipitationLevel_noon = value.cloud_NearPrecipitationLevel.noon;
				cloud_NearPrecipitationLevel_afternoon = value.cloud_NearPrecipitationLevel.afternoon;
				cloud_NearPrecipitationLevel_midnight = value.cloud_NearPrecipitationLevel.midnight;
				cloud_NearViewDistance_morning = value.cloud_NearViewDistance.morning;
				cloud_NearViewDistance_noon = value.cloud_NearViewDistance.noon;
				cloud_NearViewDistance_afternoon = value.cloud_NearViewDistance.afternoon;
				cloud_NearViewDistance_midnight = value.cloud_NearViewDistance.midnight;
				cloud_PrecipitationLevel_morning = value.cloud_PrecipitationLevel.morning;
				cloud_PrecipitationLevel_noon = value.cloud_PrecipitationLevel.noon;
				cloud_PrecipitationLevel_afternoon = value.cloud_PrecipitationLevel.afternoon;
				cloud_PrecipitationLevel_midnight = value.cloud_PrecipitationLevel.midnight;
				cloud_ViewDistance_morning = value.cloud_ViewDistance.morning;
				cloud_ViewDistance_noon = value.cloud_ViewDistance.noon;
				cloud_ViewDistance_afternoon = value.cloud_ViewDistance.afternoon;
				cloud_ViewDistance_midnight = value.cloud_ViewDistance.midnight;
				daySky_LightBrightness_ax = value.daySky_LightBrightness.a.x;
				daySky_LightBrightness_bx = value.daySky_LightBrightness.b.x;
				daySky_LightBrightness_cx = value.daySky_LightBrightness.c.x;
				daySky_LightBrightness_dx = value.daySky_LightBrightness.d.x;
				moon_Size_morning = value.moon_Size.morning;
				moon_Size_noon = value.moon_Size.noon;
				moon_Size_afternoon = value.moon_Size.afternoon;
				moon_Size_midnight = value.moon_Size.midnight;
				nightSky_LightBrightness_ax = value.nightSky_LightBrightness.a.x;
				nightSky_LightBrightness_bx = value.nightSky_LightBrightness.b.x;
				nightSky_LightBrightness_cx = value.nightSky_LightBrightness.c.x;
				nightSky_LightBrightness_dx = value.nightSky_LightBrightness.d.x;
				rainCloud_Cover_morning = value.rainCloud_Cover.morning;
				rainCloud_Cover_noon = value.rainCloud_Cover.noon;
				rainCloud_Cover_afternoon = value.rainCloud_Cover.afternoon;
				rainCloud_Cover_midnight = value.rainCloud_Cover.midnight;
				// The four single weather values close the setter, in the same order as the getter
				// above.
				weather_DropletLevel_x = value.weather_DropletLevel.x;
				weather_HeavyRainLevel_x = value.weather_HeavyRainLevel.x;
				weather_LightningFrequency_x = value.weather_LightningFrequency.x;
				weather_LightRainLevel_x = value.weather_LightRainLevel.x;
			}
		}
		/// <summary>
		/// Returns true only when each float of value equals the matching stored field under ==.
		/// tag and flags are not compared, so a Mod built by Write with tag null can still match.
		/// Since == treats NaN as unequal to itself, a preset holding NaN in any field never
		/// matches even its own mod. 0f and -0f compare equal, so a difference in the sign of zero
		/// goes unseen. value is passed by ref and only read.
		/// </summary>
		public bool ModEquals(ref Mod value) {
			// The chain runs in field declaration order and stops at the first mismatch. For
			// example, a difference in cloud_ColorVariance_iax ends it before any later group is
			// read.
			return value.cloud_ColorVariance.i.a.x == cloud_ColorVariance_iax &&
				value.cloud_ColorVariance.i.a.y == cloud_ColorVariance_iay &&
				value.cloud_ColorVariance.i.a.z == cloud_ColorVariance_iaz &&
				value.cloud_ColorVariance.i.b.x == cloud_ColorVariance_ibx &&
				value.cloud_ColorVariance.i.b.y == cloud_ColorVariance_iby &&
				value.cloud_ColorVariance.i.b.z == cloud_ColorVariance_ibz &&
				value.cloud_ColorVariance.j.a.x == cloud_ColorVariance_jax &&
				value.cloud_ColorVariance.j.a.y == cloud_ColorVariance_jay &&
				value.cloud_ColorVariance.j.a.z == cloud_ColorVariance_jaz &&
				value.cloud_ColorVariance.j.b.x == cloud_ColorVariance_jbx &&
				value.cloud_ColorVariance.j.b.y == cloud_ColorVariance_jby &&
				value.cloud_ColorVariance.j.b.z == cloud_ColorVariance_jz &&
				value.cloud_ColorVariance.k.a.x == cloud_ColorVariance_kax &&
				value.cloud_ColorVariance.k.a.y == cloud_ColorVariance_kay &&
				value.cloud_ColorVariance.k.a.z == cloud_ColorVariance_kaz &&
				value.cloud_ColorVariance.k.b.x == cloud_ColorVariance_kbx &&
				value.cloud_ColorVariance.k.b.y == cloud_ColorVariance_kby &&
				value.cloud_ColorVariance.k.b.z == cloud_ColorVariance_kbz &&
				value.cloud_ColorVariance.l.a.x == cloud_ColorVariance_lax &&
				value.cloud_ColorVariance.l.a.y == cloud_ColorVariance_lay &&
				value.cloud_ColorVariance.l.a.z == cloud_ColorVariance_laz &&
				value.cloud_ColorVariance.l.b.x == cloud_ColorVariance_lbx &&
				value.cloud_ColorVariance.l.b.y == cloud_ColorVariance_lby &&
				value.cloud_ColorVariance.l.b.z == cloud_ColorVariance_lbz &&
				value.cloud_NearColorVariance.i.a.x == cloud_NearColorVariance_iax &&
				value.cloud_NearColorVariance.i.a.y == cloud_NearColorVariance_iay &&
				value.cloud_NearColorVariance.i.a.z == cloud_NearColorVariance_iaz &&
				value.cloud_NearColorVariance.i.b.x == cloud_NearColorVariance_ibx &&
				value.cloud_NearColorVariance.i.b.y == cloud_NearColorVariance_iby &&
				value.cloud_NearColorVariance.i.b.z == cloud_NearColorVariance_ibz &&
				value.cloud_NearColorVariance.j.a.x == cloud_NearColorVariance_jax &&
				value.cloud_NearColorVariance.j.a.y == cloud_NearColorVariance_jay &&
				value.cloud_NearColorVariance.j.a.z == cloud_NearColorVariance_jaz &&
				value.cloud_NearColorVariance.j.b.x == cloud_NearColorVariance_jbx &&
				value.cloud_NearColorVariance.j.b.y == cloud_NearColorVariance_jby &&
				value.cloud_NearColorVariance.j.b.z == cloud_NearColorVariance_jz &&
				value.cloud_NearColorVariance.k.a.x == cloud_NearColorVariance_kax &&
				value.cloud_NearColorVariance.k.a.y == cloud_NearColorVariance_kay &&
				value.cloud_NearColorVariance.k.a.z == cloud_NearColorVariance_kaz &&
				value.cloud_NearColorVariance.k.b.x == cloud_NearColorVariance_kbx &&
				value.cloud_NearColorVariance.k.b.y == cloud_NearColorVariance_kby &&
				value.cloud_NearColorVariance.k.b.z == cloud_NearColorVariance_kbz &&
				value.cloud_NearColorVariance.l.a.x == cloud_NearColorVariance_lax &&
				value.cloud_NearColorVariance.l.a.y == cloud_NearColorVariance_lay &&
				value.cloud_NearColorVariance.l.a.z == cloud_NearColorVariance_laz &&
				value.cloud_NearColorVariance.l.b.x == cloud_NearColorVariance_lbx &&
				value.cloud_NearColorVariance.l.b.y == cloud_NearColorVariance_lby &&
				value.cloud_NearColorVariance.l.b.z == cloud_NearColorVariance_lbz &&
				value.weather_Fog.a.x == weather_Fog_ax &&
				value.weather_Fog.a.y == weather_Fog_ay &&
				value.weather_Fog.a.z == weather_Fog_az &&
				value.weather_Fog.a.w == weather_Fog_aw &&
				value.weather_Fog.a.u == weather_Fog_au &&
				value.weather_Fog.a.v == weather_Fog_av &&
				value.weather_Fog.b.x == weather_Fog_bx &&
				value.weather_Fog.b.y == weather_Fog_by &&
				value.weather_Fog.b.z == weather_Fog_bz &&
				value.weather_Fog.b.w == weather_Fog_bw &&
				value.weather_Fog.b.u == weather_Fog_bu &&
				value.weather_Fog.b.v == weather_Fog_bv &&
				value.weather_Fog.c.x == weather_Fog_cx &&
				value.weather_Fog.c.y == weather_Fog_cy &&
				value.weather_Fog.c.z == weather_Fog_cz &&
				value.weather_Fog.c.w == weather_Fog_cw &&
				value.weather_Fog.c.u == weather_Fog_cu &&
				value.weather_Fog.c.v == weather_Fog_cv &&
				value.weather_Fog.d.x == weather_Fog_dx &&
				value.weather_Fog.d.y == weather_Fog_dy &&
				value.weather_Fog.d.z == weather_Fog_dz &&
				value.weather_Fog.d.w == weather_Fog_dw &&
				value.weather_Fog.d.u == weather_Fog_du &&
				value.weather_Fog.d.v == weather_Fog_dv &&
				value.daySky_Scattering.a.x == daySky_Scattering_ax &&
				value.daySky_Scattering.a.y == daySky_Scattering_ay &&
				value.daySky_Scattering.a.z == daySky_Scattering_az &&
				value.daySky_Scattering.a.w == daySky_Scattering_aw &&
				value.daySky_Scattering.a.u == daySky_Scattering_au &&
				value.daySky_Scattering.b.x == daySky_Scattering_bx &&
				value.daySky_Scattering.b.y == daySky_Scattering_by &&
				value.daySky_Scattering.b.z == daySky_Scattering_bz &&
				value.daySky_Scattering.b.w == daySky_Scattering_bw &&
				value.daySky_Scattering.b.u == daySky_Scattering_bu &&
				value.daySky_Scattering.c.x == daySky_Scattering_cx &&
				value.daySky_Scattering.c.y == daySky_Scattering_cy &&
				value.daySky_Scattering.c.z == daySky_Scattering_cz &&
				value.daySky_Scattering.c.w == daySky_Scattering_cw &&
				value.daySky_Scattering.c.u == daySky_Scattering_cu &&
				value.daySky_Scattering.d.x == daySky_Scattering_dx &&
				value.daySky_Scattering.d.y == daySky_Scattering_dy &&
				value.daySky_Scattering.d.z == daySky_Scattering_dz &&
				value.daySky_Scattering.d.w == daySky_Scattering_dw &&
				value.daySky_Scattering.d.u == daySky_Scattering_du &&
				value.nightSky_Scattering.a.x == nightSky_Scattering_ax &&
				value.nightSky_Scattering.a.y == nightSky_Scattering_ay &&
				value.nightSky_Scattering.a.z == nightSky_Scattering_az &&
				value.nightSky_Scattering.a.w == nightSky_Scattering_aw &&
				value.nightSky_Scattering.a.u == nightSky_Scattering_au &&
				value.nightSky_Scattering.b.x == nightSky_Scattering_bx &&
				value.nightSky_Scattering.b.y == nightSky_Scattering_by &&
				value.nightSky_Scattering.b.z == nightSky_Scattering_bz &&
				value.nightSky_Scattering.b.w == nightSky_Scattering_bw &&
				value.nightSky_Scattering.b.u == nightSky_Scattering_bu &&
				value.nightSky_Scattering.c.x == nightSky_Scattering_cx &&
				value.nightSky_Scattering.c.y == nightSky_Scattering_cy &&
				value.nightSky_Scattering.c.z == nightSky_Scattering_cz &&
				value.nightSky_Scattering.c.w == nightSky_Scattering_cw &&
				value.nightSky_Scattering.c.u == nightSky_Scattering_cu &&
				value.nightSky_Scattering.d.x == nightSky_Scattering_dx &&
				value.nightSky_Scattering.d.y == nightSky_Scattering_dy &&
				value.nightSky_Scattering.d.z == nightSky_Scattering_dz &&
				value.nightSky_Scattering.d.w == nightSky_Scattering_dw &&
				value.nightSky_Scattering.d.u == nightSky_Scattering_du &&
				value.daySky_LightIntensity.a.x == daySky_LightIntensity_ax &&
				value.daySky_LightIntensity.a.y == daySky_LightIntensity_ay &&
				value.daySky_LightIntensity.a.z == daySky_LightIntensity_az &&
				value.daySky_LightIntensity.a.w == daySky_LightIntensity_aw &&
				value.daySky_LightIntensity.b.x == daySky_LightIntensity_bx &&
				value.daySky_LightIntensity.b.y == daySky_LightIntensity_by &&
				value.daySky_LightIntensity.b.z == daySky_LightIntensity_bz &&
				value.daySky_LightIntensity.b.w == daySky_LightIntensity_bw &&
				value.daySky_LightIntensity.c.x == daySky_LightIntensity_cx &&
				value.daySky_LightIntensity.c.y == daySky_LightIntensity_cy &&
				value.daySky_LightIntensity.c.z == daySky_LightIntensity_cz &&
				value.daySky_LightIntensity.c.w == daySky_LightIntensity_cw &&
				value.daySky_LightIntensity.d.x == daySky_LightIntensity_dx &&
				value.daySky_LightIntensity.d.y == daySky_LightIntensity_dy &&
				value.daySky_LightIntensity.d.z == daySky_LightIntensity_dz &&
				value.daySky_LightIntensity.d.w == daySky_LightIntensity_dw &&
				value.nightSky_LightIntensity.a.x == nightSky_LightIntensity_ax &&
				value.nightSky_LightIntensity.a.y == nightSky_LightIntensity_ay &&
				value.nightSky_LightIntensity.a.z == nightSky_LightIntensity_az &&
				value.nightSky_LightIntensity.a.w == nightSky_LightIntensity_aw &&
				value.nightSky_LightIntensity.b.x == nightSky_LightIntensity_bx &&
				value.nightSky_LightIntensity.b.y == nightSky_LightIntensity_by &&
				value.nightSky_LightIntensity.b.z == nightSky_LightIntensity_bz &&
				value.nightSky_LightIntensity.b.w == nightSky_LightIntensity_bw &&
				value.nightSky_LightIntensity.c.x == nightSky_LightIntensity_cx &&
				value.nightSky_LightIntensity.c.y == nightSky_LightIntensity_cy &&
				value.nightSky_LightIntensity.c.z == nightSky_LightIntensity_cz &&
				value.nightSky_LightIntensity.c.w == nightSky_LightIntensity_cw &&
				value.nightSky_LightIntensity.d.x == nightSky_LightIntensity_dx &&
				value.nightSky_LightIntensity.d.y == nightSky_LightIntensity_dy &&
				value.nightSky_LightIntensity.d.z == nightSky_LightIntensity_dz &&
				value.nightSky_LightIntensity.d.w == nightSky_LightIntensity_dw &&
				value.sky_ambientIntensity.a.x == sky_ambientIntensity_ax &&
				value.sky_ambientIntensity.a.y == sky_ambientIntensity_ay &&
				value.sky_ambientIntensity.a.z == sky_ambientIntensity_az &&
				value.sky_ambientIntensity.a.w == sky_ambientIntensity_aw &&
				value.sky_ambientIntensity.b.x == sky_ambientIntensity_bx &&
				value.sky_ambientIntensity.b.y == sky_ambientIntensity_by &&
				value.sky_ambientIntensity.b.z == sky_ambientIntensity_bz &&
				value.sky_ambientIntensity.b.w == sky_ambientIntensity_bw &&
				value.sky_ambientIntensity.c.x == sky_ambientIntensity_cx &&
				value.sky_ambientIntensity.c.y == sky_ambientIntensity_cy &&
				value.sky_ambientIntensity.c.z == sky_ambientIntensity_cz &&
				value.sky_ambientIntensity.c.w == sky_ambientIntensity_cw &&
				value.sky_ambientIntensity.d.x == sky_ambientIntensity_dx &&
				value.sky_ambientIntensity.d.y == sky_ambientIntensity_dy &&
				value.sky_ambientIntensity.d.z == sky_ambientIntensity_dz &&
				value.sky_ambientIntensity.d.w == sky_ambientIntensity_dw &&
				value.cloud_NearSpeed.a.x == cloud_NearSpeed_ax &&
				value.cloud_NearSpeed.a.y == cloud_NearSpeed_ay &&
				value.cloud_NearSpeed.a.z == cloud_NearSpeed_az &&
				value.cloud_NearSpeed.b.x == cloud_NearSpeed_bx &&
				value.cloud_NearSpeed.b.y == cloud_NearSpeed_by &&
				value.cloud_NearSpeed.b.z == cloud_NearSpeed_bz &&
				value.cloud_NearSpeed.c.x == cloud_NearSpeed_cx &&
				value.cloud_NearSpeed.c.y == cloud_NearSpeed_cy &&
				value.cloud_NearSpeed.c.z == cloud_NearSpeed_cz &&
				value.cloud_NearSpeed.d.x == cloud_NearSpeed_dx &&
				value.cloud_NearSpeed.d.y == cloud_NearSpeed_dy &&
				value.cloud_NearSpeed.d.z == cloud_NearSpeed_dz &&
				value.cloud_Speed.a.x == cloud_Speed_ax &&
				value.cloud_Speed.a.y == cloud_Speed_ay &&
				value.cloud_Speed.a.z == cloud_Speed_az &&
				value.cloud_Speed.b.x == cloud_Speed_bx &&
				value.cloud_Speed.b.y == cloud_Speed_by &&
				value.cloud_Speed.b.z == cloud_Speed_bz &&
				value.cloud_Speed.c.x == cloud_Speed_cx &&
				value.cloud_Speed.c.y == cloud_Speed_cy &&
				value.cloud_Speed.c.z == cloud_Speed_cz &&
				value.cloud_Speed.d.x == cloud_Speed_dx &&
				value.cloud_Speed.d.y == cloud_Speed_dy &&
				value.cloud_Speed.d.z == cloud_Speed_dz &&
				value.daySky_LightFrequencies.a.x == daySky_LightFrequencies_ax &&
				value.daySky_LightFrequencies.a.y == daySky_LightFrequencies_ay &&
				value.daySky_LightFrequencies.a.z == daySky_LightFrequencies_az &&
				value.daySky_LightFrequencies.b.x == daySky_LightFrequencies_bx &&
				value.daySky_LightFrequencies.b.y == daySky_LightFrequencies_by &&
				value.daySky_LightFrequencies.b.z == daySky_LightFrequencies_bz &&
				value.daySky_LightFrequencies.c.x == daySky_LightFrequencies_cx &&
				value.daySky_LightFrequencies.c.y == daySky_LightFrequencies_cy &&
				value.daySky_LightFrequencies.c.z == daySky_LightFrequencies_cz &&
				value.daySky_LightFrequencies.d.x == daySky_LightFrequencies_dx &&
				value.daySky_LightFrequencies.d.y == daySky_LightFrequencies_dy &&
				value.daySky_LightFrequencies.d.z == daySky_LightFrequencies_dz &&
				value.daySky_Radii.a.x == daySky_Radii_ax &&
				value.daySky_Radii.a.y == daySky_Radii_ay &&
				value.daySky_Radii.a.z == daySky_Radii_az &&
				value.daySky_Radii.b.x == daySky_Radii_bx &&
				value.daySky_Radii.b.y == daySky_Radii_by &&
				value.daySky_Radii.b.z == daySky_Radii_bz &&
				value.daySky_Radii.c.x == daySky_Radii_cx &&
				value.daySky_Radii.c.y == daySky_Radii_cy &&
				value.daySky_Radii.c.z == daySky_Radii_cz &&
				value.daySky_Radii.d.x == daySky_Radii_dx &&
				value.daySky_Radii.d.y == daySky_Radii_dy &&
				value.daySky_Radii.d.z == daySky_Radii_dz &&
				value.nightSky_LightFrequencies.a.x == nightSky_LightFrequencies_ax &&
				value.nightSky_LightFrequencies.a.y == nightSky_LightFrequencies_ay &&
				value.nightSky_LightFrequencies.a.z == nightSky_LightFrequencies_az &&
				value.nightSky_LightFrequencies.b.x == nightSky_LightFrequencies_bx &&
				value.nightSky_LightFrequencies.b.y == nightSky_LightFrequencies_by &&
				value.nightSky_LightFrequencies.b.z == nightSky_LightFrequencies_bz &&
				value.nightSky_LightFrequencies.c.x == nightSky_LightFrequencies_cx &&
				value.nightSky_LightFrequencies.c.y == nightSky_LightFrequencies_cy &&
				value.nightSky_LightFrequencies.c.z == nightSky_LightFrequencies_cz &&
				value.nightSky_LightFrequencies.d.x == nightSky_LightFrequencies_dx &&
				value.nightSky_LightFrequencies.d.y == nightSky_LightFrequencies_dy &&
				value.nightSky_LightFrequencies.d.z == nightSky_LightFrequencies_dz &&
				value.nightSky_Radii.a.x == nightSky_Radii_ax &&
				value.nightSky_Radii.a.y == nightSky_Radii_ay &&
				value.nightSky_Radii.a.z == nightSky_Radii_az &&
				value.nightSky_Radii.b.x == nightSky_Radii_bx &&
				value.nightSky_Radii.b.y == nightSky_Radii_by &&
				value.nightSky_Radii.b.z == nightSky_Radii_bz &&
				value.nightSky_Radii.c.x == nightSky_Radii_cx &&
				value.nightSky_Radii.c.y == nightSky_Radii_cy &&
				value.nightSky_Radii.c.z == nightSky_Radii_cz &&
				value.nightSky_Radii.d.x == nightSky_Radii_dx &&
				value.nightSky_Radii.d.y == nightSky_Radii_dy &&
				value.nightSky_Radii.d.z == nightSky_Radii_dz &&
				value.cloud_Cover.morning == cloud_Cover_morning &&
				value.cloud_Cover.noon == cloud_Cover_noon &&
				value.cloud_Cover.afternoon == cloud_Cover_afternoon &&
				value.cloud_Cover.midnight == cloud_Cover_midnight &&
				value.cloud_GlowVariance.morning == cloud_GlowVariance_morning &&
				value.cloud_GlowVariance.noon == cloud_GlowVariance_noon &&
				value.cloud_GlowVariance.afternoon == cloud_GlowVariance_afternoon &&
				value.cloud_GlowVariance.midnight == cloud_GlowVariance_midnight &&
				value.cloud_NearCover.morning == cloud_NearCover_morning &&
				value.cloud_NearCover.noon == cloud_NearCover_noon &&
				value.cloud_NearCover.afternoon == cloud_NearCover_afternoon &&
				value.cloud_NearCover.midnight == cloud_NearCover_midnight &&
				value.cloud_NearGlowVariance.morning == cloud_NearGlowVariance_morning &&
				value.cloud_NearGlowVariance.noon == cloud_NearGlowVariance_noon &&
				value.cloud_NearGlowVariance.afternoon == cloud_NearGlowVariance_afternoon &&
				value.cloud_NearGlowVariance.midnight == cloud_NearGlowVariance_midnight &&
				value.cloud_NearPrecipitationLevel.morning == cloud_NearPrecipitationLevel_morning &&
				value.cloud_NearPrecipitationLevel.noon == cloud_NearPrecipitationLevel_noon &&
				value.cloud_NearPrecipitationLevel.afternoon == cloud_NearPrecipitationLevel_afternoon &&
				value.cloud_NearPrecipitationLevel.midnight == cloud_NearPrecipitationLevel_midnight &&
				value.cloud_NearViewDistance.morning == cloud_NearViewDistance_morning &&
				value.cloud_NearViewDistance.noon == cloud_NearViewDistance_noon &&
				value.cloud_NearViewDistance.afternoon == cloud_NearViewDistance_afternoon &&
				value.cloud_NearViewDistance.midnight == cloud_NearViewDistance_midnight &&
				value.cloud_PrecipitationLevel.morning == cloud_PrecipitationLevel_morning &&
				value.cloud_PrecipitationLevel.noon == cloud_PrecipitationLevel_noon &&
				value.cloud_PrecipitationLevel.afternoon == cloud_PrecipitationLevel_afternoon &&
				value.cloud_PrecipitationLevel.midnight == cloud_PrecipitationLevel_midnight &&
				value.cloud_ViewDistance.morning == cloud_ViewDistance_morning &&
				value.cloud_ViewDistance.noon == cloud_ViewDistance_noon &&
				value.cloud_ViewDistance.afternoon == cloud_ViewDistance_afternoon &&
				value.cloud_ViewDistance.midnight == cloud_ViewDistance_midnight &&
				value.daySky_LightBrightness.a.x == daySky_LightBrightness_ax &&
				value.daySky_LightBrightness.b.x == daySky_LightBrightness_bx &&
				value.daySky_LightBrightness.c.x == daySky_LightBrightness_cx &&
				value.daySky_LightBrightness.d.x == daySky_LightBrightness_dx &&
				value.moon_Size.morning == moon_Size_morning &&
				value.moon_Size.noon == moon_Size_noon &&
				value.moon_Size.afternoon == moon_Size_afternoon &&
				value.moon_Size.midnight == moon_Size_midnight &&
				value.nightSky_LightBrightness.a.x == nightSky_LightBrightness_ax &&
				value.nightSky_LightBrightness.b.x == nightSky_LightBrightness_bx &&
				value.nightSky_LightBrightness.c.x == nightSky_LightBrightness_cx &&
				value.nightSky_LightBrightness.d.x == nightSky_LightBrightness_dx &&
				value.rainCloud_Cover.morning == rainCloud_Cover_morning &&
				value.rainCloud_Cover.noon == rainCloud_Cover_noon &&
				value.rainCloud_Cover.afternoon == rainCloud_Cover_afternoon &&
				value.rainCloud_Cover.midnight == rainCloud_Cover_midnight &&
				value.weather_DropletLevel.x == weather_DropletLevel_x &&
				value.weather_HeavyRainLevel.x == weather_HeavyRainLevel_x &&
				value.weather_LightningFrequency.x == weather_LightningFrequency_x &&
				value.weather_LightRainLevel.x == weather_LightRainLevel_x;
		}
		/// <summary>
		/// Compares another preset's flat fields with this one's, field by field, under the same ==
		/// rules as the Mod overload: NaN never matches, and 0 and -0 do. flags is not compared, so
		/// two presets that differ only in their flag bits count as equal. Passing this returns
		/// true unless some field holds NaN.
		/// </summary>
		public bool ModEquals(EnvironmentPresetDefine value) {
			// value is first used as a bool. When it converts to false, the && chain stops there
			// and the method returns false without reading any field.
			return value &&
				value.cloud_ColorVariance_iax == cloud_ColorVariance_iax &&
				value.cloud_ColorVariance_iay == cloud_ColorVariance_iay &&
				value.cloud_ColorVariance_iaz == cloud_ColorVariance_iaz &&
				value.cloud_ColorVariance_ibx == cloud_ColorVariance_ibx &&
				value.cloud_ColorVariance_iby == cloud_ColorVariance_iby &&
				value.cloud_ColorVariance_ibz == cloud_ColorVariance_ibz &&
				value.cloud_ColorVariance_jax == cloud_ColorVariance_jax &&
				value.cloud_ColorVariance_jay == cloud_ColorVariance_jay &&
				value.cloud_ColorVariance_jaz == cloud_ColorVariance_jaz &&
				value.cloud_ColorVariance_jbx == cloud_ColorVariance_jbx &&
				value.cloud_ColorVariance_jby == cloud_ColorVariance_jby &&
				value.cloud_ColorVariance_jz == cloud_ColorVariance_jz &&
				value.cloud_ColorVariance_kax == cloud_ColorVariance_kax &&
				value.cloud_ColorVariance_kay == cloud_ColorVariance_kay &&
				value.cloud_ColorVariance_kaz == cloud_ColorVariance_kaz &&
				value.cloud_ColorVariance_kbx == cloud_ColorVariance_kbx &&
				value.cloud_ColorVariance_kby == cloud_ColorVariance_kby &&
				value.cloud_ColorVariance_kbz == cloud_ColorVariance_kbz &&
				value.cloud_ColorVariance_lax == cloud_ColorVariance_lax &&
				value.cloud_ColorVariance_lay == cloud_ColorVariance_lay &&
				value.cloud_ColorVariance_laz == cloud_ColorVariance_laz &&
				value.cloud_ColorVariance_lbx == cloud_ColorVariance_lbx &&
				value.cloud_ColorVariance_lby == cloud_ColorVariance_lby &&
				value.cloud_ColorVariance_lbz == cloud_ColorVariance_lbz &&
				value.cloud_NearColorVariance_iax == cloud_NearColorVariance_iax &&
				value.cloud_NearColorVariance_iay == cloud_NearColorVariance_iay &&
				value.cloud_NearColorVariance_iaz == cloud_NearColorVariance_iaz &&
				value.cloud_NearColorVariance_ibx == cloud_NearColorVariance_ibx &&
				value.cloud_NearColorVariance_iby == cloud_NearColorVariance_iby &&
				value.cloud_NearColorVariance_ibz == cloud_NearColorVariance_ibz &&
				value.cloud_NearColorVariance_jax == cloud_NearColorVariance_jax &&
				value.cloud_NearColorVariance_jay == cloud_NearColorVariance_jay &&
				value.cloud_NearColorVariance_jaz == cloud_NearColorVariance_jaz &&
				value.cloud_NearColorVariance_jbx == cloud_NearColorVariance_jbx &&
				value.cloud_NearColorVariance_jby == cloud_NearColorVariance_jby &&
				value.cloud_NearColorVariance_jz == cloud_NearColorVariance_jz &&
				value.cloud_NearColorVariance_kax == cloud_NearColorVariance_kax &&
				value.cloud_NearColorVariance_kay == cloud_NearColorVariance_kay &&
				value.cloud_NearColorVariance_kaz == cloud_NearColorVariance_kaz &&
				value.cloud_NearColorVariance_kbx == cloud_NearColorVariance_kbx &&
				value.cloud_NearColorVariance_kby == cloud_NearColorVariance_kby &&
				value.cloud_NearColorVariance_kbz == cloud_NearColorVariance_kbz &&
				value.cloud_NearColorVariance_lax == cloud_NearColorVariance_lax &&
				value.cloud_NearColorVariance_lay == cloud_NearColorVariance_lay &&
				value.cloud_NearColorVariance_laz == cloud_NearColorVariance_laz &&
				value.cloud_NearColorVariance_lbx == cloud_NearColorVariance_lbx &&
				value.cloud_NearColorVariance_lby == cloud_NearColorVariance_lby &&
				value.cloud_NearColorVariance_lbz == cloud_NearColorVariance_lbz &&
				value.weather_Fog_ax == weather_Fog_ax &&
				value.weather_Fog_ay == weather_Fog_ay &&
				value.weather_Fog_az == weather_Fog_az &&
				value.weather_Fog_aw == weather_Fog_aw &&
				value.weather_Fog_au == weather_Fog_au &&
				value.weather_Fog_av == weather_Fog_av &&
				value.weather_Fog_bx == weather_Fog_bx &&
				value.weather_Fog_by == weather_Fog_by &&
				value.weather_Fog_bz == weather_Fog_bz &&
				value.weather_Fog_bw == weather_Fog_bw &&
				value.weather_Fog_bu == weather_Fog_bu &&
				value.weather_Fog_bv == weather_Fog_bv &&
				value.weather_Fog_cx == weather_Fog_cx &&
				value.weather_Fog_cy == weather_Fog_cy &&
				value.weather_Fog_cz == weather_Fog_cz &&
				value.weather_Fog_cw == weather_Fog_cw &&
				value.weather_Fog_cu == weather_Fog_cu &&
				value.weather_Fog_cv == weather_Fog_cv &&
				value.weather_Fog_dx == weather_Fog_dx &&
				value.weather_Fog_dy == weather_Fog_dy &&
				value.weather_Fog_dz == weather_Fog_dz &&
				value.weather_Fog_dw == weather_Fog_dw &&
				value.weather_Fog_du == weather_Fog_du &&
				value.weather_Fog_dv == weather_Fog_dv &&
				value.daySky_Scattering_ax == daySky_Scattering_ax &&
				value.daySky_Scattering_ay == daySky_Scattering_ay &&
				value.daySky_Scattering_az == daySky_Scattering_az &&
				value.daySky_Scattering_aw == daySky_Scattering_aw &&
				value.daySky_Scattering_au == daySky_Scattering_au &&
				value.daySky_Scattering_bx == daySky_Scattering_bx &&
				value.daySky_Scattering_by == daySky_Scattering_by &&
				value.daySky_Scattering_bz == daySky_Scattering_bz &&
				value.daySky_Scattering_bw == daySky_Scattering_bw &&
				value.daySky_Scattering_bu == daySky_Scattering_bu &&
				value.daySky_Scattering_cx == daySky_Scattering_cx &&
				value.daySky_Scattering_cy == daySky_Scattering_cy &&
				value.daySky_Scattering_cz == daySky_Scattering_cz &&
				value.daySky_Scattering_cw == daySky_Scattering_cw &&
				value.daySky_Scattering_cu == daySky_Scattering_cu &&
				value.daySky_Scattering_dx == daySky_Scattering_dx &&
				value.daySky_Scattering_dy == daySky_Scattering_dy &&
				value.daySky_Scattering_dz == daySky_Scattering_dz &&
				value.daySky_Scattering_dw == daySky_Scattering_dw &&
				value.daySky_Scattering_du == daySky_Scattering_du &&
				value.nightSky_Scattering_ax == nightSky_Scattering_ax &&
				value.nightSky_Scattering_ay == nightSky_Scattering_ay &&
				value.nightSky_Scattering_az == nightSky_Scattering_az &&
				value.nightSky_Scattering_aw == nightSky_Scattering_aw &&
				value.nightSky_Scattering_au == nightSky_Scattering_au &&
				value.nightSky_Scattering_bx == nightSky_Scattering_bx &&
				value.nightSky_Scattering_by == nightSky_Scattering_by &&
				value.nightSky_Scattering_bz == nightSky_Scattering_bz &&
				value.nightSky_Scattering_bw == nightSky_Scattering_bw &&
				value.nightSky_Scattering_bu == nightSky_Scattering_bu &&
				value.nightSky_Scattering_cx == nightSky_Scattering_cx &&
				value.nightSky_Scattering_cy == nightSky_Scattering_cy &&
				value.nightSky_Scattering_cz == nightSky_Scattering_cz &&
				value.nightSky_Scattering_cw == nightSky_Scattering_cw &&
				value.nightSky_Scattering_cu == nightSky_Scattering_cu &&
				value.nightSky_Scattering_dx == nightSky_Scattering_dx &&
				value.nightSky_Scattering_dy == nightSky_Scattering_dy &&
				value.nightSky_Scattering_dz == nightSky_Scattering_dz &&
				value.nightSky_Scattering_dw == nightSky_Scattering_dw &&
				value.nightSky_Scattering_du == nightSky_Scattering_du &&
				value.daySky_LightIntensity_ax == daySky_LightIntensity_ax &&
				value.daySky_LightIntensity_ay == daySky_LightIntensity_ay &&
				value.daySky_LightIntensity_az == daySky_LightIntensity_az &&
				value.daySky_LightIntensity_aw == daySky_LightIntensity_aw &&
				value.daySky_LightIntensity_bx == daySky_LightIntensity_bx &&
				value.daySky_LightIntensity_by == daySky_LightIntensity_by &&
				value.daySky_LightIntensity_bz == daySky_LightIntensity_bz &&
				value.daySky_LightIntensity_bw == daySky_LightIntensity_bw &&
				value.daySky_LightIntensity_cx == daySky_LightIntensity_cx &&
				value.daySky_LightIntensity_cy == daySky_LightIntensity_cy &&
				value.daySky_LightIntensity_cz == daySky_LightIntensity_cz &&
				value.daySky_LightIntensity_cw == daySky_LightIntensity_cw &&
				value.daySky_LightIntensity_dx == daySky_LightIntensity_dx &&
				value.daySky_LightIntensity_dy == daySky_LightIntensity_dy &&
				value.daySky_LightIntensity_dz == daySky_LightIntensity_dz &&
				value.daySky_LightIntensity_dw == daySky_LightIntensity_dw &&
				value.nightSky_LightIntensity_ax == nightSky_LightIntensity_ax &&
				value.nightSky_LightIntensity_ay == nightSky_LightIntensity_ay &&
				value.nightSky_LightIntensity_az == nightSky_LightIntensity_az &&
				value.nightSky_LightIntensity_aw == nightSky_LightIntensity_aw &&
				value.nightSky_LightIntensity_bx == nightSky_LightIntensity_bx &&
				value.nightSky_LightIntensity_by == nightSky_LightIntensity_by &&
				value.nightSky_LightIntensity_bz == nightSky_LightIntensity_bz &&
				value.nightSky_LightIntensity_bw == nightSky_LightIntensity_bw &&
				value.nightSky_LightIntensity_cx == nightSky_LightIntensity_cx &&
				value.nightSky_LightIntensity_cy == nightSky_LightIntensity_cy &&
				value.nightSky_LightIntensity_cz == nightSky_LightIntensity_cz &&
				value.nightSky_LightIntensity_cw == nightSky_LightIntensity_cw &&
				value.nightSky_LightIntensity_dx == nightSky_LightIntensity_dx &&
				value.nightSky_LightIntensity_dy == nightSky_LightIntensity_dy &&
				value.nightSky_LightIntensity_dz == nightSky_LightIntensity_dz &&
				value.nightSky_LightIntensity_dw == nightSky_LightIntensity_dw &&
				value.sky_ambientIntensity_ax == sky_ambientIntensity_ax &&
				value.sky_ambientIntensity_ay == sky_ambientIntensity_ay &&
				value.sky_ambientIntensity_az == sky_ambientIntensity_az &&
				value.sky_ambientIntensity_aw == sky_ambientIntensity_aw &&
				value.sky_ambientIntensity_bx == sky_ambientIntensity_bx &&
				value.sky_ambientIntensity_by == sky_ambientIntensity_by &&
				value.sky_ambientIntensity_bz == sky_ambientIntensity_bz &&
				value.sky_ambientIntensity_bw == sky_ambientIntensity_bw &&
				value.sky_ambientIntensity_cx == sky_ambientIntensity_cx &&
				value.sky_ambientIntensity_cy == sky_ambientIntensity_cy &&
				value.sky_ambientIntensity_cz == sky_ambientIntensity_cz &&
				value.sky_ambientIntensity_cw == sky_ambientIntensity_cw &&
				value.sky_ambientIntensity_dx == sky_ambientIntensity_dx &&
				value.sky_ambientIntensity_dy == sky_ambientIntensity_dy &&
				value.sky_ambientIntensity_dz == sky_ambientIntensity_dz &&
				value.sky_ambientIntensity_dw == sky_ambientIntensity_dw &&
				value.cloud_NearSpeed_ax == cloud_NearSpeed_ax &&
				value.cloud_NearSpeed_ay == cloud_NearSpeed_ay &&
				value.cloud_NearSpeed_az == cloud_NearSpeed_az &&
				value.cloud_NearSpeed_bx == cloud_NearSpeed_bx &&
				value.cloud_NearSpeed_by == cloud_NearSpeed_by &&
				value.cloud_NearSpeed_bz == cloud_NearSpeed_bz &&
				value.cloud_NearSpeed_cx == cloud_NearSpeed_cx &&
				value.cloud_NearSpeed_cy == cloud_NearSpeed_cy &&
				value.cloud_NearSpeed_cz == cloud_NearSpeed_cz &&
				value.cloud_NearSpeed_dx == cloud_NearSpeed_dx &&
				value.cloud_NearSpeed_dy == cloud_NearSpeed_dy &&
				value.cloud_NearSpeed_dz == cloud_NearSpeed_dz &&
				value.cloud_Speed_ax == cloud_Speed_ax &&
				value.cloud_Speed_ay == cloud_Speed_ay &&
				value.cloud_Speed_az == cloud_Speed_az &&
				value.cloud_Speed_bx == cloud_Speed_bx &&
				value.cloud_Speed_by == cloud_Speed_by &&
				value.cloud_Speed_bz == cloud_Speed_bz &&
				value.cloud_Speed_cx == cloud_Speed_cx &&
				value.cloud_Speed_cy == cloud_Speed_cy &&
				value.cloud_Speed_cz == cloud_Speed_cz &&
				value.cloud_Speed_dx == cloud_Speed_dx &&
				value.cloud_Speed_dy == cloud_Speed_dy &&
				value.cloud_Speed_dz == cloud_Speed_dz &&
				value.daySky_LightFrequencies_ax == daySky_LightFrequencies_ax &&
				value.daySky_LightFrequencies_ay == daySky_LightFrequencies_ay &&
				value.daySky_LightFrequencies_az == daySky_LightFrequencies_az &&
				value.daySky_LightFrequencies_bx == daySky_LightFrequencies_bx &&
				value.daySky_LightFrequencies_by == daySky_LightFrequencies_by &&
				value.daySky_LightFrequencies_bz == daySky_LightFrequencies_bz &&
				value.daySky_LightFrequencies_cx == daySky_LightFrequencies_cx &&
				value.daySky_LightFrequencies_cy == daySky_LightFrequencies_cy &&
				value.daySky_LightFrequencies_cz == daySky_LightFrequencies_cz &&
				value.daySky_LightFrequencies_dx == daySky_LightFrequencies_dx &&
				value.daySky_LightFrequencies_dy == daySky_LightFrequencies_dy &&
				value.daySky_LightFrequencies_dz == daySky_LightFrequencies_dz &&
				value.daySky_Radii_ax == daySky_Radii_ax &&
				value.daySky_Radii_ay == daySky_Radii_ay &&
				value.daySky_Radii_az == daySky_Radii_az &&
				value.daySky_Radii_bx == daySky_Radii_bx &&
				value.daySky_Radii_by == daySky_Radii_by &&
				value.daySky_Radii_bz == daySky_Radii_bz &&
				value.daySky_Radii_cx == daySky_Radii_cx &&
				value.daySky_Radii_cy == daySky_Radii_cy &&
				value.daySky_Radii_cz == daySky_Radii_cz &&
				value.daySky_Radii_dx == daySky_Radii_dx &&
				value.daySky_Radii_dy == daySky_Radii_dy &&
				value.daySky_Radii_dz == daySky_Radii_dz &&
				value.nightSky_LightFrequencies_ax == nightSky_LightFrequencies_ax &&
				value.nightSky_LightFrequencies_ay == nightSky_LightFrequencies_ay &&
				value.nightSky_LightFrequencies_az == nightSky_LightFrequencies_az &&
				value.nightSky_LightFrequencies_bx == nightSky_LightFrequencies_bx &&
				value.nightSky_LightFrequencies_by == nightSky_LightFrequencies_by &&
				value.nightSky_LightFrequencies_bz == nightSky_LightFrequencies_bz &&
				value.nightSky_LightFrequencies_cx == nightSky_LightFrequencies_cx &&
				value.nightSky_LightFrequencies_cy == nightSky_LightFrequencies_cy &&
				value.nightSky_LightFrequencies_cz == nightSky_LightFrequencies_cz &&
				value.nightSky_LightFrequencies_dx == nightSky_LightFrequencies_dx &&
				value.nightSky_LightFrequencies_dy == nightSky_LightFrequencies_dy &&
				value.nightSky_LightFrequencies_dz == nightSky_LightFrequencies_dz &&
				value.nightSky_Radii_ax == nightSky_Radii_ax &&
				value.nightSky_Radii_ay == nightSky_Radii_ay &&
				value.nightSky_Radii_az == nightSky_Radii_az &&
				value.nightSky_Radii_bx == nightSky_Radii_bx &&
				value.nightSky_Radii_by == nightSky_Radii_by &&
				value.nightSky_Radii_bz == nightSky_Radii_bz &&
				value.nightSky_Radii_cx == nightSky_Radii_cx &&
				value.nightSky_Radii_cy == nightSky_Radii_cy &&
				value.nightSky_Radii_cz == nightSky_Radii_cz &&
				value.nightSky_Radii_dx == nightSky_Radii_dx &&
				value.nightSky_Radii_dy == nightSky_Radii_dy &&
				value.nightSky_Radii_dz == nightSky_Radii_dz &&
				value.cloud_Cover_morning == cloud_Cover_morning &&
				value.cloud_Cover_noon == cloud_Cover_noon &&
				value.cloud_Cover_afternoon == cloud_Cover_afternoon &&
				value.cloud_Cover_midnight == cloud_Cover_midnight &&
				value.cloud_GlowVariance_morning == cloud_GlowVariance_morning &&
				value.cloud_GlowVariance_noon == cloud_GlowVariance_noon &&
				value.cloud_GlowVariance_afternoon == cloud_GlowVariance_afternoon &&
				value.cloud_GlowVariance_midnight == cloud_GlowVariance_midnight &&
				value.cloud_NearCover_morning == cloud_NearCover_morning &&
				value.cloud_NearCover_noon == cloud_NearCover_noon &&
				value.cloud_NearCover_afternoon == cloud_NearCover_afternoon &&
				value.cloud_NearCover_midnight == cloud_NearCover_midnight &&
				value.cloud_NearGlowVariance_morning == cloud_NearGlowVariance_morning &&
				value.cloud_NearGlowVariance_noon == cloud_NearGlowVariance_noon &&
				value.cloud_NearGlowVariance_afternoon == cloud_NearGlowVariance_afternoon &&
				value.cloud_NearGlowVariance_midnight == cloud_NearGlowVariance_midnight &&
				value.cloud_NearPrecipitationLevel_morning == cloud_NearPrecipitationLevel_morning &&
				value.cloud_NearPrecipitationLevel_noon == cloud_NearPrecipitationLevel_noon &&
				value.cloud_NearPrecipitationLevel_afternoon == cloud_NearPrecipitationLevel_afternoon &&
				value.cloud_NearPrecipitationLevel_midnight == cloud_NearPrecipitationLevel_midnight &&
				value.cloud_NearViewDistance_morning == cloud_NearViewDistance_morning &&
				value.cloud_NearViewDistance_noon == cloud_NearViewDistance_noon &&
				value.cloud_NearViewDistance_afternoon == cloud_NearViewDistance_afternoon &&
				value.cloud_NearViewDistance_midnight == cloud_NearViewDistance_midnight &&
				value.cloud_PrecipitationLevel_morning == cloud_PrecipitationLevel_morning &&
				value.cloud_PrecipitationLevel_noon == cloud_PrecipitationLevel_noon &&
				value.cloud_PrecipitationLevel_afternoon == cloud_PrecipitationLevel_afternoon &&
				value.cloud_PrecipitationLevel_midnight == cloud_PrecipitationLevel_midnight &&
				value.cloud_ViewDistance_morning == cloud_ViewDistance_morning &&
				value.cloud_ViewDistance_noon == cloud_ViewDistance_noon &&
				value.cloud_ViewDistance_afternoon == cloud_ViewDistance_afternoon &&
				value.cloud_ViewDistance_midnight == cloud_ViewDistance_midnight &&
				value.daySky_LightBrightness_ax == daySky_LightBrightness_ax &&
				value.daySky_LightBrightness_bx == daySky_LightBrightness_bx &&
				value.daySky_LightBrightness_cx == daySky_LightBrightness_cx &&
				value.daySky_LightBrightness_dx == daySky_LightBrightness_dx &&
				value.moon_Size_morning == moon_Size_morning &&
				value.moon_Size_noon == moon_Size_noon &&
				value.moon_Size_afternoon == moon_Size_afternoon &&
				value.moon_Size_midnight == moon_Size_midnight &&
				value.nightSky_LightBrightness_ax == nightSky_LightBrightness_ax &&
				value.nightSky_LightBrightness_bx == nightSky_LightBrightness_bx &&
				value.nightSky_LightBrightness_cx == nightSky_LightBrightness_cx &&
				value.nightSky_LightBrightness_dx == nightSky_LightBrightness_dx &&
				value.rainCloud_Cover_morning == rainCloud_Cover_morning &&
				value.rainCloud_Cover_noon == rainCloud_Cover_noon &&
				value.rainCloud_Cover_afternoon == rainCloud_Cover_afternoon &&
				value.rainCloud_Cover_midnight == rainCloud_Cover_midnight &&
				value.weather_DropletLevel_x == weather_DropletLevel_x &&
				value.weather_HeavyRainLevel_x == weather_HeavyRainLevel_x &&
				value.weather_LightningFrequency_x == weather_LightningFrequency_x &&
				value.weather_LightRainLevel_x == weather_LightRainLevel_x;
		}
		/// <summary>
		/// Serializes value as a JSON object with two properties, flags and then mod, or as a JSON
		/// null when value converts to false. The mod property comes from a Mod filled straight
		/// from value's fields rather than from value.mod, and every group is filled whatever flags
		/// holds. Read accepts the two properties in either order.
		/// </summary>
		public static void Write(JSONStream stream, EnvironmentPresetDefine value) {
			// mod is built locally here instead of taken from value.mod, so the tag the getter
			// would set never reaches Mod.Write; tag is assigned below.
			var mod = new Mod();
			// The bool conversion of value decides between writing an object and writing null.
			if (value) {
				stream.WriteObjectStart();

				// flags is written first, through ModBitInfo, so the stored bits sit in a property
				// of their own, apart from the float groups.
				stream.WriteProperty("flags");
				ModBitInfo.Write(stream, value.flags);
				// The property name is written before the values are gathered, and Mod.Write
				// further down supplies the value that belongs to it. No other stream call may
				// come between the two, or the name would pair with the wrong value.
				stream.WriteProperty("mod");
				// tag is cleared here, whereas the mod getter points it at the preset.
				mod.tag = null;
				// The copies below mirror the mod getter, with value's fields as the source
				// instead of this.
				mod.cloud_ColorVariance.i.a.x = value.cloud_ColorVariance_iax;
				mod.cloud_ColorVariance.i.a.y = value.cloud_ColorVariance_iay;
				mod.cloud_ColorVariance.i.a.z = value.cloud_ColorVariance_iaz;
				mod.cloud_ColorVariance.i.b.x = value.cloud_ColorVariance_ibx;
				mod.cloud_ColorVariance.i.b.y = value.cloud_ColorVariance_iby;
				mod.cloud_ColorVariance.i.b.z = value.cloud_ColorVariance_ibz;
				mod.cloud_ColorVariance.j.a.x = value.cloud_ColorVariance_jax;
				mod.cloud_ColorVariance.j.a.y = value.cloud_ColorVariance_jay;
				mod.cloud_ColorVariance.j.a.z = value.cloud_ColorVariance_jaz;
				mod.cloud_ColorVariance.j.b.x = value.cloud_ColorVariance_jbx;
				mod.cloud_ColorVariance.j.b.y = value.cloud_ColorVariance_jby;
				mod.cloud_ColorVariance.j.b.z = value.cloud_ColorVariance_jz;
				mod.cloud_ColorVariance.k.a.x = value.cloud_ColorVariance_kax;
				mod.cloud_ColorVariance.k.a.y = value.cloud_ColorVariance_kay;
				mod.cloud_ColorVariance.k.a.z = value.cloud_ColorVariance_kaz;
				mod.cloud_ColorVariance.k.b.x = value.cloud_ColorVariance_kbx;
				mod.cloud_ColorVariance.k.b.y = value.cloud_ColorVariance_kby;
				mod.cloud_ColorVariance.k.b.z = value.cloud_ColorVariance_kbz;
				mod.cloud_ColorVariance.l.a.x = value.cloud_ColorVariance_lax;
				mod.cloud_ColorVariance.l.a.y = value.cloud_ColorVariance_lay;
				mod.cloud_ColorVariance.l.a.z = value.cloud_ColorVariance_laz;
				mod.cloud_ColorVariance.l.b.x = value.cloud_ColorVariance_lbx;
				mod.cloud_ColorVariance.l.b.y = value.cloud_ColorVariance_lby;
				mod.cloud_ColorVariance.l.b.z = value.cloud_ColorVariance_lbz;
				mod.cloud_NearColorVariance.i.a.x = value.cloud_NearColorVariance_iax;
				mod.cloud_NearColorVariance.i.a.y = value.cloud_NearColorVariance_iay;
				mod.cloud_NearColorVariance.i.a.z = value.cloud_NearColorVariance_iaz;
				mod.cloud_NearColorVariance.i.b.x = value.cloud_NearColorVariance_ibx;
				mod.cloud_NearColorVariance.i.b.y = value.cloud_NearColorVariance_iby;
				mod.cloud_NearColorVariance.i.b.z = value.cloud_NearColorVariance_ibz;
				mod.cloud_NearColorVariance.j.a.x = value.cloud_NearColorVariance_jax;
				mod.cloud_NearColorVariance.j.a.y = value.cloud_NearColorVariance_jay;
				mod.cloud_NearColorVariance.j.a.z = value.cloud_NearColorVariance_jaz;
				mod.cloud_NearColorVariance.j.b.x = value.cloud_NearColorVariance_jbx;
				mod.cloud_NearColorVariance.j.b.y = value.cloud_NearColorVariance_jby;
				// j.b.z of the near group is read from cloud_NearColorVariance_jz.
				mod.cloud_NearColorVariance.j.b.z = value.cloud_NearColorVariance_jz;
				mod.cloud_NearColorVariance.k.a.x = value.cloud_NearColorVariance_kax;
				mod.cloud_NearColorVariance.k.a.y = value.cloud_NearColorVariance_kay;
				mod.cloud_NearColorVariance.k.a.z = value.cloud_NearColorVariance_kaz;
				mod.cloud_NearColorVariance.k.b.x = value.cloud_NearColorVariance_kbx;
				mod.cloud_NearColorVariance.k.b.y = value.cloud_NearColorVariance_kby;
				mod.cloud_NearColorVariance.k.b.z = value.cloud_NearColorVariance_kbz;
				mod.cloud_NearColorVariance.l.a.x = value.cloud_NearColorVariance_lax;
				mod.cloud_NearColorVariance.l.a.y = value.cloud_NearColorVariance_lay;
				mod.cloud_NearColorVariance.l.a.z = value.cloud_NearColorVariance_laz;
				mod.cloud_NearColorVariance.l.b.x = value.cloud_NearColorVariance_lbx;
				mod.cloud_NearColorVariance.l.b.y = value.cloud_NearColorVariance_lby;
				mod.cloud_NearColorVariance.l.b.z = value.cloud_NearColorVariance_lbz;
				// Fog rows copy six members each, in the order x, y, z, w, u, v.
				mod.weather_Fog.a.x = value.weather_Fog_ax;
				mod.weather_Fog.a.y = value.weather_Fog_ay;
				mod.weather_Fog.a.z = value.weather_Fog_az;
				mod.weather_Fog.a.w = value.weather_Fog_aw;
				mod.weather_Fog.a.u = value.weather_Fog_au;
				mod.weather_Fog.a.v = value.weather_Fog_av;
				mod.weather_Fog.b.x = value.weather_Fog_bx;
				mod.weather_Fog.b.y = value.weather_Fog_by;
				mod.weather_Fog.b.z = value.weather_Fog_bz;
				mod.weather_Fog.b.w = value.weather_Fog_bw;
				mod.weather_Fog.b.u = value.weather_Fog_bu;
				mod.weather_Fog.b.v = value.weather_Fog_bv;
				mod.weather_Fog.c.x = value.weather_Fog_cx;
				mod.weather_Fog.c.y = value.weather_Fog_cy;
				mod.weather_Fog.c.z = value.weather_Fog_cz;
				mod.weather_Fog.c.w = value.weather_Fog_cw;
				mod.weather_Fog.c.u = value.weather_Fog_cu;
				mod.weather_Fog.c.v = value.weather_Fog_cv;
				mod.weather_Fog.d.x = value.weather_Fog_dx;
				mod.weather_Fog.d.y = value.weather_Fog_dy;
				mod.weather_Fog.d.z = value.weather_Fog_dz;
				mod.weather_Fog.d.w = value.weather_Fog_dw;
				mod.weather_Fog.d.u = value.weather_Fog_du;
				mod.weather_Fog.d.v = value.weather_Fog_dv;
				mod.daySky_Scattering.a.x = value.daySky_Scattering_ax;
				mod.daySky_Scattering.a.y = value.daySky_Scattering_ay;
				mod.daySky_Scattering.a.z = value.daySky_Scattering_az;
				mod.daySky_Scattering.a.w = value.daySky_Scattering_aw;
				mod.daySky_Scattering.a.u = value.daySky_Scattering_au;
				mod.daySky_Scattering.b.x = value.daySky_Scattering_bx;
				mod.daySky_Scattering.b.y = value.daySky_Scattering_by;
				mod.daySky_Scattering.b.z = value.daySky_Scattering_bz;
				mod.daySky_Scattering.b.w = value.daySky_Scattering_bw;
				mod.daySky_Scattering.b.u = value.daySky_Scattering_bu;
				mod.daySky_Scattering.c.x = value.daySky_Scattering_cx;
				mod.daySky_Scattering.c.y = value.daySky_Scattering_cy;
				mod.daySky_Scattering.c.z = value.daySky_Scattering_cz;
				mod.daySky_Scattering.c.w = value.daySky_Scattering_cw;
				mod.daySky_Scattering.c.u = value.daySky_Scattering_cu;
				mod.daySky_Scattering.d.x = value.daySky_Scattering_dx;
				mod.daySky_Scattering.d.y = value.daySky_Scattering_dy;
				mod.daySky_Scattering.d.z = value.daySky_Scattering_dz;
				mod.daySky_Scattering.d.w = value.daySky_Scattering_dw;
				mod.daySky_Scattering.d.u = value.daySky_Scattering_du;
				mod.nightSky_Scattering.a.x = value.nightSky_Scattering_ax;
				mod.nightSky_Scattering.a.y = value.nightSky_Scattering_ay;
				mod.nightSky_Scattering.a.z = value.nightSky_Scattering_az;
				mod.nightSky_Scattering.a.w = value.nightSky_Scattering_aw;
				mod.nightSky_Scattering.a.u = value.nightSky_Scattering_au;
				mod.nightSky_Scattering.b.x = value.nightSky_Scattering_bx;
				mod.nightSky_Scattering.b.y = value.nightSky_Scattering_by;
				mod.nightSky_Scattering.b.z = value.nightSky_Scattering_bz;
				mod.nightSky_Scattering.b.w = value.nightSky_Scattering_bw;
				mod.nightSky_Scattering.b.u = value.nightSky_Scattering_bu;
				mod.nightSky_Scattering.c.x = value.nightSky_Scattering_cx;
				mod.nightSky_Scattering.c.y = value.nightSky_Scattering_cy;
				mod.nightSky_Scattering.c.z = value.nightSky_Scattering_cz;
				mod.nightSky_Scattering.c.w = value.nightSky_Scattering_cw;
				mod.nightSky_Scattering.c.u = value.nightSky_Scattering_cu;
				mod.nightSky_Scattering.d.x = value.nightSky_Scattering_dx;
				mod.nightSky_Scattering.d.y = value.nightSky_Scattering_dy;
				mod.nightSky_Scattering.d.z = value.nightSky_Scattering_dz;
				mod.nightSky_Scattering.d.w = value.nightSky_Scattering_dw;
				mod.nightSky_Scattering.d.u = value.nightSky_Scattering_du;
				mod.daySky_LightIntensity.a.x = value.daySky_LightIntensity_ax;
				mod.daySky_LightIntensity.a.y = value.daySky_LightIntensity_ay;
				mod.daySky_LightIntensity.a.z = value.daySky_LightIntensity_az;
				mod.daySky_LightIntensity.a.w = value.daySky_LightIntensity_aw;
				mod.daySky_LightIntensity.b.x = value.daySky_LightIntensity_bx;
				mod.daySky_LightIntensity.b.y = value.daySky_LightIntensity_by;
				mod.daySky_LightIntensity.b.z = value.daySky_LightIntensity_bz;
				mod.daySky_LightIntensity.b.w = value.daySky_LightIntensity_bw;
				mod.daySky_LightIntensity.c.x = value.daySky_LightIntensity_cx;
				mod.daySky_LightIntensity.c.y = value.daySky_LightIntensity_cy;
				mod.daySky_LightIntensity.c.z = value.daySky_LightIntensity_cz;
				mod.daySky_LightIntensity.c.w = value.daySky_LightIntensity_cw;
				mod.daySky_LightIntensity.d.x = value.daySky_LightIntensity_dx;
				mod.daySky_LightIntensity.d.y = value.daySky_LightIntensity_dy;
				mod.daySky_LightIntensity.d.z = value.daySky_LightIntensity_dz;
				mod.daySky_LightIntensity.d.w = value.daySky_LightIntensity_dw;
				mod.nightSky_LightIntensity.a.x = value.nightSky_LightIntensity_ax;
				mod.nightSky_LightIntensity.a.y = value.nightSky_LightIntensity_ay;
				mod.nightSky_LightIntensity.a.z = value.nightSky_LightIntensity_az;
				mod.nightSky_LightIntensity.a.w = value.nightSky_LightIntensity_aw;
				mod.nightSky_LightIntensity.b.x = value.nightSky_LightIntensity_bx;
				mod.nightSky_LightIntensity.b.y = value.nightSky_LightIntensity_by;
				mod.nightSky_LightIntensity.b.z = value.nightSky_LightIntensity_bz;
				mod.nightSky_LightIntensity.b.w = value.nightSky_LightIntensity_bw;
				mod.nightSky_LightIntensity.c.x = value.nightSky_LightIntensity_cx;
				mod.nightSky_LightIntensity.c.y = value.nightSky_LightIntensity_cy;
				mod.nightSky_LightIntensity.c.z = value.nightSky_LightIntensity_cz;
				mod.nightSky_LightIntensity.c.w = value.nightSky_LightIntensity_cw;
				mod.nightSky_LightIntensity.d.x = value.nightSky_LightIntensity_dx;
				mod.nightSky_LightIntensity.d.y = value.nightSky_LightIntensity_dy;
				mod.nightSky_LightIntensity.d.z = value.nightSky_LightIntensity_dz;
				mod.nightSky_LightIntensity.d.w = value.nightSky_LightIntensity_dw;
				mod.sky_ambientIntensity.a.x = value.sky_ambientIntensity_ax;
				mod.sky_ambientIntensity.a.y = value.sky_ambientIntensity_ay;
				mod.sky_ambientIntensity.a.z = value.sky_ambientIntensity_az;
				mod.sky_ambientIntensity.a.w = value.sky_ambientIntensity_aw;
				mod.sky_ambientIntensity.b.x = value.sky_ambientIntensity_bx;
				mod.sky_ambientIntensity.b.y = value.sky_ambientIntensity_by;
				mod.sky_ambientIntensity.b.z = value.sky_ambientIntensity_bz;
				mod.sky_ambientIntensity.b.w = value.sky_ambientIntensity_bw;
				mod.sky_ambientIntensity.c.x = value.sky_ambientIntensity_cx;
				mod.sky_ambientIntensity.c.y = value.sky_ambientIntensity_cy;
				mod.sky_ambientIntensity.c.z = value.sky_ambientIntensity_cz;
				mod.sky_ambientIntensity.c.w = value.sky_ambientIntensity_cw;
				mod.sky_ambientIntensity.d.x = value.sky_ambientIntensity_dx;
				mod.sky_ambientIntensity.d.y = value.sky_ambientIntensity_dy;
				mod.sky_ambientIntensity.d.z = value.sky_ambientIntensity_dz;
				mod.sky_ambientIntensity.d.w = value.sky_ambientIntensity_dw;
				mod.cloud_NearSpeed.a.x = value.cloud_NearSpeed_ax;
				mod.cloud_NearSpeed.a.y = value.cloud_NearSpeed_ay;
				mod.cloud_NearSpeed.a.z = value.cloud_NearSpeed_az;
				mod.cloud_NearSpeed.b.x = value.cloud_NearSpeed_bx;
				mod.cloud_NearSpeed.b.y = value.cloud_NearSpeed_by;
				mod.cloud_NearSpeed.b.z = value.cloud_NearSpeed_bz;
				mod.cloud_NearSpeed.c.x = value.cloud_NearSpeed_cx;
				mod.cloud_NearSpeed.c.y = value.cloud_NearSpeed_cy;
				mod.cloud_NearSpeed.c.z = value.cloud_NearSpeed_cz;
				mod.cloud_NearSpeed.d.x = value.cloud_NearSpeed_dx;
				mod.cloud_NearSpeed.d.y = value.cloud_NearSpeed_dy;
				mod.cloud_NearSpeed.d.z = value.cloud_NearSpeed_dz;
				mod.cloud_Speed.a.x = value.cloud_Speed_ax;
				mod.cloud_Speed.a.y = value.cloud_Speed_ay;
				mod.cloud_Speed.a.z = value.cloud_Speed_az;
				mod.cloud_Speed.b.x = value.cloud_Speed_bx;
				mod.cloud_Speed.b.y = value.cloud_Speed_by;
				mod.cloud_Speed.b.z = value.cloud_Speed_bz;
				mod.cloud_Speed.c.x = value.cloud_Speed_cx;
				mod.cloud_Speed.c.y = value.cloud_Speed_cy;
				mod.cloud_Speed.c.z = value.cloud_Speed_cz;
				mod.cloud_Speed.d.x = value.cloud_Speed_dx;
				mod.cloud_Speed.d.y = value.cloud_Speed_dy;
				mod.cloud_Speed.d.z = value.cloud_Speed_dz;
				mod.daySky_LightFrequencies.a.x = value.daySky_LightFrequencies_ax;
				mod.daySky_LightFrequencies.a.y = value.daySky_LightFrequencies_ay;
				mod.daySky_LightFrequencies.a.z = value.daySky_LightFrequencies_az;
				mod.daySky_LightFrequencies.b.x = value.daySky_LightFrequencies_bx;
				mod.daySky_LightFrequencies.b.y = value.daySky_LightFrequencies_by;
				mod.daySky_LightFrequencies.b.z = value.daySky_LightFrequencies_bz;
				mod.daySky_LightFrequencies.c.x = value.daySky_LightFrequencies_cx;
				mod.daySky_LightFrequencies.c.y = value.daySky_LightFrequencies_cy;
				mod.daySky_LightFrequencies.c.z = value.daySky_LightFrequencies_cz;
				mod.daySky_LightFrequencies.d.x = value.daySky_LightFrequencies_dx;
				mod.daySky_LightFrequencies.d.y = value.daySky_LightFrequencies_dy;
				mod.daySky_LightFrequencies.d.z = value.daySky_LightFrequencies_dz;
				mod.daySky_Radii.a.x = value.daySky_Radii_ax;
				mod.daySky_Radii.a.y = value.daySky_Radii_ay;
				mod.daySky_Radii.a.z = value.daySky_Radii_az;
				mod.daySky_Radii.b.x = value.daySky_Radii_bx;
				mod.daySky_Radii.b.y = value.daySky_Radii_by;
				mod.daySky_Radii.b.z = value.daySky_Radii_bz;
				mod.daySky_Radii.c.x = value.daySky_Radii_cx;
				mod.daySky_Radii.c.y = value.daySky_Radii_cy;
				mod.daySky_Radii.c.z = value.daySky_Radii_cz;
				mod.daySky_Radii.d.x = value.daySky_Radii_dx;
				mod.daySky_Radii.d.y = value.daySky_Radii_dy;
				mod.daySky_Radii.d.z = value.daySky_Radii_dz;
				mod.nightSky_LightFrequencies.a.x = value.nightSky_LightFrequencies_ax;
				mod.nightSky_LightFrequencies.a.y = value.nightSky_LightFrequencies_ay;
				mod.nightSky_LightFrequencies.a.z = value.nightSky_LightFrequencies_az;
				mod.nightSky_LightFrequencies.b.x = value.nightSky_LightFrequencies_bx;
				mod.nightSky_LightFrequencies.b.y = value.nightSky_LightFrequencies_by;
				mod.nightSky_LightFrequencies.b.z = value.nightSky_LightFrequencies_bz;
				mod.nightSky_LightFrequencies.c.x = value.nightSky_LightFrequencies_cx;
				mod.nightSky_LightFrequencies.c.y = value.nightSky_LightFrequencies_cy;
				mod.nightSky_LightFrequencies.c.z = value.nightSky_LightFrequencies_cz;
				mod.nightSky_LightFrequencies.d.x = value.nightSky_LightFrequencies_dx;
				mod.nightSky_LightFrequencies.d.y = value.nightSky_LightFrequencies_dy;
				mod.nightSky_LightFrequencies.d.z = value.nightSky_LightFrequencies_dz;
				mod.nightSky_Radii.a.x = value.nightSky_Radii_ax;
				mod.nightSky_Radii.a.y = value.nightSky_Radii_ay;
				mod.nightSky_Radii.a.z = value.nightSky_Radii_az;
				mod.nightSky_Radii.b.x = value.nightSky_Radii_bx;
				mod.nightSky_Radii.b.y = value.nightSky_Radii_by;
				mod.nightSky_Radii.b.z = value.nightSky_Radii_bz;
				mod.nightSky_Radii.c.x = value.nightSky_Radii_cx;
				mod.nightSky_Radii.c.y = value.nightSky_Radii_cy;
				mod.nightSky_Radii.c.z = value.nightSky_Radii_cz;
				mod.nightSky_Radii.d.x = value.nightSky_Radii_dx;
				mod.nightSky_Radii.d.y = value.nightSky_Radii_dy;
				mod.nightSky_Radii.d.z = value.nightSky_Radii_dz;
				// The time-of-day and single-value groups follow, in the same order as everywhere
				// else in the class.
				mod.cloud_Cover.morning = value.cloud_Cover_morning;
				mod.cloud_Cover.noon = value.cloud_Cover_noon;
				mod.cloud_Cover.afternoon = value.cloud_Cover_afternoon;
				mod.cloud_Cover.midnight = value.cloud_Cover_midnight;
				mod.cloud_GlowVariance.morning = value.cloud_GlowVariance_morning;
				mod.cloud_GlowVariance.noon = value.cloud_GlowVariance_noon;
				mod.cloud_GlowVariance.afternoon = value.cloud_GlowVariance_afternoon;
				mod.cloud_GlowVariance.midnight = value.cloud_GlowVariance_midnight;
				mod.cloud_NearCover.morning = value.cloud_NearCover_morning;
				mod.cloud_NearCover.noon = value.cloud_NearCover_noon;
				mod.cloud_NearCover.afternoon = value.cloud_NearCover_afternoon;
				mod.cloud_NearCover.midnight = value.cloud_NearCover_midnight;
				mod.cloud_NearGlowVariance.morning = value.cloud_NearGlowVariance_morning;
				mod.cloud_NearGlowVariance.noon = value.cloud_NearGlowVariance_noon;
				mod.cloud_NearGlowVariance.afternoon = value.cloud_NearGlowVariance_afternoon;
				mod.cloud_NearGlowVariance.midnight = value.cloud_NearGlowVariance_midnight;
				mod.cloud_NearPrecipitationLevel.morning = value.cloud_NearPrecipitationLevel_morning;
				mod.cloud_NearPrecipitationLevel.noon = value.cloud_NearPrecipitationLevel_noon;
				mod.cloud_NearPrecipitationLevel.afternoon = value.cloud_NearPrecipitationLevel_afternoon;
				mod.cloud_NearPrecipitationLevel.midnight = value.cloud_NearPrecipitationLevel_midnight;
				mod.cloud_NearViewDistance.morning = value.cloud_NearViewDistance_morning;
				mod.cloud_NearViewDistance.noon = value.cloud_NearViewDistance_noon;
				mod.cloud_NearViewDistance.afternoon = value.cloud_NearViewDistance_afternoon;
				mod.cloud_NearViewDistance.midnight = value.cloud_NearViewDistance_midnight;
				mod.cloud_PrecipitationLevel.morning = value.cloud_PrecipitationLevel_morning;
				mod.cloud_PrecipitationLevel.noon = value.cloud_PrecipitationLevel_noon;
				mod.cloud_PrecipitationLevel.afternoon = value.cloud_PrecipitationLevel_afternoon;
				mod.cloud_PrecipitationLevel.midnight = value.cloud_PrecipitationLevel_midnight;
				mod.cloud_ViewDistance.morning = value.cloud_ViewDistance_morning;
				mod.cloud_ViewDistance.noon = value.cloud_ViewDistance_noon;
				mod.cloud_ViewDistance.afternoon = value.cloud_ViewDistance_afternoon;
				mod.cloud_ViewDistance.midnight = value.cloud_ViewDistance_midnight;
				// Only the x of each LightBrightness row is filled, matching what the preset
				// stores.
				mod.daySky_LightBrightness.a.x = value.daySky_LightBrightness_ax;
				mod.daySky_LightBrightness.b.x = value.daySky_LightBrightness_bx;
				mod.daySky_LightBrightness.c.x = value.daySky_LightBrightness_cx;
				mod.daySky_LightBrightness.d.x = value.daySky_LightBrightness_dx;
				mod.moon_Size.morning = value.moon_Size_morning;
				mod.moon_Size.noon = value.moon_Size_noon;
				mod.moon_Size.afternoon = value.moon_Size_afternoon;
				mod.moon_Size.midnight = value.moon_Size_midnight;
				mod.nightSky_LightBrightness.a.x = value.nightSky_LightBrightness_ax;
				mod.nightSky_LightBrightness.b.x = value.nightSky_LightBrightness_bx;
				mod.nightSky_LightBrightness.c.x = value.nightSky_LightBrightness_cx;
				mod.nightSky_LightBrightness.d.x = value.nightSky_LightBrightness_dx;
				mod.rainCloud_Cover.morning = value.rainCloud_Cover_morning;
				mod.rainCloud_Cover.noon = value.rainCloud_Cover_noon;
				mod.rainCloud_Cover.afternoon = value.rainCloud_Cover_afternoon;
				mod.rainCloud_Cover.midnight = value.rainCloud_Cover_midnight;
				mod.weather_DropletLevel.x = value.weather_DropletLevel_x;
				mod.weather_HeavyRainLevel.x = value.weather_HeavyRainLevel_x;
				mod.weather_LightningFrequency.x = value.weather_LightningFrequency_x;
				mod.weather_LightRainLevel.x = value.weather_LightRainLevel_x;
				// mod is passed by ref only to avoid copying the large record. Write does not depend
				// on any change Mod.Write might make to it.
				Mod.Write(stream, ref mod);
				// Closes the object opened above. flags and mod are its only properties.
				stream.WriteObjectEnd();
			} else {
				// A value that converts to false is written as a JSON null instead of an object.
				stream.WriteNull();
			}
		}
		/// <summary>
		/// Reads an object in the form Write produces into an existing preset. It returns true when
		/// ReadObjectStartNullable opened an object and false otherwise, leaving value untouched in
		/// the false case. flags is replaced when that property appears, and float groups are
		/// patched only where the record includes them. A second mod property runs the mod case
		/// again, and groups it reports as present overwrite what the first wrote. There is no
		/// rollback: if a later property throws, earlier changes stay in place.
		/// </summary>
		public static bool Read(JSONStream stream, EnvironmentPresetDefine value) {
			// key receives each property name in turn. It starts as null and is set by
			// ReadNextProperty.
			var key = default(string);
			// When this returns false, the else branch returns false without checking or touching
			// value.
			if (stream.ReadObjectStartNullable()) {
				// The check sits inside the object branch, so reading null into a false value is
				// allowed, but reading an object into one throws ArgumentNullException.
				if (!value) {
					throw new System.ArgumentNullException("value");
				}

				// Loops until ReadNextProperty reports no further property. An object with neither
				// flags nor mod still ends the loop and leads to true.
				while (stream.ReadNextProperty(out key)) {
					// A switch on string compares with case-sensitive ordinal equality, so names
					// such as Flags or MOD match neither case and no case handles them here.
					switch (key) {
						case "flags": {
							// This replaces value.flags with the stored bits. The bits in present from
							// the "mod" record are used only to pick groups and are never merged
							// into value.flags.
							ModBitInfo.Read(stream, ref value.flags);
							break;
						}
						case "mod": {
							// present is set by Mod.Read and tested against each group's mask
							// below. mod holds only the values to copy; present alone decides
							// which of them are copied.
							Mod mod; ModFlags present;
							// mod starts as a new Mod, so groups the record omits hold default
							// values here. The flag tests keep those defaults out of value.
							mod = new Mod();
							// Mod.Read reports in present which groups were present in the record. Only
							// those groups are copied below. Every other field keeps the value it
							// had before Read, so reading a partial record patches a preset
							// instead of resetting it.
							Mod.Read(stream, ref mod, out present);

							// Each test checks the whole bit mask of the group, not just any
							// overlapping bit. Removing a test would copy that group from mod even
							// when the record lacked it.
							if ((present & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance) {
								// Worked example: a record holding only cloud_ColorVariance sets
								// those bits in present, so these 24 assignments run. The other 29
								// blocks are skipped, and the rest of the preset keeps its
								// previous values.
								value.cloud_ColorVariance_iax = mod.cloud_ColorVariance.i.a.x;
								value.cloud_ColorVariance_iay = mod.cloud_ColorVariance.i.a.y;
								value.cloud_ColorVariance_iaz = mod.cloud_ColorVariance.i.a.z;
								value.cloud_ColorVariance_ibx = mod.cloud_ColorVariance.i.b.x;
								value.cloud_ColorVariance_iby = mod.cloud_ColorVariance.i.b.y;
								value.cloud_ColorVariance_ibz = mod.cloud_ColorVariance.i.b.z;
								value.cloud_ColorVariance_jax = mod.cloud_ColorVariance.j.a.x;
								value.cloud_ColorVariance_jay = mod.cloud_ColorVariance.j.a.y;
								value.cloud_ColorVariance_jaz = mod.cloud_ColorVariance.j.a.z;
								value.cloud_ColorVariance_jbx = mod.cloud_ColorVariance.j.b.x;
								value.cloud_ColorVariance_jby = mod.cloud_ColorVariance.j.b.y;
								// j.b.z of the incoming group goes to cloud_ColorVariance_jz.
								value.cloud_ColorVariance_jz = mod.cloud_ColorVariance.j.b.z;
								value.cloud_ColorVariance_kax = mod.cloud_ColorVariance.k.a.x;
								value.cloud_ColorVariance_kay = mod.cloud_ColorVariance.k.a.y;
								value.cloud_ColorVariance_kaz = mod.cloud_ColorVariance.k.a.z;
								value.cloud_ColorVariance_kbx = mod.cloud_ColorVariance.k.b.x;
								value.cloud_ColorVariance_kby = mod.cloud_ColorVariance.k.b.y;
								value.cloud_ColorVariance_kbz = mod.cloud_ColorVariance.k.b.z;
								value.cloud_ColorVariance_lax = mod.cloud_ColorVariance.l.a.x;
								value.cloud_ColorVariance_lay = mod.cloud_ColorVariance.l.a.y;
								value.cloud_ColorVariance_laz = mod.cloud_ColorVariance.l.a.z;
								value.cloud_ColorVariance_lbx = mod.cloud_ColorVariance.l.b.x;
								value.cloud_ColorVariance_lby = mod.cloud_ColorVariance.l.b.y;
								value.cloud_ColorVariance_lbz = mod.cloud_ColorVariance.l.b.z;
							}

							// A record can carry the near color variance without the far one. Each
							// guard stands alone, so the result of one block never affects whether
							// another runs.
							if ((present & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance) {
								value.cloud_NearColorVariance_iax = mod.cloud_NearColorVariance.i.a.x;
								value.cloud_NearColorVariance_iay = mod.cloud_NearColorVariance.i.a.y;
								value.cloud_NearColorVariance_iaz = mod.cloud_NearColorVariance.i.a.z;
								value.cloud_NearColorVariance_ibx = mod.cloud_NearColorVariance.i.b.x;
								value.cloud_NearColorVariance_iby = mod.cloud_NearColorVariance.i.b.y;
								value.cloud_NearColorVariance_ibz = mod.cloud_NearColorVariance.i.b.z;
								value.cloud_NearColorVariance_jax = mod.cloud_NearColorVariance.j.a.x;
								value.cloud_NearColorVariance_jay = mod.cloud_NearColorVariance.j.a.y;
								value.cloud_NearColorVariance_jaz = mod.cloud_NearColorVariance.j.a.z;
								value.cloud_NearColorVariance_jbx = mod.cloud_NearColorVariance.j.b.x;
								value.cloud_NearColorVariance_jby = mod.cloud_NearColorVariance.j.b.y;
								// The near group's j.b.z goes to cloud_NearColorVariance_jz.
								value.cloud_NearColorVariance_jz = mod.cloud_NearColorVariance.j.b.z;
								value.cloud_NearColorVariance_kax = mod.cloud_NearColorVariance.k.a.x;
								value.cloud_NearColorVariance_kay = mod.cloud_NearColorVariance.k.a.y;
								value.cloud_NearColorVariance_kaz = mod.cloud_NearColorVariance.k.a.z;
								value.cloud_NearColorVariance_kbx = mod.cloud_NearColorVariance.k.b.x;
								value.cloud_NearColorVariance_kby = mod.cloud_NearColorVariance.k.b.y;
								value.cloud_NearColorVariance_kbz = mod.cloud_NearColorVariance.k.b.z;
								value.cloud_NearColorVariance_lax = mod.cloud_NearColorVariance.l.a.x;
								value.cloud_NearColorVariance_lay = mod.cloud_NearColorVariance.l.a.y;
								value.cloud_NearColorVariance_laz = mod.cloud_NearColorVariance.l.a.z;
								value.cloud_NearColorVariance_lbx = mod.cloud_NearColorVariance.l.b.x;
								value.cloud_NearColorVariance_lby = mod.cloud_NearColorVariance.l.b.y;
								value.cloud_NearColorVariance_lbz = mod.cloud_NearColorVariance.l.b.z;
							}

							// Suppose this mask were two bits, 0b0110, and present held only
							// 0b0100. The AND gives 0b0100, which differs from the mask, so all 24
							// fog fields would keep their old values.
							if ((present & ModFlags.weather_Fog) == ModFlags.weather_Fog) {
								value.weather_Fog_ax = mod.weather_Fog.a.x;
								value.weather_Fog_ay = mod.weather_Fog.a.y;
								value.weather_Fog_az = mod.weather_Fog.a.z;
								value.weather_Fog_aw = mod.weather_Fog.a.w;
								value.weather_Fog_au = mod.weather_Fog.a.u;
								value.weather_Fog_av = mod.weather_Fog.a.v;
								value.weather_Fog_bx = mod.weather_Fog.b.x;
								value.weather_Fog_by = mod.weather_Fog.b.y;
								value.weather_Fog_bz = mod.weather_Fog.b.z;
								value.weather_Fog_bw = mod.weather_Fog.b.w;
								value.weather_Fog_bu = mod.weather_Fog.b.u;
								value.weather_Fog_bv = mod.weather_Fog.b.v;
								value.weather_Fog_cx = mod.weather_Fog.c.x;
								value.weather_Fog_cy = mod.weather_Fog.c.y;
								value.weather_Fog_cz = mod.weather_Fog.c.z;
								value.weather_Fog_cw = mod.weather_Fog.c.w;
								value.weather_Fog_cu = mod.weather_Fog.c.u;
								value.weather_Fog_cv = mod.weather_Fog.c.v;
								value.weather_Fog_dx = mod.weather_Fog.d.x;
								value.weather_Fog_dy = mod.weather_Fog.d.y;
								value.weather_Fog_dz = mod.weather_Fog.d.z;
								value.weather_Fog_dw = mod.weather_Fog.d.w;
								value.weather_Fog_du = mod.weather_Fog.d.u;
								value.weather_Fog_dv = mod.weather_Fog.d.v;
							}

							// Day scattering is patched as a whole, all 20 fields or none.
							if ((present & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering) {
								value.daySky_Scattering_ax = mod.daySky_Scattering.a.x;
								value.daySky_Scattering_ay = mod.daySky_Scattering.a.y;
								value.daySky_Scattering_az = mod.daySky_Scattering.a.z;
								value.daySky_Scattering_aw = mod.daySky_Scattering.a.w;
								value.daySky_Scattering_au = mod.daySky_Scattering.a.u;
								value.daySky_Scattering_bx = mod.daySky_Scattering.b.x;
								value.daySky_Scattering_by = mod.daySky_Scattering.b.y;
								value.daySky_Scattering_bz = mod.daySky_Scattering.b.z;
								value.daySky_Scattering_bw = mod.daySky_Scattering.b.w;
								value.daySky_Scattering_bu = mod.daySky_Scattering.b.u;
								value.daySky_Scattering_cx = mod.daySky_Scattering.c.x;
								value.daySky_Scattering_cy = mod.daySky_Scattering.c.y;
								value.daySky_Scattering_cz = mod.daySky_Scattering.c.z;
								value.daySky_Scattering_cw = mod.daySky_Scattering.c.w;
								value.daySky_Scattering_cu = mod.daySky_Scattering.c.u;
								value.daySky_Scattering_dx = mod.daySky_Scattering.d.x;
								value.daySky_Scattering_dy = mod.daySky_Scattering.d.y;
								value.daySky_Scattering_dz = mod.daySky_Scattering.d.z;
								value.daySky_Scattering_dw = mod.daySky_Scattering.d.w;
								value.daySky_Scattering_du = mod.daySky_Scattering.d.u;
							}

							// Night scattering is guarded separately, so a record may change day
							// scattering and leave night scattering alone.
							if ((present & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering) {
								value.nightSky_Scattering_ax = mod.nightSky_Scattering.a.x;
								value.nightSky_Scattering_ay = mod.nightSky_Scattering.a.y;
								value.nightSky_Scattering_az = mod.nightSky_Scattering.a.z;
								value.nightSky_Scattering_aw = mod.nightSky_Scattering.a.w;
								value.nightSky_Scattering_au = mod.nightSky_Scattering.a.u;
								value.nightSky_Scattering_bx = mod.nightSky_Scattering.b.x;
								value.nightSky_Scattering_by = mod.nightSky_Scattering.b.y;
								value.nightSky_Scattering_bz = mod.nightSky_Scattering.b.z;
								value.nightSky_Scattering_bw = mod.nightSky_Scattering.b.w;
								value.nightSky_Scattering_bu = mod.nightSky_Scattering.b.u;
								value.nightSky_Scattering_cx = mod.nightSky_Scattering.c.x;
								value.nightSky_Scattering_cy = mod.nightSky_Scattering.c.y;
								value.nightSky_Scattering_cz = mod.nightSky_Scattering.c.z;
								value.nightSky_Scattering_cw = mod.nightSky_Scattering.c.w;
								value.nightSky_Scattering_cu = mod.nightSky_Scattering.c.u;
								value.nightSky_Scattering_dx = mod.nightSky_Scattering.d.x;
								value.nightSky_Scattering_dy = mod.nightSky_Scattering.d.y;
								value.nightSky_Scattering_dz = mod.nightSky_Scattering.d.z;
								value.nightSky_Scattering_dw = mod.nightSky_Scattering.d.w;
								value.nightSky_Scattering_du = mod.nightSky_Scattering.d.u;
							}

							// All 16 day light intensity fields are copied together when the group
							// is present.
							if ((present & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity) {
								value.daySky_LightIntensity_ax = mod.daySky_LightIntensity.a.x;
								value.daySky_LightIntensity_ay = mod.daySky_LightIntensity.a.y;
								value.daySky_LightIntensity_az = mod.daySky_LightIntensity.a.z;
								value.daySky_LightIntensity_aw = mod.daySky_LightIntensity.a.w;
								value.daySky_LightIntensity_bx = mod.daySky_LightIntensity.b.x;
								value.daySky_LightIntensity_by = mod.daySky_LightIntensity.b.y;
								value.daySky_LightIntensity_bz = mod.daySky_LightIntensity.b.z;
								value.daySky_LightIntensity_bw = mod.daySky_LightIntensity.b.w;
								value.daySky_LightIntensity_cx = mod.daySky_LightIntensity.c.x;
								value.daySky_LightIntensity_cy = mod.daySky_LightIntensity.c.y;
								value.daySky_LightIntensity_cz = mod.daySky_LightIntensity.c.z;
								value.daySky_LightIntensity_cw = mod.daySky_LightIntensity.c.w;
								value.daySky_LightIntensity_dx = mod.daySky_LightIntensity.d.x;
								value.daySky_LightIntensity_dy = mod.daySky_LightIntensity.d.y;
								value.daySky_LightIntensity_dz = mod.daySky_LightIntensity.d.z;
								value.daySky_LightIntensity_dw = mod.daySky_LightIntensity.d.w;
							}

							// The night light intensity group copies its 16 fields only under its
							// own flag.
							if ((present & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity) {
								value.nightSky_LightIntensity_ax = mod.nightSky_LightIntensity.a.x;
								value.nightSky_LightIntensity_ay = mod.nightSky_LightIntensity.a.y;
								value.nightSky_LightIntensity_az = mod.nightSky_LightIntensity.a.z;
								value.nightSky_LightIntensity_aw = mod.nightSky_LightIntensity.a.w;
								value.nightSky_LightIntensity_bx = mod.nightSky_LightIntensity.b.x;
								value.nightSky_LightIntensity_by = mod.nightSky_LightIntensity.b.y;
								value.nightSky_LightIntensity_bz = mod.nightSky_LightIntensity.b.z;
								value.nightSky_LightIntensity_bw = mod.nightSky_LightIntensity.b.w;
								value.nightSky_LightIntensity_cx = mod.nightSky_LightIntensity.c.x;
								value.nightSky_LightIntensity_cy = mod.nightSky_LightIntensity.c.y;
								value.nightSky_LightIntensity_cz = mod.nightSky_LightIntensity.c.z;
								value.nightSky_LightIntensity_cw = mod.nightSky_LightIntensity.c.w;
								value.nightSky_LightIntensity_dx = mod.nightSky_LightIntensity.d.x;
								value.nightSky_LightIntensity_dy = mod.nightSky_LightIntensity.d.y;
								value.nightSky_LightIntensity_dz = mod.nightSky_LightIntensity.d.z;
								value.nightSky_LightIntensity_dw = mod.nightSky_LightIntensity.d.w;
							}

							// The ambient intensity group is a single group, not a day and night
							// pair, with one guard.
							if ((present & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity) {
								value.sky_ambientIntensity_ax = mod.sky_ambientIntensity.a.x;
								value.sky_ambientIntensity_ay = mod.sky_ambientIntensity.a.y;
								value.sky_ambientIntensity_az = mod.sky_ambientIntensity.a.z;
								value.sky_ambientIntensity_aw = mod.sky_ambientIntensity.a.w;
								value.sky_ambientIntensity_bx = mod.sky_ambientIntensity.b.x;
								value.sky_ambientIntensity_by = mod.sky_ambientIntensity.b.y;
								value.sky_ambientIntensity_bz = mod.sky_ambientIntensity.b.z;
								value.sky_ambientIntensity_bw = mod.sky_ambientIntensity.b.w;
								value.sky_ambientIntensity_cx = mod.sky_ambientIntensity.c.x;
								value.sky_ambientIntensity_cy = mod.sky_ambientIntensity.c.y;
								value.sky_ambientIntensity_cz = mod.sky_ambientIntensity.c.z;
								value.sky_ambientIntensity_cw = mod.sky_ambientIntensity.c.w;
								value.sky_ambientIntensity_dx = mod.sky_ambientIntensity.d.x;
								value.sky_ambientIntensity_dy = mod.sky_ambientIntensity.d.y;
								value.sky_ambientIntensity_dz = mod.sky_ambientIntensity.d.z;
								value.sky_ambientIntensity_dw = mod.sky_ambientIntensity.d.w;
							}

							// cloud_NearSpeed copies x, y and z of rows a to d, 12 fields in all.
							if ((present & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed) {
								value.cloud_NearSpeed_ax = mod.cloud_NearSpeed.a.x;
								value.cloud_NearSpeed_ay = mod.cloud_NearSpeed.a.y;
								value.cloud_NearSpeed_az = mod.cloud_NearSpeed.a.z;
								value.cloud_NearSpeed_bx = mod.cloud_NearSpeed.b.x;
								value.cloud_NearSpeed_by = mod.cloud_NearSpeed.b.y;
								value.cloud_NearSpeed_bz = mod.cloud_NearSpeed.b.z;
								value.cloud_NearSpeed_cx = mod.cloud_NearSpeed.c.x;
								value.cloud_NearSpeed_cy = mod.cloud_NearSpeed.c.y;
								value.cloud_NearSpeed_cz = mod.cloud_NearSpeed.c.z;
								value.cloud_NearSpeed_dx = mod.cloud_NearSpeed.d.x;
								value.cloud_NearSpeed_dy = mod.cloud_NearSpeed.d.y;
								value.cloud_NearSpeed_dz = mod.cloud_NearSpeed.d.z;
							}

							// cloud_Speed is patched independently of cloud_NearSpeed.
							if ((present & ModFlags.cloud_Speed) == ModFlags.cloud_Speed) {
								value.cloud_Speed_ax = mod.cloud_Speed.a.x;
								value.cloud_Speed_ay = mod.cloud_Speed.a.y;
								value.cloud_Speed_az = mod.cloud_Speed.a.z;
								value.cloud_Speed_bx = mod.cloud_Speed.b.x;
								value.cloud_Speed_by = mod.cloud_Speed.b.y;
								value.cloud_Speed_bz = mod.cloud_Speed.b.z;
								value.cloud_Speed_cx = mod.cloud_Speed.c.x;
								value.cloud_Speed_cy = mod.cloud_Speed.c.y;
								value.cloud_Speed_cz = mod.cloud_Speed.c.z;
								value.cloud_Speed_dx = mod.cloud_Speed.d.x;
								value.cloud_Speed_dy = mod.cloud_Speed.d.y;
								value.cloud_Speed_dz = mod.cloud_Speed.d.z;
							}

							// Day light frequencies copy their 12 fields under their own flag.
							if ((present & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies) {
								value.daySky_LightFrequencies_ax = mod.daySky_LightFrequencies.a.x;
								value.daySky_LightFrequencies_ay = mod.daySky_LightFrequencies.a.y;
								value.daySky_LightFrequencies_az = mod.daySky_LightFrequencies.a.z;
								value.daySky_LightFrequencies_bx = mod.daySky_LightFrequencies.b.x;
								value.daySky_LightFrequencies_by = mod.daySky_LightFrequencies.b.y;
								value.daySky_LightFrequencies_bz = mod.daySky_LightFrequencies.b.z;
								value.daySky_LightFrequencies_cx = mod.daySky_LightFrequencies.c.x;
								value.daySky_LightFrequencies_cy = mod.daySky_LightFrequencies.c.y;
								value.daySky_LightFrequencies_cz = mod.daySky_LightFrequencies.c.z;
								value.daySky_LightFrequencies_dx = mod.daySky_LightFrequencies.d.x;
								value.daySky_LightFrequencies_dy = mod.daySky_LightFrequencies.d.y;
								value.daySky_LightFrequencies_dz = mod.daySky_LightFrequencies.d.z;
							}

							// Day radii copy their 12 fields under their own flag.
							if ((present & ModFlags.daySky_Radii) == ModFlags.daySky_Radii) {
								value.daySky_Radii_ax = mod.daySky_Radii.a.x;
								value.daySky_Radii_ay = mod.daySky_Radii.a.y;
								value.daySky_Radii_az = mod.daySky_Radii.a.z;
								value.daySky_Radii_bx = mod.daySky_Radii.b.x;
								value.daySky_Radii_by = mod.daySky_Radii.b.y;
								value.daySky_Radii_bz = mod.daySky_Radii.b.z;
								value.daySky_Radii_cx = mod.daySky_Radii.c.x;
								value.daySky_Radii_cy = mod.daySky_Radii.c.y;
								value.daySky_Radii_cz = mod.daySky_Radii.c.z;
								value.daySky_Radii_dx = mod.daySky_Radii.d.x;
								value.daySky_Radii_dy = mod.daySky_Radii.d.y;
								value.daySky_Radii_dz = mod.daySky_Radii.d.z;
							}

							// Night light frequencies are guarded apart from the day frequencies.
							if ((present & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies) {
								value.nightSky_LightFrequencies_ax = mod.nightSky_LightFrequencies.a.x;
								value.nightSky_LightFrequencies_ay = mod.nightSky_LightFrequencies.a.y;
								value.nightSky_LightFrequencies_az = mod.nightSky_LightFrequencies.a.z;
								value.nightSky_LightFrequencies_bx = mod.nightSky_LightFrequencies.b.x;
								value.nightSky_LightFrequencies_by = mod.nightSky_LightFrequencies.b.y;
								value.nightSky_LightFrequencies_bz = mod.nightSky_LightFrequencies.b.z;
								value.nightSky_LightFrequencies_cx = mod.nightSky_LightFrequencies.c.x;
								value.nightSky_LightFrequencies_cy = mod.nightSky_LightFrequencies.c.y;
								value.nightSky_LightFrequencies_cz = mod.nightSky_LightFrequencies.c.z;
								value.nightSky_LightFrequencies_dx = mod.nightSky_LightFrequencies.d.x;
								value.nightSky_LightFrequencies_dy = mod.nightSky_LightFrequencies.d.y;
								value.nightSky_LightFrequencies_dz = mod.nightSky_LightFrequencies.d.z;
							}

							// Night radii are the last row-based group patched here.
							if ((present & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii) {
								value.nightSky_Radii_ax = mod.nightSky_Radii.a.x;
								value.nightSky_Radii_ay = mod.nightSky_Radii.a.y;
								value.nightSky_Radii_az = mod.nightSky_Radii.a.z;
								value.nightSky_Radii_bx = mod.nightSky_Radii.b.x;
								value.nightSky_Radii_by = mod.nightSky_Radii.b.y;
								value.nightSky_Radii_bz = mod.nightSky_Radii.b.z;
								value.nightSky_Radii_cx = mod.nightSky_Radii.c.x;
								value.nightSky_Radii_cy = mod.nightSky_Radii.c.y;
								value.nightSky_Radii_cz = mod.nightSky_Radii.c.z;
								value.nightSky_Radii_dx = mod.nightSky_Radii.d.x;
								value.nightSky_Radii_dy = mod.nightSky_Radii.d.y;
								value.nightSky_Radii_dz = mod.nightSky_Radii.d.z;
							}

							// The four time slots are copied together, so this path cannot patch
							// just the noon value of cloud_Cover. A present group replaces all
							// four slots.
							if ((present & ModFlags.cloud_Cover) == ModFlags.cloud_Cover) {
								value.cloud_Cover_morning = mod.cloud_Cover.morning;
								value.cloud_Cover_noon = mod.cloud_Cover.noon;
								value.cloud_Cover_afternoon = mod.cloud_Cover.afternoon;
								value.cloud_Cover_midnight = mod.cloud_Cover.midnight;
							}

							// cloud_GlowVariance follows the same four-slot rule.
							if ((present & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance) {
								value.cloud_GlowVariance_morning = mod.cloud_GlowVariance.morning;
								value.cloud_GlowVariance_noon = mod.cloud_GlowVariance.noon;
								value.cloud_GlowVariance_afternoon = mod.cloud_GlowVariance.afternoon;
								value.cloud_GlowVariance_midnight = mod.cloud_GlowVariance.midnight;
							}

							// cloud_NearCover is guarded separately from cloud_Cover.
							if ((present & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover) {
								value.cloud_NearCover_morning = mod.cloud_NearCover.morning;
								value.cloud_NearCover_noon = mod.cloud_NearCover.noon;
								value.cloud_NearCover_afternoon = mod.cloud_NearCover.afternoon;
								value.cloud_NearCover_midnight = mod.cloud_NearCover.midnight;
							}

							// cloud_NearGlowVariance is copied slot by slot when present.
							if ((present & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance) {
								value.cloud_NearGlowVariance_morning = mod.cloud_NearGlowVariance.morning;
								value.cloud_NearGlowVariance_noon = mod.cloud_NearGlowVariance.noon;
								value.cloud_NearGlowVariance_afternoon = mod.cloud_NearGlowVariance.afternoon;
								value.cloud_NearGlowVariance_midnight = mod.cloud_NearGlowVariance.midnight;
							}

							// cloud_NearPrecipitationLevel is tested against its own mask, not the
							// far precipitation mask.
							if ((present & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel) {
								value.cloud_NearPrecipitationLevel_morning = mod.cloud_NearPrecipitationLevel.morning;
								value.cloud_NearPrecipitationLevel_noon = mod.cloud_NearPrecipitationLevel.noon;
								value.cloud_NearPrecipitationLevel_afternoon = mod.cloud_NearPrecipitationLevel.afternoon;
								value.cloud_NearPrecipitationLevel_midnight = mod.cloud_NearPrecipitationLevel.midnight;
							}

							// cloud_NearViewDistance copies its four slots when present.
							if ((present & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance) {
								value.cloud_NearViewDistance_morning = mod.cloud_NearViewDistance.morning;
								value.cloud_NearViewDistance_noon = mod.cloud_NearViewDistance.noon;
								value.cloud_NearViewDistance_afternoon = mod.cloud_NearViewDistance.afternoon;
								value.cloud_NearViewDistance_midnight = mod.cloud_NearViewDistance.midnight;
							}

							// cloud_PrecipitationLevel copies its four slots when present.
							if ((present & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel) {
								value.cloud_PrecipitationLevel_morning = mod.cloud_PrecipitationLevel.morning;
								value.cloud_PrecipitationLevel_noon = mod.cloud_PrecipitationLevel.noon;
								value.cloud_PrecipitationLevel_afternoon = mod.cloud_PrecipitationLevel.afternoon;
								value.cloud_PrecipitationLevel_midnight = mod.cloud_PrecipitationLevel.midnight;
							}

							// cloud_ViewDistance copies its four slots when present.
							if ((present & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance) {
								value.cloud_ViewDistance_morning = mod.cloud_ViewDistance.morning;
								value.cloud_ViewDistance_noon = mod.cloud_ViewDistance.noon;
								value.cloud_ViewDistance_afternoon = mod.cloud_ViewDistance.afternoon;
								value.cloud_ViewDistance_midnight = mod.cloud_ViewDistance.midnight;
							}

							// Only the x of each row is copied, matching what the stored fields
							// can hold.
							if ((present & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness) {
								value.daySky_LightBrightness_ax = mod.daySky_LightBrightness.a.x;
								value.daySky_LightBrightness_bx = mod.daySky_LightBrightness.b.x;
								value.daySky_LightBrightness_cx = mod.daySky_LightBrightness.c.x;
								value.daySky_LightBrightness_dx = mod.daySky_LightBrightness.d.x;
							}

							// moon_Size copies its four slots when present.
							if ((present & ModFlags.moon_Size) == ModFlags.moon_Size) {
								value.moon_Size_morning = mod.moon_Size.morning;
								value.moon_Size_noon = mod.moon_Size.noon;
								value.moon_Size_afternoon = mod.moon_Size.afternoon;
								value.moon_Size_midnight = mod.moon_Size.midnight;
							}

							// nightSky_LightBrightness copies x of each row when present.
							if ((present & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness) {
								value.nightSky_LightBrightness_ax = mod.nightSky_LightBrightness.a.x;
								value.nightSky_LightBrightness_bx = mod.nightSky_LightBrightness.b.x;
								value.nightSky_LightBrightness_cx = mod.nightSky_LightBrightness.c.x;
								value.nightSky_LightBrightness_dx = mod.nightSky_LightBrightness.d.x;
							}

							// rainCloud_Cover is the last of the four-slot groups patched here.
							if ((present & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover) {
								value.rainCloud_Cover_morning = mod.rainCloud_Cover.morning;
								value.rainCloud_Cover_noon = mod.rainCloud_Cover.noon;
								value.rainCloud_Cover_afternoon = mod.rainCloud_Cover.afternoon;
								value.rainCloud_Cover_midnight = mod.rainCloud_Cover.midnight;
							}

							// Each single-value group has its own guard. A record with only
							// weather_LightningFrequency, for example, changes that one float and
							// nothing else.
							if ((present & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel) {
								value.weather_DropletLevel_x = mod.weather_DropletLevel.x;
							}

							if ((present & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel) {
								value.weather_HeavyRainLevel_x = mod.weather_HeavyRainLevel.x;
							}

							if ((present & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency) {
								value.weather_LightningFrequency_x = mod.weather_LightningFrequency.x;
							}

							if ((present & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel) {
								value.weather_LightRainLevel_x = mod.weather_LightRainLevel.x;
							}
							// Leaves the mod case. A later mod property in the same object runs
							// this whole case again on a new Mod.
							break;
						}
					}
				}
				// true is returned once the loop ends, whether or not flags or mod appeared. An
				// empty object changes nothing and still returns true.
				return true;
			} else {
				// false tells the caller that no object was opened and that value was left as it
				// was.
				return false;
			}
		}
		/// <summary>
		/// Gives the base class the flags field as it stands.
		/// </summary>
		protected override ModFlags _flags { get { return flags; } }
		/// <summary>
		/// Gives the base class the mod getter's result, so each read builds a new Mod with tag set
		/// to this preset, copying every stored float again.
		/// </summary>
		protected override Mod _mod { get { return mod; } }
	}
}
