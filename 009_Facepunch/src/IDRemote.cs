/*
 * Base for remote ID components that stay registered with their IDMain and cache their network
 * view. The idMain setter, Awake and OnDestroy call _RemoteAdd and _RemoteRemove, so registration
 * follows the assigned IDMain. The view is either pushed in by NetworkView.BindOn, which fills
 * both cache fields, or fetched through SetupNetworkView on first read; the remaining members read
 * that cached view with fixed fallbacks.
 */
using System;

[PrefetchParentComponentOverride("idMain")]
public abstract class IDRemote : IDRelative, Facepunch.ID.IIdentifiableSelfRemote
{
    /// <summary>
    /// Filled either by NetworkView.BindOn or through SetupNetworkView; once __setNetworkView is
    /// true, the getter stops calling SetupNetworkView.
    /// </summary>
    [NonSerialized]
    internal Facepunch.NetworkView __networkView;

    [NonSerialized]
    internal bool __setNetworkView;

    public bool isIDLocal { get { return false; } }
    public bool isIDRemote { get { return true; } }

    new public IDMain idMain
    {
        get { return base.idMain; }
        set
        {
            // Assigning an equal value does nothing, so repeated assignment never registers twice;
            // otherwise the old IDMain is unregistered before the field changes and the new one is
            // registered after.
            var prev = base.idMain;
            if (prev != value)
            {
                if (prev) { prev._RemoteRemove(this); }
                base.idMain = value;
                if (value) { value._RemoteAdd(this); }
            }
        }
    }

    protected new void Awake()
    {
        // Registers directly rather than through the setter, which would see the value unchanged
        // and skip _RemoteAdd.
        if (base.idMain) { base.idMain._RemoteAdd(this); }
    }

    protected new void OnDestroy()
    {
        // Pairs with the Awake registration, removing this remote from its IDMain.
        if (base.idMain) { base.idMain._RemoteRemove(this); }
    }

    protected IDRemote()
        : base(IDKind.Remote)
    { }

    public Facepunch.NetworkView networkView
    {
        get
        {
            // Until the flag is set, each read calls SetupNetworkView with both cache fields by
            // ref and the kIDRemote flag.
            if (!__setNetworkView)
            {
                SetupNetworkView(ref __setNetworkView, ref __networkView, Facepunch.NetworkView.kIDRemote);
            }
            return __networkView;
        }
    }

    /// <summary>
    /// True only for a live view; the out parameter is written on both paths.
    /// </summary>
    public bool GetNetworkView(out Facepunch.NetworkView view)
    {
        return (view = networkView) ? true : false;
    }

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

    public UnityEngine.GameObject networkViewPrefabRoot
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
        // The -1 fallback keeps a missing view from reading as child index 0.
        get { var view = networkView; return view ? view.childIndex : -1; }
    }

    public Facepunch.NetworkView networkViewParent
    {
        get { var view = networkView; return view ? view.parent : null; }
    }

    public Facepunch.NetworkView GetNetworkViewChild(int childIndex)
    {
        var view = networkView; return view ? view.GetChild(childIndex) : null;
    }

    public UnityEngine.Component networkViewObserved
    {
        get { var view = networkView; return view ? view.observed : null; }
    }

    // Safe version of GetChild:
    public bool GetNetworkViewChild(int childIndex, out Facepunch.NetworkView child)
    {
        // Rejects negative and too-large indices before GetChild: with childCount 1, only index 0
        // can succeed, and only if that child is live.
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
