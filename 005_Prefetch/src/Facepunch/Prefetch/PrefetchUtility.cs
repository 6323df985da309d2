/*
 * Passes prefetch requests on to two public static delegates. The Implementation static
 * constructor runs before the first delegate read and, only in the editor, calls an editor type
 * found through reflection. Calls do nothing while a delegate is null.
 */
namespace Facepunch.Prefetch {
	using System.Diagnostics;
	using System;
	using UnityEngine;

	public static class PrefetchUtility {

		/// <summary>
		/// Because of the Conditional attribute, calls to this method are dropped from builds
		/// compiled without UNITY_EDITOR.
		/// </summary>
		[Conditional("UNITY_EDITOR")]
		public static void Now(UnityEngine.Object obj) {
			// The null check makes this call a no-op until something assigns the delegate.
			if (Implementation.__prefetch_ != null)
				Implementation.__prefetch_(obj);
		}

		[Conditional("UNITY_EDITOR")]
		public static void NowRecurse(GameObject obj) {
			if(Implementation.__prefetch_recurse_ != null)
				Implementation.__prefetch_recurse_(obj);
		}

		public static class Implementation {
			
			public delegate void _Prefetch(UnityEngine.Object obj);
			public delegate void _PrefetchRecurse(GameObject obj);

			public static _Prefetch __prefetch_;
			public static _PrefetchRecurse __prefetch_recurse_;

			static Implementation() {
				// Looks up PrefetchEditorUtility by its assembly-qualified name and invokes its
				// static BIND_NOW method, public or non-public, with no arguments.
				if(Application.isEditor) {
					Type.GetType("PrefetchEditorUtility, Facepunch.Prefetch.Editor").InvokeMember("BIND_NOW",
						System.Reflection.BindingFlags.InvokeMethod |
						System.Reflection.BindingFlags.NonPublic |
						System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.Static,
						null, null, new object[0]);
				}
			}
		}
	}
}
