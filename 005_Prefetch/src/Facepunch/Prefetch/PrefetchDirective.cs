/*
 * Single-bit flags that attributes combine with OR into one directive, so This|Child is 3.
 */
namespace Facepunch.Prefetch {
	public enum PrefetchDirective {
		This			= 1 << 0,
		Child			= 1 << 1,
		Parent			= 1 << 2,
		NameMask		= 1 << 3,
		CaseSensitive	= 1 << 4,
		Override		= 1 << 5,
		OverrideType	= 1 << 6
	}
}
