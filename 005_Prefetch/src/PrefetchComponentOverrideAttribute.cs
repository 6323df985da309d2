/*
 * Marks a class with repeatable attributes that each hand a member name to the base override,
 * always using PrefetchDirective.This.
 */
using System;
using Facepunch.Prefetch;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public sealed class PrefetchComponentOverrideAttribute : PrefetchBaseOverrideAttribute
{
    public PrefetchComponentOverrideAttribute(string member) : base(member, PrefetchDirective.This) { }
}
