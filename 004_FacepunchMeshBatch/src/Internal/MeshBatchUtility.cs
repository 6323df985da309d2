/*
 * Central helper for the MeshBatch runtime. It checks the expected layer setup, maps Runtime types
 * to their derived counterparts by name, and forwards editor-only work to an Implementation
 * object. In the editor, the static constructor finds an editor type by reflection and invokes its
 * RequestImplementation method. An Implementation set through EditorImplementation is only
 * accepted while running in the editor. Until one is set, Implemented is false and each forwarding
 * method falls back to a fixed result such as false, null or an empty string. The
 * LocateMatchingAsset overloads first scan loaded MeshBatch assets for one whose source matches,
 * then ask the implementation.
 */
using System;
using System.Reflection;
using UnityEngine;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable IDE0060 // Remove unused parameter
namespace Facepunch.MeshBatch.Internal
{
	internal static class Utility
	{
		/// <summary>
		/// Must equal the index of the layer named MeshBatched; otherwise the static constructor
		/// logs an error.
		/// </summary>
		internal const int LayerIndex = 22;

		/// <summary>
		/// There is one nested class per T, so each lookup runs once, on first use for that T. An
		/// exception thrown there surfaces as a TypeInitializationException.
		/// </summary>
		private static class CachedRuntimeDerivative<T> where T : UnityEngine.Object
		{
			public static Type Type = FindRuntimeDerivative( typeof( T ) );
		}

		/// <summary>
		/// Finds the derived type by replacing every ".Runtime." segment of the full name with ".",
		/// e.g. Facepunch.MeshBatch.Runtime.MeshBatchGeneratedBoxModel becomes
		/// Facepunch.MeshBatch.MeshBatchGeneratedBoxModel. Assembly-CSharp-firstpass is tried first
		/// without throwing. The Assembly-CSharp lookup then throws if the type is absent there
		/// too.
		/// </summary>
		internal static Type FindRuntimeDerivative( Type Type )
		{
			const string intermediate = ".Runtime.";
			var tname = Type.FullName;
			var derivative = tname.Replace( intermediate, "." );
			// No segment was replaced, so by this rule the type has no Runtime counterpart.
			if ( tname == derivative )
				throw new ArgumentException( "Not in the Runtime namespace", nameof( Type ) );

			return
				Type.GetType( derivative + ", Assembly-CSharp-firstpass", false, false )
				??
				Type.GetType( derivative + ", Assembly-CSharp", true, false );
		}

		internal static Type FindRuntimeDerivative<T>() where T : UnityEngine.Object
			=> CachedRuntimeDerivative<T>.Type;

		internal static readonly bool IsEditor = Application.isEditor;

		internal interface Implementation
		{
			bool LocateMeshBatchVersion( UnityEngine.Object obj, AssetKind? kind, out MeshBatchAsset asset );

			void SetDirty( UnityEngine.Object obj );
			bool IsAsset( UnityEngine.Object obj );
			void StoreObjectInAsset( UnityEngine.Object objectToStore, UnityEngine.Object assetObject );
			bool IsFormOfPrefab( UnityEngine.Object obj );

			string GetAssetPath( UnityEngine.Object obj );
			UnityEngine.Object Load( string assetPath, Type assetType );
			PhysicMaterial FindDefaultPhysicMaterial();

		}
		private static Implementation CurrentImplemenation;
		private static bool Implemented;

		/// <summary>
		/// Problems here are only logged, so the type still initializes when the layer is misnamed
		/// or the editor hook is missing or throws.
		/// </summary>
		static Utility()
		{
			if ( LayerMask.NameToLayer( "MeshBatched" ) != LayerIndex )
				Debug.LogError( "Layer " + LayerIndex + " needs to be named MeshBatched!\n\tNot \"" + LayerMask.LayerToName( LayerIndex ) + '"' );
			if ( IsEditor )
			{
				var editor = Type.GetType( "Facepunch.MeshBatch.Editor.Private.UtilityImplementation, Facepunch.MeshBatch.Editor" );
				if ( editor == null )
					Debug.LogError( "Did not find Editor Type" );
				else
				{
					// The lookup finds only non-public static methods. The method is invoked with
					// no target and an empty argument array, so it must take no parameters.
					var method = editor.GetMethod( "RequestImplementation", BindingFlags.NonPublic | BindingFlags.Static );
					if ( method == null )
						Debug.LogError( "Did not find request implementation" );
					else
						try
						{ method.Invoke( null, new object[0] ); }
						catch ( Exception e )
						{ Debug.LogException( e ); }
				}
			}
		}

		internal static Implementation EditorImplementation
		{
			get => CurrentImplemenation;
			// Assigning the current value does nothing. Null clears the implementation anywhere,
			// while a non-null value outside the editor is ignored and the current state is kept.
			set
			{
				if ( !ReferenceEquals( value, EditorImplementation ) )
				{
					if ( ReferenceEquals( value, null ) )
					{
						CurrentImplemenation = null;
						Implemented = false;
					}
					else if ( IsEditor )
					{
						CurrentImplemenation = value;
						Implemented = true;
					}
				}
			}
		}

		/// <summary>
		/// With no implementation, any live, non-destroyed object counts as an asset through
		/// Unity's object truth test.
		/// </summary>
		internal static bool IsAsset( UnityEngine.Object obj )
			=> !Implemented ? obj : CurrentImplemenation.IsAsset( obj );
		private static bool _ImplementationLocate<U, T>( U obj, AssetKind kind, out T asset )
			where U : UnityEngine.Object
			where T : MeshBatchAsset
		{
			MeshBatchAsset foundAsset;
			if ( Implemented && CurrentImplemenation.LocateMeshBatchVersion( obj, kind, out foundAsset ) )
			{
				// The implementation must return an asset of type T for this kind; otherwise this
				// cast throws InvalidCastException.
				asset = (T)foundAsset;
				return true;
			}
			else
			{
				asset = default( T );
				return false;
			}
		}

		private static bool _ImplementationLocate<U>( U obj, AssetKind kind, out MeshBatchAsset asset )
			where U : UnityEngine.Object
		{
			if ( Implemented )
				return CurrentImplemenation.LocateMeshBatchVersion( obj, kind, out asset );
			else
			{
				asset = null;
				return false;
			}
		}

		/// <summary>
		/// Used when the caller wants a plain MeshBatchAsset; null is passed for the kind instead
		/// of an AssetKind.
		/// </summary>
		private static bool _ImplementationLocate( UnityEngine.Object obj, out MeshBatchAsset asset )
		{ 
			if ( Implemented )
				return CurrentImplemenation.LocateMeshBatchVersion( obj, null, out asset );
			else
			{
				asset = default( MeshBatchAsset );
				return false;
			}
		}

		/// <summary>
		/// Each overload fixes the AssetKind from the source type, whatever the out type: Material
		/// maps to GraphicalMaterial, PhysicMaterial to PhysicalMaterial and Mesh to Model.
		/// </summary>
		private static bool ImplementationLocate( Material resource, out Runtime.MeshBatchMaterial asset )
			=> _ImplementationLocate( resource, AssetKind.GraphicalMaterial, out asset );
		private static bool ImplementationLocate( Material resource, out MeshBatchAsset asset )
			=> _ImplementationLocate( resource, AssetKind.GraphicalMaterial, out asset );
		private static bool ImplementationLocate( PhysicMaterial resource, out Runtime.MeshBatchPhysicMaterial asset )
			=> _ImplementationLocate( resource, AssetKind.PhysicalMaterial, out asset );
		private static bool ImplementationLocate( PhysicMaterial resource, out MeshBatchAsset asset )
			=> _ImplementationLocate( resource, AssetKind.PhysicalMaterial, out asset );
		private static bool ImplementationLocate( Mesh resource, out Runtime.MeshBatchModel asset )
			=> _ImplementationLocate( resource, AssetKind.Model, out asset );
		private static bool ImplementationLocate( Mesh resource, out MeshBatchAsset asset )
			=> _ImplementationLocate( resource, AssetKind.Model, out asset );
		private static bool ImplementationLocate( UnityEngine.Object resource, out Facepunch.MeshBatch.Runtime.MeshBatchMaterial asset )
			=> _ImplementationLocate( resource, AssetKind.GraphicalMaterial, out asset );
		private static bool ImplementationLocate( UnityEngine.Object resource, out Facepunch.MeshBatch.Runtime.MeshBatchPhysicMaterial asset )
			=> _ImplementationLocate( resource, AssetKind.PhysicalMaterial, out asset );
		private static bool ImplementationLocate( UnityEngine.Object resource, out Facepunch.MeshBatch.Runtime.MeshBatchModel asset )
			=> _ImplementationLocate( resource, AssetKind.Model, out asset );
		private static bool ImplementationLocate( UnityEngine.Object resource, out MeshBatchAsset asset )
			=> _ImplementationLocate( resource, out asset );
		/// <summary>
		/// Non-assets are rejected up front. Otherwise each loaded MeshBatchModel that is itself an
		/// asset is tested with SourceMatch, and the first match wins. Only when none matches is
		/// the implementation asked. The two material overloads below follow the same steps.
		/// </summary>
		internal static bool LocateMatchingAsset( Mesh resource, out Facepunch.MeshBatch.Runtime.MeshBatchModel asset )
		{
			if ( !IsAsset( resource ) )
			{
				asset = null;
				return false;
			}
			foreach ( var a in UnityEngine.Object.FindObjectsOfType( typeof( Runtime.MeshBatchModel ) ) )
				if ( IsAsset( a ) )
				{
					asset = (Runtime.MeshBatchModel)a;
					if ( asset.SourceMatch( resource ) )
						return true;
				}
			// This overwrites whatever the scan left in asset, so a failed scan never returns a
			// non-matching model.
			return ImplementationLocate( resource, out asset );
		}
		internal static bool LocateMatchingAsset( Material resource, out Runtime.MeshBatchMaterial asset )
		{
			if ( !IsAsset( resource ) )
			{
				asset = null;
				return false;
			}
			foreach ( var a in UnityEngine.Object.FindObjectsOfType( typeof( Runtime.MeshBatchMaterial ) ) )
				if ( IsAsset( a ) )
				{
					asset = (Runtime.MeshBatchMaterial)a;
					if ( asset.SourceMatch( resource ) )
						return true;
				}
			return ImplementationLocate( resource, out asset );
		}

		internal static bool LocateMatchingAsset( PhysicMaterial resource, out Runtime.MeshBatchPhysicMaterial asset )
		{
			if ( !IsAsset( resource ) )
			{
				asset = null;
				return false;
			}
			foreach ( var a in UnityEngine.Object.FindObjectsOfType( typeof( Runtime.MeshBatchPhysicMaterial ) ) )
				if ( IsAsset( a ) )
				{
					asset = (Runtime.MeshBatchPhysicMaterial)a;
					if ( asset.SourceMatch( resource ) )
						return true;
				}
			return ImplementationLocate( resource, out asset );
		}
		/// <summary>
		/// Bridges the typed lookup to the MeshBatchAsset out type, since an out argument must
		/// match the parameter type exactly.
		/// </summary>
		internal static bool LocateMatchingAsset( PhysicMaterial resource, out MeshBatchAsset asset )
		{
			Runtime.MeshBatchPhysicMaterial casted;
			if ( LocateMatchingAsset( resource, out casted ) )
			{
				asset = casted;
				return true;
			}
			else
			{
				asset = null;
				return false;
			}
		}
		internal static bool LocateMatchingAsset( Material resource, out MeshBatchAsset asset )
		{
			Runtime.MeshBatchMaterial casted;
			if ( LocateMatchingAsset( resource, out casted ) )
			{
				asset = casted;
				return true;
			}
			else
			{
				asset = null;
				return false;
			}
		}
		internal static bool LocateMatchingAsset( Mesh resource, out MeshBatchAsset asset )
		{
			Runtime.MeshBatchModel casted;
			if ( LocateMatchingAsset( resource, out casted ) )
			{
				asset = casted;
				return true;
			}
			else
			{
				asset = null;
				return false;
			}
		}
		/// <summary>
		/// Dispatches on the runtime type, and any unlisted type yields false. A MeshBatchAsset is
		/// its own match; its != null uses Unity's comparison, so a destroyed asset gives false.
		/// </summary>
		internal static bool LocateMatchingAsset( UnityEngine.Object resource, out MeshBatchAsset asset )
		{
			if ( resource is MeshBatchAsset )
				return ( asset = (MeshBatchAsset)resource ) != null;
			else if ( resource is Material )
				return LocateMatchingAsset( (Material)resource, out asset );
			else if ( resource is Mesh )
				return LocateMatchingAsset( (Mesh)resource, out asset );
			else if ( resource is PhysicMaterial )
				return LocateMatchingAsset( (PhysicMaterial)resource, out asset );
			else
			{
				asset = null;
				return false;
			}
		}

		/// <summary>
		/// Without an implementation these forwarders fall back: storing and dirtying do nothing,
		/// IsFormOfPrefab is false, GetAssetPath is empty, and Load and FindDefaultPhysicMaterial
		/// return null.
		/// </summary>
		internal static void StoreObjectInAsset( UnityEngine.Object objectToStore, UnityEngine.Object assetObject )
		{
			if ( Implemented )
				CurrentImplemenation.StoreObjectInAsset( objectToStore, assetObject );
		}
		internal static bool IsFormOfPrefab( MeshBatchInstance meshBatchInstance )
			=> Implemented && CurrentImplemenation.IsFormOfPrefab( meshBatchInstance );
		internal static void SetDirty( UnityEngine.Object obj )
		{ if ( Implemented ) CurrentImplemenation.SetDirty( obj ); }

		internal static String GetAssetPath( UnityEngine.Object obj )
			=> Implemented ? CurrentImplemenation.GetAssetPath( obj ) : String.Empty;
		internal static UnityEngine.Object Load( string assetPath, Type assetType )
			=> !Implemented ? null : CurrentImplemenation.Load( assetPath, assetType );

		internal static PhysicMaterial FindDefaultPhysicMaterial()
			=> !Implemented ? null : CurrentImplemenation.FindDefaultPhysicMaterial();

		/// <summary>
		/// Guards the ed-prefixed members so that they throw NotEditorException when called outside
		/// the editor.
		/// </summary>
		internal static void EnsureEditor()
		{
			if ( !IsEditor ) throw new NotEditorException();
		}
	}

	/// <summary>
	/// Thrown by EnsureEditor. It derives from NotSupportedException, so handlers for that type
	/// catch it too.
	/// </summary>
	[Serializable]
	public sealed class NotEditorException : NotSupportedException
	{
		public NotEditorException()
		{
		}
		public NotEditorException( string message ) : base( message )
		{
		}
		public NotEditorException( string message, Exception inner ) : base( message, inner )
		{
		}
	}
}
