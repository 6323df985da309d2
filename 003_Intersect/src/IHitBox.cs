/*
 * Members a hit box exposes: a traits conversion through an out parameter, priority, damage
 * multiplier, body part, owning system and scene objects.
 */
using Facepunch.Intersect;
using UnityEngine;

public interface IHitBox {
	bool ToHitBoxTraits(out HitBoxTraits traits);

	int hitPriority { get; }
	float damageMultiplier { get; }

	BodyPart bodyPart { get; }
	HitBoxSystem hitBoxSystem { get; }
	Transform transform { get; }
	GameObject gameObject { get; }
	IDBase identity { get; }
	HitBox hitBox { get; }
	IDMain idMain { get; }
}
