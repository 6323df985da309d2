/*
 * A repeatable field attribute that carries only the This flag and has no name-mask options.
 */
using System;
using Facepunch.Prefetch;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public sealed class PrefetchComponentAttribute : PrefetchBaseAttribute {
	public PrefetchComponentAttribute() : base(PrefetchDirective.This) {}
}
