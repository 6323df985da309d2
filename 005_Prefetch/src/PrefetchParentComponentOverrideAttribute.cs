/*
 * The class-level, repeatable form of the parent attribute, which names its target member and
 * reuses This|Parent.
 */
using System;
using Facepunch.Prefetch;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public sealed class PrefetchParentComponentOverrideAttribute : PrefetchBaseNameMaskOverrideAttribute {
	public PrefetchParentComponentOverrideAttribute(string member) : base(member, PrefetchParentComponentAttribute.baseDirectives) {}
}
