/*
 * Tags a class with a kind, a plural display name and a tooltip. The constructor runs whenever the
 * attribute is read by reflection, so any kind whose byte value is 3 or less throws at that point.
 */
using System;

namespace Facepunch.Movement
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	internal sealed class MATRIXAttribute : Attribute
	{
		public readonly KIND KIND;
		public readonly string NAME_PLURAL;
		public readonly string TOOLTIP;

		public MATRIXAttribute(KIND KIND, string NAME_PLURAL, string TOOLTIP)
		{
			this.KIND = KIND;
			this.NAME_PLURAL = NAME_PLURAL;
			this.TOOLTIP = TOOLTIP;
			if ((byte)KIND <= 3)
				throw new ArgumentOutOfRangeException
				(
					nameof(KIND), KIND,
					"Only matrix kinds can be used with this attribute"
				);
		}
	}
}
