/*
 * The root attribute holds one PrefetchDirective bit set, and subclasses read or change single
 * flags through the protected mask indexer.
 */
using UnityEngine;

namespace Facepunch.Prefetch {

	using System;

	public abstract class PrefetchBaseAttribute : Attribute {

		protected PrefetchDirective directive;

		protected bool this[PrefetchDirective mask] {
			// The getter is true only if every bit of the mask is set, so a mask of This|Child
			// needs both bits.
			get { return (directive & mask) == mask; }
			set
			{
				if (value)
					directive |= mask;
				else
					directive &= ~mask;
			}
		}

		public PrefetchDirective Directive {
			get { return directive; }
		}

		protected PrefetchBaseAttribute(PrefetchDirective directive) {
			this.directive = directive;
		}
	}
}
