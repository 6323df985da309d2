/*
 * A name-mask attribute that points at another member, named at construction, and can also carry a
 * type to override.
 */
using System;

namespace Facepunch.Prefetch {
	public abstract class PrefetchBaseNameMaskOverrideAttribute : PrefetchBaseNameMaskAttribute, IPrefetchOverrideAttribute {
		
		private Type overrideType;
		private string member;

		public Type OverrideType {
			get { return overrideType; }
			set {
				overrideType = value;
				// The OverrideType flag tracks whether a type is present, so assigning null clears
				// it.
				this[PrefetchDirective.OverrideType] = overrideType != null;
			}
		}

		public string Member {
			get { return member; }
		}

		/// <summary>
		/// Override is added only for a non-empty member name, and null or empty keeps the
		/// directive unchanged.
		/// </summary>
		protected PrefetchBaseNameMaskOverrideAttribute(string member, PrefetchDirective directive) : base(string.IsNullOrEmpty(member) ? directive : (directive | PrefetchDirective.Override)) {
			this.member = member;
		}

	}
}
