// Tests of the sky part (006): the settings record, blends, transitions, JSON and network forms,
// preset lookups and the cloud noise textures.
using System;
using System.Linq;
using Facepunch.Sky;
using Facepunch.Sky.Structs;
using LitJson;
using UnityEngine;
using Xunit;

namespace Facepunch.Tests
{
	public class SkyTests
	{
		static EnvironmentPresetDefine Preset(string name, float cover, float rain)
		{
			var preset = ScriptableObject.CreateInstance<EnvironmentPresetDefine>();
			preset.name = name;
			preset.flags = ModFlags.cloud_Cover | ModFlags.weather_LightRainLevel;
			preset.cloud_Cover_noon = cover;
			preset.weather_LightRainLevel_x = rain;
			return preset;
		}

		static JSONStream Reader(string json)
		{
			return new JSONStream(new JsonReader(json));
		}

		[Fact]
		public void SettingsRecordSetsGetsLayersComparesAndFallsBack()
		{
			var mod = new Mod();
			// Set returns a count that the test pins for each kind of setting: 12 for the
			// three-component radii and 1 for the single light rain level.
			Assert.Equal(12, mod.Set(ModBit.daySky_Radii, new V3 { x = 1, y = 2, z = 3 }));
			Assert.Equal(1, mod.Set(ModBit.weather_LightRainLevel, 0.5f));
			V3 radii;
			Assert.Equal(12, mod.Get(ModBit.daySky_Radii, out radii));
			Assert.Equal(3f, radii.z);
			V2 none;
			// Get on the cast bit 31 is expected to return 0.
			Assert.Equal(0, mod.Get((ModBit)31, out none));

			var layered = new Mod();
			// Assigning through a flag mask copies from mod only the masked settings, so the radii
			// come across while the rain level keeps its default of 0.
			layered[ModFlags.daySky_Radii] = mod;
			Assert.Equal(2f, layered.daySky_Radii.a.y);
			Assert.Equal(0f, layered.weather_LightRainLevel.x);
			// SettingsEqual compares only the masked settings: it holds for the radii alone and
			// fails once the rain level joins the mask, since that level is 0 here against 0.5 in
			// mod.
			Assert.True(layered.SettingsEqual(mod, ModFlags.daySky_Radii));
			Assert.False(layered.SettingsEqual(mod, ModFlags.daySky_Radii | ModFlags.weather_LightRainLevel));
			Assert.False(((IEquatable<Mod>)layered).Equals(mod));
			// Copying under every flag makes the whole record match, so the full Equals now
			// passes.
			layered[ModBitInfo.kAllFlags] = mod;
			Assert.True(((IEquatable<Mod>)layered).Equals(mod));

			var sum = new Mod();
			var weight = new ModWeight(ModFlags.daySky_Radii);
			// Fallback fills only the settings whose weight is still unset. The radii already
			// carry weight, so it returns every other flag, copies the 0.5 rain level, leaves the
			// radii at 0 and gives the rain bit a weight of 1.
			Assert.Equal(ModBitInfo.kAllFlags & ~ModFlags.daySky_Radii, Mod.Fallback(ref mod, ref sum, ref weight));
			Assert.Equal(0.5f, sum.weather_LightRainLevel.x);
			Assert.Equal(0f, sum.daySky_Radii.a.x);
			Assert.Equal(1f, weight[ModBit.weather_LightRainLevel]);

			var output = new ModOutput();
			// ModOutput.Set returns 3 for the radii, and the third component, 6, comes back in the
			// camera field of radii_t.
			Assert.Equal(3, output.Set(ModBit.daySky_Radii, new V3 { x = 4, y = 5, z = 6 }));
			radii_t outRadii;
			output.Get(ModBit.daySky_Radii, out outRadii);
			Assert.Equal(6f, outRadii.camera);
		}

		[Fact]
		public void BlendOfPresetsIsTheWeightedAverageAndEvaluatesAtATimeOfDay()
		{
			var clear = Preset("Clear", 0.2f, 0f);
			var storm = Preset("Storm", 0.8f, 1f);
			var sum = new Mod();
			var weight = new ModWeight();
			// The records are copied into locals because Mix takes them by ref.
			Mod a = clear.mod, b = storm.mod;
			// Mix adds each flagged setting times the weight into sum and adds the weight itself.
			// With weights 1 and 3, cover sums to 0.2 + 2.4 = 2.6 over a weight of 4, and rain
			// sums to 0 + 3 = 3 over 4.
			Mod.Mix(ref a, clear.flags, 1f, ref sum, ref weight);
			Mod.Mix(ref b, storm.flags, 3f, ref sum, ref weight);
			Mod fallback = new Mod();
			fallback.moon_Size.noon = 2f;
			// Neither preset flags the moon size, so Fallback supplies it from its own record and
			// leaves the mixed settings alone.
			Mod.Fallback(ref fallback, ref sum, ref weight);
			// Divide turns the sums into averages: 2.6 / 4 = 0.65 cover and 3 / 4 = 0.75 rain,
			// while the fallback moon size stays 2.
			Mod.Divide(ref sum, ref weight);
			Assert.Equal(0.65f, sum.cloud_Cover.noon, 5);
			Assert.Equal(0.75f, sum.weather_LightRainLevel.x, 5);
			Assert.Equal(2f, sum.moon_Size.noon);

			// With spherical x and y at 0.5, Process halves the noon cover from 0.65 to 0.325 and
			// the moon size from 2 to 1. The rain level passes through as 0.75.
			var mixer = new mixer_t { spherical = new V4 { x = 0.5f, y = 0.5f } };
			ModOutput output;
			ModOutput.Process(ref sum, ref mixer, out output);
			Assert.Equal(0.325f, output.cloud_Cover, 5);
			Assert.Equal(1f, output.moon_Size);
			Assert.Equal(0.75f, output.weather_LightRainLevel, 5);
		}

		[Fact]
		public void TimedTransitionFadesStepsAndFinishes()
		{
			var interp = new ModInterpolator();
			Mod clear = Preset("Clear", 0.2f, 0f).mod, storm = Preset("Storm", 0.6f, 1f).mod;
			var flags = ModFlags.cloud_Cover | ModFlags.weather_LightRainLevel;
			// Immediately sets current to the given values with no fade.
			interp.Immediately(ref clear, flags);
			Assert.Equal(0.2f, interp.current.cloud_Cover.noon);

			// Only cloud cover fades, over 2 seconds, so interpolating holds that one flag.
			interp.AddInterp(ref storm, ModFlags.cloud_Cover, 2f);
			Assert.Equal(ModFlags.cloud_Cover, interp.interpolating);
			// Step returns true while a fade runs. After 1 of 2 seconds, cover is 0.2 + (0.6 -
			// 0.2) × 0.5 = 0.4, and rain stays at 0 because it was not faded.
			Assert.True(interp.Step(1f));
			Assert.Equal(0.4f, interp.current.cloud_Cover.noon, 5);
			Assert.Equal(0f, interp.current.weather_LightRainLevel.x);
			// Two tracks exist: the fade, at power 0.5, and the base laid down by Immediately,
			// which still controls the rain level.
			var tracks = interp.GetModsInterpolating().ToArray();
			Assert.Equal(2, tracks.Length);
			Assert.Equal(0.5f, tracks[0].power);
			Assert.Equal(ModFlags.cloud_Cover, interp.GetFlags(tracks[0].index));
			Assert.Equal(ModFlags.weather_LightRainLevel, interp.GetActiveFlags(tracks[1].index));
			Assert.Single(interp.GetModsWithFlags(ModFlags.weather_LightRainLevel));

			Assert.True(interp.Step(1f));
			Assert.Equal(0.6f, interp.current.cloud_Cover.noon, 5);
			// The fade finished on the second step, so the third step returns false and
			// interpolating is cleared.
			Assert.False(interp.Step(1f));
			Assert.Equal((ModFlags)0, interp.interpolating);

			// Bake folds the tracks into a single one that controls both flags at their final
			// values. Clear then drops every track and all control.
			interp.Bake();
			Assert.Single(interp.GetModsInterpolating());
			Assert.Equal(flags, interp.controlling);
			Assert.Equal(0.6f, interp.current.cloud_Cover.noon, 5);
			interp.Clear();
			Assert.Empty(interp.GetModsInterpolating());
			Assert.Equal((ModFlags)0, interp.controlling);
		}

		[Fact]
		public void PresetJsonRoundTripsAndSkipsUnknownProperties()
		{
			var storm = Preset("Storm", 0.8f, 1f);
			storm.weather_Fog_au = 3f;
			var writer = new JsonWriter();
			EnvironmentPresetDefine.Write(new JSONStream(writer), storm);

			var back = ScriptableObject.CreateInstance<EnvironmentPresetDefine>();
			// Read fills an existing instance and reports true for an object.
			Assert.True(EnvironmentPresetDefine.Read(Reader(writer.ToString()), back));
			Assert.Equal(storm.flags, back.flags);
			Mod mod = storm.mod;
			Assert.True(back.ModEquals(ref mod));
			Assert.True(back.ModEquals(storm));

			var patched = Preset("Patched", 0.1f, 0.2f);
			// Read skips the unknown note property and the nested extra field, applies the two
			// known values, and replaces the flags with only the listed moon_Size.
			Assert.True(EnvironmentPresetDefine.Read(Reader(
				"{\"note\":{\"x\":[1,2]},\"mod\":{\"cloud_Cover\":{\"noon\":0.9,\"extra\":5},\"weather_LightRainLevel\":{\"x\":0.3}},\"flags\":[\"moon_Size\"]}"),
				patched));
			Assert.Equal(ModFlags.moon_Size, patched.flags);
			Assert.Equal(0.9f, patched.cloud_Cover_noon);
			Assert.Equal(0.3f, patched.weather_LightRainLevel_x);
			// A JSON null makes Read return false.
			Assert.False(EnvironmentPresetDefine.Read(Reader("null"), patched));
		}

		[Fact]
		public void ModJsonWritesOnlyFlaggedSettingsAndReportsThemOnRead()
		{
			Mod mod = Preset("Storm", 0.8f, 1f).mod;
			mod.moon_Size.midnight = 4f;
			var writer = new JsonWriter();
			// Write emits only the flagged settings, so the rain level is absent from the text
			// even though it is set.
			Mod.Write(new JSONStream(writer), ref mod, ModFlags.cloud_Cover | ModFlags.moon_Size);
			string json = writer.ToString();
			Assert.DoesNotContain("weather_LightRainLevel", json);

			var back = new Mod();
			ModFlags flags;
			// Read reports in flags which settings it found and leaves the others, such as rain,
			// at 0.
			Mod.Read(Reader(json), ref back, out flags);
			Assert.Equal(ModFlags.cloud_Cover | ModFlags.moon_Size, flags);
			Assert.True(back.SettingsEqual(mod, flags));
			Assert.Equal(0f, back.weather_LightRainLevel.x);

			var bitWriter = new JsonWriter();
			var bits = new JSONStream(bitWriter);
			bits.WriteArrayStart();
			// Each bit is written as an array element and read back in order; bit 31 round-trips
			// as well.
			ModBitInfo.Write(bits, ModBit.weather_Fog);
			ModBitInfo.Write(bits, (ModBit)31);
			bits.WriteArrayEnd();
			var bitReader = Reader(bitWriter.ToString());
			bitReader.ReadArrayStart();
			ModBit bit = ModBit.daySky_Radii;
			Assert.True(ModBitInfo.Read(bitReader, ref bit));
			Assert.Equal(ModBit.weather_Fog, bit);
			Assert.True(ModBitInfo.Read(bitReader, ref bit));
			Assert.Equal((ModBit)31, bit);
		}

		[Fact]
		public void NetworkFormRoundTripsThroughABitStream()
		{
			Mod mod = Preset("Storm", 0.8f, 1f).mod;
			mod.weather_Fog.d.v = 7f;
			mod.tag = null;
			var stream = new uLink.BitStream();
			mod.WriteTo(stream);
			// The record's write leaves 1136 bytes unread in the stream.
			Assert.Equal(1136, stream.bytesRemaining);
			Assert.True(Mod.ReadFrom(stream).Equals(ref mod));

			var mixer = new mixer_t { spherical = new V4 { y = 1f } };
			ModOutput output;
			ModOutput.Process(ref mod, ref mixer, out output);
			// The output is written after the record has been read back, so reading the output
			// back empties the stream.
			output.WriteTo(stream);
			Assert.Equal(output, ModOutput.ReadFrom(stream));
			Assert.Equal(0, stream.bytesRemaining);
		}

		[Fact]
		public void ResourcesLookUpGroomedPresetsInTheGame()
		{
			var clear = Preset("Clear", 0.2f, 0f);
			var storm = Preset("Storm", 0.8f, 1f);
			var resources = ScriptableObject.CreateInstance<EnvironmentResources>();
			// The array holds a null entry and a repeat of clear.
			resources.presets = new EnvironmentPreset[] { clear, null, storm, clear };

			// Name lookup ignores case. Lookups run over a list without the null and without the
			// repeated clear, so storm has index 1, clear has index 0 and index 2 does not exist.
			// The presets array itself stays as assigned.
			Assert.Same(storm, resources.GetPreset("STORM"));
			Assert.Equal(1, resources.GetPresetIndex(storm));
			Assert.Same(clear, resources.GetPreset(0));
			Assert.True(resources.ContainsPreset("clear"));
			Assert.False(resources.ContainsPreset(2));
			EnvironmentPreset missing;
			// A missing name gives false from the out form and a KeyNotFoundException from
			// GetPresetIndex.
			Assert.False(resources.GetPreset("Fog", out missing));
			Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => resources.GetPresetIndex("Fog"));
			Assert.Equal(new EnvironmentPreset[] { clear, null, storm, clear }, resources.presets);
		}

		[Fact]
		public void NoiseTexturesShiftOneRowAndBuildThePermutation()
		{
			var textures = EnvironmentTextureGenerator.GenerateNoiseTexture(7);
			var noise = textures.Noise.GetPixels32();
			var up = textures.Noise1Up.GetPixels32();
			var perm = textures.Perm.GetPixels32();
			Assert.Equal(128 * 128, noise.Length);
			// Each Noise1Up texel equals the Noise texel one row further on, and the last row
			// wraps to row 0. Noise index 128 + 5 (row 1, column 5) matches up index 5, and noise
			// index 3 matches up index 127 × 128 + 3.
			Assert.Equal(noise[128 + 5].r, up[5].r);
			Assert.Equal(noise[3].g, up[127 * 128 + 3].g);
			Assert.Equal(TextureFormat.ARGB32, textures.Perm.format);
			Assert.Equal(FilterMode.Point, textures.Noise.filterMode);
			// Each permutation channel takes a texel's alpha one row, one column or both back.
			Assert.Equal(perm[128 + 5].a, perm[5].r);
			Assert.Equal(perm[128 + 5].a, perm[128 + 4].g);
			// Both wraps together: the last texel, row 127 and column 127, takes its b from texel
			// 0.
			Assert.Equal(perm[0].a, perm[127 * 128 + 127].b);
		}
	}
}
