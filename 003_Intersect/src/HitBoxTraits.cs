/// <summary>
/// Holds a hit box's body part (stored as a ushort), hit priority and damage multiplier. The
/// four-argument constructor sets valid to hitBox != null. The IHitBox constructor lets the hit box
/// fill the whole struct through ToHitBoxTraits, then overwrites valid with that call's result; a
/// null hit box gives default values with valid false.
/// </summary>
public struct HitBoxTraits {
	public readonly int hitPriority;
	public readonly float damageMultiplier;
	public readonly IHitBox hitBox;
	readonly ushort _bodyPart;
	public readonly bool valid;
	public BodyPart bodyPart {
		get {
			return (BodyPart)_bodyPart;
		}
	}
	
	public HitBoxTraits(
		BodyPart bodyPart,
		int hitPriority,
		float damageMultiplier,
		IHitBox hitBox,
		bool valid
	) {
		_bodyPart = (ushort)bodyPart;
		this.hitPriority = hitPriority;
		this.damageMultiplier = damageMultiplier;
		this.hitBox = hitBox;
		this.valid = valid;
	}

	public HitBoxTraits(
		BodyPart bodyPart,
		int hitPriority,
		float damageMultiplier,
		IHitBox hitBox
	) : this(bodyPart, hitPriority, damageMultiplier, hitBox, hitBox != null) {}

	public HitBoxTraits(IHitBox hitBox) {
		if (hitBox == null) {
			this = new HitBoxTraits();
			return;
		}
		
		valid = hitBox.ToHitBoxTraits(out this);
	}
}
