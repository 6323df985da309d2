/*
 * Inspector attribute that tags a matrix field with its KIND, label, tooltip and, for most kinds,
 * a property index. The three public constructors split kinds by their order relative to
 * KIND.FLOAT. FLOAT needs a default value and an index, kinds after FLOAT need an index, and kinds
 * before FLOAT must have none.
 */
using System;
using UnityEngine;

namespace Facepunch.Movement
{
    sealed class FIELDAttribute : PropertyAttribute
    {
      public readonly KIND KIND;
      public readonly string NAME;
      public readonly string TOOLTIP;
      public readonly int PROPERTY_INDEX;
      public readonly bool HAS_PROPERTY_INDEX;
      public readonly float FLOAT_DEFAULT;
      public int INDENT { get; set; }
      /// <summary>
      /// Shared by the public constructors. float.NegativeInfinity marks that no float default was
      /// given, and HAS_PROPERTY_INDEX false goes with an index of 0.
      /// </summary>
      FIELDAttribute ( KIND KIND, string NAME, string TOOLTIP, int PROPERTY_INDEX, bool HAS_PROPERTY_INDEX, float FLOAT_DEFAULT ) {
        this .KIND = KIND;
        this .NAME = NAME;
        this .TOOLTIP = TOOLTIP;
        this .PROPERTY_INDEX = PROPERTY_INDEX;
        this .HAS_PROPERTY_INDEX = HAS_PROPERTY_INDEX;
        this .FLOAT_DEFAULT = FLOAT_DEFAULT;
      }
      public FIELDAttribute ( float FLOAT_DEFAULT, string NAME, string TOOLTIP, int PROPERTY_INDEX ) : this ( KIND .FLOAT, NAME, TOOLTIP, PROPERTY_INDEX, true, FLOAT_DEFAULT ) {
      }
      public FIELDAttribute ( KIND KIND, string NAME, string TOOLTIP, int PROPERTY_INDEX ) : this ( KIND, NAME, TOOLTIP, PROPERTY_INDEX, true, float .NegativeInfinity ) {
        if ( KIND == KIND .FLOAT )
          throw new ArgumentException ( "You should use the FLOAT_DEFAULT constructor for floats", "KIND" );
        if ( KIND < KIND .FLOAT )
          throw new ArgumentOutOfRangeException ( "KIND", KIND, "You can't define a property index for that kind" );
      }
      public FIELDAttribute ( KIND KIND, string NAME, string TOOLTIP ) : this ( KIND, NAME, TOOLTIP, 0, false, float .NegativeInfinity ) {
        if ( KIND >= KIND .FLOAT )
          throw new ArgumentOutOfRangeException ( "KIND", KIND, "You must provide a PROPERTY_INDEX for that kind" );
      }
    }
}
