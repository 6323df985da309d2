/*
 * Checks the identity components on live game objects: a main object that has a network view,
 * locals on the same object that point at it, and remotes on other objects that register with a
 * main. The helpers build each kind the way a loaded scene would. Each test then walks lookups,
 * casts, view queries and destruction across the objects it built. Every test uses its own view
 * IDs, so a lookup by ID cannot land on an object another test made.
 */
using System.Linq;
using System.Reflection;
using Facepunch.ID;
using Facepunch.Prefetch;
using UnityEngine;
using Xunit;
using Character = Example.ID.Character;
using Item = Example.ID.Item;
using Inventory = Example.ID.Inventory;
using Hitbox = Example.ID.Hitbox;
using Ragdoll = Example.ID.Ragdoll;
using NetworkView = Facepunch.NetworkView;

namespace Facepunch.Tests
{
	public class IDTests
	{
		/// <summary>
		/// The main component is added before the network view, and the view then gets the ID, so
		/// the returned main already carries a view with that ID.
		/// </summary>
		static T Main<T>(string name, int viewID) where T : IDMain
		{
			var go = new GameObject(name);
			var main = go.AddComponent<T>();
			go.AddComponent<NetworkView>().viewID = new uLink.NetworkViewID(viewID);
			return main;
		}

		// The link is scene data, which the editor's prefetch filled.
		static Inventory Local(IDMain main)
		{
			// The local gets no view of its own; the view test expects its networkView to be the
			// main's view.
			var local = main.gameObject.AddComponent<Inventory>();
			local.idMain = main;
			return local;
		}

		// Loaded as a scene loads it: the link is set while the object sleeps, Awake registers it.
		static T Remote<T>(IDMain main, int viewID, Transform parent = null) where T : IDRemote
		{
			var go = new GameObject(typeof(T).Name);
			// While the object is inactive, adding components does not run Awake. Awake runs only
			// at SetActive(true), after the main link and the view are in place.
			go.SetActive(false);
			// The parent is set before activation. The view test relies on a parented remote
			// counting as a child of the main's view.
			if (parent) go.transform.parent = parent;
			var remote = go.AddComponent<T>();
			((IDRelative)remote).idMain = main;
			go.AddComponent<NetworkView>().viewID = new uLink.NetworkViewID(viewID);
			go.SetActive(true);
			return remote;
		}

		[Fact]
		public void RemotesRegisterOnAwakeMoveWithTheSetterAndLeaveOnDestroy()
		{
			// The two mains are of different kinds. The remote starts under a and is moved to b
			// only by assigning idMain, with no second Awake.
			var a = Main<Character>("a", 101);
			var b = Main<Item>("b", 102);
			var remote = Remote<Hitbox>(a, 103);
			Assert.Same(remote, a.GetRemote<Hitbox>());
			remote.idMain = b;
			Assert.Null(a.GetRemote<Hitbox>());
			Assert.Same(remote, b.GetRelative<Hitbox>());
			// After the remote is destroyed, neither main may still hand it out.
			Object.Destroy(remote.gameObject);
			Assert.Null(b.GetRemote<Hitbox>());
		}

		[Fact]
		public void LookupsFromObjectColliderAndViewReachTheMain()
		{
			var main = Main<Character>("m", 111);
			var local = Local(main);
			var collider = main.gameObject.AddComponent<BoxCollider>();
			var remote = Remote<Ragdoll>(main, 112);
			// Get on an object, or on a collider on it, resolves to the main there. Get on the
			// remote's own view gives the remote, not its main.
			Assert.Same(main, IDBase.Get(main.gameObject));
			Assert.Same(main, IDBase.Get(collider));
			Assert.Same(remote, IDBase.Get(remote.networkView));
			Assert.Same(main, IDBase.GetMain(remote.gameObject));
			Assert.Same(main, IDBase.GetMain((Component)local));
			Assert.Same(local, remote.GetLocal<Inventory>());
			Assert.Same(remote, ((IDBase)local).GetRemote<Ragdoll>());
			// GetMain<T> gives null when the main is of another kind, here a Character asked for
			// as an Item.
			Assert.Null(remote.GetMain<Item>());
			Assert.True(IDBase.GetMain<Character>(collider, out var found) && found == main);
			Object.Destroy(main.gameObject);
		}

		[Fact]
		public void DestroyingTheMainDestroysItsRemotesObjects()
		{
			var main = Main<Character>("m", 121);
			var remote = Remote<Hitbox>(main, 122);
			Object.Destroy(main.gameObject);
			// Destroying the main must flag it and also take the remote's separate object.
			// Assert.False uses Unity's bool conversion, which is false for a destroyed object.
			Assert.True(main.destroying);
			Assert.False(remote.gameObject);
		}

		[Fact]
		public void CastsFollowTheKindOfSourceAndTarget()
		{
			var main = Main<Character>("m", 131);
			var local = Local(main);
			var hitbox = Remote<Hitbox>(main, 132);
			var ragdoll = Remote<Ragdoll>(main, 133);
			// Each source is a different kind: the main's view, a local and a remote.
			IIdentifiable view = main.networkView, fromLocal = local, fromHitbox = hitbox;
			Assert.Same(main, view.IDCastMain());
			Assert.Same(local, view.IDCastLocal<Inventory>());
			Assert.Same(ragdoll, fromLocal.IDCastRelative<Ragdoll>());
			Assert.Same(local, fromLocal.IDCastRelative<Inventory>());
			Assert.Same(hitbox, fromHitbox.IDCastRelative<Hitbox>());
			// IDCastBase reaches any kind linked to the same main, the main itself included.
			Assert.Same(ragdoll, fromHitbox.IDCastBase<Ragdoll>());
			Assert.Same(main, fromHitbox.IDCastBase<Character>());
			// Relative is a mask: Local and Remote pass, Main does not.
			Assert.Null(((IDBase)main).IDCastRelative());
			Assert.Same(local, ((IDBase)local).IDCastRelative());
			Assert.Same(hitbox, ((IDBase)hitbox).IDCastRelative());
			Object.Destroy(main.gameObject);
			// Once the main is gone, casts from its local give null.
			Assert.Null(fromLocal.IDCastMain());
		}

		[Fact]
		public void ViewsBindOnAwakeAndAreFoundInTheScene()
		{
			// The local player is static, so it is saved here and restored in finally; otherwise
			// later tests would see player 7.
			var player = uLink.Network.player;
			uLink.Network.player = new uLink.NetworkPlayer(7);
			try
			{
				var main = Main<Character>("m", 141);
				var local = Local(main);
				var hitbox = Remote<Hitbox>(main, 142, main.transform);
				var ragdoll = Remote<Ragdoll>(main, 143);
				// Owner 7 equals the local player, so the main's and the hitbox's views count as
				// mine. The ragdoll keeps another owner and counts as a proxy.
				main.networkView.owner = hitbox.networkView.owner = new uLink.NetworkPlayer(7);
				main.networkView.group = ragdoll.networkView.group = new uLink.NetworkGroup(14);
				var view = NetworkView.Get(hitbox.gameObject);
				Assert.Same(hitbox, view.identifier);
				Assert.Same(hitbox, view.idRemote);
				Assert.Same(main, view.idMain);
				Assert.Same(main.networkView, local.networkView);
				Assert.Same(main, NetworkView.Find(new uLink.NetworkViewID(141)).idMain);
				// Group and owner queries must list the views in exactly the order shown, the
				// main's view first.
				Assert.Equal(new[] { main.networkView, ragdoll.networkView }, NetworkView.FindInGroup(new uLink.NetworkGroup(14)));
				Assert.Equal(new[] { main.networkView, view }, NetworkView.FindByOwner(uLink.Network.player));
				Assert.Same(view, NetworkUtility.NetworkView(new uLink.NetworkMessageInfo(view)));
				Assert.True(local.networkViewIsMine && !ragdoll.networkViewIsMine && ragdoll.networkViewIsProxy);
				// Only the hitbox was parented under the main. So the main's view has one child,
				// at index 0, and the unparented ragdoll reports -1.
				Assert.Equal(1, local.networkViewChildCount);
				Assert.Equal(0, hitbox.networkViewChildIndex);
				Assert.Same(main.networkView, hitbox.networkViewRoot);
				Assert.Same(main.gameObject, hitbox.networkViewPrefabRoot);
				Assert.True(main.GetNetworkViewChild(0, out var child) && child == view);
				Assert.False(main.GetNetworkViewChild(1, out child));
				Assert.Equal(-1, ragdoll.networkViewChildIndex);
				Object.Destroy(main.gameObject);
				// Destroying the main also removes ID 141 from the lookup.
				Assert.Null(NetworkView.Find(new uLink.NetworkViewID(141)));
			}
			finally { uLink.Network.player = player; }
		}

		[Fact]
		public void NetBehaviourReadsItsViewThroughTheBaseClass()
		{
			var go = new GameObject("net");
			var view = go.AddComponent<NetworkView>();
			// Typed as the base class, so the networkView checked is the one the base class
			// exposes.
			Facepunch.MonoBehaviour behaviour = go.AddComponent<NetBehaviour>();
			Assert.Same(view, behaviour.networkView);
			Object.Destroy(go);
		}

		[Fact]
		public void PrefetchDirectivesAreDeclaredOnTheRelativeIDs()
		{
			// Reads the prefetch attributes by reflection. idMain on IDRelative fills from this
			// object, and IDRemote overrides idMain with the This, Parent and Override directives.
			var field = typeof(IDRelative).GetField("idMain").GetCustomAttribute<PrefetchBaseAttribute>();
			Assert.Equal(PrefetchDirective.This, field.Directive);
			var remote = typeof(IDRemote).GetCustomAttribute<PrefetchParentComponentOverrideAttribute>();
			Assert.Equal(PrefetchDirective.This | PrefetchDirective.Parent | PrefetchDirective.Override, remote.Directive);
			Assert.Equal("idMain", remote.Member);
		}
	}
}
