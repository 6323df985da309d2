/*
 * A repeatable field attribute whose directive starts as This|Child, plus the inherited name-mask
 * options.
 */
using System;
using Facepunch.Prefetch;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public sealed class PrefetchChildComponentAttribute : PrefetchBaseNameMaskAttribute {
	
	/// <summary>
	/// The class-level override attribute uses this public constant, so both start from the same
	/// flags.
	/// </summary>
	public const PrefetchDirective baseDirectives = PrefetchDirective.This | PrefetchDirective.Child;
	
	public PrefetchChildComponentAttribute() : base(baseDirectives) {}
}
