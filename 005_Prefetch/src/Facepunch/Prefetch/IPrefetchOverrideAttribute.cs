/*
 * The contract shared by both override base classes: the type to override and the name of the
 * member.
 */
using System;

namespace Facepunch.Prefetch {
	interface IPrefetchOverrideAttribute {
		Type OverrideType { get; }
		string Member { get; }
	}
}
