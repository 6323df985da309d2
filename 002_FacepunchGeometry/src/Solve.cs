using UnityEngine;

namespace Facepunch.Geometry
{
  /// <summary>
  /// Static geometry solver. Every shape pair has an IntersectDirect overload that tests the shapes
  /// as given, and an Intersect overload that first reduces each shape through MinimalGeometry.
  /// Arguments always go in the order Box, Capsule, Line, Sphere, Point.
  /// </summary>
  public static class Solve
  {
    // Rounding
    public const float kEps = 1E-45f;
    public const float kZero = 0;
    public const float kOne = 1;
    public const float kHalf = 0.5f;
    // Infinity
    public const float kPInf = float.PositiveInfinity;
    public const float kNInf = float.NegativeInfinity;
    // Normalization
    public const float kUnit3 = (float)(0.57735026918962576450914878050196 /*Math.Sqrt(1d / 3d)*/);
    // Box Corner Bits
    public const int kBitX = 1;
    public const int kBitY = 2;
    public const int kBitZ = 4;
    public const int kCornerBegin = 0;
    /// <summary>
    /// Exclusive upper bound, so loops from kCornerBegin visit all 8 corners.
    /// </summary>
    public const int kCornerEnd = 8;
    // Box Corner -> World Sign
    public const int kBitXPositive = 1;
    public const int kBitXNegative = 0;
    public const int kBitYPositive = 2;
    public const int kBitYNegative = 0;
    public const int kBitZPositive = 4;
    public const int kBitZNegative = 0;
    // Argument Order
    const bool kReverseIsError = true;
    const string kReverseMessage = "Reverse Argument Order Please";
    /// <summary>
    /// Squared length that leaves out zero components. The result matches x*x + y*y + z*z. Example:
    /// (3, 0, 4) gives 9 + 16 = 25.
    /// </summary>
    public static float SquareLength(float x, float y, float z)
    {
      if (x < kEps && x > -kEps)
      {
        if (y < kEps && y > -kEps)
          if (z < kEps && z > -kEps)
            return 0;
          else
            return z * z;
        else if (z < kEps && z > -kEps)
          return y * y;
        else
          return y * y + z * z;
      }
      else if (y < kEps && y > -kEps)
      {
        if (z < kEps && z > -kEps)
          return x * x;
        else
          return x * x + z * z;
      }
      else if (z < kEps && z > -kEps)
      {
        return x * x + y * y;
      }
      else
      {
        return x * x + y * y + z * z;
      }
    }
    /// <summary>
    /// Two-component form of SquareLength, with the same zero-skipping rule.
    /// </summary>
    public static float SquareLength(float y, float z)
    {
      if (y < kEps && y > -kEps)
        if (z < kEps && z > -kEps)
          return 0;
        else
          return z * z;
      else if (z < kEps && z > -kEps)
        return y * y;
      else
        return y * y + z * z;
    }
    public static float SquareLength(float z)
    {
      if (z < kEps && z > -kEps)
        return 0;
      else
        return z * z;
    }
    /// <summary>
    /// Length with no square root when at most one component is nonzero: that component's magnitude
    /// is returned directly. Example: (-2, 0, 0) gives 2, and (3, 4, 0) gives SquareRoot(25) = 5.
    /// </summary>
    public static float Length(float x, float y, float z)
    {
      float square;
      if (x >= kEps)
      {
        if (y >= kEps || y <= -kEps)
        {
          if (z >= kEps || z <= -kEps)
          {
            square = x * x + y * y + z * z;
          }
          else
          {
            square = x * x + y * y;
          }
        }
        else if (z >= kEps || z <= -kEps)
        {
          square = x * x + z * z;
        }
        else
        {
          return x;
        }
      }
      else if (x <= -kEps)
      {
        if (y >= kEps || y <= -kEps)
        {
          if (z >= kEps || z <= -kEps)
          {
            square = x * x + y * y + z * z;
          }
          else
          {
            square = x * x + y * y;
          }
        }
        else if (z >= kEps || z <= -kEps)
        {
          square = x * x + z * z;
        }
        else
        {
          return -x;
        }
      }
      else if (y >= kEps)
      {
        if (z >= kEps || z <= -kEps)
        {
          square = y * y + z * z;
        }
        else
        {
          return y;
        }
      }
      else if (y <= -kEps)
      {
        if (z >= kEps || z <= -kEps)
        {
          square = y * y + z * z;
        }
        else
        {
          return -y;
        }
      }
      else
      {
        // Only z can be nonzero here. Positive z returns itself, and any other value returns its
        // negation.
        if (z >= kEps)
        {
          return z;
        }
        if (z <= kEps)
        {
          return -z;
        }
        return 0;
      }
      return SquareRoot(square);
    }
    /// <summary>
    /// Two-component Length, following the same rules as the three-component form.
    /// </summary>
    public static float Length(float y, float z)
    {
      float square;
      if (y >= kEps)
      {
        if (z >= kEps || z <= -kEps)
        {
          square = y * y + z * z;
        }
        else
        {
          return y;
        }
      }
      else if (y <= -kEps)
      {
        if (z >= kEps || z <= -kEps)
        {
          square = y * y + z * z;
        }
        else
        {
          return -y;
        }
      }
      else
      {
        if (z >= kEps)
        {
          return z;
        }
        if (z <= kEps)
        {
          return -z;
        }
        return 0;
      }
      return SquareRoot(square);
    }
    /// <summary>
    /// Returns z when it is at least kEps, and -z otherwise.
    /// </summary>
    public static float Length(float z)
    {
      if (z >= kEps)
      {
        return z;
      }
      if (z <= kEps)
      {
        return -z;
      }
      return 0;
    }
    /// <summary>
    /// Zero input returns 0 without calling Mathf.Sqrt. Every other value is passed through
    /// unchanged.
    /// </summary>
    public static float SquareRoot(float x)
    {
      float round;
      if (x >= kEps)
      {
        round = x;
      }
      else if (x <= -kEps)
      {
        round = x;
      }
      else
      {
        return 0;
      }
      return Mathf.Sqrt(round);
    }
    /// <summary>
    /// Closest points between the infinite lines through A and B, given as fractions t along
    /// A.A-&gt;A.B and B.A-&gt;B.B. Fractions are unclamped, so values outside 0..1 lie beyond the
    /// endpoints. Returns false only when the determinant is zero, meaning the directions are
    /// parallel; AFraction is then the projection of B.A onto A.
    /// </summary>
    public static bool InfiniteClosest(Line A, out float AFraction, Line B, out float BFraction)
    {
      bool refle;
      Vector AD = new Vector(A.B.x - A.A.x, A.B.y - A.A.y, A.B.z - A.A.z);
      // A has zero length, so A is a point. AFraction stays 0, and the result is always true.
      if (AD.x > -kEps && AD.x < kEps && AD.y > -kEps && AD.y < kEps && AD.z > -kEps && AD.z < kEps)
      {
        refle = true;
        AFraction = kZero;
        Vector BD = new Vector(B.B.x - B.A.x, B.B.y - B.A.y, B.B.z - B.A.z);
        // Both are points. Both fractions are 0.
        if (BD.x > -kEps && BD.x < kEps && BD.y > -kEps && BD.y < kEps && BD.z > -kEps && BD.z < kEps)
        {
          BFraction = kZero;
        }
        else
        {
          Vector ABO = new Vector(A.A.x - B.A.x, A.A.y - B.A.y, A.A.z - B.A.z);
          // Projection of point A.A onto line B: t = (A.A - B.A)·BD / |BD|².
          BFraction = (ABO.x * BD.x + ABO.y * BD.y + ABO.z * BD.z) / (BD.x * BD.x + BD.y * BD.y + BD.z * BD.z);
        }
      }
      else
      {
        Vector BD = new Vector(B.B.x - B.A.x, B.B.y - B.A.y, B.B.z - B.A.z);
        if (BD.x > -kEps && BD.x < kEps && BD.y > -kEps && BD.y < kEps && BD.z > -kEps && BD.z < kEps)
        {
          BFraction = 0;
          refle = true;
          Vector BAO = new Vector(B.A.x - A.A.x, B.A.y - A.A.y, B.A.z - A.A.z);
          AFraction = (BAO.x * AD.x + BAO.y * AD.y + BAO.z * AD.z) / (AD.x * AD.x + AD.y * AD.y + AD.z * AD.z);
        }
        else
        {
          Vector ABO = new Vector(A.A.x - B.A.x, A.A.y - B.A.y, A.A.z - B.A.z);
          // All other cases (positive lengths):
          float ABBA = ABO.x * BD.x + ABO.y * BD.y + ABO.z * BD.z;
          float BAAD = BD.x * AD.x + BD.y * AD.y + BD.z * AD.z;
          float ABAD = ABO.x * AD.x + ABO.y * AD.y + ABO.z * AD.z;
          float BABD = BD.x * BD.x + BD.y * BD.y + BD.z * BD.z;
          float ADAD = AD.x * AD.x + AD.y * AD.y + AD.z * AD.z;
          // demni = |AD|²|BD|² - (AD·BD)², which is zero exactly when the directions are parallel.
          // Worked example: A (0,0,0)->(2,0,0) and B (1,1,-1)->(1,1,1) give ABBA 2, BAAD 0, ABAD
          // -2, BABD 4, ADAD 4. That makes demni 16, AA 8, AFraction 0.5 and BFraction (2 + 0) / 4
          // = 0.5, so the closest points are (1,0,0) and (1,1,0).
          float demni = ADAD * BABD - BAAD * BAAD;
          refle = demni <= -kEps || demni >= kEps;
          float AA = ABBA * BAAD - ABAD * BABD;
          float sapient = refle ? AA / demni : -ABAD / ADAD;
          AFraction = sapient;
          // B's fraction is the projection onto B of the point at AFraction on A.
          BFraction = (ABBA + BAAD * sapient) / BABD;
        }
      }
      return refle;
    }
    /// <summary>
    /// One-sided finite solve. The infinite-line fraction for A is clamped to 0..1 first, and only
    /// then is the point at that clamped fraction projected onto B and clamped. Because A is
    /// clamped before B, the pair can miss the true closest pair when A's clamp moves the point.
    /// FiniteClosest covers this by also running the solve with A and B swapped.
    /// </summary>
    static bool FiniteClosestA(Line A, out float AFraction, Line B, out float BFraction)
    {
      bool refle;
      float aclaim;
      Vector AD = new Vector(A.B.x - A.A.x, A.B.y - A.A.y, A.B.z - A.A.z);
      if (AD.x > -kEps && AD.x < kEps && AD.y > -kEps && AD.y < kEps && AD.z > -kEps && AD.z < kEps)
      {
        refle = true;
        AFraction = kZero;
        Vector BD = new Vector(B.B.x - B.A.x, B.B.y - B.A.y, B.B.z - B.A.z);
        if (BD.x > -kEps && BD.x < kEps && BD.y > -kEps && BD.y < kEps && BD.z > -kEps && BD.z < kEps)
        {
          BFraction = kZero;
        }
        else
        {
          Vector ABO = new Vector(A.A.x - B.A.x, A.A.y - B.A.y, A.A.z - B.A.z);
          float floc = (ABO.x * BD.x + ABO.y * BD.y + ABO.z * BD.z) / (BD.x * BD.x + BD.y * BD.y + BD.z * BD.z);
          // Point A against segment B: the projection is clamped so it stays on B.
          if (floc > kOne)
          {
            BFraction = kOne;
          }
          else if (floc < kZero)
          {
            BFraction = kZero;
          }
          else
          {
            BFraction = floc;
          }
        }
      }
      else
      {
        Vector BD = new Vector(B.B.x - B.A.x, B.B.y - B.A.y, B.B.z - B.A.z);
        if (BD.x > -kEps && BD.x < kEps && BD.y > -kEps && BD.y < kEps && BD.z > -kEps && BD.z < kEps)
        {
          BFraction = 0;
          refle = true;
          Vector BAO = new Vector(B.A.x - A.A.x, B.A.y - A.A.y, B.A.z - A.A.z);
          float floc = (BAO.x * AD.x + BAO.y * AD.y + BAO.z * AD.z) / (AD.x * AD.x + AD.y * AD.y + AD.z * AD.z);
          if (floc > kOne)
          {
            AFraction = kOne;
          }
          else if (floc < kZero)
          {
            AFraction = kZero;
          }
          else
          {
            AFraction = floc;
          }
        }
        else
        {
          Vector ABO = new Vector(A.A.x - B.A.x, A.A.y - B.A.y, A.A.z - B.A.z);
          // All other cases (positive lengths):
          float ABBA = ABO.x * BD.x + ABO.y * BD.y + ABO.z * BD.z;
          float BAAD = BD.x * AD.x + BD.y * AD.y + BD.z * AD.z;
          float ABAD = ABO.x * AD.x + ABO.y * AD.y + ABO.z * AD.z;
          float BABD = BD.x * BD.x + BD.y * BD.y + BD.z * BD.z;
          float ADAD = AD.x * AD.x + AD.y * AD.y + AD.z * AD.z;
          float demni = ADAD * BABD - BAAD * BAAD;
          refle = demni <= -kEps || demni >= kEps;
          float AA = ABBA * BAAD - ABAD * BABD;
          float sapient = refle ? AA / demni : -ABAD / ADAD;
          // A's fraction is clamped before B is computed from it; this ordering is what the
          // one-sided solve depends on.
          if (sapient > kOne)
          {
            sapient = kOne;
          }
          else if (sapient < kZero)
          {
            sapient = kZero;
          }
          aclaim = sapient;
          // B is projected from the clamped point on A, not from the unclamped infinite solution.
          float floc = (ABBA + BAAD * sapient) / BABD;
          if (floc >= kOne)
          {
            BFraction = kOne;
          }
          else if (floc <= kZero)
          {
            BFraction = kZero;
          }
          else
          {
            BFraction = floc;
          }
          AFraction = aclaim;
        }
      }
      return refle;
    }
    /// <summary>
    /// Runs the one-sided solve in both orders and keeps whichever pair of points lies closer. On a
    /// tie, the swapped-order result wins, because the comparison is a strict &lt;. Output
    /// fractions are always within 0..1.
    /// </summary>
    public static bool FiniteClosest(Line A, out float AFraction, Line B, out float BFraction)
    {
      float supple, aclaim, reverseA, reverseB;
      bool refle = FiniteClosestA(A, out supple, B, out aclaim);
      // Swapped call. Its outputs come back as (B fraction, A fraction), so they are stored as
      // reverseB and reverseA.
      bool demni = FiniteClosestA(B, out reverseB, A, out reverseA);
      if (SquareLength(A.A.x + (A.B.x - A.A.x) * supple - (B.A.x + (B.B.x - B.A.x) * aclaim), (A.A.y + (A.B.y - A.A.y) * supple - (B.A.y + (B.B.y - B.A.y) * aclaim)), (A.A.z + (A.B.z - A.A.z) * supple - (B.A.z + (B.B.z - B.A.z) * aclaim))) < SquareLength(A.A.x + (A.B.x - A.A.x) * reverseA - (B.A.x + (B.B.x - B.A.x) * reverseB), (A.A.y + (A.B.y - A.A.y) * reverseA - (B.A.y + (B.B.y - B.A.y) * reverseB)), (A.A.z + (A.B.z - A.A.z) * reverseA - (B.A.z + (B.B.z - B.A.z) * reverseB))))
      {
        AFraction = supple;
        BFraction = aclaim;
        return refle;
      }
      else
      {
        AFraction = reverseA;
        BFraction = reverseB;
        return demni;
      }
    }
    /// <summary>
    /// Squared distance between the closest points of the infinite lines. For parallel lines the
    /// fractions come from InfiniteClosest's zero-determinant case.
    /// </summary>
    public static float InfiniteDistanceSquared(Line A, Line B)
    {
      float AFraction, BFraction;
      InfiniteClosest(A, out AFraction, B, out BFraction);
      return SquareLength(A.A.x + (A.B.x - A.A.x) * AFraction - (B.A.x + (B.B.x - B.A.x) * BFraction), A.A.y + (A.B.y - A.A.y) * AFraction - (B.A.y + (B.B.y - B.A.y) * BFraction), A.A.z + (A.B.z - A.A.z) * AFraction - (B.A.z + (B.B.z - B.A.z) * BFraction));
    }
    /// <summary>
    /// Squared distance between the closest points of the two segments. Fractions at 0 or 1 use the
    /// stored endpoints directly instead of interpolating.
    /// </summary>
    public static float FiniteDistanceSquared(Line A, Line B)
    {
      float foot, magi;
      FiniteClosest(A, out foot, B, out magi);
      if (foot <= kZero)
      {
        if (magi <= kZero)
        {
          return SquareLength(A.A.x - B.A.x, A.A.y - B.A.y, A.A.z - B.A.z);
        }
        else if (magi >= kOne)
        {
          return SquareLength(A.A.x - B.B.x, A.A.y - B.B.y, A.A.z - B.B.z);
        }
        else
        {
          return SquareLength(A.A.x - (B.A.x + (B.B.x - B.A.x) * magi), (A.A.y - (B.A.y + (B.B.y - B.A.y) * magi)), (A.A.z - (B.A.z + (B.B.z - B.A.z) * magi)));
        }
      }
      else if (foot >= kOne)
      {
        if (magi <= kZero)
        {
          return SquareLength(A.B.x - B.A.x, A.B.y - B.A.y, A.B.z - B.A.z);
        }
        else if (magi >= kOne)
        {
          return SquareLength(A.B.x - B.B.x, A.B.y - B.B.y, A.B.z - B.B.z);
        }
        else
        {
          return SquareLength(A.B.x - (B.A.x + (B.B.x - B.A.x) * magi), (A.B.y - (B.A.y + (B.B.y - B.A.y) * magi)), (A.B.z - (B.A.z + (B.B.z - B.A.z) * magi)));
        }
      }
      else
      {
        if (magi <= kZero)
        {
          return SquareLength(A.A.x + (A.B.x - A.A.x) * foot - B.A.x, A.A.y + (A.B.y - A.A.y) * foot - B.A.y, A.A.z + (A.B.z - A.A.z) * foot - B.A.z);
        }
        else if (magi >= kOne)
        {
          return SquareLength(A.A.x + (A.B.x - A.A.x) * foot - B.B.x, A.A.y + (A.B.y - A.A.y) * foot - B.B.y, A.A.z + (A.B.z - A.A.z) * foot - B.B.z);
        }
        else
        {
          return SquareLength(A.A.x + (A.B.x - A.A.x) * foot - (B.A.x + (B.B.x - B.A.x) * magi), (A.A.y + (A.B.y - A.A.y) * foot - (B.A.y + (B.B.y - B.A.y) * magi)), (A.A.z + (A.B.z - A.A.z) * foot - (B.A.z + (B.B.z - B.A.z) * magi)));
        }
      }
    }
    /// <summary>
    /// Between.A lies on line A and Between.B lies on line B, both taken at the unclamped
    /// fractions. The return value is InfiniteClosest's parallel flag.
    /// </summary>
    public static bool InfiniteClosestLine(Line A, out float AFraction, Line B, out float BFraction, out Line Between)
    {
      float foot, magi;
      bool modish = InfiniteClosest(A, out foot, B, out magi);
      AFraction = foot;
      BFraction = magi;
      Between.A.x = A.A.x + (A.B.x - A.A.x) * foot;
      Between.A.y = A.A.y + (A.B.y - A.A.y) * foot;
      Between.A.z = A.A.z + (A.B.z - A.A.z) * foot;
      Between.B.x = B.A.x + (B.B.x - B.A.x) * magi;
      Between.B.y = B.A.y + (B.B.y - B.A.y) * magi;
      Between.B.z = B.A.z + (B.B.z - B.A.z) * magi;
      return modish;
    }
    public static bool InfiniteClosestLine(Line A, Line B, out Line Between)
    {
      float AFraction, BFraction;
      return InfiniteClosestLine(A, out AFraction, B, out BFraction, out Between);
    }
    /// <summary>
    /// Segment version: fractions at or beyond 0 or 1 snap to the exact endpoints. The return value
    /// passes through FiniteClosest's flag.
    /// </summary>
    public static bool FiniteClosestLine(Line A, out float AFraction, Line B, out float BFraction, out Line Between)
    {
      float foot, magi;
      bool modish = FiniteClosest(A, out foot, B, out magi);
      if (foot <= kZero)
      {
        AFraction = kZero;
        Between.A.x = A.A.x;
        Between.A.y = A.A.y;
        Between.A.z = A.A.z;
      }
      else if (foot >= kOne)
      {
        AFraction = kOne;
        Between.A.x = A.B.x;
        Between.A.y = A.B.y;
        Between.A.z = A.B.z;
      }
      else
      {
        AFraction = foot;
        Between.A.x = A.A.x + (A.B.x - A.A.x) * foot;
        Between.A.y = A.A.y + (A.B.y - A.A.y) * foot;
        Between.A.z = A.A.z + (A.B.z - A.A.z) * foot;
      }
      if (magi <= kZero)
      {
        BFraction = kZero;
        Between.B.x = B.A.x;
        Between.B.y = B.A.y;
        Between.B.z = B.A.z;
      }
      else if (magi >= kOne)
      {
        BFraction = kOne;
        Between.B.x = B.B.x;
        Between.B.y = B.B.y;
        Between.B.z = B.B.z;
      }
      else
      {
        BFraction = magi;
        Between.B.x = B.A.x + (B.B.x - B.A.x) * magi;
        Between.B.y = B.A.y + (B.B.y - B.A.y) * magi;
        Between.B.z = B.A.z + (B.B.z - B.A.z) * magi;
      }
      return modish;
    }
    public static bool FiniteClosestLine(Line A, Line B, out Line Between)
    {
      float AFraction, BFraction;
      return FiniteClosestLine(A, out AFraction, B, out BFraction, out Between);
    }
    /// <summary>
    /// Box and Other are oriented boxes. X, Y and Z are the axes; the dot products below treat them
    /// as orthonormal, which makes them a rotation into Box's local frame. Size is the full extent,
    /// so kHalf turns it into half-extents.
    /// </summary>
    public static bool IntersectDirect(Box Box, Box Other)
    {
      // Other's center relative to Box, followed by its projection onto Box's axes.
      Point OCenter = new Point(Other.Center.x - Box.Center.x, Other.Center.y - Box.Center.y, Other.Center.z - Box.Center.z);
      Box Box2 = default(Box);
      Box2.Center.x = Box.X.x * OCenter.x + Box.X.y * OCenter.y + Box.X.z * OCenter.z;
      Box2.Center.y = Box.Y.x * OCenter.x + Box.Y.y * OCenter.y + Box.Y.z * OCenter.z;
      Box2.Center.z = Box.Z.x * OCenter.x + Box.Z.y * OCenter.y + Box.Z.z * OCenter.z;
      Scale Boxex = new Scale(Box.Size.x * kHalf, Box.Size.y * kHalf, Box.Size.z * kHalf);
      Vector BoxX = new Vector(Box.X.x, Box.X.y, Box.X.z);
      Vector BoxY = new Vector(Box.Y.x, Box.Y.y, Box.Y.z);
      Vector BoxZ = new Vector(Box.Z.x, Box.Z.y, Box.Z.z);
      // Other's axes scaled by its half-extents, so that center ± X ± Y ± Z reaches its corners.
      Scale OtherXBoxex = new Scale(Other.Size.x * kHalf, Other.Size.y * kHalf, Other.Size.z * kHalf);
      Vector OtherXX = new Vector(Other.X.x * OtherXBoxex.x, Other.X.y * OtherXBoxex.x, Other.X.z * OtherXBoxex.x);
      Vector OtherXY = new Vector(Other.Y.x * OtherXBoxex.y, Other.Y.y * OtherXBoxex.y, Other.Y.z * OtherXBoxex.y);
      Vector OtherXZ = new Vector(Other.Z.x * OtherXBoxex.z, Other.Z.y * OtherXBoxex.z, Other.Z.z * OtherXBoxex.z);
      // Box2 holds Other's half-axis vectors rotated into Box's local frame. Box2.X.x is Box's X
      // axis dotted with Other's scaled X axis, and so on.
      Box2.X.x = BoxX.x * OtherXX.x + BoxX.y * OtherXX.y + BoxX.z * OtherXX.z;
      Box2.Y.x = BoxX.x * OtherXY.x + BoxX.y * OtherXY.y + BoxX.z * OtherXY.z;
      Box2.Z.x = BoxX.x * OtherXZ.x + BoxX.y * OtherXZ.y + BoxX.z * OtherXZ.z;
      Box2.X.y = BoxY.x * OtherXX.x + BoxY.y * OtherXX.y + BoxY.z * OtherXX.z;
      Box2.Y.y = BoxY.x * OtherXY.x + BoxY.y * OtherXY.y + BoxY.z * OtherXY.z;
      Box2.Z.y = BoxY.x * OtherXZ.x + BoxY.y * OtherXZ.y + BoxY.z * OtherXZ.z;
      Box2.X.z = BoxZ.x * OtherXX.x + BoxZ.y * OtherXX.y + BoxZ.z * OtherXX.z;
      Box2.Y.z = BoxZ.x * OtherXY.x + BoxZ.y * OtherXY.y + BoxZ.z * OtherXY.z;
      Box2.Z.z = BoxZ.x * OtherXZ.x + BoxZ.y * OtherXZ.y + BoxZ.z * OtherXZ.z;
      float XEnd = Boxex.x;
      // Each of Other's 8 corners in turn. The bits pick the sign of each half-axis, as the corner
      // constants describe.
      for (int bits = kCornerBegin; bits < kCornerEnd; bits++)
      {
        Vector cornerB;
        if ((bits & kBitX) == kBitX)
        {
          cornerB.x = Box2.X.x;
          cornerB.y = Box2.X.y;
          cornerB.z = Box2.X.z;
        }
        else
        {
          cornerB.x = -Box2.X.x;
          cornerB.y = -Box2.X.y;
          cornerB.z = -Box2.X.z;
        }
        if ((bits & kBitY) == kBitY)
        {
          cornerB.x += Box2.Y.x;
          cornerB.y += Box2.Y.y;
          cornerB.z += Box2.Y.z;
        }
        else
        {
          cornerB.x -= Box2.Y.x;
          cornerB.y -= Box2.Y.y;
          cornerB.z -= Box2.Y.z;
        }
        if ((bits & kBitZ) == kBitZ)
        {
          cornerB.x += Box2.Z.x;
          cornerB.y += Box2.Z.y;
          cornerB.z += Box2.Z.z;
        }
        else
        {
          cornerB.x -= Box2.Z.x;
          cornerB.y -= Box2.Z.y;
          cornerB.z -= Box2.Z.z;
        }
        Point corner;
        corner.x = Box2.Center.x + cornerB.x;
        corner.y = Box2.Center.y + cornerB.y;
        corner.z = Box2.Center.z + cornerB.z;
        // On each axis the test passes when the corner lies within -End..End. When the corner lies
        // beyond +End, the test instead checks the mirrored corner (center - offset) against +End.
        // The result is true as soon as one corner passes on all three axes.
        if (corner.x > XEnd
          ? Box2.Center.x - cornerB.x <= XEnd
          : corner.x >= -XEnd)
        {
          float YEnd = Boxex.y;
          if (corner.y > YEnd
            ? Box2.Center.y - cornerB.y <= YEnd
            : corner.y >= -YEnd)
          {
            float ZEnd = Boxex.z;
            if (corner.z > ZEnd
              ? Box2.Center.z - cornerB.z <= ZEnd
              : corner.z >= -ZEnd)
              return true;
          }
        }
      }
      return false;
    }
    /// <summary>
    /// The capsule segment is moved into Box's local frame, and each endpoint is clamped into the
    /// box. The box and capsule meet when the squared distance between the clamped segment and the
    /// original segment is at most radius². Only the endpoints are clamped; interior points of the
    /// segment are not.
    /// </summary>
    public static bool IntersectDirect(Box Box, Capsule Capsule)
    {
      Point OCenter = new Point(Capsule.Line.A.x - Box.Center.x, Capsule.Line.A.y - Box.Center.y, Capsule.Line.A.z - Box.Center.z);
      Point OCenter2 = new Point(Capsule.Line.B.x - Box.Center.x, Capsule.Line.B.y - Box.Center.y, Capsule.Line.B.z - Box.Center.z);
      Line Line1 = default(Line);
      Line1.A.x = Box.X.x * OCenter.x + Box.X.y * OCenter.y + Box.X.z * OCenter.z;
      Line1.A.y = Box.Y.x * OCenter.x + Box.Y.y * OCenter.y + Box.Y.z * OCenter.z;
      Line1.A.z = Box.Z.x * OCenter.x + Box.Z.y * OCenter.y + Box.Z.z * OCenter.z;
      Line1.B.x = Box.X.x * OCenter2.x + Box.X.y * OCenter2.y + Box.X.z * OCenter2.z;
      Line1.B.y = Box.Y.x * OCenter2.x + Box.Y.y * OCenter2.y + Box.Y.z * OCenter2.z;
      Line1.B.z = Box.Z.x * OCenter2.x + Box.Z.y * OCenter2.y + Box.Z.z * OCenter2.z;
      Scale minB, maxB;
      minB.x = -(maxB.x = Box.Size.x * kHalf);
      minB.y = -(maxB.y = Box.Size.y * kHalf);
      minB.z = -(maxB.z = Box.Size.z * kHalf);
      Line Line2 = default(Line);
      Line2.A.x = Line1.A.x < minB.x ? minB.x : Line1.A.x > maxB.x ? maxB.x : Line1.A.x;
      Line2.A.y = Line1.A.y < minB.y ? minB.y : Line1.A.y > maxB.y ? maxB.y : Line1.A.y;
      Line2.A.z = Line1.A.z < minB.z ? minB.z : Line1.A.z > maxB.z ? maxB.z : Line1.A.z;
      Line2.B.x = Line1.B.x < minB.x ? minB.x : Line1.B.x > maxB.x ? maxB.x : Line1.B.x;
      Line2.B.y = Line1.B.y < minB.y ? minB.y : Line1.B.y > maxB.y ? maxB.y : Line1.B.y;
      Line2.B.z = Line1.B.z < minB.z ? minB.z : Line1.B.z > maxB.z ? maxB.z : Line1.B.z;
      return FiniteDistanceSquared(Line2, Line1) <= Capsule.Radius * Capsule.Radius;
    }
    /// <summary>
    /// The segment is moved into Box's local frame, so the test becomes an axis-aligned one against
    /// a box centered at the origin. Size is copied at full extent, not halved.
    /// </summary>
    public static bool IntersectDirect(Box Box, Line Line)
    {
      Line Offset = default(Line);
      Offset.A.x = Line.A.x - Box.Center.x;
      Offset.A.y = Line.A.y - Box.Center.y;
      Offset.A.z = Line.A.z - Box.Center.z;
      Offset.B.x = Line.B.x - Box.Center.x;
      Offset.B.y = Line.B.y - Box.Center.y;
      Offset.B.z = Line.B.z - Box.Center.z;
      Line Local = default(Line);
      Local.A.x = Box.X.x * Offset.A.x + Box.X.y * Offset.A.y + Box.X.z * Offset.A.z;
      Local.A.y = Box.Y.x * Offset.A.x + Box.Y.y * Offset.A.y + Box.Y.z * Offset.A.z;
      Local.A.z = Box.Z.x * Offset.A.x + Box.Z.y * Offset.A.y + Box.Z.z * Offset.A.z;
      Local.B.x = Box.X.x * Offset.B.x + Box.X.y * Offset.B.y + Box.X.z * Offset.B.z;
      Local.B.y = Box.Y.x * Offset.B.x + Box.Y.y * Offset.B.y + Box.Y.z * Offset.B.z;
      Local.B.z = Box.Z.x * Offset.B.x + Box.Z.y * Offset.B.y + Box.Z.z * Offset.B.z;
      AABox Bounds = default(AABox);
      Bounds.Center.x = Bounds.Center.y = Bounds.Center.z = kZero;
      Bounds.Size.x = Box.Size.x;
      Bounds.Size.y = Box.Size.y;
      Bounds.Size.z = Box.Size.z;
      return Bounds.Intersects(Local);
    }
    /// <summary>
    /// The sphere center goes into local space. Each axis contributes how far the center lies
    /// outside the half-extent on that axis, or 0 when inside. Example: half-extent 1 and local x
    /// of 3 give an excess of 2, so the test is 4 &lt;= r².
    /// </summary>
    public static bool IntersectDirect(Box Box, Sphere Sphere)
    {
      Point OCenter = new Point(Sphere.Center.x - Box.Center.x, Sphere.Center.y - Box.Center.y, Sphere.Center.z - Box.Center.z);
      Point Box2;
      Box2.x = Box.X.x * OCenter.x + Box.X.y * OCenter.y + Box.X.z * OCenter.z;
      Box2.y = Box.Y.x * OCenter.x + Box.Y.y * OCenter.y + Box.Y.z * OCenter.z;
      Box2.z = Box.Z.x * OCenter.x + Box.Z.y * OCenter.y + Box.Z.z * OCenter.z;
      Scale minB, maxB;
      minB.x = -(maxB.x = Box.Size.x * kHalf);
      minB.y = -(maxB.y = Box.Size.y * kHalf);
      minB.z = -(maxB.z = Box.Size.z * kHalf);
      return SquareLength(
        Box2.x < minB.x
        ? Box2.x - minB.x
        : Box2.x > maxB.x
        ? Box2.x - maxB.x
        : kZero,
        Box2.y < minB.y
        ? Box2.y - minB.y
        : Box2.y > maxB.y
        ? Box2.y - maxB.y
        : kZero,
        Box2.z < minB.z
        ? Box2.z - minB.z
        : Box2.z > maxB.z
        ? Box2.z - maxB.z
        : kZero) <= Sphere.Radius * Sphere.Radius;
    }
    /// <summary>
    /// The point goes into local space one axis at a time. Y and Z are computed only after the
    /// earlier axes pass, and the bounds are inclusive.
    /// </summary>
    public static bool IntersectDirect(Box Box, Point Point)
    {
      Point OCenter = new Point(Point.x - Box.Center.x, Point.y - Box.Center.y, Point.z - Box.Center.z);
      Point OTransform = default(Point);
      OTransform.x = Box.X.x * OCenter.x + Box.X.y * OCenter.y + Box.X.z * OCenter.z;
      if (OTransform.x < kZero
        ? OTransform.x >= Box.Size.x * -kHalf
        : OTransform.x <= Box.Size.x * kHalf)
      {
        OTransform.y = Box.Y.x * OCenter.x + Box.Y.y * OCenter.y + Box.Y.z * OCenter.z;
        if (OTransform.y < kZero
          ? OTransform.y >= Box.Size.y * -kHalf
          : OTransform.y <= Box.Size.y * kHalf)
        {
          OTransform.z = Box.Z.x * OCenter.x + Box.Z.y * OCenter.y + Box.Z.z * OCenter.z;
          return OTransform.z < kZero
            ? OTransform.z >= Box.Size.z * -kHalf
            : OTransform.z <= Box.Size.z * kHalf;
        }
      }
      return false;
    }
    /// <summary>
    /// Two capsules touch when their core segments come within the sum of the radii; the test
    /// compares squared values.
    /// </summary>
    public static bool IntersectDirect(Capsule Capsule, Capsule Other)
    {
      return FiniteDistanceSquared(Capsule.Line, Other.Line) <= (Capsule.Radius + Other.Radius) * (Capsule.Radius + Other.Radius);
    }
    public static bool IntersectDirect(Capsule Capsule, Sphere Sphere)
    {
      // The sphere center becomes a zero-length Line, so the segment-to-point distance is reused.
      return FiniteDistanceSquared(Capsule.Line, (Line)Sphere.Center) <= (Capsule.Radius + Sphere.Radius) * (Capsule.Radius + Sphere.Radius);
    }
    public static bool IntersectDirect(Capsule Capsule, Line Segment)
    {
      return FiniteDistanceSquared(Capsule.Line, Segment) <= Capsule.Radius * Capsule.Radius;
    }
    public static bool IntersectDirect(Capsule Capsule, Point Point)
    {
      return FiniteDistanceSquared(Capsule.Line, (Line)Point) <= Capsule.Radius * Capsule.Radius;
    }
    /// <summary>
    /// Strict &lt; kEps: in practice the segments must share a point exactly.
    /// </summary>
    public static bool IntersectDirect(Line Line, Line Other)
    {
      return FiniteDistanceSquared(Line, Other) < kEps;
    }
    public static bool IntersectDirect(Line Line, Sphere Sphere)
    {
      return FiniteDistanceSquared(Line, (Line)Sphere.Center) <= Sphere.Radius * Sphere.Radius;
    }
    public static bool IntersectDirect(Line Line, Point Point)
    {
      // Like Line/Line: a strict test that needs the point to lie exactly on the segment.
      return FiniteDistanceSquared(Line, (Line)Point) < kEps;
    }
    public static bool IntersectDirect(Sphere Sphere, Sphere Other)
    {
      return SquareLength(Other.Center.x - Sphere.Center.x, Other.Center.y - Sphere.Center.y, Other.Center.z - Sphere.Center.z) <= (Sphere.Radius + Other.Radius) * (Sphere.Radius + Other.Radius);
    }
    public static bool IntersectDirect(Sphere Sphere, Point Point)
    {
      return SquareLength(Point.x - Sphere.Center.x, Point.y - Sphere.Center.y, Point.z - Sphere.Center.z) <= Sphere.Radius * Sphere.Radius;
    }
    public static bool IntersectDirect(Point Point, Point Other)
    {
      // Uses <= kEps, unlike the strict < in the Line tests, so a squared distance of exactly
      // 1E-45 still counts.
      return SquareLength(Other.x - Point.x, Other.y - Point.y, Other.z - Point.z) <= kEps;
    }
    public static bool Intersect(Box Box, Box Other)
    {
      return IntersectDirect(Box, Other);
    }
    /// <summary>
    /// Every Intersect overload reduces its shapes through MinimalGeometry and then calls the
    /// IntersectDirect overload for the reduced kinds. When a reduction changes which type outranks
    /// which, the arguments are swapped so the Box, Capsule, Line, Sphere, Point order still holds.
    /// </summary>
    public static bool Intersect(Box Box, Capsule Other)
    {
      switch (Other.MinimalGeometry)
      {
        case Geometric.Line:
          return IntersectDirect(Box, (Line)Other);
        case Geometric.Sphere:
          return IntersectDirect(Box, (Sphere)Other);
        case Geometric.Point:
          return IntersectDirect(Box, (Point)Other);
        default:
          return IntersectDirect(Box, Other);
      }
    }
    public static bool Intersect(Box Box, Line Other)
    {
      switch (Other.MinimalGeometry)
      {
        case Geometric.Point:
          return IntersectDirect(Box, (Point)Other);
        default:
          return IntersectDirect(Box, Other);
      }
    }
    public static bool Intersect(Box Box, Sphere Other)
    {
      switch (Other.MinimalGeometry)
      {
        case Geometric.Point:
          return IntersectDirect(Box, (Point)Other);
        default:
          return IntersectDirect(Box, Other);
      }
    }
    public static bool Intersect(Box Box, Point Other)
    {
      return IntersectDirect(Box, Other);
    }
    /// <summary>
    /// The outer switch reduces Capsule and the inner switch reduces Other. Whenever Other ends up
    /// ranked higher, it moves to the first argument.
    /// </summary>
    public static bool Intersect(Capsule Capsule, Capsule Other)
    {
      switch (Capsule.MinimalGeometry)
      {
        case Geometric.Line:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Line:
              // Line
              return IntersectDirect((Line)Capsule, (Line)Other);
            case Geometric.Sphere:
              // Sphere
              return IntersectDirect((Line)Capsule, (Sphere)Other);
            case Geometric.Point:
              // Point
              return IntersectDirect((Line)Capsule, (Point)Other);
            default:
              // Capsule
              return IntersectDirect(Other, (Line)Capsule);
          }
        case Geometric.Sphere:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Line:
              // Line
              return IntersectDirect((Line)Other, (Sphere)Capsule);
            case Geometric.Sphere:
              // Sphere
              return IntersectDirect((Sphere)Capsule, (Sphere)Other);
            case Geometric.Point:
              // Point
              return IntersectDirect((Sphere)Capsule, (Point)Other);
            default:
              // Capsule
              return IntersectDirect(Other, (Sphere)Capsule);
          }
        case Geometric.Point:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Line:
              // Line
              return IntersectDirect((Line)Other, (Point)Capsule);
            case Geometric.Sphere:
              // Sphere
              return IntersectDirect((Sphere)Other, (Point)Capsule);
            case Geometric.Point:
              // Point
              return IntersectDirect((Point)Capsule, (Point)Other);
            default:
              // Capsule
              return IntersectDirect(Other, (Point)Capsule);
          }
        default:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Line:
              // Line
              return IntersectDirect(Capsule, (Line)Other);
            case Geometric.Sphere:
              // Sphere
              return IntersectDirect(Capsule, (Sphere)Other);
            case Geometric.Point:
              // Point
              return IntersectDirect(Capsule, (Point)Other);
            default:
              return IntersectDirect(Capsule, Other);
          }
      }
    }
    public static bool Intersect(Capsule Capsule, Line Other)
    {
      switch (Capsule.MinimalGeometry)
      {
        case Geometric.Line:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Point:
              // Point
              return IntersectDirect((Line)Capsule, (Point)Other);
            default:
              return IntersectDirect((Line)Capsule, Other);
          }
        case Geometric.Sphere:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Point:
              // Point
              return IntersectDirect((Sphere)Capsule, (Point)Other);
            default:
              return IntersectDirect(Other, (Sphere)Capsule);
          }
        case Geometric.Point:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Point:
              // Point
              return IntersectDirect((Point)Capsule, (Point)Other);
            default:
              return IntersectDirect(Other, (Point)Capsule);
          }
        default:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Point:
              // Point
              return IntersectDirect(Capsule, (Point)Other);
            default:
              return IntersectDirect(Capsule, Other);
          }
      }
    }
    public static bool Intersect(Capsule Capsule, Sphere Other)
    {
      switch (Capsule.MinimalGeometry)
      {
        case Geometric.Line:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Point:
              // Point
              return IntersectDirect((Line)Capsule, (Point)Other);
            default:
              return IntersectDirect((Line)Capsule, Other);
          }
        case Geometric.Sphere:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Point:
              // Point
              return IntersectDirect((Sphere)Capsule, (Point)Other);
            default:
              return IntersectDirect((Sphere)Capsule, Other);
          }
        case Geometric.Point:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Point:
              // Point
              return IntersectDirect((Point)Capsule, (Point)Other);
            default:
              return IntersectDirect(Other, (Point)Capsule);
          }
        default:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Point:
              // Point
              return IntersectDirect(Capsule, (Point)Other);
            default:
              return IntersectDirect(Capsule, Other);
          }
      }
    }
    public static bool Intersect(Capsule Capsule, Point Other)
    {
      switch (Capsule.MinimalGeometry)
      {
        case Geometric.Line:
          return IntersectDirect((Line)Capsule, Other);
        case Geometric.Sphere:
          return IntersectDirect((Sphere)Capsule, Other);
        case Geometric.Point:
          return IntersectDirect((Point)Capsule, Other);
        default:
          return IntersectDirect(Capsule, Other);
      }
    }
    public static bool Intersect(Line Line, Line Other)
    {
      switch (Line.MinimalGeometry)
      {
        case Geometric.Point:
          // Point, Line
          switch (Other.MinimalGeometry)
          {
            case Geometric.Point:
              // Point
              return IntersectDirect((Point)Line, (Point)Other);
            default:
              return IntersectDirect(Other, (Point)Line);
          }
        default:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Point:
              // Point
              return IntersectDirect(Line, (Point)Other);
            default:
              return IntersectDirect(Line, Other);
          }
      }
    }
    public static bool Intersect(Line Line, Sphere Other)
    {
      switch (Line.MinimalGeometry)
      {
        case Geometric.Point:
          // Point, Sphere
          switch (Other.MinimalGeometry)
          {
            case Geometric.Point:
              // Point
              return IntersectDirect((Point)Line, (Point)Other);
            default:
              return IntersectDirect(Other, (Point)Line);
          }
        default:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Point:
              // Point
              return IntersectDirect(Line, (Point)Other);
            default:
              return IntersectDirect(Line, Other);
          }
      }
    }
    public static bool Intersect(Line Line, Point Other)
    {
      switch (Line.MinimalGeometry)
      {
        case Geometric.Point:
          // Point
          return IntersectDirect((Point)Line, Other);
        default:
          return IntersectDirect(Line, Other);
      }
    }
    public static bool Intersect(Sphere Sphere, Sphere Other)
    {
      switch (Sphere.MinimalGeometry)
      {
        case Geometric.Point:
          // Point, Sphere
          switch (Other.MinimalGeometry)
          {
            case Geometric.Point:
              return IntersectDirect((Point)Sphere, (Point)Other);
            default:
              return IntersectDirect(Other, (Point)Sphere);
          }
        default:
          switch (Other.MinimalGeometry)
          {
            case Geometric.Point:
              // Point
              return IntersectDirect(Sphere, (Point)Other);
            default:
              return IntersectDirect(Sphere, Other);
          }
      }
    }
    public static bool Intersect(Sphere Sphere, Point Other)
    {
      switch (Sphere.MinimalGeometry)
      {
        case Geometric.Point:
          return IntersectDirect((Point)Sphere, Other);
        default:
          return IntersectDirect(Sphere, Other);
      }
    }
    public static bool Intersect(Point Point, Point Other)
    {
      return IntersectDirect(Point, Other);
    }
    /// <summary>
    /// Reversed-order overloads. Calling one is a compile error because of kReverseIsError. The
    /// body only forwards with the arguments swapped into the accepted order.
    /// </summary>
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool IntersectDirect(Capsule DoNotCall, Box WithArgsInThisOrder)
    {
      return IntersectDirect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool IntersectDirect(Sphere DoNotCall, Box WithArgsInThisOrder)
    {
      return IntersectDirect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool IntersectDirect(Point DoNotCall, Box WithArgsInThisOrder)
    {
      return IntersectDirect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool IntersectDirect(Line DoNotCall, Box WithArgsInThisOrder)
    {
      return IntersectDirect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool IntersectDirect(Line DoNotCall, Capsule WithArgsInThisOrder)
    {
      return IntersectDirect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool IntersectDirect(Sphere DoNotCall, Capsule WithArgsInThisOrder)
    {
      return IntersectDirect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool IntersectDirect(Point DoNotCall, Capsule WithArgsInThisOrder)
    {
      return IntersectDirect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool IntersectDirect(Sphere DoNotCall, Line WithArgsInThisOrder)
    {
      return IntersectDirect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool IntersectDirect(Point DoNotCall, Line WithArgsInThisOrder)
    {
      return IntersectDirect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool IntersectDirect(Point DoNotCall, Sphere WithArgsInThisOrder)
    {
      return IntersectDirect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool Intersect(Capsule DoNotCall, Box WithArgsInThisOrder)
    {
      return Intersect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool Intersect(Line DoNotCall, Box WithArgsInThisOrder)
    {
      return Intersect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool Intersect(Sphere DoNotCall, Box WithArgsInThisOrder)
    {
      return Intersect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool Intersect(Point DoNotCall, Box WithArgsInThisOrder)
    {
      return Intersect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool Intersect(Line DoNotCall, Capsule WithArgsInThisOrder)
    {
      return Intersect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool Intersect(Sphere DoNotCall, Capsule WithArgsInThisOrder)
    {
      return Intersect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool Intersect(Point DoNotCall, Capsule WithArgsInThisOrder)
    {
      return Intersect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool Intersect(Sphere DoNotCall, Line WithArgsInThisOrder)
    {
      return Intersect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool Intersect(Point DoNotCall, Line WithArgsInThisOrder)
    {
      return Intersect(WithArgsInThisOrder, DoNotCall);
    }
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool Intersect(Point DoNotCall, Sphere WithArgsInThisOrder)
    {
      return Intersect(WithArgsInThisOrder, DoNotCall);
    }
  }
}
