// The id part (Facepunch.ID): builds mains, locals and remotes with network views from the input, prints the lookups,
// casts and view properties, destroys a main and prints what is left.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Facepunch.ID;
using Facepunch.Prefetch;
using UnityEngine;
using NetworkView = Facepunch.NetworkView;

namespace Example
{
	/// <summary>
	/// Reads one JSON file and builds each main with its locals, remotes and views. It prints the
	/// identity lookups, casts and view properties, then destroys one main and looks every view up
	/// again.
	/// </summary>
	public static class ID
	{
		// The concrete identities the game hands in.
		public sealed class Character : IDMain { public Character() : base(IDFlags.Character) { } }
		public sealed class Item : IDMain { public Item() : base(IDFlags.Item) { } }
		public sealed class Inventory : IDLocal { }
		public sealed class Hitbox : IDRemote { }
		public sealed class Ragdoll : IDRemote { }

		/// <summary>
		/// Setup turns viewID, owner and group into network types, and prefab becomes the server
		/// prefab name.
		/// </summary>
		[Serializable] public class View { public int viewID, owner, group; public string prefab; }
		[Serializable] public class Remote { public string name, type; public bool attached; public View view; }
		[Serializable] public class Main { public string name, type; public string[] locals; public View view; public Remote[] remotes; }
		[Serializable] public class Input { public int localPlayer; public Main[] mains; public string destroy; }

		public static int Run(string path)
		{
			var input = new Input();
			JsonUtility.FromJsonOverwrite(File.ReadAllText(path), input);
			// The local player is set before anything is built. It is also the player whose views
			// are listed further down.
			uLink.Network.player = new uLink.NetworkPlayer(input.localPlayer);

			// Reads the prefetch attributes on IDRelative.idMain, and on IDRemote below, through
			// reflection and prints their directives.
			Console.WriteLine("prefetch: IDRelative.idMain " + Directives(typeof(IDRelative).GetField("idMain").GetCustomAttributes<PrefetchBaseAttribute>()));
			foreach (var a in typeof(IDRemote).GetCustomAttributes<PrefetchParentComponentOverrideAttribute>())
				Console.WriteLine("prefetch: IDRemote " + Directives(new[] { a }) + " on " + a.Member);

			// Mains are built and shown in input order.
			var mains = input.mains.Select(Build).ToArray();
			foreach (var main in mains) Show(main);

			Console.WriteLine("views in group 1: " + Names(NetworkView.FindInGroup(new uLink.NetworkGroup(1))));
			Console.WriteLine("views owned by player " + input.localPlayer + ": " + Names(NetworkView.FindByOwner(uLink.Network.player)));

			// First throws if no main has the name given in destroy.
			var doomed = mains.First(m => m.name == input.destroy);
			Console.WriteLine("destroy " + doomed.name);
			UnityEngine.Object.Destroy(doomed.gameObject);
			// Every view id in the input, for both mains and remotes, is looked up again. A view
			// that is no longer found prints "gone".
			foreach (var spec in input.mains)
				foreach (var view in new[] { spec.view }.Concat(spec.remotes.Select(r => r.view)))
				{
					var found = NetworkView.Find(new uLink.NetworkViewID(view.viewID));
					Console.WriteLine("  view " + view.viewID + ": " + (found ? found.name + " (" + IDBase.Get(found).GetType().Name + ")" : "gone"));
				}
			return 0;
		}

		static IDMain Build(Main spec)
		{
			var go = new GameObject(spec.name);
			// The collider gives the Get(collider) lookup in Show something to start from.
			go.AddComponent<BoxCollider>();
			// The type name of each main, local and remote must match one of the nested classes
			// above, because GetNestedType looks only in this class.
			var main = (IDMain)go.AddComponent(typeof(ID).GetNestedType(spec.type));
			// A local's link is scene data too (the editor's prefetch fills it from the same object).
			foreach (var local in spec.locals) ((IDLocal)go.AddComponent(typeof(ID).GetNestedType(local))).idMain = main;
			// The main's view observes the main, and each remote's view observes that remote.
			Setup(go.AddComponent<NetworkView>(), spec.view, main);
			foreach (var r in spec.remotes)
			{
				// Loaded as a scene loads it: the link is set before the object wakes, so Awake registers the remote.
				var rgo = new GameObject(r.name);
				rgo.SetActive(false);
				// An unattached remote stays at the scene root and is tied to its main only
				// through idMain.
				if (r.attached) rgo.transform.parent = go.transform;
				var remote = (IDRemote)rgo.AddComponent(typeof(ID).GetNestedType(r.type));
				((IDRelative)remote).idMain = main;
				Setup(rgo.AddComponent<NetworkView>(), r.view, remote);
				// Activated last, so the remote wakes with idMain and its view already set.
				rgo.SetActive(true);
			}
			return main;
		}

		static void Setup(NetworkView view, View spec, Component observed)
		{
			view.viewID = new uLink.NetworkViewID(spec.viewID);
			view.owner = new uLink.NetworkPlayer(spec.owner);
			view.group = new uLink.NetworkGroup(spec.group);
			view.serverPrefab = spec.prefab;
			view.observed = observed;
		}

		static void Show(IDMain main)
		{
			var go = main.gameObject;
			// GetLocal and GetRemote may find nothing for a main without that part. Name prints
			// those as "none", and the loops below skip them.
			var local = main.GetLocal<Inventory>();
			var hitbox = main.GetRemote<Hitbox>();
			var ragdoll = main.GetRemote<Ragdoll>();
			Console.WriteLine(main.name + ": " + main.GetType().Name + ", flags " + main.idFlags);
			Console.WriteLine("  remotes: " + Names(new IDBase[] { hitbox, ragdoll }));
			Console.WriteLine("  lookups: Get(gameObject) " + Name(IDBase.Get(go)) + ", Get(collider) " + Name(IDBase.Get(go.GetComponent<Collider>()))
				+ ", Get(view) " + Name(IDBase.Get(main.networkView)) + ", GetMain<Character> " + Name(main.GetMain<Character>()));
			foreach (IDRemote remote in new IDRemote[] { hitbox, ragdoll })
				if (remote) Console.WriteLine("  " + remote.name + ": GetMain(gameObject) " + Name(IDBase.GetMain(remote.gameObject))
					+ ", GetLocal<Inventory> " + Name(remote.GetLocal<Inventory>()) + ", GetRelative<Hitbox> " + Name(remote.GetRelative<Hitbox>()));
			// Held as IIdentifiable, the type the IDCast calls are made on.
			IIdentifiable view = main.networkView;
			Console.WriteLine("  casts: view->main " + Name(view.IDCastMain()) + ", view->Inventory " + Name(view.IDCastLocal<Inventory>())
				+ ", main->Hitbox " + Name(((IIdentifiable)main).IDCastRemote<Hitbox>()) + ", local->Ragdoll " + Name(((IIdentifiable)local).IDCastRelative<Ragdoll>())
				+ ", main->relative " + Name(((IDBase)main).IDCastRelative()) + ", local->relative " + Name(((IDBase)local).IDCastRelative()));
			foreach (IDBase id in new IDBase[] { main, local, hitbox, ragdoll })
				if (id) Console.WriteLine("  " + Views(id));
			// Builds message info from the main's view and resolves it back to a view. It then
			// finds the same view by id and prints that view's main.
			var info = new uLink.NetworkMessageInfo(main.networkView);
			Console.WriteLine("  message to " + Facepunch.NetworkUtility.NetworkView(info).name + ", Find(" + main.networkViewID.id + ") "
				+ Name(Facepunch.NetworkUtility.AsFacepunch(uLink.NetworkView.Find(main.networkViewID)).idMain));
		}

		static string Views(IDBase id)
		{
			NetworkView child;
			// The child's name is added only when GetNetworkViewChild finds a child at index 0.
			return id.GetType().Name + " view " + id.networkViewID.id + ": mine " + id.networkViewIsMine + ", owner " + id.networkViewIsOwner
				+ ", proxy " + id.networkViewIsProxy + ", " + id.networkViewOwner + ", " + id.networkViewGroup + ", prefab " + id.networkViewPrefab
				+ ", prefab root " + Name(id.networkViewPrefabRoot) + ", root " + Name(id.networkViewRoot) + ", parent " + Name(id.networkViewParent)
				+ ", child index " + id.networkViewChildIndex + ", children " + id.networkViewChildCount
				+ (id.GetNetworkViewChild(0, out child) ? " (" + child.name + ")" : "") + ", observes " + id.networkViewObserved.GetType().Name;
		}

		static string Directives(System.Collections.Generic.IEnumerable<PrefetchBaseAttribute> attributes)
		{
			// Lists each directive whose bits are all set, so a value holding the bits of two
			// members prints both, joined by " | ". A member whose value is zero, if any, always
			// matches. Attributes are separated by "; ".
			return string.Join("; ", attributes.Select(a => string.Join(" | ",
				Enum.GetValues<PrefetchDirective>().Where(d => (a.Directive & d) == d))));
		}

		/// <summary>
		/// !o is the engine's test and is true for null and for destroyed objects. A component
		/// prints as TypeName(objectName), and anything else prints by name.
		/// </summary>
		static string Name(UnityEngine.Object o) { return !o ? "none" : o is Component ? o.GetType().Name + "(" + o.name + ")" : o.name; }

		static string Names(UnityEngine.Object[] objects) { return string.Join(", ", objects.Select(Name)); }
	}
}
