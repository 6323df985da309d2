// Stand-in for the Unity engine, which can't be had here: MissingReferenceException, thrown for a destroyed object.
using System;

namespace UnityEngine
{
	public partial class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}
}
