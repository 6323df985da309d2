/*
 * Gives a behaviour direct access to the network view on its own game object: the view is looked
 * up once with GetComponent and cached, and every other member reads through that cached view.
 * Each accessor falls back to a fixed value (unassigned ID, owner or group, false, null, 0 or -1)
 * when no live view exists, so callers need no null check of their own.
 */
using System;
using UnityEngine;

namespace Facepunch
{
    /// <summary>
    /// UnspecifiedNet-kind behaviour that finds its view by a component search on its own object
    /// and caches the result.
    /// </summary>
    public class NetBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Passes the UnspecifiedNet kind to the base constructor.
        /// </summary>
        public NetBehaviour()
            : base(IDKind.UnspecifiedNet)
        { }
        
        [NonSerialized]
        private Facepunch.NetworkView __networkView;

        /// <summary>
        /// Set after the first search even when nothing was found, so a missing view costs only one
        /// GetComponent call; a view added to the object later is not picked up.
        /// </summary>
        [NonSerialized]
        private bool __searched;

        public Facepunch.NetworkView networkView
        {
            get
            {
                if (!__searched)
                {
                    __networkView = GetComponent<Facepunch.NetworkView>();
                    __searched = true;
                }
                return __networkView;
            }
        }

        /// <summary>
        /// Returns true only when the cached view is a live Unity object; the assignment inside the
        /// condition fills the out parameter on both paths.
        /// </summary>
        public bool GetNetworkView(out Facepunch.NetworkView view)
        {
            return (view = networkView) ? true : false;
        }

        /// <summary>
        /// On failure the ID is set to unassigned, so both out parameters are always written.
        /// </summary>
        public bool GetNetworkViewID(out Facepunch.NetworkView view, out uLink.NetworkViewID viewID)
        {
            if ((view = networkView))
            {
                viewID = view.viewID;
                return true;
            }
            viewID = uLink.NetworkViewID.unassigned; return false;
        }

        public bool GetNetworkViewID(out uLink.NetworkViewID viewID)
        {
            Facepunch.NetworkView view;
            if ((view = networkView))
            {
                viewID = view.viewID;
                return true;
            }
            viewID = uLink.NetworkViewID.unassigned; return false;
        }

        public uLink.NetworkViewID networkViewID
        {
            // Each getter copies the view into a local, so the cached property is read once per
            // call.
            get { var view = networkView; return view ? view.viewID : uLink.NetworkViewID.unassigned; }
        }

        public bool networkViewIsMine
        {
            get { var view = networkView; return view ? view.isMine : false; }
        }

        public bool networkViewIsOwner
        {
            get { var view = networkView; return view ? view.isOwner : false; }
        }

        public bool networkViewIsProxy
        {
            get { var view = networkView; return view ? view.isProxy : false; }
        }

        public uLink.NetworkPlayer networkViewOwner
        {
            get { var view = networkView; return view ? view.owner : uLink.NetworkPlayer.unassigned; }
        }

        public uLink.BitStream networkViewInitialData
        {
            get { var view = networkView; return view ? view.initialData : null; }
        }

        public uLink.NetworkGroup networkViewGroup
        {
            get { var view = networkView; return view ? view.group : uLink.NetworkGroup.unassigned; }
        }

        public string networkViewPrefab
        {
            get { var view = networkView; return view ? view.serverPrefab : null; }
        }

        public GameObject networkViewPrefabRoot
        {
            get { var view = networkView; return view ? view.prefabRoot : null; }
        }

        public Facepunch.NetworkView networkViewRoot
        {
            get { var view = networkView; return view ? view.root : null; }
        }

        public int networkViewChildCount
        {
            get { var view = networkView; return view ? view.childCount : 0; }
        }

        public int networkViewChildIndex
        {
            // Falls back to -1 rather than 0, so a missing view does not read as the first child
            // index.
            get { var view = networkView; return view ? view.childIndex : -1; }
        }

        public Facepunch.NetworkView networkViewParent
        {
            get { var view = networkView; return view ? view.parent : null; }
        }

        /// <summary>
        /// Passes the index straight to GetChild with no range check; the overload below checks it
        /// first.
        /// </summary>
        public Facepunch.NetworkView GetNetworkViewChild(int childIndex)
        {
            var view = networkView; return view ? view.GetChild(childIndex) : null;
        }

        public Component networkViewObserved
        {
            get { var view = networkView; return view ? view.observed : null; }
        }

        // Safe version of GetChild:
        public bool GetNetworkViewChild(int childIndex, out Facepunch.NetworkView child)
        {
            // Range check before GetChild: with childCount 2, index 2 or -1 returns false with
            // child null, and index 1 returns true only if that child is a live object.
            if (childIndex < 0)
            {
                child = null;
                return false;
            }

            var view = networkView;
            if (view && childIndex < view.childCount)
            {
                return (child = view.GetChild(childIndex)) ? true : false;
            }

            child = null;
            return false;
        }
    }
}
