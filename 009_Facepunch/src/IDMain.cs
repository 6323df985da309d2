using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using uLink;
using Facepunch;
using Facepunch.ID;
using NetworkView = Facepunch.NetworkView;
using NetworkViewID = uLink.NetworkViewID;
using NetworkPlayer = uLink.NetworkPlayer;
using BitStream = uLink.BitStream;

public enum IDFlags
{
	Unknown = 0,
	Character = 1,
	Item = 2,
	Weapon = 4,
	Humanoid = 8
}

/// <summary>
/// Identity root for a networked object. Remote parts register here so they can be looked up by
/// type and are destroyed along with this object.
/// </summary>
public abstract class IDMain : IDBase, IIdentifiableSelfMain
{
    [NonSerialized]
    internal NetworkView __networkView;
    public readonly IDFlags idFlags;

    [NonSerialized]
    internal bool __setNetworkView;

    [NonSerialized]
    HashSet<IDRemote> remoteComponents;

    [NonSerialized]
    bool anyRemoteComponents;

    [NonSerialized]
    bool _destroying;

    public IDMain idMain { get { return this; } }

    public bool isIDMain { get { return true; } }

    public bool isIDLocal { get { return false; } }

    public bool isIDRemote { get { return false; } }

    public bool isIDRelative { get { return false; } }

    public bool destroying { get { return _destroying; } }

    protected IDMain(IDFlags flags)
        : base(IDKind.Main)
    {
        idFlags = flags;
    }

    internal void _RemoteAdd(IDRemote remote)
    {
        // Adds are refused once OnDestroy has started; the remote would otherwise outlive its
        // main, because teardown has already run.
        if (!_destroying)
        {
            // The set is created only when the first remote registers, so objects with no remotes
            // never allocate one.
            if (!anyRemoteComponents)
            {
                remoteComponents = new HashSet<IDRemote>();
                anyRemoteComponents = true;
            }
            remoteComponents.Add(remote);
        }
        else Debug.LogWarning("Some remote tried to add while idMain was destroying : idMain = " + this, remote);
    }

    internal void _RemoteRemove(IDRemote remote)
    {
        // Removing an unknown remote, or removing when there are none, does nothing. Removing a
        // remote twice is harmless.
        if (anyRemoteComponents && remoteComponents.Remove(remote))
        {
            // Dropping the empty set keeps the rule that anyRemoteComponents is true exactly when
            // remoteComponents is non-null and non-empty.
            if (remoteComponents.Count == 0)
            {
                anyRemoteComponents = false;
                remoteComponents = null;
            }
        }
    }

    public TMain GetMain<TMain>()
        where TMain : IDMain
    {
        return this as TMain;
    }

    public TRemote GetRemote<TRemote>()
        where TRemote : IDRemote
    {
        // A HashSet has no order, so if several remotes match TRemote it is not defined which one
        // is returned.
        if (anyRemoteComponents)
        {
            foreach (var comp in remoteComponents)
            {
                if (comp is TRemote)
                    return (TRemote)comp;
            }
        }
        return null;
    }

    public TLocal GetLocal<TLocal>()
        where TLocal : IDLocal
    {
        return GetComponent<TLocal>();
    }

    internal TRemote GetRemote_Relative<TRemote>()
        where TRemote : IDRelative
    {
        if (anyRemoteComponents)
        {
            foreach (var comp in remoteComponents)
            {
                if (comp is TRemote)
                    return comp as TRemote;
            }
        }
        return null;
    }

    internal TLocal GetLocal_Relative<TLocal>()
        where TLocal : IDRelative
    {
        return GetComponent<TLocal>();
    }

    internal TRemote GetRemote_Base<TRemote>()
        where TRemote : IDBase
    {
        if (anyRemoteComponents)
        {
            foreach (var comp in remoteComponents)
            {
                if (comp is TRemote)
                    return comp as TRemote;
            }
        }
        return null;
    }

    internal TLocal GetLocal_Base<TLocal>()
        where TLocal : IDBase
    {
        return GetComponent<TLocal>();
    }

    /// <summary>
    /// Caches per type whether T is a remote kind, so the reflection check runs once for each
    /// closed generic type and not on every call.
    /// </summary>
    static class IsRemoteCache<T>
        where T : IDRelative
    {
        public static readonly bool yes = typeof(IDRemote).IsAssignableFrom(typeof(T));
    }

    public TRelative GetRelative<TRelative>()
        where TRelative : IDRelative
    {
        // Remote kinds are looked up in the registered set; any other relative kind is looked up
        // as a component on this GameObject.
        if (IsRemoteCache<TRelative>.yes)
        {
            if (anyRemoteComponents)
            {
                foreach (var comp in remoteComponents)
                {
                    if (comp is TRelative)
                        return comp as TRelative;
                }
            }
            return null;
        }
        else
        {
            return GetComponent<TRelative>();
        }
    }

    protected void OnDestroy()
    {
        // Set first so that any remote trying to register during teardown is refused by _RemoteAdd
        // instead of joining a set that is being cleared.
        _destroying = true;
        if (anyRemoteComponents)
        {
            // Cleared before the loop so lookups made while the remote objects are destroyed find
            // nothing and skip the set.
            anyRemoteComponents = false;
            if (remoteComponents.Count > 0)
            {
                foreach (var remote in remoteComponents)
                {
                    // Unity's overloaded bool test skips remotes whose objects are already
                    // destroyed, so Destroy is never called on a dead reference.
                    if (remote)
                        Destroy(remote.gameObject);
                }
                remoteComponents.Clear();
            }
        }
    }

#region NetworkView Helpers

    /// <summary>
    /// The NetworkView (if any) attached to this ID.
    /// </summary>
    /// <value>The network view for this ID.</value>
    public NetworkView networkView
    {
    	get
    	{
    		// The view is resolved once on first use and cached. The flag also records a null
    		// result, so a missing view is not searched for again.
    		if (!this.__setNetworkView)
    		{
    			this.SetupNetworkView(ref this.__setNetworkView, ref this.__networkView, Facepunch.NetworkView.kIDMain);
			}
			return this.__networkView;
		}
	}

    /// <summary>
    /// Returns false when no view is attached, and view is then null.
    /// </summary>
    public bool GetNetworkView(out NetworkView view)
    {
        return (view = networkView) != null;
    }

    /// <summary>
    /// When there is no view, viewID is set to NetworkViewID.unassigned and false is returned, so
    /// callers can test the bool alone.
    /// </summary>
    public bool GetNetworkViewID(out NetworkView view, out NetworkViewID viewID)
    {
        if ((view = networkView) != null)
        {
            viewID = view.viewID;
            return true;
        }
        else
        {
            viewID = NetworkViewID.unassigned;
            return false;
        }
    }

    public bool GetNetworkViewID(out NetworkViewID viewID)
    {
        NetworkView view;
        if ((view = networkView) != null)
        {
            viewID = view.viewID;
            return true;
        }
        else
        {
            viewID = NetworkViewID.unassigned;
            return false;
        }
    }

    /// <summary>
    /// Gets the network view ID (if any) assigned to the attached NetworkView.
    /// </summary>
    /// <value>The network view ID assigned to the attached NetworkView, or NetworkViewID.unassigned if there is no attached NetworkView.</value>
    public NetworkViewID networkViewID
    {
        get
        {
            NetworkView view = networkView;
            if (view != null) return view.viewID;
            return NetworkViewID.unassigned;
        }
    }

    /// <summary>
    /// Gets a value indicating whether the attached NetworkView isMine.
    /// </summary>
    /// <value><c>true</c> if the attached NetworkView isMine; otherwise, <c>false</c>.</value>
    public bool networkViewIsMine
    {
        get
        {
            NetworkView view = networkView;
            // With no view this is false, so a missing view reads as not mine.
            return view != null && view.isMine;
        }
    }

    /// <summary>
    /// Gets a value indicating whether the attached NetworkView isOwner.
    /// </summary>
    /// <value><c>true</c> if the attached NetworkView isOwner; otherwise, <c>false</c>.</value>
    public bool networkViewIsOwner
    {
        get
        {
            NetworkView view = networkView;
            return view != null && view.isOwner;
        }
    }

    /// <summary>
    /// Gets a value indicating whether the attached NetworkView isProxy.
    /// </summary>
    /// <value><c>true</c> if the attached NetworkView isProxy; otherwise, <c>false</c>.</value>
    public bool networkViewIsProxy
    {
        get
        {
            NetworkView view = networkView;
            return view != null && view.isProxy;
        }
    }

    /// <summary>
    /// Gets the network player owner of the attached NetworkView.
    /// </summary>
    /// <value>The network player owner of the attached NetworkView.</value>
    public NetworkPlayer networkViewOwner
    {
        get
        {
            NetworkView view = networkView;
            if (view != null) return view.owner;
            // NetworkPlayer.unassigned stands for no view, so callers cannot tell that apart from
            // a view that has no owner.
            return NetworkPlayer.unassigned;
        }
    }

    /// <summary>
    /// Gets the initial bit stream (if any) data of the attached NetworkView.
    /// </summary>
    /// <value>The initial bit stream.</value>
    public BitStream networkViewInitialData
    {
        get
        {
            NetworkView view = networkView;
            if (view != null) return view.initialData;
            return null;
        }
    }
    
    /// <summary>
    /// Gets the network view group (if any) of the attached NetworkView.
    /// </summary>
    /// <value>The network group of the attached NetworkView.</value>
    public NetworkGroup networkViewGroup
    {
        get
        {
            NetworkView view = networkView;
            if (view != null) return view.group;
            return NetworkGroup.unassigned;
        }
    }

    /// <summary>
    /// Gets the network view prefab (if any) of the attached NetworkView.
    /// </summary>
    /// <value>The network view prefab of the attached NetworkView.</value>
    public string networkViewPrefab
    {
        get
        {
            NetworkView view = networkView;
            if (view != null) return view.serverPrefab;
            return null;
        }
    }

    /// <summary>
    /// Gets the network view prefab root (if any) of the attached NetworkView.
    /// </summary>
    /// <value>The network view prefab root of the attached NetworkView.</value>
    public GameObject networkViewPrefabRoot
    {
        get
        {
            NetworkView view = networkView;
            if (view != null) return view.prefabRoot;
            return null;
        }
    }

    /// <summary>
    /// Gets the network view of the root of the prefab, which is assigned
    /// to the attached NetworkView
    /// </summary>
    /// <value>The network view from the root of the prefab that the attached NetworkView is in.</value>
    public NetworkView networkViewRoot
    {
        get
        {
            NetworkView view = networkView;
            if (view != null) return view.root;
            return null;
        }
    }

    public int networkViewChildCount
    {
        get
        {
            NetworkView view = networkView;
            if (view != null) return view.childCount;
            // 0 with no view, so loops over children run zero times.
            return 0;
        }
    }

    public int networkViewChildIndex
    {
        get
        {
            NetworkView view = networkView;
            if (view != null) return view.childIndex;
            // -1 means no view is attached; a valid child index is never negative.
            return -1;
        }
    }

    public NetworkView networkViewParent
    {
        get
        {
            NetworkView view = networkView;
            if (view != null) return view.parent;
            return null;
        }
    }

    /// <summary>
    /// Gets the specified child of the attached NetworkView.
    /// </summary>
    /// <returns>The specified child; otherwise; null if there was no NetworkView attached.</returns>
    /// <param name="childIndex">The child component index.</param>
    public NetworkView GetNetworkViewChild(int childIndex)
    {
        NetworkView view = networkView;
        if (view != null) return view.GetChild(childIndex);
        return null;
    }

    public Component networkViewObserved
    {
        get
        {
            NetworkView view = networkView;
            if (view != null) return view.observed;
            return null;
        }
    }

    /// <summary>
    /// Gets the specified child of the attached NetworkView.
    /// </summary>
    /// <param name="childIndex">The child index.</param>
    /// <param name="child">The resulting child NetworkView.</param>
    public bool GetNetworkViewChild(int childIndex, out NetworkView child)
    {
        // Negative indexes are rejected before the view is touched. Indexes at or past childCount
        // are also refused, so GetChild is only called in range.
        if (childIndex < 0)
        {
            child = null;
            return false;
        }
        NetworkView view = networkView;
        if (view != null && childIndex < view.childCount)
        {
            // Returns false even when the index is in range if GetChild yields null.
            return (child = view.GetChild(childIndex)) != null;
        }
        child = null;
        return false;
    }

    #endregion
}
