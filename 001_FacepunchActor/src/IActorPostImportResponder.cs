using System;

namespace Facepunch.Actor
{
	/// <summary>
	/// Implemented by stored sub objects that need to react after their source model asset was reimported.
	/// </summary>
	internal interface IActorPostImportResponder
	{
		/// <summary>
		/// Called after the asset was reimported; returns true if the object changed.
		/// </summary>
		bool OnPostReimportOfAsset(string guid, UnityEngine.Object[] allImportedObjectRepresentations);
	}
}
