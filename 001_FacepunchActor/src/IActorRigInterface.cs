using UnityEngine;

namespace Facepunch.Actor
{
	/// <summary>
	/// Collection of methods for the actor interfaces.
	/// <see cref="Facepunch.Actor.IActorRigged"/>
	/// <see cref="Facepunch.Actor.IActorRigWorker"/>
	/// </summary>
	public interface IActorRigInterface
	{
		/// <summary>
		/// Determines whether the component supports the specified rig
		/// </summary>
		/// <returns><c>true</c> if the interface contains the specified rig; otherwise, <c>false</c>.</returns>
		/// <param name="rig">Rig.</param>
		bool ContainsActorRig(ActorRig rig);
	}

	/// <summary>
	/// The second <see cref="Facepunch.Actor.ActorInterface"/>, IActorRigWorker defines the extra methods one needs to implement and follow in the Actor.Rig.Worker interface type
	/// </summary>
	public interface IActorRigWorker : IActorRigInterface
	{
		/// <summary>
		/// Gets or sets the active Facepunch.Actor.ActorRig
		/// </summary>
		/// <value>The Actor.Rig</value>
		ActorRig field { get; set; }
		/// <summary>
		/// Gets the full Transform path root needed to Transform.Find bone paths
		/// </summary>
		/// <returns>The Transform path root.</returns>
		/// <param name="forRig">The active Facepunch.Actor.ActorRig</param>
		Transform GetActorRigPathRoot(ActorRig forRig);
		/// <summary>
		/// Sets the Transform[] bone array matching the order of transforms found in the order of the bone names in the ActorRig
		/// </summary>
		/// <param name="fromRig">The active Facepunch.Actor.ActorRig</param>
		/// <param name="bones">The transformations</param>
		void SetActorRigBoneLookup(ActorRig fromRig, Transform forPathRoot, Transform[] bones);
	}
}
