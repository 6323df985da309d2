/*
 * Base for local ID components that reach the network view through their IDMain instead of holding
 * one themselves. RequireComponent makes Unity add an IDMain alongside, and Reset points idMain at
 * it. Every accessor reads networkView fresh from idMain on each call and returns a fixed fallback
 * (unassigned, false, null, 0 or -1) when idMain or its view is missing.
 */
using Facepunch;
using UnityEngine;

[RequireComponent(typeof(IDMain))]
public abstract class IDLocal : IDRelative, Facepunch.ID.IIdentifiableSelfLocal
{
    protected IDLocal()
        : base(IDKind.Local)
    { }

    public bool isIDLocal { get { return true; } }
    public bool isIDRemote { get { return false; } }

    /// <summary>
    /// Reset is the Unity editor callback run when the component is added or reset, so idMain
    /// starts as the IDMain on the same object.
    /// </summary>
    new protected void Reset()
    {
        idMain = GetComponent<IDMain>();
    }

    public Facepunch.NetworkView networkView
    {
        // No caching here: a reassigned idMain is seen on the next read.
        get { return idMain ? idMain.networkView : null; }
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
        // Falls back to -1 rather than 0, so a missing view does not read as the first child.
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

    public Component networkViewObserved
    {
        get { var view = networkView; return view ? view.observed : null; }
    }

    // Safe version of GetChild:
    public bool GetNetworkViewChild(int childIndex, out Facepunch.NetworkView child)
    {
        // Negative and out-of-range indices return false with child null before GetChild runs; for
        // example, with childCount 3, index 3 fails and index 2 succeeds if that child is live.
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
