using UnityEngine;

namespace Facepunch.Intersect
{
    /// <summary>
    /// Do not uese, for use with the UnityEditoer.GenericMenu.AddComponent<T>(Object) method to detect this assembly.
    /// </summary>
    public abstract class ProxyHack : MonoBehaviour
    {
        /// <summary>
        /// Protected and abstract, so it is never created except through a subclass.
        /// </summary>
        protected ProxyHack()
        {
        }
    }
}
