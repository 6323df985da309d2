/*
 * Labels a setup array for the inspector; the constructor rejects KIND.FLOAT and every kind
 * ordered before it, so only kinds after FLOAT can be used.
 */
using System;
using UnityEngine;

namespace Facepunch.Movement
{
    sealed class MEMBER_ARRAYAttribute : PropertyAttribute
    {
      public readonly KIND KIND;
      public readonly string NAME;
      public readonly string TOOLTIP;
      public MEMBER_ARRAYAttribute ( KIND KIND, string NAME, string TOOLTIP ) {
        this .KIND = KIND;
        this .NAME = NAME;
        this .TOOLTIP = TOOLTIP;
        if ( KIND <= KIND .FLOAT )
          throw new ArgumentOutOfRangeException ( "KIND", KIND, "Only matrix kinds can be used with this attribute" );
      }
    }
}
