/*
 * Queries and resets a stack of samplers, each holding a Mod, flags and a fade weight.
 * LightRainLevel is resolved from the topmost sampler carrying its flag, blended with lower ones
 * while its fade is below one; Clear and Bake empty the stack from the top.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Facepunch.Sky
{
	// The engine of the sky manager. Maintains interpolations of the sky values.
	public sealed partial class ModInterpolator
	{
		public struct Track
		{
			public int index;
			public float power;
		}
		
		// FIELDS

		private struct Sampler
		{
			public Mod interp;
			public ModFlags flags;
			public ModFlags activeFlags;
			public float fadeRate;
			public float fade;
			public int importance;
			public int indexIndex;
		}
		
		// LightRainLevel
		private bool __interp_up_weather_LightRainLevel__(int upto, out Structs.V1 value)
		{
			for(int i = upto - 1; i >= 0; i--)
			{
				if((array[i].flags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel) 
				{
					value.x = array[i].interp.weather_LightRainLevel.x;
					
					if(array[i].fade < 1f)
					{
						Structs.V1 lower;
						// Recurses only below i, so a partly faded sampler blends toward the next
						// lower match; if none exists it keeps its own value unblended.
						if(__interp_up_weather_LightRainLevel__(i, out lower))
						{
							float a = array[i].fade;
							float na = 1f - a;
							// Example: fade 0.25, lower 4, own 8 gives 4*0.75 + 8*0.25 = 5.
							value.x = lower.x * na + value.x * a;
						}
					}
					
					return true;
				}
			}
			
			value.x = 0f;
			return false;
		}
		
		// INTERFACE
		
		public void Clear()
		{
			while(size > 0)
				Remove(size - 1);
				
			interpolating = controlling = ModFlags.None;
		}
		
		public void Bake()
		{
			while(size > 0)
				Remove(size - 1);
				
			Immediately(ref current, controlling);
		}
		
		public IEnumerable<Track> GetModsWithFlags(ModFlags flags)
		{
			// Yields matches from the top down; a sampler qualifies only if it has every requested
			// flag.
			for(int i = size - 1; i >= 0; --i)
			{
				if((array[i].flags & flags) == flags)
				{
					yield return new Track()
					{
						index = i,
						power = array[i].fade
					};
				}
			}
		}

		public IEnumerable<Track> GetModsInterpolating()
		{
			for(int i = size - 1; i >= 0; --i)
				yield return new Track()
				{
					index = i,
					power = array[i].fade
				};
		}

		public ModFlags GetFlags(int index)
		{
			return array[index].flags;
		}

		public ModFlags GetActiveFlags(int index)
		{
			return array[index].activeFlags;
		}

		public Object GetTag(int index)
		{
			return array[index].interp.tag;
		}
	}
}
