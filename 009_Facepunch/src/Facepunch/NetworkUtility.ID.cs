/*
 * Extension helpers that hand back uLink views as the Facepunch NetworkView subclass by explicit
 * cast, which throws InvalidCastException for a view of another type.
 */
using UnityEngine;

namespace Facepunch
{
    public static class NetworkUtility
    {
        public static NetworkView AsFacepunch(this uLink.NetworkView view)
        {
            return (NetworkView)view;
        }

        public static NetworkView AsFacepunch(this NetworkView view)
        {
            return view;
        }

        public static NetworkView NetworkView(this uLink.NetworkMessageInfo info)
        {
            return (NetworkView)info.networkView;
        }
    }
}
