/*
 * Subclass of the uLink network view that re-exposes its navigation and lookup members typed as
 * the Facepunch view, casting each uLink result. It also links the view to the ID component on its
 * object. That link is resolved lazily: identifier, idMain and idRemote run Evaluate on first use,
 * and Awake runs it early. BindOn stores the found IDMain or IDRemote in __id and writes this view
 * back into that component's cache fields, so neither side searches again; __idFlags records which
 * kind was bound.
 */
using System;
using UnityEngine;

namespace Facepunch
{
    public class NetworkView : uLink.NetworkView, ID.IIdentifiableBase
    {
        public new NetworkView parent
        {
            get { return (NetworkView)base._parent; }
        }

        public new NetworkView root
        {
            get { return (NetworkView)base.root; }
        }

        public new NetworkView GetChild(int childIndex)
        {
            return (NetworkView)base.GetChild(childIndex);
        }

        public static new NetworkView Get(NetworkView view)
        {
            return view;
        }

        public static new NetworkView Get(uLink.NetworkView view)
        {
            return (NetworkView)view;
        }

        public static new NetworkView Get(GameObject gameObject)
        {
            return (NetworkView)uLink.NetworkView.Get(gameObject);
        }

        /// <summary>
        /// A script that is itself a uLink view is cast directly; otherwise its own networkView is
        /// used, and a null or destroyed script gives null.
        /// </summary>
        public static new NetworkView Get(uLink.MonoBehaviour script)
        {
            if (script is uLink.NetworkView) { return (NetworkView)script; }
            if (script) { return (NetworkView)script.networkView; }
            return null;
        }

        public static NetworkView Get(MonoBehaviour script)
        {
            return script ? script.networkView : null;
        }

        public static new NetworkView Get(UnityEngine.MonoBehaviour script)
        {
            if (script is MonoBehaviour) { return Get((MonoBehaviour)script); }
            if (script is uLink.MonoBehaviour) { return Get((uLink.MonoBehaviour)script); }
            return (NetworkView)uLink.NetworkView.Get((UnityEngine.Component)script);
        }

        public static new NetworkView Get(UnityEngine.Component component)
        {
            if (component is UnityEngine.MonoBehaviour) { return Get((UnityEngine.MonoBehaviour)component); }
            return (NetworkView)uLink.NetworkView.Get(component);
        }

        /// <summary>
        /// Allocates a new array of the same length and casts each element; a null element stays
        /// null, but an element of another view type throws InvalidCastException.
        /// </summary>
        public static new NetworkView[] ConvertArray(uLink.NetworkView[] a)
        {
            var r = new NetworkView[a.Length];
            for (int i = 0; i < a.Length; ++i)
            {
                r[i] = (NetworkView)a[i];
            }
            return r;
        }

        public static new NetworkView[] FindInGroup(uLink.NetworkGroup group)
        {
            return ConvertArray(uLink.NetworkView.FindInGroup(group));
        }

        public static new NetworkView[] FindByOwner(uLink.NetworkPlayer player)
        {
            return ConvertArray(uLink.NetworkView.FindByOwner(player));
        }

        public static new NetworkView Find(uLink.NetworkViewID id)
        {
            return (NetworkView)uLink.NetworkView.Find(id);
        }

        /// <summary>
        /// Bit flags for __idFlags: kIDRemote (3) includes the kIDMain bit, so a remote binding
        /// stored as kIDRemote|kIDEvaluated gives 7 and a main binding gives 1|4 = 5.
        /// </summary>
        internal const byte kIDMain = 1;
        internal const byte kIDRemote = 3;
        internal const byte kIDEvaluated = 4;

        [NonSerialized]
        public UnityEngine.Object tagObject;

        [NonSerialized]
        public object tagValue;

        [NonSerialized]
        internal IDBase __id;

        [NonSerialized]
        internal byte __idFlags;

        public IDBase identifier
        {
            get
            {
                // Evaluate fills __id through BindOn when it finds an ID component.
                if ((__idFlags & kIDEvaluated) == 0) { Evaluate(); }
                return __id;
            }
        }
        
        public IDMain idMain
        {
            get
            {
                // Masking with 7: 0 means not yet evaluated, 5 is a main binding returned as is, 7
                // is a remote whose own idMain is returned, and 4 (evaluated, nothing bound) gives
                // null.
                switch (__idFlags & (kIDMain | kIDRemote | kIDEvaluated))
                {
                    case kIDMain | kIDEvaluated:
                        return (IDMain)__id;
                    case 0:
                        return EvaluateGetMain();
                    case kIDRemote | kIDEvaluated:
                        return __id ? ((IDRemote)__id).idMain : null;
                    default:
                        return null;
                }
            }
        }

        public IDRemote idRemote
        {
            get
            {
                switch (__idFlags & (kIDMain | kIDRemote | kIDEvaluated))
                {
                    case 0:
                        return EvaluateGetRemote();
                    case kIDRemote | kIDEvaluated:
                        return (IDRemote)__id;
                    default:
                        return null;
                }
            }
        }

        byte Evaluate()
        {
            // Reuses an already bound ID before searching the object for any IDBase.
            var id = __id ? __id : GetComponent<IDBase>();
            if (id)
            {
                IDMain idMain;
                switch (id.idKind)
                {
                    default:
                        return kIDEvaluated;

                    case IDKind.Main:
                        idMain = (IDMain)id;
                        break;

                    // A local ID binds to its IDMain; if it has none, the object is searched for
                    // an IDMain and then an IDRemote, and evaluation ends unbound only when both
                    // are absent.
                    case IDKind.Local:
                        idMain = ((IDLocal)id).idMain;
                        if (!idMain)
                        {
                            idMain = GetComponent<IDMain>();
                            if (!idMain)
                            {
                                var remote = GetComponent<IDRemote>();
                                if (remote)
                                {
                                    BindOn(remote, ref remote.__networkView, ref remote.__setNetworkView);
                                    return kIDRemote | kIDEvaluated;
                                }
                                return kIDEvaluated;
                            }
                        }
                        break;

                    case IDKind.Remote:
                        var idRemote = (IDRemote)id;
                        BindOn(idRemote, ref idRemote.__networkView, ref idRemote.__setNetworkView);
                        return kIDRemote | kIDEvaluated;
                }

                BindOn(idMain, ref idMain.__networkView, ref idMain.__setNetworkView);
                return kIDMain | kIDEvaluated;
            }
            return kIDEvaluated;
        }

        IDMain EvaluateGetMain()
        {
            // Every return path of Evaluate includes kIDEvaluated, so the nested idMain read takes
            // a non-zero case and does not call back here.
            __idFlags = Evaluate();
            return __idFlags == 0 ? null : idMain;
        }

        IDRemote EvaluateGetRemote()
        {
            __idFlags = Evaluate();
            return __idFlags == 0 ? null : idRemote;
        }

        /// <summary>
        /// Writing this view into the ID's cache fields and setting its flag lets that component's
        /// networkView getter skip its own lookup.
        /// </summary>
        void BindOn(IDBase id, ref NetworkView reference, ref bool setter)
        {
            reference = this;
            setter = true;
            __id = id;
        }

        protected new void Awake()
        {
            // Binds the ID before the base Awake runs, unless an earlier property read has already
            // evaluated it.
            if ((__idFlags & kIDEvaluated) == 0) { __idFlags = Evaluate(); }
            base.Awake();
        }
    }
}
