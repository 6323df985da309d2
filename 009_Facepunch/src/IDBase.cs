using Facepunch;
using Facepunch.ID;
using UnityEngine;

/// <summary>
/// Base of the main, local and remote identity components; its only constructor is internal, so the
/// kind is always set from inside this assembly.
/// </summary>
public abstract class IDBase : Facepunch.MonoBehaviour
                             , Facepunch.ID.IIdentifiableSelf
                             , Facepunch.ID.IIdentifiable
{
	#region Static methods

	/// <summary>
	/// Gets the ID of a GameObject.
	/// </summary>
	/// <returns>The ID.</returns>
	/// <param name="gameObject">GameObject.</param>
	public static IDBase Get(GameObject gameObject)
	{
		// Finds the first IDBase on the object itself, which may be a relative ID rather than the
		// main one.
		return gameObject ? gameObject.GetComponent<IDBase>() : null;
	}

	/// <summary>
	/// Gets the ID of a Collider.
	/// </summary>
	/// <returns>The ID.</returns>
	/// <param name="collider">Collider.</param>
	public static IDBase Get(Collider collider)
	{
		return collider ? collider.gameObject.GetComponent<IDBase>() : null;
	}

	/// <summary>
	/// Gets the ID of the object with a NetworkView.
	/// </summary>
	/// <returns>The ID.</returns>
	/// <param name="networkView">NetworkView.</param>
	public static IDBase Get(Facepunch.NetworkView networkView)
	{
		// Reads the identity the view records, which SetupNetworkView sets.
		return networkView ? networkView.identifier : null;
	}

	#endregion

	#region Instance members

	#region ID

	/// <summary>
	/// Gets the root ID.
	/// </summary>
	/// <value>The r.</value>
	public IDMain idMain
	{
		get
		{
			// Main returns itself and relatives defer to their own main; any other kind gives
			// null.
			switch (idKind)
			{
			case IDKind.Main: return (IDMain)this;
			case IDKind.Local:
			case IDKind.Remote:
				return ((IDRelative)this).idMain;
			}
			return null;
		}
	}

	public bool isIDMain
	{
		get { return idKind == IDKind.Main; }
	}

	public bool isIDLocal
	{
		get { return idKind == IDKind.Local; }
	}

	public bool isIDRemote
	{
		get { return idKind == IDKind.Remote; }
	}

	public bool isIDRelative
	{
		get { return idKind == IDKind.Local || idKind == IDKind.Remote; }
	}

	public IDFlags idFlags
	{
		// Throws when idMain is null, since no main exists to read flags from.
		get { return idMain.idFlags; }
	}

	internal IDBase(IDKind kind) : base (kind) { }

	/// <summary>
	/// Gets the local ID.
	/// </summary>
	/// <value>The l.</value>
	public TLocal GetLocal<TLocal>()
		where TLocal : IDLocal
	{
		// Every typed lookup goes through the main, so asking a relative ID searches its main's
		// IDs, not its own.
		IDMain main = idMain;
		if (main) return main.GetLocal<TLocal>();
		return null;
	}

	/// <summary>
	/// Gets the remote ID.
	/// </summary>
	/// <value>The r.</value>
	public TRemote GetRemote<TRemote>()
		where TRemote : IDRemote
	{
		IDMain main = idMain;
		if (main) return main.GetRemote<TRemote>();
		return null;
	}

	/// <summary>
	/// Gets the relative IDs.
	/// </summary>
	/// <value>The r.</value>
	public TRelative GetRelative<TRelative>()
		where TRelative : IDRelative
	{
		IDMain main = idMain;
		if (main) return main.GetRelative<TRelative>();
		return null;
	}

	/// <summary>
	/// Gets the main ID.
	/// </summary>
	/// <value>The m.</value>
	public TMain GetMain<TMain>()
		where TMain : IDMain
	{
		// A main of another type gives null rather than throwing.
		return idMain as TMain;
	}
	#endregion

	#region NetworkView
	/// <summary>
	/// Runs once per field pair: didSet stays true even when no view was found, so a view added
	/// later is not picked up.
	/// </summary>
	internal void SetupNetworkView(ref bool didSet, ref Facepunch.NetworkView view, byte extraFlags)
	{
		if (didSet) return;
		view = base.GetComponent<Facepunch.NetworkView>();
		if (view)
		{
			// Sets the base flag first, then adds the caller's bits, so stale flags from an
			// earlier owner are cleared.
			view.__idFlags = Facepunch.NetworkView.kIDEvaluated;
			view.__idFlags |= extraFlags;
			// Ties the view back to this ID, which is what Get(NetworkView) reads.
			view.__id = this;
		}
		didSet = true;
	}

	/// <summary>
	/// Gets the network view.
	/// </summary>
	/// <value>The network view.</value>
	public Facepunch.NetworkView networkView
	{
		get
		{
			// Hides the base getter and, unlike it, never searches components: kinds other than
			// Main, Remote and Local return null.
			switch (idKind)
			{
			case IDKind.Main: return ((IDMain)this).networkView;
			case IDKind.Remote: return ((IDRemote)this).networkView;
			case IDKind.Local: return ((IDLocal)this).networkView;
			}
			return null;
		}
	}

	/// <summary>
	/// Gets the network view.
	/// </summary>
	/// <returns><c>true</c>, if network view was gotten, <c>false</c> otherwise.</returns>
	/// <param name="view">View.</param>
	public bool GetNetworkView(out Facepunch.NetworkView view)
	{
		// Unity's bool conversion makes a missing or destroyed view false while the out value is
		// still set.
		return (view = networkView);
	}

	/// <summary>
	/// Gets the network view I.
	/// </summary>
	/// <returns><c>true</c>, if network view I was gotten, <c>false</c> otherwise.</returns>
	/// <param name="view">View.</param>
	/// <param name="viewID">View I.</param>
	public bool GetNetworkViewID(out Facepunch.NetworkView view, out uLink.NetworkViewID viewID)
	{
		if ((view = networkView))
		{
			viewID = view.viewID;
			return true;
		}
		viewID = uLink.NetworkViewID.unassigned;
		return false;
	}

	/// <summary>
	/// Gets the network view I.
	/// </summary>
	/// <returns><c>true</c>, if network view I was gotten, <c>false</c> otherwise.</returns>
	/// <param name="viewID">View I.</param>
	public bool GetNetworkViewID(out uLink.NetworkViewID viewID)
	{
		Facepunch.NetworkView view = networkView;
		if (view)
		{
			viewID = view.viewID;
			return true;
		}
		viewID = uLink.NetworkViewID.unassigned;
		return false;
	}

	/// <summary>
	/// Gets the network view I.
	/// </summary>
	/// <value>The network view I.</value>
	public uLink.NetworkViewID networkViewID
	{
		get
		{
			Facepunch.NetworkView view = networkView;
			return view ? view.viewID : uLink.NetworkViewID.unassigned;
		}
	}

	/// <summary>
	/// Gets a value indicating whether this instance's view is mine.
	/// </summary>
	/// <value><c>true</c> if network view is mine; otherwise, <c>false</c>.</value>
	public bool networkViewIsMine
	{
		get
		{
			Facepunch.NetworkView view = networkView;
			return view && view.isMine;
		}
	}

	/// <summary>
	/// Gets a value indicating whether this instance's view is owner.
	/// </summary>
	/// <value><c>true</c> if network view is owner; otherwise, <c>false</c>.</value>
	public bool networkViewIsOwner
	{
		get
		{
			Facepunch.NetworkView view = networkView;
			return view && view.isOwner;
		}
	}

	/// <summary>
	/// Gets a value indicating whether this instance's view is proxy.
	/// </summary>
	/// <value><c>true</c> if network view is proxy; otherwise, <c>false</c>.</value>
	public bool networkViewIsProxy
	{
		get
		{
			Facepunch.NetworkView view = networkView;
			return view && view.isProxy;
		}
	}

	/// <summary>
	/// Gets the view's owner.
	/// </summary>
	/// <value>The network view owner.</value>
	public uLink.NetworkPlayer networkViewOwner
	{
		get
		{
			Facepunch.NetworkView view = networkView;
			return view ? view.owner : uLink.NetworkPlayer.unassigned;
		}
	}

	/// <summary>
	/// Gets the initial data.
	/// </summary>
	/// <value>The network view initial data.</value>
	public uLink.BitStream networkViewInitialData
	{
		get
		{
			Facepunch.NetworkView view = networkView;
			return view ? view.initialData : null;
		}
	}

	/// <summary>
	/// Gets the group.
	/// </summary>
	/// <value>The network view group.</value>
	public uLink.NetworkGroup networkViewGroup
	{
		get
		{
			Facepunch.NetworkView view = networkView;
			return view ? view.group : uLink.NetworkGroup.unassigned;
		}
	}

	/// <summary>
	/// Gets the prefab.
	/// </summary>
	/// <value>The network view prefab.</value>
	public string networkViewPrefab
	{
		get
		{
			Facepunch.NetworkView view = networkView;
			return view ? view.serverPrefab : null;
		}
	}

	/// <summary>
	/// Gets the prefab root.
	/// </summary>
	/// <value>The network view prefab root.</value>
	public GameObject networkViewPrefabRoot
	{
		get
		{
			Facepunch.NetworkView view = networkView;
			return view ? view.prefabRoot : null;
		}
	}

	/// <summary>
	/// Gets the root.
	/// </summary>
	/// <value>The network view root.</value>
	public Facepunch.NetworkView networkViewRoot
	{
		get
		{
			Facepunch.NetworkView view = networkView;
			return view ? view.root : null;
		}
	}

	/// <summary>
	/// Gets the number of children.
	/// </summary>
	/// <value>The number of children.</value>
	public int networkViewChildCount
	{
		get
		{
			Facepunch.NetworkView view = networkView;
			return view ? view.childCount : 0;
		}
	}

	/// <summary>
	/// Gets the child index.
	/// </summary>
	/// <value>The network view child index.</value>
	public int networkViewChildIndex
	{
		get
		{
			Facepunch.NetworkView view = networkView;
			// -1 marks "no view", which sets it apart from index 0, a valid child.
			return view ? view.childIndex : -1;
		}
	}

	/// <summary>
	/// Gets the network view parent.
	/// </summary>
	/// <value>The network view parent.</value>
	public Facepunch.NetworkView networkViewParent
	{
		get
		{
			Facepunch.NetworkView view = networkView;
			return view ? view.parent : null;
		}
	}

	/// <summary>
	/// Gets the network view child.
	/// </summary>
	/// <returns>The network view child.</returns>
	/// <param name="childIndex">Child index.</param>
	public Facepunch.NetworkView GetNetworkViewChild(int childIndex)
	{
		Facepunch.NetworkView view = networkView;
		// An out-of-range index goes straight to GetChild; the overload with an out parameter
		// checks first.
		return view ? view.GetChild(childIndex) : null;
	}

	/// <summary>
	/// Gets the observed.
	/// </summary>
	/// <value>The network view observed.</value>
	public Component networkViewObserved
	{
		get
		{
			Facepunch.NetworkView view = networkView;
			return view ? view.observed : null;
		}
	}

	/// <summary>
	/// Gets the network view child.
	/// </summary>
	/// <returns><c>true</c>, if network view child was gotten, <c>false</c> otherwise.</returns>
	/// <param name="childIndex">Child index.</param>
	/// <param name="child">Child.</param>
	/// <seealso cref="GetNetworkViewChild(int)"/>
	public bool GetNetworkViewChild(int childIndex, out Facepunch.NetworkView child)
	{
		if (childIndex < 0)
		{
			child = null;
			return false;
		}
		Facepunch.NetworkView view = networkView;
		// The bound check keeps GetChild within range; a null child still returns false.
		if (view && childIndex < view.childCount)
		{
			return (child = view.GetChild(childIndex));
		}
		child = null;
		return false;
	}
	#endregion

	#region Parameters

	#region none
	/// <summary>
	/// Gets the main ID.
	/// </summary>
	/// <returns>The main ID.</returns>
	/// <param name="idBase">ID base.</param>
	public static IDMain GetMain(IDBase idBase)
	{
		// Unity's null check also catches destroyed components, not just null references.
		if (!idBase) return null;
		return idBase.idMain;
	}

	/// <summary>
	/// Gets the main ID.
	/// </summary>
	/// <returns>The main ID.</returns>
	/// <param name="idMain">ID main.</param>
	public static IDMain GetMain(IDMain idMain)
	{
		// A main is its own main; this overload skips the kind switch when the static type is
		// already known.
		return idMain;
	}

	/// <summary>
	/// Gets the main ID.
	/// </summary>
	/// <returns>The main ID.</returns>
	/// <param name="idRelative">ID relative.</param>
	public static IDMain GetMain(IDRelative idRelative)
	{
		if (!idRelative) return null;
		return idRelative.idMain;
	}

	/// <summary>
	/// Gets the main ID.
	/// </summary>
	/// <returns>The main ID.</returns>
	/// <param name="component">Component.</param>
	public static IDMain GetMain(Component component)
	{
		if (!component) return null;
		// Checks the component itself first so an ID component never needs a second lookup.
		if (component is IDBase) return ((IDBase)component).idMain;
		// Only the first IDBase on the object is used; if that is a relative, its main is
		// followed.
		return GetMain(component.GetComponent<IDBase>());
	}

	/// <summary>
	/// Gets the main ID.
	/// </summary>
	/// <returns>The main ID.</returns>
	/// <param name="gameObject">Game object.</param>
	public static IDMain GetMain(GameObject gameObject)
	{
		if (!gameObject) return null;
		return GetMain(gameObject.GetComponent<IDBase>());
	}
	#endregion

	#region TMain
	/// <summary>
	/// Gets the main ID.
	/// </summary>
	/// <returns><c>true</c>, if main was gotten, <c>false</c> otherwise.</returns>
	/// <param name="idBase">ID base.</param>
	/// <param name="main">Main.</param>
	public static bool GetMain<TMain>(IDBase idBase, out TMain main)
		where TMain : IDMain
	{
		if (!idBase)
		{
			main = null;
			return false;
		}
		// False both when there is no main and when the main is not a TMain.
		return (main = idBase.idMain as TMain);
	}

	/// <summary>
	/// Gets the main ID.
	/// </summary>
	/// <returns><c>true</c>, if main was gotten, <c>false</c> otherwise.</returns>
	/// <param name="component">Component.</param>
	/// <param name="main">Main.</param>
	public static bool GetMain<TMain>(Component component, out TMain main)
		where TMain : IDMain
	{
		if (!component)
		{
			main = null;
			return false;
		}
		if (component is IDBase) return (main = ((IDBase)component).idMain as TMain);
		return (main = GetMain(component.GetComponent<IDBase>()) as TMain);
	}

	/// <summary>
	/// Gets the main ID.
	/// </summary>
	/// <returns><c>true</c>, if main was gotten, <c>false</c> otherwise.</returns>
	/// <param name="gameObject">Game object.</param>
	/// <param name="main">Main.</param>
	public static bool GetMain<TMain>(GameObject gameObject, out TMain main)
		where TMain : IDMain
	{
		// The non-generic GetMain already handles a null or destroyed game object.
		return (main = GetMain(gameObject) as TMain);
	}

	/// <summary>
	/// Gets the main ID.
	/// </summary>
	/// <returns><c>true</c>, if main was gotten, <c>false</c> otherwise.</returns>
	/// <param name="component">Component.</param>
	/// <param name="main">Main.</param>
	public static bool GetMain<TMainGiven, TMainWanted>(TMainGiven component, out TMainWanted main)
		where TMainGiven : TMainWanted
		where TMainWanted : IDMain
	{
		// Needs no lookup: the generic constraints guarantee the given object already is the
		// wanted main type, so the result is only its Unity truthiness.
		return (main = component);
	}
	#endregion
	#endregion

	#endregion
}
