/*
 * Adds name-mask, inclusion and case-sensitivity options to the base attribute. Each property is a
 * view over one directive flag, so setting any of them changes the shared directive value.
 */
namespace Facepunch.Prefetch {

	public abstract class PrefetchBaseNameMaskAttribute : PrefetchBaseAttribute {

		private string nameMask;

		public string NameMask {
			// Returns an empty string instead of the stored text whenever the NameMask flag is
			// clear.
			get { return this[PrefetchDirective.NameMask] ? nameMask : ""; }
			set
			{
				// Null or empty input clears both the text and the flag, so the property then
				// reads back as empty.
				if (string.IsNullOrEmpty(value))
				{
					nameMask = null;
					this[PrefetchDirective.NameMask] = false;
				}
				else
				{
					nameMask = value;
					this[PrefetchDirective.NameMask] = true;
				}
			}
		}

		/// <summary>
		/// NonInclusive and Inclusive are opposite views of the This flag, so setting one also
		/// flips the other.
		/// </summary>
		public bool NonInclusive {
			get { return !this[PrefetchDirective.This]; }
			set { this[PrefetchDirective.This] = !value; }
		}

		public bool Inclusive {
			get { return this[PrefetchDirective.This]; }
			set { this[PrefetchDirective.This] = value; }
		}

		public bool CaseSensitive {
			get { return this[PrefetchDirective.CaseSensitive]; }
			set { this[PrefetchDirective.CaseSensitive] = value; }
		}

		protected PrefetchBaseNameMaskAttribute(PrefetchDirective directive) : base(directive) {}
	}
}
