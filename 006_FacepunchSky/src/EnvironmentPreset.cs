/*
 * Abstract sky asset; subclasses supply a Mod and its flags, exposed as read-only properties.
 */
using UnityEngine;

namespace Facepunch.Sky
{
	public abstract class EnvironmentPreset : SkyObject
	{
		public ModFlags flags { get { return _flags; } }
		protected abstract ModFlags _flags { get; }

		public Mod mod { get { return _mod; } }
		protected abstract Mod _mod { get; }
	}
}
