/*
 * Static helpers over the BodyPart enum: constants for the whole enum and for the organ, defined,
 * sided, hand, leg and foot spans; side tests and left/right conversion that work on the bits of
 * BodyPart.Hip; organ, bone and defined checks; and a parent lookup that walks the body tree. The
 * static constructor fills two arrays indexed by enum value, display names and BodyPartInfo
 * records, which GetNiceName and GetInfo then read. Any value with no hand-written name gets one
 * built from its enum identifier. The side helpers assume that each left part and its right
 * partner differ only in the Hip bits.
 */
using System;

public static class BodyParts
{
	/**
	 * For safety, always use these constants for ranges on the BodyPart enum.
	 * If more organs or named bones are added, it will require changes.
	 **/
	public const BodyPart kFirst = BodyPart.Undefined;
	public const BodyPart kLast = BodyPart.R_LipCorner;

	public const BodyPart kOrganFirst = BodyPart.Heart;
	public const BodyPart kOrganLast = BodyPart.R_Eye;

	public const BodyPart kDefinedFirst = BodyPart.Hip;
	public const BodyPart kDefinedLast = BodyPart.R_LipCorner;

	public const BodyPart kSidedFirst = BodyPart.L_Lung;
	public const BodyPart kSidedLast = BodyPart.R_LipCorner;

	public const BodyPart kHandsFirst = BodyPart.L_Hand;
	public const BodyPart kHandsLast = BodyPart.R_Fingers;

	public const BodyPart kLegsFirst = BodyPart.L_Thigh0;
	public const BodyPart kLegsLast = BodyPart.R_Shin1;

	public const BodyPart kFootFirst = BodyPart.L_Foot;
	public const BodyPart kFootLast = BodyPart.R_Toe1;

	/// <summary>
	/// Each Begin/End pair is a half-open range [Begin, End): End is one past the matching Last
	/// (kHandsEnd is L_Thigh0, which is kLegsFirst), so loops should test with &lt; End.
	/// </summary>
	public const BodyPart kBegin = kFirst;
	public const BodyPart kEnd = BodyPart._enumcount;
	/// <summary>
	/// Each IterInit value sits one step before its Begin and matches the strict lower bound in
	/// IsSided (&gt; Stomache), IsOrgan (&gt; TongueFront) and IsDefined (&gt; Undefined). A loop
	/// that increments before it reads can start from it.
	/// </summary>
	public const BodyPart kIterInit = (BodyPart)(-1);

	public const BodyPart kOrganBegin = kOrganFirst;
	public const BodyPart kOrganEnd = BodyPart.L_Clavical;
	public const BodyPart kOrganIterInit = BodyPart.TongueFront;

	public const BodyPart kDefinedBegin = kDefinedFirst;
	public const BodyPart kDefinedEnd = kEnd;
	public const BodyPart kDefinedIterInit = BodyPart.Undefined;

	public const BodyPart kSidedBegin = kSidedFirst;
	public const BodyPart kSidedEnd = kEnd;
	public const BodyPart kSidedIterInit = BodyPart.Stomache;

	public const BodyPart kHandsBegin = kHandsFirst;
	public const BodyPart kHandsEnd = BodyPart.L_Thigh0;
	public const BodyPart kHandsIterInit = BodyPart.R_ForeArm1;

	public const BodyPart kLegsBegin = kLegsFirst;
	public const BodyPart kLegsEnd = BodyPart.L_Foot;
	public const BodyPart kLegsIterInit = BodyPart.R_Fingers;

	/// <summary>
	/// kCount comes from the enum itself, but the counts below are hand-written numbers that
	/// nothing here checks against the ranges.
	/// </summary>
	public const int kCount = (int)BodyPart._enumcount;
	public const int kOrganCount = 7;
	public const int kDefinedCount = 119;
	public const int kSidedCount = 102;
	public const int kHandsCount = 54;
	public const int kLegsCount = 8;


	/// <summary>
	/// Holds one BodyPartInfo per enum value from 0 to kCount-1, built in the static constructor
	/// and returned by GetInfo.
	/// </summary>
	static readonly BodyPartInfo[] infos;
	/// <summary>
	/// Holds display strings indexed by enum value. Several parts share one string (all finger
	/// bones read "left hand"), so a name cannot be turned back into a single part.
	/// </summary>
	static readonly string[] niceNames;

	public static bool IsLeft(this BodyPart part)
	{
		// A part is left when it lies in the sided span (above Stomache, below kCount) and none of
		// Hip's bits are set in it. IsRight is the same test with all of Hip's bits set.
		return part > BodyPart.Stomache && (int)part < kCount && (part & BodyPart.Hip) == 0;
	}

	public static bool IsRight (this BodyPart part)
	{
		return part > BodyPart.Stomache && (int)part < kCount && (part & BodyPart.Hip) == BodyPart.Hip;
	}

	public static BodyPart SwapSide(this BodyPart part)
	{
		// Values outside the sided span, Undefined and the central parts up to Stomache included,
		// come back unchanged, so calling this on a centre part is harmless.
		if(part <= BodyPart.Stomache || (int)part >= kCount)
			return part;
		// XOR with Hip flips a left value to its right partner and back, so applying SwapSide
		// twice returns the original part.
		return part ^ BodyPart.Hip;
	}

	public static BodyPart GetRight(this BodyPart part)
	{
		if(part <= BodyPart.Stomache || (int)part >= kCount)
			return part;
		// OR sets the Hip bits, so a part that is already right stays right.
		return part | BodyPart.Hip;
	}

	public static BodyPart GetLeft(this BodyPart part)
	{
		if(part <= BodyPart.Stomache || (int)part >= kCount)
			return part;
		// Clearing the Hip bits maps a right part to its left partner and leaves a left part as it
		// is.
		return part & ~BodyPart.Hip;
	}

	public static bool IsSided(this BodyPart part)
	{
		return part > BodyPart.Stomache && (int)part < kCount;
	}

	public static bool IsOrgan (this BodyPart part)
	{
		// The bounds are exclusive and equal kOrganIterInit and kOrganEnd, so this accepts exactly
		// kOrganFirst through kOrganLast.
		return part > BodyPart.TongueFront && part < BodyPart.L_Clavical;
	}

	public static bool IsBone(this BodyPart part)
	{
		// Every defined part outside the organ range is a bone: from kDefinedFirst up to the
		// organs, and from past kOrganLast up to kDefinedLast.
		if(part < kOrganFirst)
			return part >= kDefinedFirst;
		return part > kOrganLast && part <= kDefinedLast;
	}

	public static bool IsDefined(this BodyPart part)
	{
		// Undefined and anything at or past kCount are rejected, which includes kIterInit and the
		// _enumcount sentinel.
		return part > BodyPart.Undefined && (int)part < kCount;
	}

	public static BodyPartInfo GetInfo(this BodyPart part)
	{
		// There is no range check: any value outside 0 to kCount-1, such as kIterInit or kEnd,
		// throws IndexOutOfRangeException.
		return infos[(int)part];
	}

	public static string GetNiceName(this BodyPart part)
	{
		// This has the same indexing rule as GetInfo, and it returns the shared group name, for
		// example "right hand" for R_Finger_Thumb3.
		return niceNames[(int)part];
	}

	
	/// <summary>
	/// Names are filled first, then infos. Explicit names come from the chained assignments, and
	/// the loop below fills every slot still left null.
	/// </summary>
	static BodyParts()
	{
		niceNames = new string[kCount];

		niceNames[(int)BodyPart.Brain] = "brain";
		niceNames[(int)BodyPart.Scalp] = niceNames[(int)BodyPart.Head] = "head";

		niceNames[(int)BodyPart.Hip] = "hip";

		
		niceNames[(int)BodyPart.L_Foot] = niceNames[(int)BodyPart.L_Heel0] = niceNames[(int)BodyPart.L_Heel1] = niceNames[(int)BodyPart.L_Toe0] = niceNames[(int)BodyPart.L_Toe1] = "left foot";
		niceNames[(int)BodyPart.R_Foot] = niceNames[(int)BodyPart.R_Heel0] = niceNames[(int)BodyPart.R_Heel1] = niceNames[(int)BodyPart.R_Toe0] = niceNames[(int)BodyPart.R_Toe1] = "right foot";

		niceNames[(int)BodyPart.L_ForeArm0] = niceNames[(int)BodyPart.L_ForeArm1] = "left wrist";
		niceNames[(int)BodyPart.R_ForeArm0] = niceNames[(int)BodyPart.R_ForeArm1] = "right wrist";
		niceNames[(int)BodyPart.L_UpperArm0] = niceNames[(int)BodyPart.L_UpperArm1] = "left bicep";
		niceNames[(int)BodyPart.R_UpperArm0] = niceNames[(int)BodyPart.R_UpperArm1] = "right bicep";
		niceNames[(int)BodyPart.L_Clavical] = "left shoulder";
		niceNames[(int)BodyPart.R_Clavical] = "right shoulder";

		niceNames[(int)BodyPart.Spine0] = niceNames[(int)BodyPart.Spine1] = "torso";
		niceNames[(int)BodyPart.Spine2] = niceNames[(int)BodyPart.Spine3] = niceNames[(int)BodyPart.Spine4] = niceNames[(int)BodyPart.Spine5] = "chest";

		niceNames[(int)BodyPart.Stomache] = "gut";
		niceNames[(int)BodyPart.L_Lung] = "left lung";
		niceNames[(int)BodyPart.R_Lung] = "right lung";


		niceNames[(int)BodyPart.L_Shin0] = niceNames[(int)BodyPart.L_Shin1] = "left calve";
		niceNames[(int)BodyPart.R_Shin0] = niceNames[(int)BodyPart.R_Shin1] = "right calve";
		niceNames[(int)BodyPart.L_Thigh0] = niceNames[(int)BodyPart.L_Thigh1] = "left calve";
		niceNames[(int)BodyPart.R_Thigh0] = niceNames[(int)BodyPart.R_Thigh1] = "right calve";

		niceNames[(int)BodyPart.L_Hand] = niceNames[(int)BodyPart.L_Fingers] = niceNames[(int)BodyPart.L_Finger_Index0] = niceNames[(int)BodyPart.L_Finger_Index1] = niceNames[(int)BodyPart.L_Finger_Index2] = niceNames[(int)BodyPart.L_Finger_Index3] = niceNames[(int)BodyPart.L_Finger_Index4] = niceNames[(int)BodyPart.L_Finger_Middle0] = niceNames[(int)BodyPart.L_Finger_Middle1] = niceNames[(int)BodyPart.L_Finger_Middle2] = niceNames[(int)BodyPart.L_Finger_Middle3] = niceNames[(int)BodyPart.L_Finger_Middle4] = niceNames[(int)BodyPart.L_Finger_Ring0] = niceNames[(int)BodyPart.L_Finger_Ring1] = niceNames[(int)BodyPart.L_Finger_Ring2] = niceNames[(int)BodyPart.L_Finger_Ring3] = niceNames[(int)BodyPart.L_Finger_Ring4] = niceNames[(int)BodyPart.L_Finger_Pinky0] = niceNames[(int)BodyPart.L_Finger_Pinky1] = niceNames[(int)BodyPart.L_Finger_Pinky2] = niceNames[(int)BodyPart.L_Finger_Pinky3] = niceNames[(int)BodyPart.L_Finger_Pinky4] = niceNames[(int)BodyPart.L_Finger_Thumb0] = niceNames[(int)BodyPart.L_Finger_Thumb1] = niceNames[(int)BodyPart.L_Finger_Thumb2] = niceNames[(int)BodyPart.L_Finger_Thumb3] = niceNames[(int)BodyPart.L_Finger_Thumb4] = "left hand";
		niceNames[(int)BodyPart.R_Hand] = niceNames[(int)BodyPart.R_Fingers] = niceNames[(int)BodyPart.R_Finger_Index0] = niceNames[(int)BodyPart.R_Finger_Index1] = niceNames[(int)BodyPart.R_Finger_Index2] = niceNames[(int)BodyPart.R_Finger_Index3] = niceNames[(int)BodyPart.R_Finger_Index4] = niceNames[(int)BodyPart.R_Finger_Middle0] = niceNames[(int)BodyPart.R_Finger_Middle1] = niceNames[(int)BodyPart.R_Finger_Middle2] = niceNames[(int)BodyPart.R_Finger_Middle3] = niceNames[(int)BodyPart.R_Finger_Middle4] = niceNames[(int)BodyPart.R_Finger_Ring0] = niceNames[(int)BodyPart.R_Finger_Ring1] = niceNames[(int)BodyPart.R_Finger_Ring2] = niceNames[(int)BodyPart.R_Finger_Ring3] = niceNames[(int)BodyPart.R_Finger_Ring4] = niceNames[(int)BodyPart.R_Finger_Pinky0] = niceNames[(int)BodyPart.R_Finger_Pinky1] = niceNames[(int)BodyPart.R_Finger_Pinky2] = niceNames[(int)BodyPart.R_Finger_Pinky3] = niceNames[(int)BodyPart.R_Finger_Pinky4] = niceNames[(int)BodyPart.R_Finger_Thumb0] = niceNames[(int)BodyPart.R_Finger_Thumb1] = niceNames[(int)BodyPart.R_Finger_Thumb2] = niceNames[(int)BodyPart.R_Finger_Thumb3] = niceNames[(int)BodyPart.R_Finger_Thumb4] = "right hand";

		niceNames[(int)BodyPart.Neck] = "throat";
		niceNames[(int)BodyPart.Jaw] = niceNames[(int)BodyPart.L_LipCorner] = niceNames[(int)BodyPart.R_LipCorner] = niceNames[(int)BodyPart.L_LipUpper] = niceNames[(int)BodyPart.R_LipUpper] = niceNames[(int)BodyPart.L_LipLower] = niceNames[(int)BodyPart.R_LipLower] = niceNames[(int)BodyPart.TongueRear] = "mouth";
		
		niceNames[(int)BodyPart.Jaw] = niceNames[(int)BodyPart.L_BrowInner] = niceNames[(int)BodyPart.R_BrowInner] = niceNames[(int)BodyPart.L_BrowOuter] = niceNames[(int)BodyPart.R_BrowOuter] = niceNames[(int)BodyPart.L_Cheek] = niceNames[(int)BodyPart.R_Cheek] = niceNames[(int)BodyPart.L_EyeLidLower] = niceNames[(int)BodyPart.R_EyeLidLower] = niceNames[(int)BodyPart.L_EyeLidUpper] = niceNames[(int)BodyPart.R_EyeLidUpper] = "face";
		niceNames[(int)BodyPart.Nostrils] = "nose";
		niceNames[(int)BodyPart.L_Eye] = "left eye";
		niceNames[(int)BodyPart.R_Eye] = "right eye";

		niceNames[(int)BodyPart.Undefined] = "body";
		
		// A gap left by the list above, such as Heart, is not an error. It gets a generated name,
		// here "heart".
		for(int i = 0; i < kCount; ++i)
		{
			if(niceNames[i] == null)
			{
				// The fallback lowercases the enum identifier, then rewrites an "l_" or "r_"
				// prefix as "left " or "right ". For example, a member named R_Foo would become
				// "right foo".
				niceNames[i] = ((BodyPart)i).ToString().ToLower();

				// The length check ensures at least one character follows a two-character prefix
				// before indexing [1] and taking Substring(2).
				if(niceNames[i].Length > 2)
				{
					if(niceNames[i][1] == '_')
					{
						if(niceNames[i][0] == 'l')
						{
							niceNames[i] = "left " + niceNames[i].Substring(2);
						}
						else if(niceNames[i][0] == 'r')
						{
							niceNames[i] = "right " + niceNames[i].Substring(2);
						}
					}
				}

				// The warning is only logged inside the editor, so missing names are reported
				// during development and the fallback runs silently in builds.
				if(UnityEngine.Application.isEditor)
				{
					UnityEngine.Debug.LogWarning(string.Format("BodyPart.{0} had no nice name, generated \"{1}\"", (BodyPart)i, niceNames[i]));
				}
			}
		}

		infos = new BodyPartInfo[kCount];

		// The loop walks the enum by value, up to but not including kCount, and gives each slot
		// its own BodyPartInfo made from that part.
		for(BodyPart bp = BodyPart.Undefined; (int)bp < kCount; ++bp)
		{
			// Assigning through a ref writes straight into the array slot instead of into a local
			// copy.
			ref BodyPartInfo info = ref infos[(int)bp];
			info = new BodyPartInfo(bp);
		}
	}

	/// <summary>
	/// Returns the part this one hangs from, so repeated calls climb toward Hip. For example,
	/// L_Finger_Index2 goes to Index1, then Index0, L_Fingers, L_Hand, L_ForeArm1, L_ForeArm0,
	/// L_UpperArm1, L_UpperArm0, L_Clavical, Spine5 through Spine1, Hip, and finally Undefined.
	/// </summary>
	public static BodyPart GetParent(this BodyPart part)
	{
		switch(part)
		{
			default:
				// The default covers Hip, Undefined and every value not listed below, so a loop
				// that climbs until Undefined always ends.
				return BodyPart.Undefined;


			case BodyPart.TongueRear:
			case BodyPart.Scalp:
			case BodyPart.Nostrils:
			case BodyPart.Jaw:
			case BodyPart.Brain:
			case BodyPart.L_Eye:
			case BodyPart.R_Eye:
			case BodyPart.L_EyeLidLower:
			case BodyPart.R_EyeLidLower:
			case BodyPart.L_EyeLidUpper:
			case BodyPart.R_EyeLidUpper:
			case BodyPart.L_BrowInner:
			case BodyPart.R_BrowInner:
			case BodyPart.L_BrowOuter:
			case BodyPart.R_BrowOuter:
			case BodyPart.L_Cheek:
			case BodyPart.R_Cheek:
			case BodyPart.L_LipCorner:
			case BodyPart.R_LipCorner:
			case BodyPart.L_LipLower:
			case BodyPart.R_LipLower:
			case BodyPart.L_LipUpper:
			case BodyPart.R_LipUpper:
				return BodyPart.Head;

			case BodyPart.TongueFront:
				return BodyPart.TongueRear;

			case BodyPart.Head:
				return BodyPart.Neck;
			
			case BodyPart.R_Clavical:
			case BodyPart.L_Clavical:
			case BodyPart.Heart:
			case BodyPart.L_Lung:
			case BodyPart.R_Lung:
			case BodyPart.Neck:
				// Both clavicles, the heart, the lungs and the neck all attach to the top spine
				// segment, which makes Spine5 the branching point for the upper body.
				return BodyPart.Spine5;

			case BodyPart.Spine5:
				return BodyPart.Spine4;

			case BodyPart.Spine4:
				return BodyPart.Spine3;

			case BodyPart.Spine3:
				return BodyPart.Spine2;

			case BodyPart.Spine2:
			case BodyPart.Stomache:
				return BodyPart.Spine1;

			case BodyPart.Spine1:
			case BodyPart.R_Thigh0:
			case BodyPart.L_Thigh0:
				// The spine and both thighs meet at Hip, the root of the tree.
				return BodyPart.Hip;

			case BodyPart.L_Thigh1:
				return BodyPart.L_Thigh0;

			case BodyPart.R_Thigh1:
				return BodyPart.R_Thigh0;

			case BodyPart.L_Shin0:
				return BodyPart.L_Thigh1;

			case BodyPart.R_Shin0:
				return BodyPart.R_Thigh1;

			case BodyPart.L_Shin1:
				return BodyPart.L_Shin0;

			case BodyPart.R_Shin1:
				return BodyPart.R_Shin0;

			case BodyPart.L_Foot:
				return BodyPart.L_Shin1;

			case BodyPart.R_Foot:
				return BodyPart.R_Shin1;

			case BodyPart.L_Heel0:
			case BodyPart.L_Toe0:
				return BodyPart.L_Foot;

			case BodyPart.R_Heel0:
			case BodyPart.R_Toe0:
				return BodyPart.R_Foot;

			case BodyPart.L_Heel1:
				return BodyPart.L_Heel0;
				
			case BodyPart.R_Heel1:
				return BodyPart.R_Heel0;

			case BodyPart.L_Toe1:
				return BodyPart.L_Toe0;

			case BodyPart.R_Toe1:
				return BodyPart.R_Toe0;

			case BodyPart.L_UpperArm0:
				return BodyPart.L_Clavical;

			case BodyPart.R_UpperArm0:
				return BodyPart.R_Clavical;

			case BodyPart.L_UpperArm1:
				return BodyPart.L_UpperArm0;

			case BodyPart.R_UpperArm1:
				return BodyPart.R_UpperArm0;

			case BodyPart.L_ForeArm0:
				return BodyPart.L_UpperArm1;

			case BodyPart.R_ForeArm0:
				return BodyPart.R_UpperArm1;

			case BodyPart.L_ForeArm1:
				return BodyPart.L_ForeArm0;

			case BodyPart.R_ForeArm1:
				return BodyPart.R_ForeArm0;

			case BodyPart.L_Hand:
				return BodyPart.L_ForeArm1;

			case BodyPart.R_Hand:
				return BodyPart.R_ForeArm1;

			case BodyPart.L_Fingers:
				return BodyPart.L_Hand;

			case BodyPart.R_Fingers:
				return BodyPart.R_Hand;



			case BodyPart.L_Finger_Index0:
			case BodyPart.L_Finger_Middle0:
			case BodyPart.L_Finger_Ring0:
			case BodyPart.L_Finger_Pinky0:
			case BodyPart.L_Finger_Thumb0:
				// Each finger's 0 joint attaches to the shared Fingers node, not to the Hand, so a
				// finger chain passes through Fingers before reaching Hand.
				return BodyPart.L_Fingers;

			case BodyPart.R_Finger_Index0:
			case BodyPart.R_Finger_Middle0:
			case BodyPart.R_Finger_Ring0:
			case BodyPart.R_Finger_Pinky0:
			case BodyPart.R_Finger_Thumb0:
				return BodyPart.R_Fingers;

			case BodyPart.L_Finger_Thumb1:
				return BodyPart.L_Finger_Thumb0;
			case BodyPart.L_Finger_Index1:
				return BodyPart.L_Finger_Index0;
			case BodyPart.L_Finger_Ring1:
				return BodyPart.L_Finger_Ring0;
			case BodyPart.L_Finger_Middle1:
				return BodyPart.L_Finger_Middle0;
			case BodyPart.L_Finger_Pinky1:
				return BodyPart.L_Finger_Pinky0;

			case BodyPart.R_Finger_Thumb1:
				return BodyPart.R_Finger_Thumb0;
			case BodyPart.R_Finger_Index1:
				return BodyPart.R_Finger_Index0;
			case BodyPart.R_Finger_Ring1:
				return BodyPart.R_Finger_Ring0;
			case BodyPart.R_Finger_Middle1:
				return BodyPart.R_Finger_Middle0;
			case BodyPart.R_Finger_Pinky1:
				return BodyPart.R_Finger_Pinky0;

			case BodyPart.L_Finger_Thumb2:
				return BodyPart.L_Finger_Thumb1;
			case BodyPart.L_Finger_Index2:
				return BodyPart.L_Finger_Index1;
			case BodyPart.L_Finger_Ring2:
				return BodyPart.L_Finger_Ring1;
			case BodyPart.L_Finger_Middle2:
				return BodyPart.L_Finger_Middle1;
			case BodyPart.L_Finger_Pinky2:
				return BodyPart.L_Finger_Pinky1;

			case BodyPart.R_Finger_Thumb2:
				return BodyPart.R_Finger_Thumb1;
			case BodyPart.R_Finger_Index2:
				return BodyPart.R_Finger_Index1;
			case BodyPart.R_Finger_Ring2:
				return BodyPart.R_Finger_Ring1;
			case BodyPart.R_Finger_Middle2:
				return BodyPart.R_Finger_Middle1;
			case BodyPart.R_Finger_Pinky2:
				return BodyPart.R_Finger_Pinky1;

			case BodyPart.L_Finger_Thumb3:
				return BodyPart.L_Finger_Thumb2;
			case BodyPart.L_Finger_Index3:
				return BodyPart.L_Finger_Index2;
			case BodyPart.L_Finger_Ring3:
				return BodyPart.L_Finger_Ring2;
			case BodyPart.L_Finger_Middle3:
				return BodyPart.L_Finger_Middle2;
			case BodyPart.L_Finger_Pinky3:
				return BodyPart.L_Finger_Pinky2;

			case BodyPart.R_Finger_Thumb3:
				return BodyPart.R_Finger_Thumb2;
			case BodyPart.R_Finger_Index3:
				return BodyPart.R_Finger_Index2;
			case BodyPart.R_Finger_Ring3:
				return BodyPart.R_Finger_Ring2;
			case BodyPart.R_Finger_Middle3:
				return BodyPart.R_Finger_Middle2;
			case BodyPart.R_Finger_Pinky3:
				return BodyPart.R_Finger_Pinky2;

			case BodyPart.L_Finger_Thumb4:
				return BodyPart.L_Finger_Thumb3;
			case BodyPart.L_Finger_Index4:
				return BodyPart.L_Finger_Index3;
			case BodyPart.L_Finger_Ring4:
				return BodyPart.L_Finger_Ring3;
			case BodyPart.L_Finger_Middle4:
				return BodyPart.L_Finger_Middle3;
			case BodyPart.L_Finger_Pinky4:
				return BodyPart.L_Finger_Pinky3;

			case BodyPart.R_Finger_Thumb4:
				return BodyPart.R_Finger_Thumb3;
			case BodyPart.R_Finger_Index4:
				return BodyPart.R_Finger_Index3;
			case BodyPart.R_Finger_Ring4:
				return BodyPart.R_Finger_Ring3;
			case BodyPart.R_Finger_Middle4:
				return BodyPart.R_Finger_Middle3;
			case BodyPart.R_Finger_Pinky4:
				return BodyPart.R_Finger_Pinky3;
		}
	}
}
