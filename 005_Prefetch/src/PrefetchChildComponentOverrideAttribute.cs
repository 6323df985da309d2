/*
 * The class-level, repeatable form of the child attribute, which names its target member and
 * reuses the child attribute's starting flags.
 */
using System;
using Facepunch.Prefetch;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public sealed class PrefetchChildComponentOverrideAttribute : PrefetchBaseNameMaskOverrideAttribute {
	public PrefetchChildComponentOverrideAttribute(string member) : base(member, PrefetchChildComponentAttribute.baseDirectives) {}
}
