/*
 * Maps physics query results onto merged mesh-batch data. A collider tagged "mBC" that carries a
 * Runtime.MeshBatchPhysicalOutput component stands for many merged instances, and a hit's triangle
 * index is handed to that component to pick one of them. The RaycastHit, RaycastHit2, Collider and
 * MeshCollider overloads all funnel into FindMeshBatchInstanceFromHit or
 * GetMeshBatchPhysicalOutput. Where the bool forms return false, the non-bool forms return null.
 * AdjustOverlapSphereResultForMergedMeshBatchInstances replaces such merged colliders in an
 * overlap result with the colliders their output reports for the same sphere.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facepunch.MeshBatch.Extensions
{
#pragma warning disable CC0031 // Check for null before calling a delegate
	public static class MeshBatchExtenders
	{

		/// <summary>
		/// Shared path for the instance lookups. Only the tag and the component are checked, so an
		/// untagged collider, or a tagged one without the component, yields false and a null
		/// instance.
		/// </summary>
		private static bool FindMeshBatchInstanceFromHit( Collider collider, int faceIndex, out MeshBatchInstance related )
		{
			if ( collider.CompareTag( "mBC" ) )
			{
				var output = collider.GetComponent<Runtime.MeshBatchPhysicalOutput>();
				// This is Unity's object truth test, so a missing or destroyed component counts as
				// absent.
				if ( output )
					return output.GetMeshBatchInstanceForFaceIndex( faceIndex, out related );
			}
			related = null;
			return false;
		}

		public static bool GetMergedMeshBatchInstance( this RaycastHit hit, out MeshBatchInstance related )
			=> FindMeshBatchInstanceFromHit( hit.collider, hit.triangleIndex, out related );
		public static MeshBatchInstance GetMergedMeshBatchInstance( this RaycastHit hit )
		{
			FindMeshBatchInstanceFromHit( hit.collider, hit.triangleIndex, out var ret );
			return ret;
		}
		public static bool GetMergedMeshBatchInstance( this RaycastHit2 hit, out MeshBatchInstance related )
		{
			// A RaycastHit2 that isn't a raycast hit is rejected before any lookup, and its
			// triangle index is never read.
			if ( hit.isRaycastHit )
				return FindMeshBatchInstanceFromHit( hit.collider, hit.triangleIndex, out related );
			related = null;
			return false;
		}
		public static MeshBatchInstance GetMergedMeshBatchInstance( this RaycastHit2 hit )
		{
			if ( hit.isRaycastHit )
			{
				FindMeshBatchInstanceFromHit( hit.collider, hit.triangleIndex, out var ret );
				return ret;
			}
			return null;
		}

		public static MeshBatchInstance GetMeshBatchInstanceForFaceIndex( this Runtime.MeshBatchPhysicalOutput output, int faceIndex )
		{
			if ( output.GetMeshBatchInstanceForFaceIndex( faceIndex, out var ret ) )
				return ret;
			return null;
		}

		[Obsolete( "Use GetMeshBatchInstanceForFaceIndex" )]
		public static MeshBatchInstance GetMeshBatchInstanceForTriangleIndex( this Runtime.MeshBatchPhysicalOutput output, int faceIndex ) => GetMeshBatchInstanceForFaceIndex( output, faceIndex );

		public static bool GetMergedMeshBatchInstance( this Collider collider, int faceIndex, out MeshBatchInstance related )
		{
			// Only mesh colliders are passed on; any other collider type returns false without its
			// tag being read.
			if ( collider is MeshCollider )
				return FindMeshBatchInstanceFromHit( collider, faceIndex, out related );
			related = null;
			return false;
		}

		public static bool GetMergedMeshBatchInstance( this MeshCollider collider, int faceIndex, out MeshBatchInstance related )
			=> FindMeshBatchInstanceFromHit( collider, faceIndex, out related );

		[Obsolete( "Unless your actually just testing if a merged MeshBatchInstance was hit ( and don't want the instance ) use GetMergedMeshBatchInstance" )]
		public static bool DidHitMeshBatchInstance( this RaycastHit hit ) => FindMeshBatchInstanceFromHit( hit.collider, hit.triangleIndex, out var _ );


		public static bool GetMeshBatchPhysicalOutput<PhysicalOutput>( this Collider colliderThatWouldBeUsedInMeshBatchPhysicalOutput, out PhysicalOutput output ) where PhysicalOutput : Runtime.MeshBatchPhysicalOutput
		{
			// Besides the tag and the component, the collider must be a MeshCollider and must be
			// enabled, so a disabled merged collider is treated as not merged.
			if ( !( colliderThatWouldBeUsedInMeshBatchPhysicalOutput is MeshCollider ) || !colliderThatWouldBeUsedInMeshBatchPhysicalOutput.CompareTag( "mBC" ) || !colliderThatWouldBeUsedInMeshBatchPhysicalOutput.enabled )
			{
				output = null;
				return false;
			}
			// The assignment's value goes through Unity's object-to-bool conversion, so the result
			// is false when no component of that type is found.
			return ( output = colliderThatWouldBeUsedInMeshBatchPhysicalOutput.GetComponent<PhysicalOutput>() );
		}

		public static Runtime.MeshBatchPhysicalOutput GetMeshBatchPhysicalOutput( this Collider colliderThatWouldBeUsedInMeshBatchPhysicalOutput )
		{ GetMeshBatchPhysicalOutput<Runtime.MeshBatchPhysicalOutput>( colliderThatWouldBeUsedInMeshBatchPhysicalOutput, out var ret ); return ret; }

		public static bool GetMeshBatchPhysicalOutput<PhysicalOutput>( this MeshCollider colliderThatWouldBeUsedInMeshBatchPhysicalOutput, out PhysicalOutput output ) where PhysicalOutput : Runtime.MeshBatchPhysicalOutput
		{
			if ( !colliderThatWouldBeUsedInMeshBatchPhysicalOutput.CompareTag( "mBC" ) || !colliderThatWouldBeUsedInMeshBatchPhysicalOutput.enabled )
			{
				output = null;
				return false;
			}
			return output = colliderThatWouldBeUsedInMeshBatchPhysicalOutput.GetComponent<PhysicalOutput>();
		}

		public static Runtime.MeshBatchPhysicalOutput GetMeshBatchPhysicalOutput( this MeshCollider colliderThatWouldBeUsedInMeshBatchPhysicalOutput )
		{ GetMeshBatchPhysicalOutput<Runtime.MeshBatchPhysicalOutput>( colliderThatWouldBeUsedInMeshBatchPhysicalOutput, out var ret ); return ret; }

		public static Collider[] AdjustOverlapSphereResultForMergedMeshBatchInstances( this Collider[] colliderArray, Vector3 worldPoint, float radius )
		{
			// When physical checks are off, the input array is returned unchanged.
			if ( MeshBatchInstance.BotherWithPhysicalChecks )
			{
				// The array is only rebuilt from the first merged collider found; an array with
				// none, including an empty one, is returned as the same instance.
				if ( colliderArray.Length > 0 )
					for ( int i = 0; i < colliderArray.Length; i++ )
						if ( colliderArray[i].GetMeshBatchPhysicalOutput<Runtime.MeshBatchPhysicalOutput>( out var output ) )
						{
							// Colliders before index i were already found not merged, so they go
							// in as they are. The merged collider itself is never added, only what
							// its output reports. Example: [A, B(merged), C] becomes A, then B's
							// overlap results, then C.
							HashSet<Collider> colliders = new HashSet<Collider>();
							for ( int c = 0; c < i; c++ ) colliders.Add( colliderArray[c] );

							colliders.UnionWith( output.EnumerateOverlapSphere( worldPoint, radius ) );
							// This advances the same index past i, so the outer for loop is left
							// by the break below and never resumes.
							while ( ++i < colliderArray.Length )
							{
								if ( colliderArray[i].GetMeshBatchPhysicalOutput( out output ) )
									colliders.UnionWith( output.EnumerateOverlapSphere( worldPoint, radius ) );
								else
									colliders.Add( colliderArray[i] );
							}
							// The HashSet drops duplicates, such as a collider reported by two
							// merged outputs, and its copy order need not match the input order.
							colliderArray = new Collider[colliders.Count];
							colliders.CopyTo( colliderArray );
							break;
						}

			}
			return colliderArray;
		}


		/// <summary>
		/// The error flag makes any call that passes a layerMask fail to compile; the body simply
		/// drops the mask.
		/// </summary>
		[Obsolete( "DO NOT SPECIFY layerMask. IT SHOULD ONLY BE PROVIDED TO Physics.OverlapSphere", true )]
		public static Collider[] AdjustOverlapSphereResultForMergedMeshBatchInstances( this Collider[] colliderArray, Vector3 worldPoint, float radius, int layerMask )
			=> AdjustOverlapSphereResultForMergedMeshBatchInstances( colliderArray, worldPoint, radius );
	}
}
