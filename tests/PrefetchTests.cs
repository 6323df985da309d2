/*
 * Checks how the prefetch attributes turn their settings into PrefetchDirective bits. Marked
 * carries two class-level override attributes and three field attributes, and the helpers read
 * them back through reflection, so each Directive is the one the attribute built from its own
 * properties.
 */
using System;
using System.Reflection;
using Facepunch.Prefetch;
using Xunit;

namespace Facepunch.Tests
{
	public class PrefetchTests
	{
		/// <summary>
		/// An empty member name gives this override only This, without the Override bit; the rig
		/// override, with a type and a mask, sets This, Parent, Override, OverrideType and
		/// NameMask.
		/// </summary>
		[PrefetchComponentOverride("")]
		[PrefetchParentComponentOverride("rig", OverrideType = typeof(string), NameMask = "Spine")]
		class Marked
		{
			[PrefetchComponent] public object self;
			/// <summary>
			/// NonInclusive removes This and CaseSensitive adds its bit, leaving Child, NameMask
			/// and CaseSensitive.
			/// </summary>
			[PrefetchChildComponent(NameMask = "Head", NonInclusive = true, CaseSensitive = true)] public object head;
			/// <summary>
			/// An empty name mask sets no NameMask bit, though NameMask still reads back as empty.
			/// </summary>
			[PrefetchParentComponent(NameMask = "")] public object parent;
		}

		static PrefetchDirective FieldDirective(string field)
		{
			return typeof(Marked).GetField(field).GetCustomAttribute<PrefetchBaseAttribute>().Directive;
		}

		static T ClassAttribute<T>() where T : Attribute
		{
			return typeof(Marked).GetCustomAttribute<T>();
		}

		[Fact]
		public void AttributesCarryTheirDirectiveFlags()
		{
			Assert.Equal(PrefetchDirective.This, FieldDirective("self"));
			Assert.Equal(PrefetchDirective.Child | PrefetchDirective.NameMask | PrefetchDirective.CaseSensitive, FieldDirective("head"));
			Assert.Equal(PrefetchDirective.This | PrefetchDirective.Parent, FieldDirective("parent"));
			Assert.Equal("", ((PrefetchParentComponentAttribute)typeof(Marked).GetField("parent").GetCustomAttribute<PrefetchBaseAttribute>()).NameMask);

			var rig = ClassAttribute<PrefetchParentComponentOverrideAttribute>();
			Assert.Equal(PrefetchDirective.This | PrefetchDirective.Parent | PrefetchDirective.Override | PrefetchDirective.OverrideType | PrefetchDirective.NameMask, rig.Directive);
			Assert.Equal("rig", rig.Member);
			Assert.Equal(PrefetchDirective.This, ClassAttribute<PrefetchComponentOverrideAttribute>().Directive);
		}

		[Fact]
		public void ClearingAMaskOrTypeDropsItsBit()
		{
			// Setting NameMask and OverrideType to null drops their bits, after which NameMask
			// reads as an empty string; Inclusive false removes This, leaving Child and Override.
			var attr = new PrefetchChildComponentOverrideAttribute("m") { NameMask = "x", OverrideType = typeof(int) };
			attr.NameMask = null;
			attr.OverrideType = null;
			attr.Inclusive = false;
			Assert.Equal(PrefetchDirective.Child | PrefetchDirective.Override, attr.Directive);
			Assert.Equal("", attr.NameMask);
		}
	}
}
