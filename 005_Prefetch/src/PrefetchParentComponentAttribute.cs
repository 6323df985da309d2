/*
 * A repeatable field attribute whose directive starts as This|Parent, plus the inherited name-mask
 * options.
 */
using System;
using Facepunch.Prefetch;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public sealed class PrefetchParentComponentAttribute : PrefetchBaseNameMaskAttribute {

	/// <summary>
	/// The parent override attribute shares this constant, so both begin from This|Parent, which
	/// has the value 5.
	/// </summary>
	public const PrefetchDirective baseDirectives = PrefetchDirective.This | PrefetchDirective.Parent;

	public PrefetchParentComponentAttribute() : base(baseDirectives) {}
}
