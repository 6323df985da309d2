using System.Collections.Generic;
using UnityEngine;

namespace Facepunch.Actor
{
	/// <summary>
	/// An actor interface is a custom script component that supports the Actor rigging system.
	/// 
	/// Classes that are live using the 'Rigged' interface, inherit <see cref="Facepunch.Actor.IActorRigged"/> which define extra
	/// functions and informatoin to allow re-binding of 'live' script components.
	/// 
	/// Alternatively classes that are using the 'Worker' interface, inherit <see cref="Facepunch.Actor.IActorRigWorker"/> which define
	/// extra functions and information to allow for post-processing after the mesh renderers have been bound to their armature fully.
	/// 
	/// In general, live components would be scripts that process in the background without input while worker components would be
	/// those components which are meant to process after the components have been bound (or rebound) after the actor has been binded to
	/// a mesh renderer(s)
	/// </summary>
	public enum ActorInterface : byte
	{
		/// <summary>
		/// The interface is not valid.
		/// </summary>
		Invalid,
		/// <summary>
		/// The fully managed interface, all methods <see cref="Facepunch.Actor.IActorRigged"/> are defined and automatically called when appropriate
		/// </summary>
		Rigged,
		/// <summary>
		/// The helper interface, only one method <see cref="Facepunch.Actor.IActorRigWorker"/> is defined and will automatically be called after
		/// the fully managed ActorInterface.Rigged components are bound.
		/// </summary>
		Worker
	}

	/// <summary>
	/// Indicates the binding of a armature to a component script.
	/// </summary>
	public struct ActorRiggedConfiguration
	{
		/// <summary>
		/// The armature to use
		/// </summary>
		public ActorRig rig;
		/// <summary>
		/// The path root. Path roots are unity's terminology for the root transform to use for paths.
		/// In a non-rigged scenario, all of your paths would begin from the root of the gameobject.
		/// However, this is impossible in a rigged scenario, as we are defining paths relative to
		/// different parts of the rests of the armature.
		/// </summary>
		public Transform pathRoot;
		/// <summary>
		/// The bone transforms. This is the resulting transform[] to use that matches the order and 
		/// length of <see cref="Facepunch.Actor.ActorRig"/>.boneNames.
		/// </summary>
		public Transform[] boneTransforms;
		/// <summary>
		/// The root bone. This is an optional binding that in some applications is necessary to have
		/// This is used to support "rootBone" for SkinnedMeshRenderers (when the armature has root-motion
		/// and is being driven by an animator component)
		/// </summary>
		public Transform rootBone;
		/// <summary>
		/// A utility set of indices, which has a one to one match with <see cref="Facepunch.Actor.ActorRig"/> bone transforms,
		/// indicating each of the bones parents bone indices (within the array)
		/// May be null if the component is not of the rigged type.
		/// </summary>
		public int[] indices;
		/// <summary>
		/// A utility root index (of the root-bone within the array) indicating the index of the rootBone transform (within the array).
		/// May be -1 if no root bone exists, or if the intended component is not of the rigged type.
		/// </summary>
		public int rootBoneIndex;

		/// <summary>
		/// Optional data that can be stored, but is typically used during <see cref="Facepunch.Actor.IActorRigged"/> callbacks
		/// </summary>
		public object data;
	}

	/// <summary>
	/// Defines a component that is able to rebind during runtime.
	/// If you wish to support managed rebinding (i.e. your component is live)
	/// you are required to follow the guidelines here.
	/// </summary>
	public interface IActorRigged : IActorRigInterface
	{
		/// <summary>
		/// Gets or sets the ActorRig that is currently bound
		/// </summary>
		/// <value>The field.</value>
		ActorRig field { get; set; }
		/// <summary>
		/// Gets the list of supported actor configurations
		/// </summary>
		/// <returns>The actor rig configurations.</returns>
		IEnumerable<ActorRiggedConfiguration> GetActorRiggedConfigurations();
		/// <summary>
		/// Sets the component configuration, in turn calling any extra logic that you need to perform to configure
		/// your component, such as reference any Transforms
		/// </summary>
		/// <param name="configuration">Configuration.</param>
		void SetActorRiggedConfiguration(ActorRiggedConfiguration configuration);
	}
}
