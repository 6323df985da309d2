using System;

using UnityEngine;
using UnityEngine.Assertions;

namespace Facepunch.Build
{
    /// <summary>
    /// This attribute indicates a <see cref="ScriptableObject"/> that should be added to the <see cref="AssetBundle"/> that does not make up part of references in other <see cref="ScriptableObject"/>s.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UniqueBundleScriptableObjectAttribute : Attribute
    {
        /// <summary>
        /// Carries no data: its presence on a class is the whole signal, and AttributeUsage limits
        /// it to class declarations.
        /// </summary>
        public UniqueBundleScriptableObjectAttribute()
        {

        }
    }

    /// <summary>
    /// This attribute indicates a <see cref="MonoBehaviour"/> that will be added to the build.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EnumeratedInBuildAttribute : Attribute
    {
        public EnumeratedInBuildAttribute()
        {

        }
    }
}
