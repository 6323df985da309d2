/*
 * Handles the override member and type in the same way as the name-mask override base, but builds
 * on the plain base attribute, so it has no name-mask options.
 */
using System;

namespace Facepunch.Prefetch {
	public abstract class PrefetchBaseOverrideAttribute : PrefetchBaseAttribute, IPrefetchOverrideAttribute {
		
		private Type overrideType;
		private string member;

		public Type OverrideType {
			get { return overrideType; }
			set {
				overrideType = value;
				this[PrefetchDirective.OverrideType] = overrideType != null;
			}
		}

		public string Member {
			get { return member; }
		}

		/// <summary>
		/// For example, member "x" with This gives This|Override (33), while a null member gives
		/// This (1).
		/// </summary>
		protected PrefetchBaseOverrideAttribute(string member, PrefetchDirective directive) : base(string.IsNullOrEmpty(member) ? directive : (directive | PrefetchDirective.Override)) {
			this.member = member;
		}

	}
}
