/*
 * Extension methods that convert between the identity component kinds IDMain, IDLocal, IDRemote,
 * IDRelative and IDBase, and from objects that expose one through the IIdentifiable interfaces. A
 * request for another kind goes through the owning IDMain (reached via idMain), which is asked for
 * the wanted local or remote component with GetLocal, GetRemote and their _Relative and _Base
 * variants. Two per-type caches steer this dispatch: KIND<T> maps a requested type to an IDKind
 * byte, and Seek maps an object's runtime type to a SeekSpot that tells the IIdentifiable
 * overloads how to reach its identifier. Null or destroyed Unity objects give null rather than
 * throwing, because every path tests them with UnityEngine.Object's bool conversion.
 */
using System;
using System.Collections.Generic;

namespace Facepunch.ID {
	
	/// <summary>
	/// Every overload is an extension method, so which one runs depends on the static type at the
	/// call site; a cast such as (IDRelative) before a call is there to pick a specific overload.
	/// </summary>
	public static class Identifiable {
		// non-generic casts:
		public static IDBase IDCastBase(this IDMain id) { return id; }
		public static IDBase IDCastBase(this IDLocal id) { return id; }
		public static IDBase IDCastBase(this IDRemote id) { return id; }
		public static IDBase IDCastBase(this IDBase id) { return id; }
		public static IDBase IDCastBase(this IDRelative id) { return id; }
		public static IDMain IDCastMain(this IDMain id) { return id; }
		/// <summary>
		/// A null or destroyed id fails the Unity bool test and yields null; otherwise the
		/// component's own idMain is returned.
		/// </summary>
		public static IDMain IDCastMain(this IDLocal id) { return id ? id.idMain : null; }
		public static IDMain IDCastMain(this IDRemote id) { return id ? id.idMain : null; }
		public static IDMain IDCastMain(this IDBase id) { return id ? id.idMain : null; }
		public static IDMain IDCastMain(this IDRelative id) { return id ? id.idMain : null; }
		/// <summary>
		/// A main is never a local, so this returns null without looking at id; the other sibling
		/// pairs below do the same.
		/// </summary>
		public static IDLocal IDCastLocal(this IDMain id) { return null; }
		public static IDLocal IDCastLocal(this IDLocal id) { return id; }
		public static IDLocal IDCastLocal(this IDRemote id) { return null; }
		/// <summary>
		/// Reads idKind at run time, because an IDBase or IDRelative reference may hold any kind.
		/// </summary>
		public static IDLocal IDCastLocal(this IDBase id) { return id && id.idKind == IDKind.Local ? (IDLocal)id : null; }
		public static IDLocal IDCastLocal(this IDRelative id) { return id && id.idKind == IDKind.Local ? (IDLocal)id : null; }
		public static IDRemote IDCastRemote(this IDMain id) { return null; }
		public static IDRemote IDCastRemote(this IDLocal id) { return null; }
		public static IDRemote IDCastRemote(this IDRemote id) { return id; }
		public static IDRemote IDCastRemote(this IDBase id) { return id && id.idKind == IDKind.Remote ? (IDRemote)id : null; }
		public static IDRemote IDCastRemote(this IDRelative id) { return id && id.idKind == IDKind.Remote ? (IDRemote)id : null; }
		public static IDRelative IDCastRelative(this IDMain id) { return null; }
		public static IDRelative IDCastRelative(this IDLocal id) { return id; }
		public static IDRelative IDCastRelative(this IDRemote id) { return id; }
		/// <summary>
		/// A bit mask test: it passes for any kind whose flags contain every bit of
		/// IDKind.Relative, not only an exact match.
		/// </summary>
		public static IDRelative IDCastRelative(this IDBase id) { return id && (id.idKind & IDKind.Relative) == IDKind.Relative ? (IDRelative)id : null; }
		public static IDRelative IDCastRelative(this IDRelative id) { return id; }
		// casts to a Ts:
		public static T IDCastMain<T>(this IDMain id) where T : IDMain { return id as T; }
		/// <summary>
		/// Chosen when the static type is already T; it is an identity return.
		/// </summary>
		public static T IDCastMain<T>(this T id) where T : IDMain { return id; }
		/// <summary>
		/// Goes up to the main first, then narrows it; a local whose main is not a T gives null.
		/// </summary>
		public static T IDCastMain<T>(this IDLocal id) where T : IDMain { return IDCastMain(id) as T; }
		public static T IDCastMain<T>(this IDRemote id) where T : IDMain { return IDCastMain(id) as T; }
		public static T IDCastMain<T>(this IDBase id) where T : IDMain { return IDCastMain(id) as T; }
		public static T IDCastMain<T>(this IDRelative id) where T : IDMain { return IDCastMain(id) as T; }
		/// <summary>
		/// Asks the main for its local component of type T, so a sibling local on the same main can
		/// be found.
		/// </summary>
		public static T IDCastLocal<T>(this IDMain id) where T : IDLocal { return id ? id.GetLocal<T>() : null; }
		public static T IDCastLocal<T>(this T id) where T : IDLocal { return id; }
		/// <summary>
		/// Returns id itself when it already is a T; otherwise it looks for a T local on the same
		/// main, e.g. local A asked for local type B gives idMain.GetLocal&lt;B&gt;().
		/// </summary>
		public static T IDCastLocal<T>(this IDLocal id) where T : IDLocal { return id is T ? (T)id : IDCastLocal<T>(IDCastMain(id)); }
		public static T IDCastLocal<T>(this IDRemote id) where T : IDLocal { return IDCastLocal<T>(IDCastMain(id)); }
		/// <summary>
		/// Any kind other than Local is treated as remote; the (IDRemote) cast throws
		/// InvalidCastException if the object is not one.
		/// </summary>
		public static T IDCastLocal<T>(this IDRelative id) where T : IDLocal { 
			if (!id) return null;
			if (id.idKind == IDKind.Local) return IDCastLocal<T>((IDLocal)id);
			return IDCastLocal<T>(IDCastMain((IDRemote)id));
		}
		/// <summary>
		/// Kinds other than Main, Local and Remote fall through to null.
		/// </summary>
		public static T IDCastLocal<T>(this IDBase id) where T : IDLocal {
			if (!id) return null;
			switch (id.idKind) {
			case IDKind.Main:		return IDCastLocal<T>((IDMain)id);
			case IDKind.Local:	return IDCastLocal<T>((IDLocal)id);
			case IDKind.Remote:	return IDCastLocal<T>((IDRemote)id);
			}
			return null;
		}
		/// <summary>
		/// Asks the main for its remote component of type T.
		/// </summary>
		public static T IDCastRemote<T>(this IDMain id) where T : IDRemote { return id ? id.GetRemote<T>() : null; }
		public static T IDCastRemote<T>(this T id) where T : IDRemote { return id; }
		/// <summary>
		/// Same pattern as the local version: itself when it is a T, else a T remote on the same
		/// main.
		/// </summary>
		public static T IDCastRemote<T>(this IDRemote id) where T : IDRemote { return id is T ? (T)id : IDCastRemote<T>(IDCastMain(id)); }
		public static T IDCastRemote<T>(this IDLocal id) where T : IDRemote { return IDCastRemote<T>(IDCastMain(id)); }
		public static T IDCastRemote<T>(this IDBase id) where T : IDRemote {
			if (!id) return null;
			switch (id.idKind) {
			case IDKind.Main:		return IDCastRemote<T>((IDMain)id);
			case IDKind.Local:	return IDCastRemote<T>((IDLocal)id);
			case IDKind.Remote:	return IDCastRemote<T>((IDRemote)id);
			}
			return null;
		}
		/// <summary>
		/// A local must go through its main to reach a remote; any other kind is cast straight to
		/// IDRemote.
		/// </summary>
		public static T IDCastRemote<T>(this IDRelative id) where T : IDRemote {
			if (!id) return null;
			if (id.idKind == IDKind.Local) return IDCastRemote<T>(IDCastMain(id));
			return IDCastRemote<T>((IDRemote)id);
		}
		public static T IDCastRelative<T>(this T id) where T : IDRelative { return id; }
		/// <summary>
		/// Private helpers that ask a main for a relative of type T among its locals or among its
		/// remotes.
		/// </summary>
		static T IDCastRelative_IDLocal<T>(this IDMain id) where T : IDRelative { return id ? id.GetLocal_Relative<T>() : null; }
		static T IDCastRelative_IDRemote<T>(this IDMain id) where T : IDRelative { return id ? id.GetRemote_Relative<T>() : null; }
		/// <summary>
		/// KIND&lt;T&gt; picks the list to search; a T whose kind is 0, such as IDRelative itself,
		/// returns null here.
		/// </summary>
		public static T IDCastRelative<T>(this IDMain id) where T : IDRelative {
			switch (KIND<T>.kind) {
			case (byte)IDKind.Local:	return IDCastRelative_IDLocal<T>(id);
			case (byte)IDKind.Remote:	return IDCastRelative_IDRemote<T>(id);
			}
			return default(T);
		}
		/// <summary>
		/// SameBase handles a T of the same kind as id: itself if it matches, else a sibling found
		/// through its main.
		/// </summary>
		static T IDCastRelative_SameBase<T>(this IDLocal id) where T : IDRelative { return id is T ? (T)(object)id : IDCastRelative_IDLocal<T>(IDCastMain(id.idMain)); }
		static T IDCastRelative_SameBase<T>(this IDRemote id) where T : IDRelative { return id is T ? (T)(object)id : IDCastRelative_IDRemote<T>(IDCastMain(id.idMain)); }
		/// <summary>
		/// DiffBase handles a T of the other kind; it can only be found from the main, so it goes
		/// through the IDMain overload.
		/// </summary>
		static T IDCastRelative_DiffBase<T>(this IDLocal id) where T : IDRelative { return IDCastRelative<T>(IDCastMain(id)); }
		static T IDCastRelative_DiffBase<T>(this IDRemote id) where T : IDRelative { return IDCastRelative<T>(IDCastMain(id)); }
		/// <summary>
		/// Compares the runtime kind of id with the kind of T to choose between the SameBase and
		/// DiffBase paths.
		/// </summary>
		public static T IDCastRelative<T>(this IDRelative id) where T : IDRelative {
			if (!id) return null;
			if (id.idKind == IDKind.Local) {
				if (KIND<T>.kind != (byte)IDKind.Local) return IDCastRelative_DiffBase<T>((IDLocal)id);
				else return IDCastRelative_SameBase<T>((IDLocal)id);
			}
			if (KIND<T>.kind != (byte)IDKind.Remote) return IDCastRelative_DiffBase<T>((IDRemote)id);
			else return IDCastRelative_SameBase<T>((IDRemote)id);
		}
		/// <summary>
		/// The double casts to IDRelative select the IDRelative overload, which does the kind
		/// comparison, rather than the identity overload.
		/// </summary>
		public static T IDCastRelative<T>(this IDBase id) where T : IDRelative {
			if (!id) return null;
			switch (id.idKind) {
			case IDKind.Main:		return IDCastRelative<T>((IDMain)id);
			case IDKind.Local:	return IDCastRelative<T>((IDRelative)(IDLocal)id);
			case IDKind.Remote:	return IDCastRelative<T>((IDRelative)(IDRemote)id);
			}
			return null;
		}
		public static T IDCastBase<T>(this T id) where T : IDBase { return id; }
		/// <summary>
		/// Helpers that look up T among the main's locals or remotes through the _Base getters, or
		/// test the main itself.
		/// </summary>
		static T IDCastBase_IDLocal<T>(this IDMain id) where T : IDBase { return id ? id.GetLocal_Base<T>() : null; }
		static T IDCastBase_IDRemote<T>(this IDMain id) where T : IDBase { return id ? id.GetRemote_Base<T>() : null; }
		static T IDCastBase_IDMain<T>(this IDMain id) where T : IDBase { return id as T; }
		/// <summary>
		/// Here T may also be an IDMain type; a T whose kind is 0, such as IDBase or IDRelative,
		/// returns null.
		/// </summary>
		public static T IDCastBase<T>(this IDMain id) where T : IDBase {
			switch (KIND<T>.kind) {
			case (byte)IDKind.Local:	return IDCastBase_IDLocal<T>(id);
			case (byte)IDKind.Remote:	return IDCastBase_IDRemote<T>(id);
			case (byte)IDKind.Main:		return IDCastBase_IDMain<T>(id);
			}
			return null;
		}
		/// <summary>
		/// Same SameBase/DiffBase split as the relative casts, ending in the _Base getters instead.
		/// </summary>
		static T IDCastBase_SameBase<T>(this IDLocal id) where T : IDBase { return id is T ? (T)(object)id : IDCastBase_IDLocal<T>(IDCastMain(id.idMain)); }
		static T IDCastBase_SameBase<T>(this IDRemote id) where T : IDBase { return id is T ? (T)(object)id : IDCastBase_IDRemote<T>(IDCastMain(id.idMain)); }
		static T IDCastBase_DiffBase<T>(this IDLocal id) where T : IDBase { return IDCastBase<T>(IDCastMain(id)); }
		static T IDCastBase_DiffBase<T>(this IDRemote id) where T : IDBase { return IDCastBase<T>(IDCastMain(id)); }
		/// <summary>
		/// A Local id with a T that is not a local (a remote or main type) takes the DiffBase route
		/// through the main.
		/// </summary>
		public static T IDCastBase<T>(this IDRelative id) where T : IDBase {
			if (!id) return null;
			if (id.idKind == IDKind.Local) {
				if (KIND<T>.kind != (byte)IDKind.Local) return IDCastBase_DiffBase<T>((IDLocal)id);
				else return IDCastBase_SameBase<T>((IDLocal)id);
			}
			if (KIND<T>.kind != (byte)IDKind.Remote) return IDCastBase_DiffBase<T>((IDRemote)id);
			else return IDCastBase_SameBase<T>((IDRemote)id);
		}
		/// <summary>
		/// Dispatches on the runtime kind; the relative kinds are passed as IDRelative so the
		/// overload above handles them.
		/// </summary>
		public static T IDCastBase<T>(this IDBase id) where T : IDBase {
			if (!id) return null;
			switch (id.idKind) {
			case IDKind.Main:		return IDCastBase<T>((IDMain)id);
			case IDKind.Local:	return IDCastBase<T>((IDRelative)(IDLocal)id);
			case IDKind.Remote:	return IDCastBase<T>((IDRelative)(IDRemote)id);
			}
			return null;
		}
		/// <summary>
		/// Classifies a runtime type for the IIdentifiable overloads: 1 to 3 are ID components that
		/// can be cast directly, 4 to 7 are interfaces whose identifier must be read. The interface
		/// scan compares these values with &gt;, so their order matters.
		/// </summary>
		private enum SeekSpot {
			Invalid		= 0,
			IDLocal		= 1,
			IDRemote	= 2,
			IDMain		= 3,
			IDBaseFind	= 4,
			IDLocalFind,
			IDMainFind,
			IDRemoteFind,
		}
		/// <summary>
		/// Caches the classification of each type so reflection runs once for each type.
		/// </summary>
		private static class Seek {
			/// <summary>
			/// A null type gives Invalid; otherwise the dictionary cache is used.
			/// </summary>
			public static SeekSpot SeekOf(Type type) { return type != null ? Dict.SeekOfNonNull(type) : SeekSpot.Invalid; }
			/// <summary>
			/// Reads the value computed by the static constructor of PreSeek&lt;T&gt; for this
			/// exact T.
			/// </summary>
			public static SeekSpot SeekOf<T>() where T : UnityEngine.Object { return PreSeek<T>.spot; }
			private static class Dict {
				/// <summary>
				/// Keyed by the runtime type handle pointer. Every classification computed is
				/// stored, including Invalid; a thrown exception is not stored, so that type throws
				/// again on each call.
				/// </summary>
				private static readonly Dictionary<IntPtr, SeekSpot> preSeek = new Dictionary<IntPtr, SeekSpot>();
				public static bool SeekOf(IntPtr typePtr, out SeekSpot spot) { return preSeek.TryGetValue(typePtr, out spot); }
				/// <summary>
				/// Returns the cached value when present; otherwise it works out the spot by
				/// reflection, stores it and returns it.
				/// </summary>
				public static SeekSpot SeekOfNonNull(Type type) {
					SeekSpot value;
					if (SeekOf(type.TypeHandle.Value, out value)) return value;
					// Types that are not Unity objects cannot pass the guard in the IIdentifiable
					// overloads, so they are Invalid.
					if (!typeof(UnityEngine.Object).IsAssignableFrom(type)) {
						value = SeekSpot.Invalid;
					} else if (typeof(IDBase).IsAssignableFrom(type)) {
						if (typeof(IDRelative).IsAssignableFrom(type)) {
							// IDLocal and IDRemote subtypes map to their own kinds; IDRelative
							// itself is Invalid, and any other IDRelative subtype throws
							// NotSupportedException.
							if (typeof(IDLocal).IsAssignableFrom(type)) value = SeekSpot.IDLocal;
							else if (typeof(IDRemote).IsAssignableFrom(type)) value = SeekSpot.IDRemote;
							else if (typeof(IDRelative) == type) value = SeekSpot.Invalid;
							else throw new NotSupportedException();
						} else if (typeof(IDMain).IsAssignableFrom(type)) {
							// Any IDMain subtype can be cast directly.
							value = SeekSpot.IDMain;
						} else {
							// An IDBase subtype that is neither relative nor main is rejected with
							// NotSupportedException.
							throw new NotSupportedException();
						}
					} else {
						// 16 is a marker for "nothing found yet", larger than every named spot so
						// the > tests below treat it as unset.
						value = (SeekSpot)16;
						Type[] interfaces = type.GetInterfaces();
						for (int i = 0; i != interfaces.Length; ++i) {
							// The plain IIdentifiable interface says nothing about where the
							// identifier lives, so it is skipped.
							if (interfaces[i] == typeof(IIdentifiable)) continue;
							if (typeof(IIdentifiable).IsAssignableFrom(interfaces[i])) {
								// An interface derived from IIdentifiableBase wins at once and
								// ends the scan.
								if (typeof(IIdentifiableBase).IsAssignableFrom(interfaces[i])) {
									value = SeekSpot.IDBaseFind;
									break;
								}
								// A local interface replaces a remote or main interface found
								// earlier, but is replaced by a later base interface.
								if (typeof(IIdentifiableLocal).IsAssignableFrom(interfaces[i])) {
									value = SeekSpot.IDLocalFind;
								} else if (value > SeekSpot.IDRemoteFind) {
									if (typeof(IIdentifiableRemote).IsAssignableFrom(interfaces[i])) {
										value = SeekSpot.IDRemoteFind;
									} else if (value > SeekSpot.IDMainFind && typeof(IIdentifiableMain).IsAssignableFrom(interfaces[i])) {
										value = SeekSpot.IDMainFind;
									}
								}
							}
						}
						// No identifying interface was found, so the marker becomes Invalid before
						// caching.
						if (value == (SeekSpot)16) value = SeekSpot.Invalid;
					}
					// The type handle is used as the key, as in the lookup at the start of this
					// method.
					preSeek[type.TypeHandle.Value] = value;
					return value;
				}
			}
			/// <summary>
			/// Type initialization runs once per closed T, so the reflection happens once per type;
			/// an exception in it surfaces as TypeInitializationException.
			/// </summary>
			private static class PreSeek<T> where T : UnityEngine.Object {
				public static readonly SeekSpot spot;
				static PreSeek() { spot = Dict.SeekOfNonNull(typeof(T)); }
			}
		}
		// We need to use IDKind to get the relative type from an absolute type, a lot!
		// We can do that with a simple cached type-relation checking:
		private static class KIND<T> where T : IDBase {
			/// <summary>
			/// Computed once per T: 1 level of relative types gives Local or Remote, an IDMain type
			/// gives Main, and anything else, such as IDBase or IDRelative itself, gives 0.
			/// </summary>
			public static readonly byte kind = typeof(IDRelative).IsAssignableFrom(typeof(T)) ?
				typeof(IDLocal).IsAssignableFrom(typeof(T)) ? (byte)IDKind.Local : typeof(IDRemote).IsAssignableFrom(typeof(T)) ? (byte)IDKind.Remote : (byte)0 :
				typeof(IDMain).IsAssignableFrom(typeof(T)) ? (byte)IDKind.Main : (byte)0;
		}
				
		/// <summary>
		/// The guard returns null for a null, destroyed or non-Unity object. The runtime type's
		/// SeekSpot then picks a direct cast or reading identifier through the matched interface;
		/// Invalid gives null.
		/// </summary>
		public static IDMain IDCastMain(this IIdentifiable id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			switch (Seek.SeekOf(id.GetType())) {
			case SeekSpot.IDLocal: return IDCastMain((IDLocal)id);
			case SeekSpot.IDRemote: return IDCastMain((IDRemote)id);
			case SeekSpot.IDMain: return IDCastMain((IDMain)id);
			case SeekSpot.IDBaseFind: return IDCastMain(((IIdentifiableBase)id).identifier);
			case SeekSpot.IDLocalFind: return IDCastMain(((IIdentifiableLocal)id).identifier);
			case SeekSpot.IDRemoteFind: return IDCastMain(((IIdentifiableRemote)id).identifier);
			case SeekSpot.IDMainFind: return IDCastMain(((IIdentifiableMain)id).identifier);
			}
			return null;
		}
		/// <summary>
		/// The same dispatch as above, narrowing the result to T.
		/// </summary>
		public static T IDCastMain<T>(this IIdentifiable id) where T : IDMain {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return default(T);
			switch (Seek.SeekOf(id.GetType())) {
			case SeekSpot.IDLocal: return IDCastMain<T>((IDLocal)id);
			case SeekSpot.IDRemote: return IDCastMain<T>((IDRemote)id);
			case SeekSpot.IDMain: return IDCastMain<T>((IDMain)id);
			case SeekSpot.IDBaseFind: return IDCastMain<T>(((IIdentifiableBase)id).identifier);
			case SeekSpot.IDLocalFind: return IDCastMain<T>(((IIdentifiableLocal)id).identifier);
			case SeekSpot.IDRemoteFind: return IDCastMain<T>(((IIdentifiableRemote)id).identifier);
			case SeekSpot.IDMainFind: return IDCastMain<T>(((IIdentifiableMain)id).identifier);
			}
			return default(T);
		}
		/// <summary>
		/// For the Find spots the identifier's static type decides which IDCastLocal overload runs
		/// next.
		/// </summary>
		public static IDLocal IDCastLocal(this IIdentifiable id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			switch (Seek.SeekOf(id.GetType())) {
			case SeekSpot.IDLocal: return IDCastLocal((IDLocal)id);
			case SeekSpot.IDRemote: return IDCastLocal((IDRemote)id);
			case SeekSpot.IDMain: return IDCastLocal((IDMain)id);
			case SeekSpot.IDBaseFind: return IDCastLocal(((IIdentifiableBase)id).identifier);
			case SeekSpot.IDLocalFind: return IDCastLocal(((IIdentifiableLocal)id).identifier);
			case SeekSpot.IDRemoteFind: return IDCastLocal(((IIdentifiableRemote)id).identifier);
			case SeekSpot.IDMainFind: return IDCastLocal(((IIdentifiableMain)id).identifier);
			}
			return null;
		}
		/// <summary>
		/// Returns null when the type is Invalid or the identifier does not lead to a T local.
		/// </summary>
		public static T IDCastLocal<T>(this IIdentifiable id) where T : IDLocal {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			switch (Seek.SeekOf(id.GetType())) {
			case SeekSpot.IDLocal: return IDCastLocal<T>((IDLocal)id);
			case SeekSpot.IDRemote: return IDCastLocal<T>((IDRemote)id);
			case SeekSpot.IDMain: return IDCastLocal<T>((IDMain)id);
			case SeekSpot.IDBaseFind: return IDCastLocal<T>(((IIdentifiableBase)id).identifier);
			case SeekSpot.IDLocalFind: return IDCastLocal<T>(((IIdentifiableLocal)id).identifier);
			case SeekSpot.IDRemoteFind: return IDCastLocal<T>(((IIdentifiableRemote)id).identifier);
			case SeekSpot.IDMainFind: return IDCastLocal<T>(((IIdentifiableMain)id).identifier);
			}
			return null;
		}
		/// <summary>
		/// The same dispatch, ending in the IDCastRemote overloads.
		/// </summary>
		public static IDRemote IDCastRemote(this IIdentifiable id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			switch (Seek.SeekOf(id.GetType())) {
			case SeekSpot.IDLocal: return IDCastRemote((IDLocal)id);
			case SeekSpot.IDRemote: return IDCastRemote((IDRemote)id);
			case SeekSpot.IDMain: return IDCastRemote((IDMain)id);
			case SeekSpot.IDBaseFind: return IDCastRemote(((IIdentifiableBase)id).identifier);
			case SeekSpot.IDLocalFind: return IDCastRemote(((IIdentifiableLocal)id).identifier);
			case SeekSpot.IDRemoteFind: return IDCastRemote(((IIdentifiableRemote)id).identifier);
			case SeekSpot.IDMainFind: return IDCastRemote(((IIdentifiableMain)id).identifier);
			}
			return null;
		}
		/// <summary>
		/// The same dispatch, narrowing the remote result to T.
		/// </summary>
		public static T IDCastRemote<T>(this IIdentifiable id) where T : IDRemote {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			switch (Seek.SeekOf(id.GetType())) {
			case SeekSpot.IDLocal: return IDCastRemote<T>((IDLocal)id);
			case SeekSpot.IDRemote: return IDCastRemote<T>((IDRemote)id);
			case SeekSpot.IDMain: return IDCastRemote<T>((IDMain)id);
			case SeekSpot.IDBaseFind: return IDCastRemote<T>(((IIdentifiableBase)id).identifier);
			case SeekSpot.IDLocalFind: return IDCastRemote<T>(((IIdentifiableLocal)id).identifier);
			case SeekSpot.IDRemoteFind: return IDCastRemote<T>(((IIdentifiableRemote)id).identifier);
			case SeekSpot.IDMainFind: return IDCastRemote<T>(((IIdentifiableMain)id).identifier);
			}
			return null;
		}
		/// <summary>
		/// An IDMain object reaches the IDMain overload, which never returns a relative, so that
		/// case gives null.
		/// </summary>
		public static IDRelative IDCastRelative(this IIdentifiable id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			switch (Seek.SeekOf(id.GetType())) {
			case SeekSpot.IDLocal: return IDCastRelative((IDLocal)id);
			case SeekSpot.IDRemote: return IDCastRelative((IDRemote)id);
			case SeekSpot.IDMain: return IDCastRelative((IDMain)id);
			case SeekSpot.IDBaseFind: return IDCastRelative(((IIdentifiableBase)id).identifier);
			case SeekSpot.IDLocalFind: return IDCastRelative(((IIdentifiableLocal)id).identifier);
			case SeekSpot.IDRemoteFind: return IDCastRelative(((IIdentifiableRemote)id).identifier);
			case SeekSpot.IDMainFind: return IDCastRelative(((IIdentifiableMain)id).identifier);
			}
			return null;
		}
		/// <summary>
		/// Local and remote values are cast to IDRelative so the kind-comparing overload runs
		/// instead of the identity overload.
		/// </summary>
		public static T IDCastRelative<T>(this IIdentifiable id) where T : IDRelative {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			switch (Seek.SeekOf(id.GetType())) {
			case SeekSpot.IDLocal: return IDCastRelative<T>((IDRelative)(IDLocal)id);
			case SeekSpot.IDRemote: return IDCastRelative<T>((IDRelative)(IDRemote)id);
			case SeekSpot.IDMain: return IDCastRelative<T>((IDMain)id);
			case SeekSpot.IDBaseFind: return IDCastRelative<T>(((IIdentifiableBase)id).identifier);
			case SeekSpot.IDLocalFind: return IDCastRelative<T>((IDRelative)((IIdentifiableLocal)id).identifier);
			case SeekSpot.IDRemoteFind: return IDCastRelative<T>((IDRelative)((IIdentifiableRemote)id).identifier);
			case SeekSpot.IDMainFind: return IDCastRelative<T>(((IIdentifiableMain)id).identifier);
			}
			return null;
		}
		/// <summary>
		/// These interface-typed overloads need no Seek lookup, because the static type already
		/// says which identifier to read; the same liveness guard comes first.
		/// </summary>
		public static IDMain IDCastMain(this IIdentifiableBase id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastMain(id.identifier);
		}
		public static IDMain IDCastMain(this IIdentifiableMain id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastMain(id.identifier);
		}
		public static IDMain IDCastMain(this IIdentifiableRemote id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastMain(id.identifier);
		}
		public static IDMain IDCastMain(this IIdentifiableLocal id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastMain(id.identifier);
		}
		/// <summary>
		/// Delegates to the generic main cast chosen by the identifier's static type.
		/// </summary>
		public static T IDCastMain<T>(this IIdentifiableBase id) where T : IDMain {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastMain<T>(id.identifier);
		}
		public static T IDCastMain<T>(this IIdentifiableMain id) where T : IDMain {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastMain<T>(id.identifier);
		}
		public static T IDCastMain<T>(this IIdentifiableRemote id) where T : IDMain {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastMain<T>(id.identifier);
		}
		public static T IDCastMain<T>(this IIdentifiableLocal id) where T : IDMain {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastMain<T>(id.identifier);
		}
		/// <summary>
		/// Each variant forwards the identifier to the matching IDCastLocal overload.
		/// </summary>
		public static IDLocal IDCastLocal(this IIdentifiableBase id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastLocal(id.identifier);
		}
		public static IDLocal IDCastLocal(this IIdentifiableMain id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastLocal(id.identifier);
		}
		public static IDLocal IDCastLocal(this IIdentifiableRemote id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastLocal(id.identifier);
		}
		public static IDLocal IDCastLocal(this IIdentifiableLocal id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastLocal(id.identifier);
		}
		/// <summary>
		/// Narrows to T through the local overload chosen for the identifier's static type.
		/// </summary>
		public static T IDCastLocal<T>(this IIdentifiableBase id) where T : IDLocal {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastLocal<T>(id.identifier);
		}
		public static T IDCastLocal<T>(this IIdentifiableMain id) where T : IDLocal {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastLocal<T>(id.identifier);
		}
		public static T IDCastLocal<T>(this IIdentifiableRemote id) where T : IDLocal {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastLocal<T>(id.identifier);
		}
		public static T IDCastLocal<T>(this IIdentifiableLocal id) where T : IDLocal {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastLocal<T>(id.identifier);
		}
		/// <summary>
		/// Each variant forwards the identifier to the matching IDCastRemote overload.
		/// </summary>
		public static IDRemote IDCastRemote(this IIdentifiableBase id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRemote(id.identifier);
		}
		public static IDRemote IDCastRemote(this IIdentifiableMain id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRemote(id.identifier);
		}
		public static IDRemote IDCastRemote(this IIdentifiableRemote id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRemote(id.identifier);
		}
		public static IDRemote IDCastRemote(this IIdentifiableLocal id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRemote(id.identifier);
		}
		/// <summary>
		/// Narrows to T through the remote overload chosen for the identifier's static type.
		/// </summary>
		public static T IDCastRemote<T>(this IIdentifiableBase id) where T : IDRemote {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRemote<T>(id.identifier);
		}
		public static T IDCastRemote<T>(this IIdentifiableMain id) where T : IDRemote {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRemote<T>(id.identifier);
		}
		public static T IDCastRemote<T>(this IIdentifiableRemote id) where T : IDRemote {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRemote<T>(id.identifier);
		}
		public static T IDCastRemote<T>(this IIdentifiableLocal id) where T : IDRemote {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRemote<T>(id.identifier);
		}
		/// <summary>
		/// Each variant forwards the identifier to the matching IDCastRelative overload.
		/// </summary>
		public static IDRelative IDCastRelative(this IIdentifiableBase id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRelative(id.identifier);
		}
		public static IDRelative IDCastRelative(this IIdentifiableMain id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRelative(id.identifier);
		}
		public static IDRelative IDCastRelative(this IIdentifiableRemote id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRelative(id.identifier);
		}
		public static IDRelative IDCastRelative(this IIdentifiableLocal id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRelative(id.identifier);
		}
		/// <summary>
		/// A base identifier goes to the IDBase overload, which switches on its runtime kind.
		/// </summary>
		public static T IDCastRelative<T>(this IIdentifiableBase id) where T : IDRelative {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRelative<T>(id.identifier);
		}
		public static T IDCastRelative<T>(this IIdentifiableMain id) where T : IDRelative {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRelative<T>(id.identifier);
		}
		public static T IDCastRelative<T>(this IIdentifiableRemote id) where T : IDRelative {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			// The identifier is cast to IDRelative so the kind-comparing overload runs.
			return IDCastRelative<T>((IDRelative)id.identifier);
		}
		public static T IDCastRelative<T>(this IIdentifiableLocal id) where T : IDRelative {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastRelative<T>((IDRelative)id.identifier);
		}

		/// <summary>
		/// The same Seek dispatch, ending in the upcast or IDBase overloads.
		/// </summary>
		public static IDBase IDCastBase(this IIdentifiable id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			switch (Seek.SeekOf(id.GetType())) {
			case SeekSpot.IDLocal: return IDCastBase((IDLocal)id);
			case SeekSpot.IDRemote: return IDCastBase((IDRemote)id);
			case SeekSpot.IDMain: return IDCastBase((IDMain)id);
			case SeekSpot.IDBaseFind: return IDCastBase(((IIdentifiableBase)id).identifier);
			case SeekSpot.IDLocalFind: return IDCastBase(((IIdentifiableLocal)id).identifier);
			case SeekSpot.IDRemoteFind: return IDCastBase(((IIdentifiableRemote)id).identifier);
			case SeekSpot.IDMainFind: return IDCastBase(((IIdentifiableMain)id).identifier);
			}
			return null;
		}
		/// <summary>
		/// As in the relative version, local and remote values are cast to IDRelative to reach the
		/// kind-comparing IDCastBase overload.
		/// </summary>
		public static T IDCastBase<T>(this IIdentifiable id) where T : IDBase {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			switch (Seek.SeekOf(id.GetType())) {
			case SeekSpot.IDLocal: return IDCastBase<T>((IDRelative)(IDLocal)id);
			case SeekSpot.IDRemote: return IDCastBase<T>((IDRelative)(IDRemote)id);
			case SeekSpot.IDMain: return IDCastBase<T>((IDMain)id);
			case SeekSpot.IDBaseFind: return IDCastBase<T>(((IIdentifiableBase)id).identifier);
			case SeekSpot.IDLocalFind: return IDCastBase<T>((IDRelative)((IIdentifiableLocal)id).identifier);
			case SeekSpot.IDRemoteFind: return IDCastBase<T>((IDRelative)((IIdentifiableRemote)id).identifier);
			case SeekSpot.IDMainFind: return IDCastBase<T>(((IIdentifiableMain)id).identifier);
			}
			return null;
		}
		/// <summary>
		/// Each variant forwards the identifier to the matching IDCastBase overload.
		/// </summary>
		public static IDBase IDCastBase(this IIdentifiableBase id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastBase(id.identifier);
		}
		public static IDBase IDCastBase(this IIdentifiableMain id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastBase(id.identifier);
		}
		public static IDBase IDCastBase(this IIdentifiableRemote id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastBase(id.identifier);
		}
		public static IDBase IDCastBase(this IIdentifiableLocal id) {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastBase(id.identifier);
		}
		/// <summary>
		/// Narrows to T through the overload chosen for the identifier's static type.
		/// </summary>
		public static T IDCastBase<T>(this IIdentifiableBase id) where T : IDBase {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastBase<T>(id.identifier);
		}
		public static T IDCastBase<T>(this IIdentifiableMain id) where T : IDBase {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastBase<T>(id.identifier);
		}
		/// <summary>
		/// The cast to IDRelative routes the remote identifier through the SameBase/DiffBase logic.
		/// </summary>
		public static T IDCastBase<T>(this IIdentifiableRemote id) where T : IDBase {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastBase<T>((IDRelative)id.identifier);
		}
		/// <summary>
		/// The same routing for a local identifier.
		/// </summary>
		public static T IDCastBase<T>(this IIdentifiableLocal id) where T : IDBase {
			if (!(id is UnityEngine.Object) || !(UnityEngine.Object)(object)id) return null;
			return IDCastBase<T>((IDRelative)id.identifier);
		}
	}
}
