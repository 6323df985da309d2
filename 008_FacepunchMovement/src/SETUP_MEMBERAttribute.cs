/*
 * Attribute that tags a setup field with the page it belongs to, a display name and a tooltip.
 */
using System;


namespace Facepunch.Movement
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    internal sealed class SETUP_MEMBERAttribute : Attribute
    {
        public readonly KIND PAGE;
        public readonly string NAME;
        public readonly string TOOLTIP;

        public SETUP_MEMBERAttribute(KIND PAGE, string NAME, string TOOLTIP)
        {
            // Relies on KIND ordering: any kind before ANIMATION_INDEX except NAME is rejected
            // when the attribute is constructed.
            if (PAGE < KIND.ANIMATION_INDEX && PAGE != KIND.NAME)
                throw new ArgumentOutOfRangeException("PAGE", PAGE, "must be >= ANIMATION_INDEX or NAME if global");
            this.PAGE = PAGE;
            this.NAME = NAME;
            this.TOOLTIP = TOOLTIP;
        }
    }
}
