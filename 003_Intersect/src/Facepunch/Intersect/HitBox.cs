/*
 * A hit box component that reports its own body part, priority and damage factor through the
 * IHitBox interface. Every interface member simply forwards to this object or to its own fields.
 */
using UnityEngine;
using Facepunch.ID;

namespace Facepunch.Intersect
{
	public class HitBox : IDRemoteBodyPart, IHitBox
	{
		public int priority;
		public float damageFactor;
		[SerializeField] internal HitBoxSystem _hitBoxSystem;

		internal bool noCollider;

		public bool hitBoxOnly { get { return noCollider; } }

		public HitBoxSystem hitBoxSystem { get { return _hitBoxSystem; } }

		/// <summary>
		/// Always succeeds. The traits carry this object's current bodyPart, priority and
		/// damageFactor, so later changes to these fields do not affect traits that were already
		/// built.
		/// </summary>
		bool IHitBox.ToHitBoxTraits (out HitBoxTraits traits)
		{
			traits = new HitBoxTraits (bodyPart, priority, damageFactor, this, true);
			return true;
		}
		int IHitBox.hitPriority { get { return priority; } }
		float IHitBox.damageMultiplier { get { return damageFactor; } }
		BodyPart IHitBox.bodyPart { get { return bodyPart; } }
		IDBase IHitBox.identity { get { return this; } }
		HitBox IHitBox.hitBox { get { return this; } }

		Transform IHitBox.transform { get { return base.transform; } }
		GameObject IHitBox.gameObject { get { return base.gameObject; } }
		IDMain IHitBox.idMain { get { return base.idMain; } }
	}
}
