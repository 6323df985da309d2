using System;
using UnityEngine;

namespace Facepunch
{
	/// <summary>
	/// General purpose.
	/// </summary>
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		/// <summary>
		/// Fixed at construction, and it decides which typed network view the networkView getter
		/// reads; a subclass must really be the type its kind names or the downcast there throws.
		/// </summary>
		public readonly IDKind idKind;

		/// <summary>
		/// Initializes a new instance of the <see cref="Facepunch.MonoBehaviour"/> class.
		/// </summary>
		public MonoBehaviour()
		{
			// Unspecified makes the networkView getter fall through to a plain component lookup on
			// every call.
			idKind = IDKind.Unspecified;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Facepunch.MonoBehaviour"/> class with the given ID kind.
		/// </summary>
		/// <param name="idKind">ID kind.</param>
		internal MonoBehaviour(IDKind idKind)
		{
			// Internal, so only types in this assembly can claim an ID kind and take the typed
			// downcasts.
			this.idKind = idKind;
		}

		/// <summary>
		/// Gets the network view.
		/// </summary>
		/// <value>The network view.</value>
		public NetworkView networkView
		{
			get
			{
				// Each known kind reads the view its own type holds, which saves a component
				// search on every call.
				switch (idKind)
				{
				case IDKind.Local:
					// The cast is checked at runtime, so an idKind that does not match the
					// concrete type throws here.
					return ((IDLocal)this).networkView;
				case IDKind.Main:
					return ((IDMain)this).networkView;
				case IDKind.Remote:
					return ((IDRemote)this).networkView;
				case IDKind.UnspecifiedNet:
					return ((NetBehaviour)this).networkView;
				}
				// Unspecified and any other kind land here and search the object, which returns
				// null when there is no view.
				return GetComponent<NetworkView>();
			}
		}

		/// <summary>
		/// To the hierarchy string.
		/// </summary>
		/// <returns>The hierarchy string.</returns>
		[Obsolete("This is horse crap from ulink")]
		public string ToHierarchyString()
		{
			// Yields Type "a/b/c": the type name, then the transform path from the scene root down
			// to this object.
			System.Text.StringBuilder builder = new System.Text.StringBuilder(GetType().Name);
			builder.Append(" \"");
			builder.Append(transform.name);
			// Each pass puts "/" and the next parent's name in front, so the string grows from the
			// leaf toward the root.
			Transform parent = transform;
			while (parent.parent)
			{
				builder.Insert(0, '/');
				parent = parent.parent;
				builder.Insert(0, parent.name);
			}
			builder.Append('"');
			return builder.ToString();
		}

		/// <summary>
		/// Gets the network view.
		/// </summary>
		/// <returns><c>true</c>, if network view was gotten, <c>false</c> otherwise.</returns>
		/// <param name="view">View.</param>
		public bool GetNetworkView(out NetworkView view)
		{
			// Unity's implicit bool conversion makes this false for a missing or destroyed view,
			// while view still receives it.
			return (view = networkView);
		}

		/// <summary>
		/// Gets the network view I.
		/// </summary>
		/// <returns><c>true</c>, if network view I was gotten, <c>false</c> otherwise.</returns>
		/// <param name="view">View.</param>
		/// <param name="viewID">View I.</param>
		public bool GetNetworkViewID(out NetworkView view, out uLink.NetworkViewID viewID)
		{
			if ((view = networkView))
			{
				viewID = view.viewID;
				return true;
			}
			// With no view, the out value is always unassigned, so callers can use it without
			// checking the result.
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
			NetworkView view = networkView;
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
				NetworkView view = networkView;
				// Every accessor below follows this pattern: with no view it returns a neutral
				// value such as unassigned, false, null, 0 or -1, never throwing.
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
				NetworkView view = networkView;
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
				NetworkView view = networkView;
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
				NetworkView view = networkView;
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
				NetworkView view = networkView;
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
				NetworkView view = networkView;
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
				NetworkView view = networkView;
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
				NetworkView view = networkView;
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
				NetworkView view = networkView;
				return view ? view.prefabRoot : null;
			}
		}

		/// <summary>
		/// Gets the root.
		/// </summary>
		/// <value>The network view root.</value>
		public NetworkView networkViewRoot
		{
			get
			{
				NetworkView view = networkView;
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
				NetworkView view = networkView;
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
				NetworkView view = networkView;
				// -1 marks "no view", which sets it apart from index 0, a valid child.
				return view ? view.childIndex : -1;
			}
		}

		/// <summary>
		/// Gets the network view parent.
		/// </summary>
		/// <value>The network view parent.</value>
		public NetworkView networkViewParent
		{
			get
			{
				NetworkView view = networkView;
				return view ? view.parent : null;
			}
		}

		/// <summary>
		/// Gets the network view child.
		/// </summary>
		/// <returns>The network view child.</returns>
		/// <param name="childIndex">Child index.</param>
		public NetworkView GetNetworkViewChild(int childIndex)
		{
			NetworkView view = networkView;
			// No bounds check here, so an out-of-range index goes straight to GetChild; the
			// overload with an out parameter checks first.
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
				NetworkView view = networkView;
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
		public bool GetNetworkViewChild(int childIndex, out NetworkView child)
		{
			// Negative indexes are refused before the view is looked up.
			if (childIndex < 0)
			{
				child = null;
				return false;
			}
			NetworkView view = networkView;
			// Checking against childCount keeps GetChild within range; the result still counts as
			// false if the child it returns is null or destroyed.
			if (view && childIndex < view.childCount)
			{
				return (child = view.GetChild(childIndex));
			}
			child = null;
			return false;
		}
	}
}
