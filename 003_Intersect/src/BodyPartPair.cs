/*
 * Couples a value with a body part key, storing the key as a single sbyte to keep the pair
 * compact.
 */
using System.Runtime.CompilerServices;

public struct BodyPartPair<T>
{
	public readonly T value;

	private readonly sbyte bodyPart;

	public BodyPart key
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		get
		{
			return (BodyPart)bodyPart;
		}
	}

	public BodyPartPair(BodyPart key, T value)
	{
		bodyPart = (sbyte)key;
		this.value = value;
	}

	public override string ToString()
	{
		return $"[BodyPartPair: key={key}, value={value}]";
	}
}
