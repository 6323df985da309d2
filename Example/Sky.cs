// The sky part's start: presets read from the input, looked up by name, two of them blended,
// evaluated at a time of day, faded in by a timed transition, written back as JSON and sent
// through a BitStream.
using System;
using System.Collections.Generic;
using System.IO;
using Facepunch.Sky;
using Facepunch.Sky.Structs;
using LitJson;
using UnityEngine;

namespace Example
{
	public static class Sky
	{
		/// <summary>The input's presets, name to {"flags":[...],"mod":{...}}; null, told on standard error, where it can't be read.</summary>
		internal static List<EnvironmentPreset> ReadPresets(string part, string path)
		{
			var presets = new List<EnvironmentPreset>();
			try
			{
				var input = new JSONStream(new JsonReader(File.ReadAllText(path)));
				input.ReadObjectStart();
				string name;
				while (input.ReadNextProperty(out name))
				{
					var preset = ScriptableObject.CreateInstance<EnvironmentPresetDefine>();
					preset.name = name;
					if (EnvironmentPresetDefine.Read(input, preset))
						presets.Add(preset);
				}
			}
			catch (Exception e) when (e is IOException || e is FormatException || e is JsonException || e is ArgumentException)
			{
				Console.Error.WriteLine(part + ": can't read presets from " + path + ": " + e.Message);
				return null;
			}
			return presets;
		}

		public static int Run(string path)
		{
			var presets = ReadPresets("sky", path);
			if (presets == null) return 1;
			if (presets.Count < 2)
			{
				Console.Error.WriteLine("sky: " + path + " needs an object of at least two presets, name to {\"flags\":[...],\"mod\":{...}}");
				return 1;
			}

			// The engine's loader fills the resources asset's serialized preset list.
			var resources = ScriptableObject.CreateInstance<EnvironmentResources>();
			Program.Serialized(resources, "presets", presets.ToArray());
			var first = (EnvironmentPresetDefine)resources.GetPreset(presets[0].name.ToUpperInvariant());
			var second = (EnvironmentPresetDefine)resources.GetPreset(presets[1].name.ToLowerInvariant());
			Console.WriteLine("presets: " + presets.Count + "; '" + first.name + "' is #" + resources.GetPresetIndex(first)
				+ ", '" + second.name + "' is #" + resources.GetPresetIndex(second));

			Mod a = first.mod, b = second.mod, sum = new Mod();
			var weight = new ModWeight();
			Mod.Mix(ref a, first.flags, 3f, ref sum, ref weight);
			Mod.Mix(ref b, second.flags, 1f, ref sum, ref weight);
			ModFlags fallback = Mod.Fallback(ref a, ref sum, ref weight);
			Mod.Divide(ref sum, ref weight);
			Console.WriteLine("blend 3:1 of '" + first.name + "' and '" + second.name + "' (" + Count(fallback) + " settings from the fallback): "
				+ "cloud cover at noon " + sum.cloud_Cover.noon + ", light rain " + sum.weather_LightRainLevel.x);

			// Two thirds of the way from noon (12:00) to afternoon (18:00): 16:00.
			var mixer = new mixer_t { spherical = new V4 { y = 1f / 3f, z = 2f / 3f }, linear = new V4 { y = 1f / 3f, z = 2f / 3f }, time24 = 16f, time01 = 16f / 24f };
			ModOutput evaluated;
			ModOutput.Process(ref sum, ref mixer, out evaluated);
			Console.WriteLine("at 16:00: cloud cover " + evaluated.cloud_Cover + ", moon size " + evaluated.moon_Size + ", fog density " + evaluated.weather_Fog.density
				+ ", planet radius " + evaluated.daySky_Radii.planet);

			var interp = new ModInterpolator();
			interp.Immediately(ref a, ModBitInfo.kAllFlags);
			interp.AddInterp(ref sum, first.flags | second.flags, 2f);
			for (int step = 1; step <= 5; ++step)
			{
				bool fading = interp.Step(0.5f);
				Console.WriteLine("step " + step + " (0.5 s): fading " + fading + ", cloud cover at noon " + interp.current.cloud_Cover.noon
					+ ", light rain " + interp.current.weather_LightRainLevel.x);
			}

			// The result in the input's preset form, with the settings the two presets set.
			Mod current = interp.current;
			var writer = new JsonWriter();
			var output = new JSONStream(writer);
			output.WriteObjectStart();
			output.WriteProperty("flags");
			ModBitInfo.Write(output, first.flags | second.flags);
			output.WriteProperty("mod");
			Mod.Write(output, ref current, first.flags | second.flags);
			output.WriteObjectEnd();
			Console.WriteLine("result as JSON: " + writer);

			var stream = new uLink.BitStream();
			current.WriteTo(stream);
			int bytes = stream.bytesRemaining;
			Console.WriteLine("BitStream round trip (" + bytes + " bytes): " + (Mod.ReadFrom(stream).Equals(ref current) ? "equal" : "DIFFERENT"));
			return 0;
		}

		static int Count(ModFlags flags)
		{
			int count = 0;
			for (int bits = (int)flags; bits != 0; bits &= bits - 1) ++count;
			return count;
		}
	}
}
