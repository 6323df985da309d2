/*
 * Static geometry routines answer closest-point and overlap questions for segments, oriented
 * boxes, capsules, spheres and points, all in single-precision floats. The scalar helpers at the
 * top (SquareLength, Length, SquareRoot) treat any component strictly inside the kEps band as
 * zero, and every distance test below is built on them. InfiniteClosest and FiniteClosest find the
 * fractions of the closest pair of points on two lines or segments. The distance, closest-line and
 * several IntersectDirect routines use those fractions. Box tests first move the other shape into
 * the box's local frame by subtracting the box center and dotting with the box axes. The Intersect
 * overloads reduce shapes by MinimalGeometry, then call the matching IntersectDirect, and reversed
 * argument orders are blocked at compile time.
 */
using UnityEngine;

namespace Facepunch.Geometry
{
  public static class Solve
  {
    // Rounding
    public const float kEps = 1E-45f;
    /// <summary>
    /// Named 0, 1 and 0.5 serve as the clamping bounds for segment fractions and as the factor that
    /// halves box sizes.
    /// </summary>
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
    /// <summary>
    /// Corner indices run from kCornerBegin up to but not including kCornerEnd, so the loops visit
    /// 0 through 7, every combination of the three bits.
    /// </summary>
    public const int kCornerBegin = 0;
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
    /// Returns x² + y² + z², leaving out any component strictly inside (-kEps, kEps). The nesting
    /// checks x, then y, then z, so each of the eight zero/nonzero combinations adds only the
    /// squares that count. Example: (3, 0, 4) takes the y-is-zero branch and returns 9 + 16 = 25.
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
    /// Two-component form of the same rule. (0, 0) returns 0 without any multiplication, and (0, 5)
    /// returns 25.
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
    /// <summary>
    /// Single-component form: returns z² unless z lies inside the kEps band, in which case it
    /// returns 0.
    /// </summary>
    public static float SquareLength(float z)
    {
      if (z < kEps && z > -kEps)
        return 0;
      else
        return z * z;
    }
    /// <summary>
    /// Returns the Euclidean length of (x, y, z). When only one component is outside the kEps band,
    /// it returns that component or its negation directly, with no square root. Otherwise it sums
    /// the squares that count and hands them to SquareRoot at the end. Example: (0, -3, 0) reaches
    /// the y &lt;= -kEps branch with z treated as zero and returns 3, while (3, 4, 0) builds square
    /// = 25 and returns 5.
    /// </summary>
    public static float Length(float x, float y, float z)
    {
      // Assigned only on branches where two or more components count. Every other branch returns
      // early, so the SquareRoot call at the bottom always sees a value.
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
        // Both x and y count as zero here, so the result comes from z alone.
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
    /// Two-component Length with the same early returns. Example: (-5, 0) returns 5 directly, and
    /// (3, 4) returns 5 through SquareRoot.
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
    /// Length of one component: z when it is at least kEps, and -z for smaller values.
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
    /// Returns 0 for any input strictly inside (-kEps, kEps); every other value is passed to
    /// UnityEngine's Mathf.Sqrt.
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
      bool solved;
      // AD is A's direction from A.A to A.B and is left unnormalized. Fractions therefore come out
      // in units of the segment: 0 at A.A and 1 at A.B.
      Vector AD = new Vector(A.B.x - A.A.x, A.B.y - A.A.y, A.B.z - A.A.z);
      // A has collapsed to a point. Its fraction is fixed at 0, and this branch always reports
      // solved, whatever B is.
      if (AD.x > -kEps && AD.x < kEps && AD.y > -kEps && AD.y < kEps && AD.z > -kEps && AD.z < kEps)
      {
        solved = true;
        AFraction = kZero;
        Vector BD = new Vector(B.B.x - B.A.x, B.B.y - B.A.y, B.B.z - B.A.z);
        if (BD.x > -kEps && BD.x < kEps && BD.y > -kEps && BD.y < kEps && BD.z > -kEps && BD.z < kEps)
        {
          // Both lines have collapsed to points, so 0 and 0 name the only points there are.
          BFraction = kZero;
        }
        else
        {
          // Projects A.A onto B: BFraction = ((A.A - B.A)·BD) / |BD|². Example: A.A (1,1,0) with B
          // (0,0,0)->(4,0,0) gives 4 / 16 = 0.25, which is the point (1,0,0).
          Vector aStartFromB = new Vector(A.A.x - B.A.x, A.A.y - B.A.y, A.A.z - B.A.z);
          BFraction = (aStartFromB.x * BD.x + aStartFromB.y * BD.y + aStartFromB.z * BD.z) / (BD.x * BD.x + BD.y * BD.y + BD.z * BD.z);
        }
      }
      else
      {
        Vector BD = new Vector(B.B.x - B.A.x, B.B.y - B.A.y, B.B.z - B.A.z);
        if (BD.x > -kEps && BD.x < kEps && BD.y > -kEps && BD.y < kEps && BD.z > -kEps && BD.z < kEps)
        {
          // Only B has collapsed. B's fraction is 0, and A's fraction is the projection of B.A
          // onto A, mirroring the branch above.
          BFraction = kZero;
          solved = true;
          Vector bStartFromA = new Vector(B.A.x - A.A.x, B.A.y - A.A.y, B.A.z - A.A.z);
          AFraction = (bStartFromA.x * AD.x + bStartFromA.y * AD.y + bStartFromA.z * AD.z) / (AD.x * AD.x + AD.y * AD.y + AD.z * AD.z);
        }
        else
        {
          // aStartFromB is A.A - B.A, the offset that feeds two of the five dot products below.
          Vector aStartFromB = new Vector(A.A.x - B.A.x, A.A.y - B.A.y, A.A.z - B.A.z);
          // All other cases (positive lengths):
          float offsetDotDirB = aStartFromB.x * BD.x + aStartFromB.y * BD.y + aStartFromB.z * BD.z;
          float dirADotDirB = BD.x * AD.x + BD.y * AD.y + BD.z * AD.z;
          float offsetDotDirA = aStartFromB.x * AD.x + aStartFromB.y * AD.y + aStartFromB.z * AD.z;
          float dirBLengthSq = BD.x * BD.x + BD.y * BD.y + BD.z * BD.z;
          float dirALengthSq = AD.x * AD.x + AD.y * AD.y + AD.z * AD.z;
          // determinant = |AD|²|BD|² - (AD·BD)², which is zero exactly when the directions are
          // parallel. Worked example: A (0,0,0)->(2,0,0) and B (1,1,-1)->(1,1,1) give
          // offsetDotDirB 2, dirADotDirB 0, offsetDotDirA -2, dirBLengthSq 4, dirALengthSq 4. That
          // makes determinant 16, numerator 8, AFraction 0.5 and BFraction (2 + 0) / 4 = 0.5, so the
          // closest points are (1,0,0) and (1,1,0).
          float determinant = dirALengthSq * dirBLengthSq - dirADotDirB * dirADotDirB;
          // A determinant inside the kEps band marks parallel directions. solved goes false, but
          // both fractions are still filled in below.
          solved = determinant <= -kEps || determinant >= kEps;
          float numerator = offsetDotDirB * dirADotDirB - offsetDotDirA * dirBLengthSq;
          // For parallel lines every point of A is equally far from B's line, so the fallback
          // takes the projection of B.A onto A: -(A.A - B.A)·AD / |AD|². Example: A
          // (0,0,0)->(2,0,0) and B (1,1,0)->(3,1,0) give -(-2) / 4 = 0.5.
          float aFraction = solved ? numerator / determinant : -offsetDotDirA / dirALengthSq;
          AFraction = aFraction;
          // BFraction always comes from the chosen aFraction. It projects the point A.A + AD·t
          // onto B, because (A.A + AD·t - B.A)·BD = offsetDotDirB + dirADotDirB·t. In the parallel
          // example this is (-2 + 4·0.5) / 4 = 0, giving (1,0,0) on A and (1,1,0) on B.
          BFraction = (offsetDotDirB + dirADotDirB * aFraction) / dirBLengthSq;
        }
      }
      return solved;
    }
    /// <summary>
    /// Segment version of InfiniteClosest with the same branches, except each fraction is clamped
    /// into 0..1. A's fraction is found and clamped first, and B's is then projected from that
    /// clamped point and clamped too. A is not recomputed afterwards, so the result depends on
    /// which segment comes first, and FiniteClosest calls this in both orders.
    /// </summary>
    static bool FiniteClosestA(Line A, out float AFraction, Line B, out float BFraction)
    {
      bool solved;
      Vector AD = new Vector(A.B.x - A.A.x, A.B.y - A.A.y, A.B.z - A.A.z);
      if (AD.x > -kEps && AD.x < kEps && AD.y > -kEps && AD.y < kEps && AD.z > -kEps && AD.z < kEps)
      {
        solved = true;
        AFraction = kZero;
        Vector BD = new Vector(B.B.x - B.A.x, B.B.y - B.A.y, B.B.z - B.A.z);
        if (BD.x > -kEps && BD.x < kEps && BD.y > -kEps && BD.y < kEps && BD.z > -kEps && BD.z < kEps)
        {
          BFraction = kZero;
        }
        else
        {
          Vector aStartFromB = new Vector(A.A.x - B.A.x, A.A.y - B.A.y, A.A.z - B.A.z);
          // A has collapsed: A.A is projected onto B and the fraction is clamped to B's ends.
          // Example: a raw 1.5 becomes 1, the endpoint B.B.
          float rawFraction = (aStartFromB.x * BD.x + aStartFromB.y * BD.y + aStartFromB.z * BD.z) / (BD.x * BD.x + BD.y * BD.y + BD.z * BD.z);
          if (rawFraction > kOne)
          {
            BFraction = kOne;
          }
          else if (rawFraction < kZero)
          {
            BFraction = kZero;
          }
          else
          {
            BFraction = rawFraction;
          }
        }
      }
      else
      {
        Vector BD = new Vector(B.B.x - B.A.x, B.B.y - B.A.y, B.B.z - B.A.z);
        if (BD.x > -kEps && BD.x < kEps && BD.y > -kEps && BD.y < kEps && BD.z > -kEps && BD.z < kEps)
        {
          BFraction = kZero;
          solved = true;
          Vector bStartFromA = new Vector(B.A.x - A.A.x, B.A.y - A.A.y, B.A.z - A.A.z);
          // B has collapsed: B.A is projected onto A and clamped to 0..1, mirroring the branch
          // above.
          float rawFraction = (bStartFromA.x * AD.x + bStartFromA.y * AD.y + bStartFromA.z * AD.z) / (AD.x * AD.x + AD.y * AD.y + AD.z * AD.z);
          if (rawFraction > kOne)
          {
            AFraction = kOne;
          }
          else if (rawFraction < kZero)
          {
            AFraction = kZero;
          }
          else
          {
            AFraction = rawFraction;
          }
        }
        else
        {
          Vector aStartFromB = new Vector(A.A.x - B.A.x, A.A.y - B.A.y, A.A.z - B.A.z);
          // All other cases (positive lengths):
          float offsetDotDirB = aStartFromB.x * BD.x + aStartFromB.y * BD.y + aStartFromB.z * BD.z;
          float dirADotDirB = BD.x * AD.x + BD.y * AD.y + BD.z * AD.z;
          float offsetDotDirA = aStartFromB.x * AD.x + aStartFromB.y * AD.y + aStartFromB.z * AD.z;
          float dirBLengthSq = BD.x * BD.x + BD.y * BD.y + BD.z * BD.z;
          float dirALengthSq = AD.x * AD.x + AD.y * AD.y + AD.z * AD.z;
          float determinant = dirALengthSq * dirBLengthSq - dirADotDirB * dirADotDirB;
          solved = determinant <= -kEps || determinant >= kEps;
          float numerator = offsetDotDirB * dirADotDirB - offsetDotDirA * dirBLengthSq;
          // Same unclamped solve as InfiniteClosest, including the parallel fallback, done before
          // any clamping.
          float aFraction = solved ? numerator / determinant : -offsetDotDirA / dirALengthSq;
          // A is clamped first. Example: lines that meet at aFraction 1.4 are pulled back to A.B,
          // and B's fraction below is then measured from A.B rather than from the unclamped point.
          if (aFraction > kOne)
          {
            aFraction = kOne;
          }
          else if (aFraction < kZero)
          {
            aFraction = kZero;
          }
          // B's fraction is the projection of the clamped A point onto B, and is then clamped
          // itself.
          float rawFraction = (offsetDotDirB + dirADotDirB * aFraction) / dirBLengthSq;
          if (rawFraction >= kOne)
          {
            BFraction = kOne;
          }
          else if (rawFraction <= kZero)
          {
            BFraction = kZero;
          }
          else
          {
            BFraction = rawFraction;
          }
          AFraction = aFraction;
        }
      }
      return solved;
    }
    /// <summary>
    /// Runs FiniteClosestA once with A first and once with B first; the outputs are swapped back so
    /// reverseA still belongs to A. It evaluates both point pairs and keeps the pair with the
    /// smaller squared gap. On a tie the swapped result wins, because the comparison is strict, and
    /// the returned flag is the one from the run that was kept.
    /// </summary>
    public static bool FiniteClosest(Line A, out float AFraction, Line B, out float BFraction)
    {
      float forwardA, forwardB, reverseA, reverseB;
      bool solved = FiniteClosestA(A, out forwardA, B, out forwardB);
      bool swappedSolved = FiniteClosestA(B, out reverseB, A, out reverseA);
      // Each side is |(A.A + (A.B - A.A)·a) - (B.A + (B.B - B.A)·b)|² for one fraction pair,
      // computed with SquareLength.
      if (SquareLength(A.A.x + (A.B.x - A.A.x) * forwardA - (B.A.x + (B.B.x - B.A.x) * forwardB), (A.A.y + (A.B.y - A.A.y) * forwardA - (B.A.y + (B.B.y - B.A.y) * forwardB)), (A.A.z + (A.B.z - A.A.z) * forwardA - (B.A.z + (B.B.z - B.A.z) * forwardB))) < SquareLength(A.A.x + (A.B.x - A.A.x) * reverseA - (B.A.x + (B.B.x - B.A.x) * reverseB), (A.A.y + (A.B.y - A.A.y) * reverseA - (B.A.y + (B.B.y - B.A.y) * reverseB)), (A.A.z + (A.B.z - A.A.z) * reverseA - (B.A.z + (B.B.z - B.A.z) * reverseB))))
      {
        AFraction = forwardA;
        BFraction = forwardB;
        return solved;
      }
      else
      {
        AFraction = reverseA;
        BFraction = reverseB;
        return swappedSolved;
      }
    }
    /// <summary>
    /// Squared distance between two infinite lines; the solved flag is dropped. For parallel lines
    /// InfiniteClosest still returns a perpendicular pair. Example: A (0,0,0)-&gt;(2,0,0) and B
    /// (1,1,-1)-&gt;(1,1,1) give the points (1,0,0) and (1,1,0), so the result is 1.
    /// </summary>
    public static float InfiniteDistanceSquared(Line A, Line B)
    {
      float AFraction, BFraction;
      InfiniteClosest(A, out AFraction, B, out BFraction);
      return SquareLength(A.A.x + (A.B.x - A.A.x) * AFraction - (B.A.x + (B.B.x - B.A.x) * BFraction), A.A.y + (A.B.y - A.A.y) * AFraction - (B.A.y + (B.B.y - B.A.y) * BFraction), A.A.z + (A.B.z - A.A.z) * AFraction - (B.A.z + (B.B.z - B.A.z) * BFraction));
    }
    /// <summary>
    /// Squared distance between two segments. FiniteClosest keeps both fractions in 0..1, so the
    /// &lt;= 0 and &gt;= 1 branches catch fractions sitting exactly at an end and use the stored
    /// endpoint instead of interpolating. The nine branches cover each pairing of start, end and
    /// interior. Example: A (0,0,0)-&gt;(1,0,0) and B (3,0,0)-&gt;(4,0,0) give fractions 1 and 0,
    /// reaching the A.B - B.A branch, which returns 4.
    /// </summary>
    public static float FiniteDistanceSquared(Line A, Line B)
    {
      float aFraction, bFraction;
      FiniteClosest(A, out aFraction, B, out bFraction);
      if (aFraction <= kZero)
      {
        if (bFraction <= kZero)
        {
          return SquareLength(A.A.x - B.A.x, A.A.y - B.A.y, A.A.z - B.A.z);
        }
        else if (bFraction >= kOne)
        {
          return SquareLength(A.A.x - B.B.x, A.A.y - B.B.y, A.A.z - B.B.z);
        }
        else
        {
          return SquareLength(A.A.x - (B.A.x + (B.B.x - B.A.x) * bFraction), (A.A.y - (B.A.y + (B.B.y - B.A.y) * bFraction)), (A.A.z - (B.A.z + (B.B.z - B.A.z) * bFraction)));
        }
      }
      else if (aFraction >= kOne)
      {
        if (bFraction <= kZero)
        {
          return SquareLength(A.B.x - B.A.x, A.B.y - B.A.y, A.B.z - B.A.z);
        }
        else if (bFraction >= kOne)
        {
          return SquareLength(A.B.x - B.B.x, A.B.y - B.B.y, A.B.z - B.B.z);
        }
        else
        {
          return SquareLength(A.B.x - (B.A.x + (B.B.x - B.A.x) * bFraction), (A.B.y - (B.A.y + (B.B.y - B.A.y) * bFraction)), (A.B.z - (B.A.z + (B.B.z - B.A.z) * bFraction)));
        }
      }
      else
      {
        if (bFraction <= kZero)
        {
          return SquareLength(A.A.x + (A.B.x - A.A.x) * aFraction - B.A.x, A.A.y + (A.B.y - A.A.y) * aFraction - B.A.y, A.A.z + (A.B.z - A.A.z) * aFraction - B.A.z);
        }
        else if (bFraction >= kOne)
        {
          return SquareLength(A.A.x + (A.B.x - A.A.x) * aFraction - B.B.x, A.A.y + (A.B.y - A.A.y) * aFraction - B.B.y, A.A.z + (A.B.z - A.A.z) * aFraction - B.B.z);
        }
        else
        {
          return SquareLength(A.A.x + (A.B.x - A.A.x) * aFraction - (B.A.x + (B.B.x - B.A.x) * bFraction), (A.A.y + (A.B.y - A.A.y) * aFraction - (B.A.y + (B.B.y - B.A.y) * bFraction)), (A.A.z + (A.B.z - A.A.z) * aFraction - (B.A.z + (B.B.z - B.A.z) * bFraction)));
        }
      }
    }
    /// <summary>
    /// Builds the connecting segment between two infinite lines: Between.A lies on A at AFraction
    /// and Between.B lies on B at BFraction. Fractions outside 0..1 are kept as they are, and its
    /// squared length matches InfiniteDistanceSquared for the same inputs.
    /// </summary>
    public static bool InfiniteClosestLine(Line A, out float AFraction, Line B, out float BFraction, out Line Between)
    {
      float aFraction, bFraction;
      bool solved = InfiniteClosest(A, out aFraction, B, out bFraction);
      AFraction = aFraction;
      BFraction = bFraction;
      Between.A.x = A.A.x + (A.B.x - A.A.x) * aFraction;
      Between.A.y = A.A.y + (A.B.y - A.A.y) * aFraction;
      Between.A.z = A.A.z + (A.B.z - A.A.z) * aFraction;
      Between.B.x = B.A.x + (B.B.x - B.A.x) * bFraction;
      Between.B.y = B.A.y + (B.B.y - B.A.y) * bFraction;
      Between.B.z = B.A.z + (B.B.z - B.A.z) * bFraction;
      return solved;
    }
    /// <summary>
    /// Overload for callers that want only the connecting segment; the fractions are computed and
    /// then discarded.
    /// </summary>
    public static bool InfiniteClosestLine(Line A, Line B, out Line Between)
    {
      float AFraction, BFraction;
      return InfiniteClosestLine(A, out AFraction, B, out BFraction, out Between);
    }
    /// <summary>
    /// Segment version: fractions from FiniteClosest are forced to exactly 0 or 1 at the ends.
    /// Those cases copy the segment's own endpoint into Between, so an end point reproduces the
    /// stored coordinates exactly instead of going through interpolation.
    /// </summary>
    public static bool FiniteClosestLine(Line A, out float AFraction, Line B, out float BFraction, out Line Between)
    {
      float aFraction, bFraction;
      bool solved = FiniteClosest(A, out aFraction, B, out bFraction);
      if (aFraction <= kZero)
      {
        AFraction = kZero;
        Between.A.x = A.A.x;
        Between.A.y = A.A.y;
        Between.A.z = A.A.z;
      }
      else if (aFraction >= kOne)
      {
        AFraction = kOne;
        Between.A.x = A.B.x;
        Between.A.y = A.B.y;
        Between.A.z = A.B.z;
      }
      else
      {
        AFraction = aFraction;
        Between.A.x = A.A.x + (A.B.x - A.A.x) * aFraction;
        Between.A.y = A.A.y + (A.B.y - A.A.y) * aFraction;
        Between.A.z = A.A.z + (A.B.z - A.A.z) * aFraction;
      }
      if (bFraction <= kZero)
      {
        BFraction = kZero;
        Between.B.x = B.A.x;
        Between.B.y = B.A.y;
        Between.B.z = B.A.z;
      }
      else if (bFraction >= kOne)
      {
        BFraction = kOne;
        Between.B.x = B.B.x;
        Between.B.y = B.B.y;
        Between.B.z = B.B.z;
      }
      else
      {
        BFraction = bFraction;
        Between.B.x = B.A.x + (B.B.x - B.A.x) * bFraction;
        Between.B.y = B.A.y + (B.B.y - B.A.y) * bFraction;
        Between.B.z = B.A.z + (B.B.z - B.A.z) * bFraction;
      }
      return solved;
    }
    /// <summary>
    /// Overload that discards the segment fractions and returns only Between and the solved flag.
    /// </summary>
    public static bool FiniteClosestLine(Line A, Line B, out Line Between)
    {
      float AFraction, BFraction;
      return FiniteClosestLine(A, out AFraction, B, out BFraction, out Between);
    }
    /// <summary>
    /// Overlap test between two oriented boxes. Other's center and its three half-size axis vectors
    /// are expressed in Box's local frame, where Box spans -half..+half on each axis. Each of
    /// Other's eight corners is built from the center plus or minus each half axis, as chosen by
    /// the corner bits. The method returns true at the first corner that passes all three axis
    /// checks, and false if none does. The dot products give local coordinates when Box.X, Box.Y
    /// and Box.Z are perpendicular unit vectors.
    /// </summary>
    public static bool IntersectDirect(Box Box, Box Other)
    {
      // Box.Center is subtracted first, so the rotation below acts on an offset rather than on a
      // world position.
      Point otherCenterOffset = new Point(Other.Center.x - Box.Center.x, Other.Center.y - Box.Center.y, Other.Center.z - Box.Center.z);
      Box otherInBoxFrame = default(Box);
      otherInBoxFrame.Center.x = Box.X.x * otherCenterOffset.x + Box.X.y * otherCenterOffset.y + Box.X.z * otherCenterOffset.z;
      otherInBoxFrame.Center.y = Box.Y.x * otherCenterOffset.x + Box.Y.y * otherCenterOffset.y + Box.Y.z * otherCenterOffset.z;
      otherInBoxFrame.Center.z = Box.Z.x * otherCenterOffset.x + Box.Z.y * otherCenterOffset.y + Box.Z.z * otherCenterOffset.z;
      // Sizes are halved because the local checks compare coordinates against ±half the box size
      // on each axis.
      Scale boxHalfExtents = new Scale(Box.Size.x * kHalf, Box.Size.y * kHalf, Box.Size.z * kHalf);
      Vector BoxX = new Vector(Box.X.x, Box.X.y, Box.X.z);
      Vector BoxY = new Vector(Box.Y.x, Box.Y.y, Box.Y.z);
      Vector BoxZ = new Vector(Box.Z.x, Box.Z.y, Box.Z.z);
      Scale otherHalfExtents = new Scale(Other.Size.x * kHalf, Other.Size.y * kHalf, Other.Size.z * kHalf);
      // Other's axes are scaled by its half sizes, so adding or subtracting all three from its
      // center reaches a corner.
      Vector otherHalfAxisX = new Vector(Other.X.x * otherHalfExtents.x, Other.X.y * otherHalfExtents.x, Other.X.z * otherHalfExtents.x);
      Vector otherHalfAxisY = new Vector(Other.Y.x * otherHalfExtents.y, Other.Y.y * otherHalfExtents.y, Other.Y.z * otherHalfExtents.y);
      Vector otherHalfAxisZ = new Vector(Other.Z.x * otherHalfExtents.z, Other.Z.y * otherHalfExtents.z, Other.Z.z * otherHalfExtents.z);
      // otherInBoxFrame holds Other's half-axis vectors rotated into Box's local frame.
      // otherInBoxFrame.X.x is Box's X axis dotted with Other's scaled X axis, and so on.
      otherInBoxFrame.X.x = BoxX.x * otherHalfAxisX.x + BoxX.y * otherHalfAxisX.y + BoxX.z * otherHalfAxisX.z;
      otherInBoxFrame.Y.x = BoxX.x * otherHalfAxisY.x + BoxX.y * otherHalfAxisY.y + BoxX.z * otherHalfAxisY.z;
      otherInBoxFrame.Z.x = BoxX.x * otherHalfAxisZ.x + BoxX.y * otherHalfAxisZ.y + BoxX.z * otherHalfAxisZ.z;
      otherInBoxFrame.X.y = BoxY.x * otherHalfAxisX.x + BoxY.y * otherHalfAxisX.y + BoxY.z * otherHalfAxisX.z;
      otherInBoxFrame.Y.y = BoxY.x * otherHalfAxisY.x + BoxY.y * otherHalfAxisY.y + BoxY.z * otherHalfAxisY.z;
      otherInBoxFrame.Z.y = BoxY.x * otherHalfAxisZ.x + BoxY.y * otherHalfAxisZ.y + BoxY.z * otherHalfAxisZ.z;
      otherInBoxFrame.X.z = BoxZ.x * otherHalfAxisX.x + BoxZ.y * otherHalfAxisX.y + BoxZ.z * otherHalfAxisX.z;
      otherInBoxFrame.Y.z = BoxZ.x * otherHalfAxisY.x + BoxZ.y * otherHalfAxisY.y + BoxZ.z * otherHalfAxisY.z;
      otherInBoxFrame.Z.z = BoxZ.x * otherHalfAxisZ.x + BoxZ.y * otherHalfAxisZ.y + BoxZ.z * otherHalfAxisZ.z;
      float XEnd = boxHalfExtents.x;
      // For bits 0..7, a set kBitX, kBitY or kBitZ adds that half axis and a clear one subtracts
      // it. Example: bits 0 gives center - X - Y - Z, and bits 7 gives center + X + Y + Z.
      for (int bits = kCornerBegin; bits < kCornerEnd; bits++)
      {
        Vector cornerB;
        if ((bits & kBitX) == kBitX)
        {
          cornerB.x = otherInBoxFrame.X.x;
          cornerB.y = otherInBoxFrame.X.y;
          cornerB.z = otherInBoxFrame.X.z;
        }
        else
        {
          cornerB.x = -otherInBoxFrame.X.x;
          cornerB.y = -otherInBoxFrame.X.y;
          cornerB.z = -otherInBoxFrame.X.z;
        }
        if ((bits & kBitY) == kBitY)
        {
          cornerB.x += otherInBoxFrame.Y.x;
          cornerB.y += otherInBoxFrame.Y.y;
          cornerB.z += otherInBoxFrame.Y.z;
        }
        else
        {
          cornerB.x -= otherInBoxFrame.Y.x;
          cornerB.y -= otherInBoxFrame.Y.y;
          cornerB.z -= otherInBoxFrame.Y.z;
        }
        if ((bits & kBitZ) == kBitZ)
        {
          cornerB.x += otherInBoxFrame.Z.x;
          cornerB.y += otherInBoxFrame.Z.y;
          cornerB.z += otherInBoxFrame.Z.z;
        }
        else
        {
          cornerB.x -= otherInBoxFrame.Z.x;
          cornerB.y -= otherInBoxFrame.Z.y;
          cornerB.z -= otherInBoxFrame.Z.z;
        }
        Point corner;
        corner.x = otherInBoxFrame.Center.x + cornerB.x;
        corner.y = otherInBoxFrame.Center.y + cornerB.y;
        corner.z = otherInBoxFrame.Center.z + cornerB.z;
        // On each axis, a corner coordinate inside -End..End passes. A coordinate above End still
        // passes when the mirrored corner (center minus the same offset) is at or below End.
        // Example: two size-2 boxes with unit axes, Other centered at (1.5,0,0): corner 0 lands at
        // (0.5,-1,-1), which is inside on every axis, so the method returns true.
        if (corner.x > XEnd
          ? otherInBoxFrame.Center.x - cornerB.x <= XEnd
          : corner.x >= -XEnd)
        {
          // YEnd and ZEnd are read only after the earlier axis has passed, so a corner that fails
          // on X costs no further work.
          float YEnd = boxHalfExtents.y;
          if (corner.y > YEnd
            ? otherInBoxFrame.Center.y - cornerB.y <= YEnd
            : corner.y >= -YEnd)
          {
            float ZEnd = boxHalfExtents.z;
            if (corner.z > ZEnd
              ? otherInBoxFrame.Center.z - cornerB.z <= ZEnd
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
    /// original segment is at most radius². Only the endpoints are clamped, so a segment that
    /// crosses the box, or passes beside an edge, is caught by the line and edge tests after it.
    /// </summary>
    public static bool IntersectDirect(Box Box, Capsule Capsule)
    {
      Point endAOffset = new Point(Capsule.Line.A.x - Box.Center.x, Capsule.Line.A.y - Box.Center.y, Capsule.Line.A.z - Box.Center.z);
      Point endBOffset = new Point(Capsule.Line.B.x - Box.Center.x, Capsule.Line.B.y - Box.Center.y, Capsule.Line.B.z - Box.Center.z);
      Line localSegment = default(Line);
      localSegment.A.x = Box.X.x * endAOffset.x + Box.X.y * endAOffset.y + Box.X.z * endAOffset.z;
      localSegment.A.y = Box.Y.x * endAOffset.x + Box.Y.y * endAOffset.y + Box.Y.z * endAOffset.z;
      localSegment.A.z = Box.Z.x * endAOffset.x + Box.Z.y * endAOffset.y + Box.Z.z * endAOffset.z;
      localSegment.B.x = Box.X.x * endBOffset.x + Box.X.y * endBOffset.y + Box.X.z * endBOffset.z;
      localSegment.B.y = Box.Y.x * endBOffset.x + Box.Y.y * endBOffset.y + Box.Y.z * endBOffset.z;
      localSegment.B.z = Box.Z.x * endBOffset.x + Box.Z.y * endBOffset.y + Box.Z.z * endBOffset.z;
      Scale minB, maxB;
      // The chained assignment sets maxB to the half size and minB to its negation in one step.
      // Example: Size.x 4 gives maxB.x 2 and minB.x -2.
      minB.x = -(maxB.x = Box.Size.x * kHalf);
      minB.y = -(maxB.y = Box.Size.y * kHalf);
      minB.z = -(maxB.z = Box.Size.z * kHalf);
      Line clampedSegment = default(Line);
      // Each coordinate is clamped into minB..maxB, and an endpoint already inside is unchanged.
      // Example: local A at (5,0,0) with half size 2 clamps to (2,0,0).
      clampedSegment.A.x = localSegment.A.x < minB.x ? minB.x : localSegment.A.x > maxB.x ? maxB.x : localSegment.A.x;
      clampedSegment.A.y = localSegment.A.y < minB.y ? minB.y : localSegment.A.y > maxB.y ? maxB.y : localSegment.A.y;
      clampedSegment.A.z = localSegment.A.z < minB.z ? minB.z : localSegment.A.z > maxB.z ? maxB.z : localSegment.A.z;
      clampedSegment.B.x = localSegment.B.x < minB.x ? minB.x : localSegment.B.x > maxB.x ? maxB.x : localSegment.B.x;
      clampedSegment.B.y = localSegment.B.y < minB.y ? minB.y : localSegment.B.y > maxB.y ? maxB.y : localSegment.B.y;
      clampedSegment.B.z = localSegment.B.z < minB.z ? minB.z : localSegment.B.z > maxB.z ? maxB.z : localSegment.B.z;
      // FiniteDistanceSquared receives the two local-space segments. IntersectDirect(Box, Line)
      // receives the world-space Capsule.Line and does its own frame change. When either test
      // holds, the edge loop is skipped.
      if (FiniteDistanceSquared(clampedSegment, localSegment) <= Capsule.Radius * Capsule.Radius || IntersectDirect(Box, Capsule.Line))
        return true;
      // A segment that neither crosses the box nor comes closest at an end comes closest to one of
      // the box's twelve edges. Each runs from a corner along an axis whose bit that corner leaves
      // clear.
      for (int bits = kCornerBegin; bits < kCornerEnd; bits++)
        for (int axisBit = kBitX; axisBit <= kBitZ; axisBit <<= 1)
          if ((bits & axisBit) == 0)
          {
            // axisBit takes the values 1, 2 and 4 by doubling. Only bits left clear in the corner
            // index are used, so each edge runs from its lower-index corner. Box[bits] and
            // Box[bits | axisBit] are compared with Capsule.Line without any frame change.
            Line edge;
            edge.A = Box[bits];
            edge.B = Box[bits | axisBit];
            // Same radius² bound as the endpoint test; the first edge within reach ends the loop
            // with true.
            if (FiniteDistanceSquared(edge, Capsule.Line) <= Capsule.Radius * Capsule.Radius)
              return true;
          }
      return false;
    }
    /// <summary>
    /// Segment against an oriented box. The segment is shifted by Box.Center and dotted with Box.X,
    /// Y and Z to move it into the box frame. The decision is then handed to an AABox centered at
    /// the origin with the same Size, and that box's Intersects method gives the result.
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
    /// Sphere against an oriented box. The center is moved into the box frame, and on each axis the
    /// distance past the nearer face is taken, which is zero between minB and maxB. The sum of
    /// those squares is compared against radius², with touching counted as a hit. Example: half
    /// sizes 1 and local center (3, 0.5, 0) give offsets (2, 0, 0) and squared distance 4, so a
    /// radius of 2 just meets the box.
    /// </summary>
    public static bool IntersectDirect(Box Box, Sphere Sphere)
    {
      Point centerOffset = new Point(Sphere.Center.x - Box.Center.x, Sphere.Center.y - Box.Center.y, Sphere.Center.z - Box.Center.z);
      Point localCenter;
      localCenter.x = Box.X.x * centerOffset.x + Box.X.y * centerOffset.y + Box.X.z * centerOffset.z;
      localCenter.y = Box.Y.x * centerOffset.x + Box.Y.y * centerOffset.y + Box.Y.z * centerOffset.z;
      localCenter.z = Box.Z.x * centerOffset.x + Box.Z.y * centerOffset.y + Box.Z.z * centerOffset.z;
      Scale minB, maxB;
      minB.x = -(maxB.x = Box.Size.x * kHalf);
      minB.y = -(maxB.y = Box.Size.y * kHalf);
      minB.z = -(maxB.z = Box.Size.z * kHalf);
      return SquareLength(
        localCenter.x < minB.x
        ? localCenter.x - minB.x
        : localCenter.x > maxB.x
        ? localCenter.x - maxB.x
        : kZero,
        localCenter.y < minB.y
        ? localCenter.y - minB.y
        : localCenter.y > maxB.y
        ? localCenter.y - maxB.y
        : kZero,
        localCenter.z < minB.z
        ? localCenter.z - minB.z
        : localCenter.z > maxB.z
        ? localCenter.z - maxB.z
        : kZero) <= Sphere.Radius * Sphere.Radius;
    }
    /// <summary>
    /// Point inside an oriented box, with the boundary counted as inside. Each local coordinate is
    /// computed only after the previous axis passed, so a point outside in X skips the Y and Z dot
    /// products.
    /// </summary>
    public static bool IntersectDirect(Box Box, Point Point)
    {
      Point pointOffset = new Point(Point.x - Box.Center.x, Point.y - Box.Center.y, Point.z - Box.Center.z);
      Point localPoint = default(Point);
      localPoint.x = Box.X.x * pointOffset.x + Box.X.y * pointOffset.y + Box.X.z * pointOffset.z;
      // A negative coordinate is compared with -half and any other with +half. Example: Size.x 2
      // with local x -1 passes, because -1 >= -1, while 1.01 fails.
      if (localPoint.x < kZero
        ? localPoint.x >= Box.Size.x * -kHalf
        : localPoint.x <= Box.Size.x * kHalf)
      {
        localPoint.y = Box.Y.x * pointOffset.x + Box.Y.y * pointOffset.y + Box.Y.z * pointOffset.z;
        if (localPoint.y < kZero
          ? localPoint.y >= Box.Size.y * -kHalf
          : localPoint.y <= Box.Size.y * kHalf)
        {
          localPoint.z = Box.Z.x * pointOffset.x + Box.Z.y * pointOffset.y + Box.Z.z * pointOffset.z;
          return localPoint.z < kZero
            ? localPoint.z >= Box.Size.z * -kHalf
            : localPoint.z <= Box.Size.z * kHalf;
        }
      }
      return false;
    }
    /// <summary>
    /// Two capsules meet when their core segments are no farther apart than the sum of the radii.
    /// Both sides are squared, so no root is taken. Example: radii 0.5 and 1 accept a squared
    /// segment gap of up to 2.25.
    /// </summary>
    public static bool IntersectDirect(Capsule Capsule, Capsule Other)
    {
      return FiniteDistanceSquared(Capsule.Line, Other.Line) <= (Capsule.Radius + Other.Radius) * (Capsule.Radius + Other.Radius);
    }
    /// <summary>
    /// The sphere center is converted with the (Line) cast so the segment routine can measure it.
    /// The bound is the sum of both radii.
    /// </summary>
    public static bool IntersectDirect(Capsule Capsule, Sphere Sphere)
    {
      return FiniteDistanceSquared(Capsule.Line, (Line)Sphere.Center) <= (Capsule.Radius + Sphere.Radius) * (Capsule.Radius + Sphere.Radius);
    }
    /// <summary>
    /// A bare segment has no radius, so only the capsule's radius bounds the gap.
    /// </summary>
    public static bool IntersectDirect(Capsule Capsule, Line Segment)
    {
      return FiniteDistanceSquared(Capsule.Line, Segment) <= Capsule.Radius * Capsule.Radius;
    }
    /// <summary>
    /// A point is inside a capsule when, cast to a Line, it lies within the radius of the core
    /// segment, with the boundary included.
    /// </summary>
    public static bool IntersectDirect(Capsule Capsule, Point Point)
    {
      return FiniteDistanceSquared(Capsule.Line, (Line)Point) <= Capsule.Radius * Capsule.Radius;
    }
    /// <summary>
    /// Segments count as crossing only when their squared gap is strictly below kEps. Unlike the
    /// point-point test, a gap equal to kEps does not count.
    /// </summary>
    public static bool IntersectDirect(Line Line, Line Other)
    {
      return FiniteDistanceSquared(Line, Other) < kEps;
    }
    /// <summary>
    /// A segment meets a sphere when the sphere center is within the radius of the segment, with
    /// the boundary included.
    /// </summary>
    public static bool IntersectDirect(Line Line, Sphere Sphere)
    {
      return FiniteDistanceSquared(Line, (Line)Sphere.Center) <= Sphere.Radius * Sphere.Radius;
    }
    /// <summary>
    /// A point lies on a segment when their squared gap is strictly below kEps.
    /// </summary>
    public static bool IntersectDirect(Line Line, Point Point)
    {
      return FiniteDistanceSquared(Line, (Line)Point) < kEps;
    }
    /// <summary>
    /// Spheres meet when the squared center distance is at most the squared radius sum, so touching
    /// counts. Example: radii 1 and 2 with centers 3 apart give 9 &lt;= 9, which is true.
    /// </summary>
    public static bool IntersectDirect(Sphere Sphere, Sphere Other)
    {
      return SquareLength(Other.Center.x - Sphere.Center.x, Other.Center.y - Sphere.Center.y, Other.Center.z - Sphere.Center.z) <= (Sphere.Radius + Other.Radius) * (Sphere.Radius + Other.Radius);
    }
    /// <summary>
    /// A point is in a sphere when its squared distance from the center is at most radius², with
    /// the surface included.
    /// </summary>
    public static bool IntersectDirect(Sphere Sphere, Point Point)
    {
      return SquareLength(Point.x - Sphere.Center.x, Point.y - Sphere.Center.y, Point.z - Sphere.Center.z) <= Sphere.Radius * Sphere.Radius;
    }
    /// <summary>
    /// Points coincide when their squared separation is at most kEps.
    /// </summary>
    public static bool IntersectDirect(Point Point, Point Other)
    {
      return SquareLength(Other.x - Point.x, Other.y - Point.y, Other.z - Point.z) <= kEps;
    }
    /// <summary>
    /// No MinimalGeometry check is made for either box; this forwards straight to IntersectDirect.
    /// </summary>
    public static bool Intersect(Box Box, Box Other)
    {
      return IntersectDirect(Box, Other);
    }
    /// <summary>
    /// Reduces the capsule before testing. If MinimalGeometry reports Line, Sphere or Point, the
    /// capsule is converted with the matching cast and the box routine for that shape runs. Any
    /// other value falls through to the full capsule test.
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
    /// <summary>
    /// A line whose MinimalGeometry is Point is tested as a point inside the box; any other line
    /// uses the segment routine.
    /// </summary>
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
    /// <summary>
    /// A sphere whose MinimalGeometry is Point is tested as a point inside the box; any other
    /// sphere uses the clamped-center routine.
    /// </summary>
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
    /// <summary>
    /// Points have no reduction, so this forwards directly.
    /// </summary>
    public static bool Intersect(Box Box, Point Other)
    {
      return IntersectDirect(Box, Other);
    }
    /// <summary>
    /// Reduces both capsules by MinimalGeometry and routes the pair to the matching IntersectDirect
    /// overload. Arguments are reordered so that the shape earlier in the order Box, Capsule, Line,
    /// Sphere, Point comes first. Example: a sphere-like capsule against a full capsule calls
    /// IntersectDirect(Other, (Sphere)Capsule), because the reversed overloads are compile errors.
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
        // Outer default: the first capsule stays whole, and only Other is reduced.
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
    /// <summary>
    /// Same reduction as for a pair of capsules, except the line can only be reduced to a point.
    /// Whenever the capsule has become a sphere or a point, the line is passed first to keep the
    /// allowed order.
    /// </summary>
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
    /// <summary>
    /// Both shapes are reduced. A sphere that reports Point is tested as a point against whatever
    /// the capsule became.
    /// </summary>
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
    /// <summary>
    /// Only the capsule can be reduced; the point is passed as given, always in the second
    /// position.
    /// </summary>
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
    /// <summary>
    /// A line reporting Point is tested as a point. If only the first one is a point, the arguments
    /// are swapped so the segment comes first.
    /// </summary>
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
    /// <summary>
    /// A line reporting Point is tested as a point. A point-like line against a full sphere is
    /// passed as IntersectDirect(Other, point), putting the sphere first.
    /// </summary>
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
    /// <summary>
    /// A point-like line is compared with Other through the kEps point test; otherwise the
    /// on-segment test runs.
    /// </summary>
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
    /// <summary>
    /// A sphere reporting Point is tested as a point. If both do, their centers are compared with
    /// the kEps tolerance of IntersectDirect(Point, Point).
    /// </summary>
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
    /// <summary>
    /// A point-like sphere uses the kEps point comparison; otherwise the surface-inclusive sphere
    /// test runs.
    /// </summary>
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
    /// <summary>
    /// Points have no reduction; this forwards to the squared-separation test.
    /// </summary>
    public static bool Intersect(Point Point, Point Other)
    {
      return IntersectDirect(Point, Other);
    }
    /// <summary>
    /// Reversed-order overloads each forward to the allowed order. The Obsolete error flag turns
    /// any call into a compile error carrying kReverseMessage, so callers must write the order
    /// themselves.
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
    /// <summary>
    /// The same compile-time block applies to the Intersect dispatchers; each one forwards with its
    /// arguments swapped back.
    /// </summary>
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
    /// <summary>
    /// Last reversed pair: a point against a sphere must be written as Intersect(sphere, point),
    /// which reduces the sphere first.
    /// </summary>
    [System.Obsolete(kReverseMessage, kReverseIsError)]
    public static bool Intersect(Point DoNotCall, Sphere WithArgsInThisOrder)
    {
      return Intersect(WithArgsInThisOrder, DoNotCall);
    }
  }
}
