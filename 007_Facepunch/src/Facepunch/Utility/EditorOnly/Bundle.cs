/*
 * Editor-only bundle access: the static methods act only when Application.isEditor is true, and
 * otherwise do nothing or return an empty Bundle. In the editor they call delegates that the
 * nested Reflection class binds by name to public methods of a type in another assembly, resolved
 * on first use. A Bundle carries two lookup tables, one keyed by string and one keyed by Type.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using LitJson;

namespace Facepunch.Utility.EditorOnly
{
    public sealed class Bundle
    {
        [NonSerialized]
        public readonly Dictionary<string, string> p2g;
        [NonSerialized]
        public readonly Dictionary<Type, string[]> c2g;

        public Bundle()
        {
            // Keys match case-insensitively, so paths that differ only in letter case hit the same
            // entry.
            p2g = new Dictionary<string, string>(0, StringComparer.InvariantCultureIgnoreCase);
            c2g = new Dictionary<Type, string[]>(0);
        }

        /// <summary>
        /// Keeps the caller's dictionaries and their comparers as given, so lookups here may be
        /// case-sensitive, unlike the default constructor.
        /// </summary>
        public Bundle(Dictionary<string, string> p2g, Dictionary<Type, string[]> c2g)
        {
            this.p2g = p2g;
            this.c2g = c2g;
        }

        public static void StartEditorBundleLoad(string pathToManifest)
        {
            if (Application.isEditor)
            {
                Reflection.StartEditorBundleLoad(pathToManifest);
            }
        }

        public static void StopEditorBundleLoad()
        {
            if (Application.isEditor)
            {
                Reflection.StopEditorBundleLoad();
            }
        }

        public static Bundle GetEditorData(string nameOfBundle, string psuedoPathToBundle)
        {
            if (Application.isEditor)
            {
                return Reflection.GetEditorData(nameOfBundle, psuedoPathToBundle);
            }
            else
            {
                // Outside the editor the result is a fresh, empty Bundle rather than null.
                return new Bundle();
            }
        }

        static class Reflection
        {
            public delegate void StartEditorBundleLoadDelegate(string pathToManifest);
            public delegate void StopEditorBundleLoadDelegate();
            public delegate Bundle GetEditorDataDelegate(string name, string psuedoPath);

            public static readonly StartEditorBundleLoadDelegate StartEditorBundleLoad = null;
            public static readonly StopEditorBundleLoadDelegate StopEditorBundleLoad = null;
            public static readonly GetEditorDataDelegate GetEditorData = null;

            /// <summary>
            /// Runs on first access from an editor branch. If the named type can't be found,
            /// GetMethod is called on null, and every later access throws
            /// TypeInitializationException.
            /// </summary>
            static Reflection()
            {
                Type type = Type.GetType("Facepunch.Utility.EditorOnly.EdManifest, Facepunch.Build.Rebuild");
                StartEditorBundleLoad = (StartEditorBundleLoadDelegate)Delegate.CreateDelegate
                    (typeof(StartEditorBundleLoadDelegate), type.GetMethod("StartEditorBundleLoad"));
                StopEditorBundleLoad = (StopEditorBundleLoadDelegate)Delegate.CreateDelegate
                    (typeof(StopEditorBundleLoadDelegate), type.GetMethod("StopEditorBundleLoad"));
                GetEditorData = (GetEditorDataDelegate)Delegate.CreateDelegate
                    (typeof(GetEditorDataDelegate), type.GetMethod("GetEditorData"));
            }
        }
    }
}
