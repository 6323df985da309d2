// Stand-in for the uLink networking library, which can't be had here: NetworkView and uLink.MonoBehaviour, with the views of the scene.
using System.Collections.Generic;
using UnityEngine;

namespace uLink
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		/// <summary>The first view on this object.</summary>
		public NetworkView networkView
		{
			get { return GetComponent<NetworkView>(); }
		}
	}

	/// <summary>
	/// A view joins the scene's list on Awake and leaves it on OnDestroy. Its parent is the nearest
	/// view above it in the transform hierarchy; its children are the views whose parent it is.
	/// </summary>
	public class NetworkView : MonoBehaviour
	{
		static readonly List<NetworkView> views = new List<NetworkView>();

		public NetworkViewID viewID { get; set; }
		public NetworkPlayer owner { get; set; } = NetworkPlayer.unassigned;
		public NetworkGroup group { get; set; }
		public BitStream initialData { get; set; }
		public string serverPrefab { get; set; }
		public Component observed { get; set; }

		public bool isOwner { get { return owner == Network.player; } }
		public bool isMine { get { return isOwner; } }
		public bool isProxy { get { return !isMine; } }

		protected NetworkView _parent
		{
			get
			{
				for (Transform t = transform.parent; t; t = t.parent)
				{
					NetworkView view = t.GetComponent<NetworkView>();
					if (view) return view;
				}
				return null;
			}
		}

		public NetworkView root
		{
			get
			{
				NetworkView view = this, up;
				while ((up = view._parent)) view = up;
				return view;
			}
		}

		public GameObject prefabRoot { get { return root.gameObject; } }

		List<NetworkView> children
		{
			get
			{
				var list = new List<NetworkView>();
				foreach (NetworkView view in Live()) if (view._parent == this) list.Add(view);
				return list;
			}
		}

		public int childCount { get { return children.Count; } }

		/// <summary>The place among the parent's children; -1 for a view without a parent.</summary>
		public int childIndex
		{
			get
			{
				NetworkView up = _parent;
				return up ? up.children.IndexOf(this) : -1;
			}
		}

		public NetworkView GetChild(int childIndex)
		{
			return children[childIndex];
		}

		protected void Awake()
		{
			if (!views.Contains(this)) views.Add(this);
		}

		protected void OnDestroy()
		{
			views.Remove(this);
		}

		static List<NetworkView> Live()
		{
			views.RemoveAll(view => !view);
			return views;
		}

		public static NetworkView Get(GameObject gameObject)
		{
			return gameObject ? gameObject.GetComponent<NetworkView>() : null;
		}

		public static NetworkView Get(Component component)
		{
			return component ? component.GetComponent<NetworkView>() : null;
		}

		public static NetworkView Find(NetworkViewID viewID)
		{
			foreach (NetworkView view in Live()) if (view.viewID == viewID) return view;
			return null;
		}

		public static NetworkView[] FindInGroup(NetworkGroup group)
		{
			return Live().FindAll(view => view.group == group).ToArray();
		}

		public static NetworkView[] FindByOwner(NetworkPlayer player)
		{
			return Live().FindAll(view => view.owner == player).ToArray();
		}
	}
}
