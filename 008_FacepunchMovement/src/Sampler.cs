/*
 * Blends character animations each frame. UpdateWeights eases the jump, move, group and per-state
 * weights toward their targets by dt and normalizes them. SetWeights then turns those values into
 * one winning slot, weight, time and layer per Unity AnimationState. The two methods share data
 * through the GroupContext and StateContext objects and through jumpWeight, moveWeight and
 * aimAllowFraction, so UpdateWeights must run before SetWeights in a frame for SetWeights to read
 * current values. isStale becomes true once the configuration's version is flagged stale.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Facepunch.Movement
{
	/// <summary>
	/// A dynamic character blending state machine assembled by a <see cref="Configuration"/>.
	/// This construct will automatically become <see cref="isStale"/> and useless for control
	/// when its <see cref="Configuration"/> becomes replaced, as indicated by <see cref="ConfigurationVersion"/>.
	/// </summary>
	[System.Serializable]
	public class Sampler
	{
		/// <summary>
		/// Filled by Solidify in the constructor; each sample wraps one AnimationState and the
		/// slots that can drive it, and SetWeights picks one winning slot per sample.
		/// </summary>
		public CreationData data;
		public readonly Configuration configuration;

		public readonly GroupContext[] groups;
		public readonly int groupCount;
		/// <summary>
		/// Index into groups; an index outside 0..groupCount-1 makes targetGroup, targetState and
		/// GetGroupEvent throw.
		/// </summary>
		public int group;
		/// <summary>
		/// Compared against each StateContext's state in UpdateWeights: matching walk/crouch/run
		/// contexts ramp up and the others fade out.
		/// </summary>
		public State state;

		/// <summary>
		/// Total of the raw group weights from the latest UpdateWeights; zero means no group is
		/// active and every normalized value has been zeroed.
		/// </summary>
		public float sumWeight;
		public float sumAimWeight;

		/// <summary>
		/// Detects the first frame of a jump, so jumpTimeStart is stamped once per jump rather than
		/// every frame.
		/// </summary>
		bool wasJumping;
		public float jumpWeight;
		/// <summary>
		/// Time.time when the current jump began; SetWeights uses it to drive the jump clips' time.
		/// </summary>
		public float jumpTimeStart;

		bool wasMoving;
		public float moveWeight;

		GroupContext lastTargetGroupWithAiming;
		/// <summary>
		/// Gate in the range 0..1 for aim animations. It rises at once to the winning group's
		/// weight while that group has aim weight and decays otherwise; SetWeights skips aiming
		/// while it is 0 and scales the aim layer by it.
		/// </summary>
		float aimAllowFraction;

		public Dictionary<AnimationState, AnimationSample>.KeyCollection animations => data.sampleByAnimationState.Keys;
		/// <summary>
		/// Also true for a sampler built with a null configuration.
		/// </summary>
		public bool isStale => configuration == null || configuration.version.STALE;

		/// <summary>
		/// Returns the group specified by <see cref="group"/>.
		/// </summary>
		public GroupContext targetGroup => groups[group];

		/// <summary>
		/// Returns the state data in the group specified by <see cref="group"/>, at the
		/// state specified by <see cref="state"/>.
		/// </summary>
		public StateContext targetState
		{
			get
			{
				// Returns null instead of throwing when the group's context is null.
				GroupContext g = groups[group];
				return g == null ? null : g.GetStateContext(state);
			}
		}

		/// <summary>
		/// This query method obtains a <see cref="UnityEngine.AnimationState"/> assigned
		/// to a given <see cref="GroupEvent"/> in the current <see cref="group"/>. This is identical to
		/// calling <see cref="targetGroup"/> followed by <see cref="GroupContext.GetEvent(GroupEvent, out AnimationState)"/>.
		/// </summary>
		public bool GetGroupEvent(GroupEvent GroupEvent, out AnimationState AnimationState)
		{
			GroupContext g = groups[group];
			if (g == null)
			{
				AnimationState = null;
				return false;
			}

			return g.GetEvent(GroupEvent, out AnimationState);
		}

		/// <summary>
		/// Updates the blend weights based on <see cref="Configuration"/> and the provided arguments.
		/// </summary>
		/// <param name="dt">Delta time, can be scaled.</param>
		/// <param name="isJumping">If true, this causes the jump mixing layers to engage.</param>
		/// <param name="isMoving">If true, this causes the character to have mixed in walking/running.</param>
		/// <returns></returns>
		public float UpdateWeights(float dt, bool isJumping, bool isMoving)
		{
			// Each fade below is linear and clamped to 0..1: with jumpFadeInRate 4 and dt 0.1,
			// jumpWeight climbs by 0.4 per frame, reaching 0.4, then 0.8, then 1 (clamped from
			// 1.2).
			sumWeight = 0f;
			if (isJumping)
			{
				if (jumpWeight < 1f)
				{
					jumpWeight += configuration.jumpFadeInRate * dt;
					if (jumpWeight > 1f) jumpWeight = 1f;
				}

				// Stamped only on the rising edge; wasJumping is reset whenever isJumping is
				// false, so the next jump gets a new start time.
				if (!wasJumping)
				{
					wasJumping = true;
					jumpTimeStart = Time.time;
				}
			}
			else
			{
				if (jumpWeight > 0f)
				{
					jumpWeight -= configuration.jumpFadeOutRate * dt;
					if (jumpWeight < 0f) jumpWeight = 0f;
				}

				wasJumping = false;
			}

			if (isMoving)
			{
				if (moveWeight < 1f)
				{
					moveWeight += configuration.moveFadeInRate * dt;
					if (moveWeight > 1f) moveWeight = 1f;
				}

				if (!wasMoving)
				{
					wasMoving = true;
				}
			}
			else
			{
				if (moveWeight > 0f)
				{
					moveWeight -= configuration.moveFadeOutRate * dt;
					if (moveWeight < 0f) moveWeight = 0f;
				}

				wasMoving = false;
			}
			
			// Stays null when no group's index equals group; the aim-fraction logic below then
			// takes its decay-only path.
			GroupContext latestWinningGroup = default(GroupContext);
			for (var i = 0; i < groupCount; i++)
			{
				// Unlike targetState, this loop does not check for null, so every entry below
				// groupCount must be non-null here.
				GroupContext g = groups[i];

				// If this group is the target, then increment the weight. Else, decrement it.
				if (g.group == group)
				{
					if (g.weight < 1f)
					{
						g.weight += g.configuration.applyWeightRate * dt;
						if (g.weight > 1f) g.weight = 1f;
					}

					latestWinningGroup = g;
				}
				else if (g.weight > 0f)
				{
					g.weight -= g.configuration.reduceWeightRate * dt;
					if (g.weight < 0f) g.weight = 0f;
				}

				// Reset.
				g.sumWeight = 0f;
				g.sumAimWeight = 0f;
				g.sumUpperBodyWeight = 0f;
				// Visits the walk, crouch and run contexts in that fixed order and skips the
				// missing ones; j never exceeds 2, so default is never taken.
				for (var j = 0; j < 3; j++)
				{
					StateContext c;

					switch (j)
					{
						case 0: { c = g.walk; break; }
						case 1: { c = g.crouch; break; }
						case 2: { c = g.run; break; }
						default: { continue; }
					}

					if (c == null) continue;
					
					// The matching context ramps its weight, aim weight and upper-body weight at
					// applyWeightRate, and non-matching contexts fade at reduceWeightRate. A
					// fading value is added to the group sums only while it is still above zero,
					// so sums count only live contributions.
					if (c.state == state)
					{
						if (c.weight < 1f)
						{
							c.weight += c.configuration.applyWeightRate * dt;
							if (c.weight > 1f) c.weight = 1f;
						}

						g.sumWeight += c.weight;

						if (c.aim)
						{
							if (c.aimWeight < 1f)
							{
								c.aimWeight += c.configuration.applyWeightRate * dt;
								if (c.aimWeight > 1f) c.aimWeight = 1f;
							}
							
							g.sumAimWeight += c.aimWeight;
						}

						if (c.hasUpperBody)
						{
							if (c.upperBodyWeight < 1f)
							{
								c.upperBodyWeight += c.configuration.applyWeightRate * dt;
								if (c.upperBodyWeight > 1f) c.upperBodyWeight = 1f;
							}
							
							g.sumUpperBodyWeight += c.upperBodyWeight;
						}
					}
					else
					{
						if (c.weight > 0f)
						{
							c.weight -= c.configuration.reduceWeightRate * dt;
							if (c.weight <= 0f)
							{
								c.weight = 0f;
							}
							else
							{
								g.sumWeight += c.weight;
							}
						}

						if (c.aim && c.aimWeight > 0f)
						{
							c.aimWeight -= c.configuration.reduceWeightRate * dt;
							if (c.aimWeight <= 0f)
							{
								c.aimWeight = 0f;
							}
							else
							{
								g.sumAimWeight += c.aimWeight;
							}
						}

						if (c.hasUpperBody)
						{
							// There is no above-zero check first, but the clamp below keeps the
							// value at 0 and adds nothing to the sum.
							c.upperBodyWeight -= c.configuration.reduceWeightRate * dt;
							if (c.upperBodyWeight <= 0f)
							{
								c.upperBodyWeight = 0f;
							}
							else
							{
								g.sumUpperBodyWeight += c.upperBodyWeight;
							}
						}
					}
				}

				// Every group adds its weight, winning or fading, so the normalization below
				// shares one total across all groups.
				sumWeight += g.weight;
			}

			// Aiming fraction
			if (latestWinningGroup != null)
			{
				// Mathf.Max never lowers the fraction here: with a group weight of 0.3, a fraction
				// of 0.8 stays 0.8, while a fraction of 0.1 becomes 0.3.
				if (latestWinningGroup.sumAimWeight > 0f)
				{
					aimAllowFraction = Mathf.Max(aimAllowFraction, latestWinningGroup.weight);
				}
				else if (lastTargetGroupWithAiming == null)
				{
					aimAllowFraction -= latestWinningGroup.configuration.reduceUpperRate * dt;
					if (aimAllowFraction < 0f) aimAllowFraction = 0f;
				}
				else
				{
					aimAllowFraction -= lastTargetGroupWithAiming.configuration.reduceUpperRate * dt;
					if (aimAllowFraction <= 0f)
					{
						aimAllowFraction = 0f;
					}
					else
					{
						// Caps the fraction at the share that group has not yet taken: a group
						// weight of 0.7 limits the fraction to 0.3.
						float remaining = 1f - lastTargetGroupWithAiming.weight;
						if (remaining < aimAllowFraction) aimAllowFraction = remaining;
					}
				}
			}
			else if (aimAllowFraction > 0f)
			{
				if (lastTargetGroupWithAiming == null)
				{
					// A fixed rate of 10 per second applies here, so a full fraction of 1 reaches
					// 0 within 0.1 seconds of accumulated dt.
					aimAllowFraction -= dt * 10f;
					if (aimAllowFraction < 0f) aimAllowFraction = 0f;
				}
				else if (float.IsInfinity(lastTargetGroupWithAiming.configuration.reduceUpperRate))
				{
					aimAllowFraction = 0f;
				}
				else
				{
					aimAllowFraction -= dt * lastTargetGroupWithAiming.configuration.reduceUpperRate;
					if (aimAllowFraction < 0f) aimAllowFraction = 0f;
				}
			}
			
			// Weights are clamped at or above zero, so a nonzero total is positive and the
			// divisions in the else branch are safe at group level.
			if (sumWeight == 0f)
			{
				/*
				 * We have no weight in any of our groups.
				 * Set all normalized states to zero.
				 */
				for (var i = 0; i < groupCount; i++)
				{
					GroupContext g = groups[i];
					g.normalizedWeight = 0f;
					g.normalizedAimWeight = 0f;
					g.normalizedUpperBodyWeight = 0f;

					for (var j = 0; j < 3; j++)
					{
						StateContext s;
						switch (j)
						{
							case 0: { s = g.walk; break; }
							case 1: { s = g.crouch; break; }
							case 2: { s = g.run; break; }
							default: { continue; }
						}

						if (s != null)
						{
							s.normalizedWeight = 0f;
							s.normalizedAimWeight = 0f;
							s.normalizedUpperBodyWeight = 0f;
						}
					}
				}

				// No weights at all! This means we should fade the animation out ourselves.
				return 0f;
			}
			else
			{
				/*
				 * Normalize group and state weights together.
				 * If a group has weight, the entire group will be normalized.
				 * Otherwise group weight becomes zero.
				 */
				var sumUnitWeights = 0f;
				for (var i = 0; i < groupCount; i++)
				{
					GroupContext g = groups[i];
					if (g.weight > 0f)
					{
						// With two groups at 0.6 and 0.2, sumWeight is 0.8 and their normalized
						// weights are 0.75 and 0.25.
						g.normalizedWeight = g.weight / sumWeight;

						// Aiming is not always available across the board.
						if (g.sumAimWeight > 0f)
						{
							// The four branches cover every combination of aim weight and
							// upper-body weight being present. A present channel's group total
							// equals normalizedWeight and is divided among the states by their
							// share of that channel's sum; an absent channel is zeroed.
							if (g.sumUpperBodyWeight > 0f)
							{
								// Use upper body weights here
								g.normalizedUpperBodyWeight = g.normalizedWeight;
								g.normalizedAimWeight = g.normalizedWeight;
								for (var j = 0; j < 3; j++)
								{
									StateContext s;
									switch (j)
									{
										case 0: { s = g.walk; break; }
										case 1: { s = g.crouch; break; }
										case 2: { s = g.run; break; }
										default: { continue; }
									}

									if (s != null)
									{
										// A state's share of its group: walk 0.5 and run 0.5 in a
										// group normalized to 0.75 each get 0.375.
										s.normalizedWeight = (s.weight / g.sumWeight) * g.normalizedWeight;
										s.normalizedAimWeight = (s.aimWeight / g.sumAimWeight) * g.normalizedAimWeight;
										s.normalizedUpperBodyWeight = (s.upperBodyWeight / g.sumUpperBodyWeight) * g.normalizedUpperBodyWeight;
										// Weights each state's configured unit by its normalized
										// share; the inverse of the total becomes the return
										// value.
										sumUnitWeights += s.configuration.unit * s.normalizedWeight;
									}
								}
							}
							else
							{
								// Don't use upper body weights here
								g.normalizedUpperBodyWeight = 0f;

								g.normalizedAimWeight = g.normalizedWeight;
								for (var j = 0; j < 3; j++)
								{
									StateContext s;
									switch (j)
									{
										case 0: { s = g.walk; break; }
										case 1: { s = g.crouch; break; }
										case 2: { s = g.run; break; }
										default: { continue; }
									}

									if (s != null)
									{
										s.normalizedWeight = (s.weight / g.sumWeight) * g.normalizedWeight;
										s.normalizedAimWeight = (s.aimWeight / g.sumAimWeight) * g.normalizedAimWeight;
										s.normalizedUpperBodyWeight = 0f;
										sumUnitWeights += s.configuration.unit * s.normalizedWeight;
									}
								}
							}
						}
						else
						{
							if (g.sumUpperBodyWeight > 0f)
							{
								// Use upper body weights here
								g.normalizedUpperBodyWeight = g.normalizedWeight;
								g.normalizedAimWeight = 0f;
								for (var j = 0; j < 3; j++)
								{
									StateContext s;
									switch (j)
									{
										case 0: { s = g.walk; break; }
										case 1: { s = g.crouch; break; }
										case 2: { s = g.run; break; }
										default: { continue; }
									}

									if (s != null)
									{
										s.normalizedWeight = (s.weight / g.sumWeight) * g.normalizedWeight;
										s.normalizedAimWeight = 0f;
										s.normalizedUpperBodyWeight = (s.upperBodyWeight / g.sumUpperBodyWeight) * g.normalizedUpperBodyWeight;
										sumUnitWeights += s.configuration.unit * s.normalizedWeight;
									}
								}
							}
							else
							{
								// Don't use upper body weights here
								g.normalizedAimWeight = 0f;
								for (var j = 0; j < 3; j++)
								{
									StateContext s;
									switch (j)
									{
										case 0: { s = g.walk; break; }
										case 1: { s = g.crouch; break; }
										case 2: { s = g.run; break; }
										default: { continue; }
									}

									if (s != null)
									{
										s.normalizedWeight = (s.weight / g.sumWeight) * g.normalizedWeight;
										s.normalizedAimWeight = 0f;
										s.normalizedUpperBodyWeight = 0f;
										sumUnitWeights += s.configuration.unit * s.normalizedWeight;
									}
								}
							}
						}
					}
					else
					{
						// Groups with no weight left are zeroed entirely, so stale normalized
						// values from earlier frames cannot reach SetWeights.
						g.normalizedWeight = 0f;
						g.normalizedAimWeight = 0f;
						g.normalizedUpperBodyWeight = 0f;

						for (var j = 0; j < 3; j++)
						{
							StateContext s;
							switch (j)
							{
								case 0: { s = g.walk; break; }
								case 1: { s = g.crouch; break; }
								case 2: { s = g.run; break; }
								default: { continue; }
							}

							if (s != null)
							{
								s.normalizedWeight = 0f;
								s.normalizedAimWeight = 0f;
								s.normalizedUpperBodyWeight = 0f;
							}
						}
					}
				}

				// Returns 0 rather than dividing by zero or a negative total.
				if (sumUnitWeights <= 0f)
				{
					return 0f;
				}
				else
				{
					/*
					 * Throttle based on jump weight, then invert the
					 * summed configuration unit weights and return them now.
					 */
					return 1f / sumUnitWeights * (1f - jumpWeight);
				}
			}
		}

		/// <summary>
		/// times holds the normalized times for north (x), east (y), south (z) and west (w). angle
		/// goes to each state's GetAimTimeWeight. weights is changed in place, so the caller sees
		/// the scaled directional weights and the new idle value.
		/// </summary>
		public void SetWeights(Animation animation, ref Weights weights, ref Vector4 times, float angle)
		{
			float idleMoveInvWeight = 1f - jumpWeight;
			float moveInvWeight = 1f - moveWeight;
			// Squared length of the directional input; a zero vector means no direction, so idle
			// takes full weight whatever moveWeight is.
			float invWeightSq = (weights.north * weights.north) + (weights.south * weights.south) + (weights.east * weights.east) + (weights.west * weights.west);
			if (invWeightSq == 0f)	// sqrMagnitude == 0
			{
				weights.idle = 1f;
			}
			else
			{
				float invMagnitude = Mathf.Sqrt(invWeightSq);
				// With north 0.6 and east 0.8 the length is 1; a moveWeight of 0.25 gives idle
				// 0.75, north 0.15 and east 0.2.
				weights.idle = moveInvWeight / invMagnitude;
				weights.north *= moveWeight;
				weights.south *= moveWeight;
				weights.east *= moveWeight;
				weights.west *= moveWeight;
			}

			for (var i = 0; i < groupCount; i++)
			{
				GroupContext g = groups[i];
				for (var j = 0; j < 3; j++)
				{
					StateContext s;

					switch (j)
					{
						case 0: { s = g.walk; break; }
						case 1: { s = g.crouch; break; }
						case 2: { s = g.run; break; }
						default: { continue; }
					}

					if (s != null)
					{
						// Setup heading weights.
						if (s.normalizedWeight > 0f)
						{
							// Moving in a direction
							if (moveWeight > 0f)
							{
								s.normalizedWeights.north = weights.north * s.normalizedWeight;
								s.normalizedWeights.south = weights.south * s.normalizedWeight;
								s.normalizedWeights.east = weights.east * s.normalizedWeight;
								s.normalizedWeights.west = weights.west * s.normalizedWeight;
							}
							else
							{
								s.normalizedWeights.north =
								s.normalizedWeights.south =
								s.normalizedWeights.east =
								s.normalizedWeights.west =
								0f;
							}

							// Standing there
							s.normalizedWeights.idle = weights.idle * s.normalizedWeight;
							s.normalizedNESWWeight = Mathf.Sqrt
							(
								s.normalizedWeights.north * s.normalizedWeights.north +
								s.normalizedWeights.east * s.normalizedWeights.east +
								s.normalizedWeights.south * s.normalizedWeights.south +
								s.normalizedWeights.west * s.normalizedWeights.west
							);
							s.normalizedRunningJumpWeight = s.normalizedNESWWeight * jumpWeight;
							// Idle jump is taken from the full idle weight before the next line
							// scales idle by 1 - jumpWeight; swapping the two lines would shrink
							// the jump. For example, idle 0.375 gives idle jump 0.15, then idle
							// drops to 0.225.
							s.normalizedIdleJumpWeight = s.normalizedWeights.idle * jumpWeight;
							s.normalizedWeights.idle *= idleMoveInvWeight;
						}
						else
						{
							s.normalizedWeights.north =
							s.normalizedWeights.south =
							s.normalizedWeights.east =
							s.normalizedWeights.west =
							s.normalizedWeights.idle =
							s.normalizedNESWWeight =
							s.normalizedRunningJumpWeight =
							s.normalizedIdleJumpWeight =
							0f;
						}

						// Calculate aiming time.
						if (aimAllowFraction > 0f && s.normalizedAimWeight > 0f && g.configuration[s.state].GetAimTimeWeight(angle, out s.aimCalculation))
						{
							s.aimCalculation.y *= s.normalizedAimWeight;
							s.aimCalculation.w *= s.normalizedAimWeight;
						}
						else
						{
							s.aimCalculation.x = 0f;
							s.aimCalculation.y = 0f;
							s.aimCalculation.z = 0f;
							s.aimCalculation.w = 0f;
						}

						// Upper body override
						if (s.hasUpperBody && s.normalizedUpperBodyWeight > 0f)
						{
							s.upperBodyCalculation = s.normalizedUpperBodyWeight;
						}
						else
						{
							s.upperBodyCalculation = 0f;
						}
					}
				}
			}

			// Per-role totals across samples. North and south share weightNorth, east and west
			// share weightEast, and aim up and aim down share weightAim; the loop at the end
			// divides by these totals.
			float weightNorth = 0f;
			float weightEast = 0f;
			float weightIdle = 0f;
			float weightAim = 0f;
			float weightRunningJump = 0f;
			float weightIdleJump = 0f;
			float weightUpperBody = 0f;
			for (int i = 0; i < data.count; i++)
			{
				AnimationSample sample = data.samples[i];
				StateSlot[] sampleSlots = sample.slots;

				sample.weight = 0f;
				sample.winner = -1;

				// Find the winning role
				for (var j = sample.count - 1; j >= 0; j--)
				{
					StateSlot sl = sampleSlots[j];

					float compareWeight;
					switch (sl.heading)
					{
						case Role.AimUp:
						{
							compareWeight = sl.context.aimCalculation.y;
							break;
						}
						case Role.AimDown:
						{
							compareWeight = sl.context.aimCalculation.w;
							break;
						}
						case Role.North:
						{
							compareWeight = sl.context.normalizedWeights.north;
							break;
						}
						case Role.South:
						{
							compareWeight = sl.context.normalizedWeights.south;
							break;
						}
						case Role.East:
						{
							compareWeight = sl.context.normalizedWeights.east;
							break;
						}
						case Role.West:
						{
							compareWeight = sl.context.normalizedWeights.west;
							break;
						}
						case Role.Idle:
						{
							compareWeight = sl.context.normalizedWeights.idle;
							break;
						}
						case Role.IdleJump:
						{
							compareWeight = sl.context.normalizedIdleJumpWeight;
							break;
						}
						case Role.RunningJump:
						{
							compareWeight = sl.context.normalizedRunningJumpWeight;
							break;
						}
						case Role.UpperBody:
						{
							compareWeight = sl.context.normalizedUpperBodyWeight;
							break;
						}
						default:
						{
							continue;
						}
					}

					if (sample.weight < compareWeight)
					{
						sample.winner = j;
						sample.weight = compareWeight;
					}
				}

				// Add up the weights of the other slots sharing the winning role.
				if (sample.winner != -1)
				{
					Role heading = sampleSlots[sample.winner].heading;
					switch (heading)
					{
						case Role.AimUp:
						{
							for (var j = 0; j < sample.winner; j++)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.AimUp)
								{
									sample.weight += sl.context.aimCalculation.y;
								}
							}
							for (var j = sample.count - 1; j > sample.winner; j--)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.AimUp)
								{
									sample.weight += sl.context.aimCalculation.y;
								}
							}
							weightAim += sample.weight;
							break;
						}
						case Role.AimDown:
						{
							for (var j = 0; j < sample.winner; j++)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.AimDown)
								{
									sample.weight += sl.context.aimCalculation.w;
								}
							}
							for (var j = sample.count - 1; j > sample.winner; j--)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.AimDown)
								{
									sample.weight += sl.context.aimCalculation.w;
								}
							}
							weightAim += sample.weight;
							break;
						}
						case Role.UpperBody:
						{
							for (var j = 0; j < sample.winner; j++)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.UpperBody)
								{
									sample.weight += sl.context.normalizedUpperBodyWeight;
								}
							}
							for (var j = sample.count - 1; j > sample.winner; j--)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.UpperBody)
								{
									sample.weight += sl.context.normalizedUpperBodyWeight;
								}
							}
							weightUpperBody += sample.weight;
							break;
						}
						case Role.North:
						{
							for (var j = 0; j < sample.winner; j++)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.North)
								{
									sample.weight += sl.context.normalizedWeights.north;
								}
							}
							for (var j = sample.count - 1; j > sample.winner; j--)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.North)
								{
									sample.weight += sl.context.normalizedWeights.north;
								}
							}
							weightNorth += sample.weight;
							break;
						}
						case Role.South:
						{
							for (var j = 0; j < sample.winner; j++)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.South)
								{
									sample.weight += sl.context.normalizedWeights.south;
								}
							}
							for (var j = sample.count - 1; j > sample.winner; j--)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.South)
								{
									sample.weight += sl.context.normalizedWeights.south;
								}
							}
							weightNorth += sample.weight;
							break;
						}
						case Role.East:
						{
							for (var j = 0; j < sample.winner; j++)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.East)
								{
									sample.weight += sl.context.normalizedWeights.east;
								}
							}
							for (var j = sample.count - 1; j > sample.winner; j--)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.East)
								{
									sample.weight += sl.context.normalizedWeights.east;
								}
							}
							weightEast += sample.weight;
							break;
						}
						case Role.West:
						{
							for (var j = 0; j < sample.winner; j++)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.West)
								{
									sample.weight += sl.context.normalizedWeights.west;
								}
							}
							for (var j = sample.count - 1; j > sample.winner; j--)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.West)
								{
									sample.weight += sl.context.normalizedWeights.west;
								}
							}
							weightEast += sample.weight;
							break;
						}
						case Role.Idle:
						{
							for (var j = 0; j < sample.winner; j++)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.Idle)
								{
									sample.weight += sl.context.normalizedWeights.idle;
								}
							}
							for (var j = sample.count - 1; j > sample.winner; j--)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.Idle)
								{
									sample.weight += sl.context.normalizedWeights.idle;
								}
							}
							weightIdle += sample.weight;
							break;
						}
						case Role.IdleJump:
						{
							for (var j = 0; j < sample.winner; j++)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.IdleJump)
								{
									sample.weight += sl.context.normalizedIdleJumpWeight;
								}
							}
							for (var j = sample.count - 1; j > sample.winner; j--)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.IdleJump)
								{
									sample.weight += sl.context.normalizedIdleJumpWeight;
								}
							}
							weightIdleJump += sample.weight;
							break;
						}
						case Role.RunningJump:
						{
							for (var j = 0; j < sample.winner; j++)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.RunningJump)
								{
									sample.weight += sl.context.normalizedRunningJumpWeight;
								}
							}
							for (var j = sample.count - 1; j > sample.winner; j--)
							{
								StateSlot sl = sampleSlots[j];
								if (sl.heading == Role.RunningJump)
								{
									sample.weight += sl.context.normalizedRunningJumpWeight;
								}
							}
							weightRunningJump += sample.weight;
							break;
						}
					}
				}
			}

			// Jump weights count toward the idle base because jump states are placed on the idle
			// layer below.
			float weightJumps = weightIdleJump + weightRunningJump;
			float weightIdleBase = weightIdle + weightJumps;
			float weightUpperAndWalkBase;
			float weightWalk;
			// When only one axis has weight, the whole running-jump weight comes off that axis:
			// north 0, east 0.5 and running jump 0.1 give weightWalk 0.4. When both axes have
			// weight, the deduction is split using the ratio of their totals.
			if (weightNorth == 0f)
			{
				weightUpperAndWalkBase = 0f;
				weightWalk = (weightEast == 0f) ? 0f : weightEast - weightRunningJump;
			}
			else if (weightEast == 0f)
			{
				weightWalk = 0f;
				weightUpperAndWalkBase = weightNorth - weightRunningJump;
			}
			else if (weightNorth > weightEast)
			{
				float mix = weightNorth / weightEast;
				weightWalk = weightEast - (weightRunningJump * mix);
				weightUpperAndWalkBase = weightNorth - (weightRunningJump * (1f - mix));
			}
			else
			{
				float mix = weightEast / weightNorth;
				weightUpperAndWalkBase = weightNorth - (weightRunningJump * mix);
				weightWalk = weightEast - (weightRunningJump * (1f - mix));
			}

			int weightIdleLayer;
			int weightUpperAndWalkLayer;
			int weightWalkLayer;
			// Ranks the three layer groups (idle with jumps, north/south, east/west) by their base
			// weights, giving the heaviest LAYER_RANK_1. Comparisons are strict, so ties fall to
			// the later branches. For example, idle 0.5, north 0.3 and walk 0.2 give idle rank 1,
			// north/south rank 2 and east/west rank 3.
			if (weightIdleBase > weightUpperAndWalkBase)
			{
				if (weightIdleBase > weightWalk)
				{
					weightIdleLayer = K.LAYER_RANK_1;
					if (weightUpperAndWalkBase > weightWalk)
					{
						weightUpperAndWalkLayer = K.LAYER_RANK_2;
						weightWalkLayer = K.LAYER_RANK_3;
					}
					else
					{
						weightUpperAndWalkLayer = K.LAYER_RANK_3;
						weightWalkLayer = K.LAYER_RANK_2;
					}
				}
				else
				{
					weightWalkLayer = K.LAYER_RANK_1;
					weightIdleLayer = K.LAYER_RANK_2;
					weightUpperAndWalkLayer = K.LAYER_RANK_3;
				}
			}
			else if (weightUpperAndWalkBase > weightWalk)
			{
				weightUpperAndWalkLayer = K.LAYER_RANK_1;
				if (weightIdle > weightWalk)	// <-- raw idle weight on purpose
				{
					weightIdleLayer = K.LAYER_RANK_2;
					weightWalkLayer = K.LAYER_RANK_3;
				}
				else
				{
					weightWalkLayer = K.LAYER_RANK_2;
					weightIdleLayer = K.LAYER_RANK_3;
				}
			}
			else
			{
				weightWalkLayer = K.LAYER_RANK_1;
				weightUpperAndWalkLayer = K.LAYER_RANK_2;
				weightIdleLayer = K.LAYER_RANK_3;
			}

			// Widens each layer's divisor to its own total plus the totals of the layers ranked
			// below it. With idle 0.5 at rank 1, north 0.3 at rank 2 and east 0.2 at rank 3, the
			// divisors become 1.0, 0.5 and 0.2.
			weightIdle = weightIdleBase;
			switch (weightIdleLayer)
			{
				case K.LAYER_RANK_1:
					weightIdle += (weightNorth + weightEast);
					switch (weightWalkLayer)
					{
						case K.LAYER_RANK_2:
							weightEast += weightNorth;
							break;
						case K.LAYER_RANK_3:
							weightNorth += weightEast;
							break;
					}
					break;
				case K.LAYER_RANK_2:
					switch (weightWalkLayer)
					{
						case K.LAYER_RANK_1:
							weightEast += weightNorth + weightIdle;
							weightIdle += weightNorth;
							break;
						case K.LAYER_RANK_3:
							weightNorth += weightEast + weightIdle;
							weightIdle += weightEast;
							break;
					}
					break;
				case K.LAYER_RANK_3:
					switch (weightWalkLayer)
					{
						case K.LAYER_RANK_1:
						{
							weightEast += weightNorth + weightIdle;
							weightNorth += weightIdle;
							break;
						}
						case 4:
						{
							weightNorth += weightEast + weightIdle;
							weightEast += weightIdle;
							break;
						}
					}
					break;
			}

			float jumpScale = configuration.jumpTimeScale;
			if (aimAllowFraction > 0f)
			{
				// Enlarging the divisor scales aim weights down by the fraction: a sample weight
				// of 0.5 with weightAim 1 and a fraction of 0.5 ends at 0.25.
				weightAim /= aimAllowFraction;
			}

			// Set Unity weights and layers on the winning states.
			for (var i = 0; i < data.count; i++)
			{
				AnimationSample sample = data.samples[i];
				AnimationState state = sample.anim;

				// -1 is not found in the matrix we got
				if (sample.winner != -1)
				{
					// Aim and upper-body states keep whatever layer they already had; only the
					// directional, idle and jump roles set a layer here.
					state.enabled = true;

					StateSlot winner = sample.slots[sample.winner];
					Role heading = winner.heading;
					switch (heading)
					{
						case Role.AimUp:
						{
							state.normalizedTime = winner.context.aimCalculation.x;
							state.weight = sample.weight / weightAim;
							break;
						}
						case Role.AimDown:
						{
							state.normalizedTime = winner.context.aimCalculation.z;
							state.weight = sample.weight / weightAim;
							break;
						}
						case Role.UpperBody:
						{
							state.weight = sample.weight / weightUpperBody;
							break;
						}
						case Role.North:
						{
							state.normalizedTime = times.x;
							state.weight = sample.weight / weightNorth;
							state.layer = weightUpperAndWalkLayer;
							break;
						}
						case Role.South:
						{
							state.normalizedTime = times.z;
							state.weight = sample.weight / weightNorth;
							state.layer = weightUpperAndWalkLayer;
							break;
						}
						case Role.East:
						{
							state.normalizedTime = times.y;
							state.weight = sample.weight / weightEast;
							state.layer = weightWalkLayer;
							break;
						}
						case Role.West:
						{
							state.normalizedTime = times.w;
							state.weight = sample.weight / weightEast;
							state.layer = weightWalkLayer;
							break;
						}
						case Role.Idle:
						{
							state.weight = sample.weight / weightIdle;
							state.layer = weightIdleLayer;
							break;
						}
						case Role.IdleJump:
						case Role.RunningJump:
						{
							state.weight = sample.weight / weightIdle;
							state.layer = weightIdleLayer;
							// Plays the jump clips in seconds since the jump began, times
							// jumpTimeScale: 0.5 seconds elapsed at a scale of 2 sets time to 1.0.
							state.time = (Time.time - jumpTimeStart) * jumpScale;
							break;
						}
						default:
						{
							Debug.Log(winner.heading);
							state.weight = 0f;
							break;
						}
					}
				}
				else
				{
					// Samples with no winning slot are disabled, so their clips stop contributing
					// until a slot regains weight.
					state.weight = 0f;
					state.enabled = false;
				}
			}
		}

		internal Sampler(Configuration configuration, Animation animation)
		{
			this.configuration = configuration;
			// One context is shared by every group's CreateContext call and is passed by ref, so
			// whatever each group records in it carries into Solidify.
			var ctx = new CreationContext(animation, this);

			// Instantiate all of the group contexts
			groupCount = this.configuration.groupCount;
			groups = new GroupContext[groupCount];
			for (var i = 0; i < groupCount; i++)
			{
				// Each group receives its own index, which UpdateWeights later compares with group
				// to pick the target.
				groups[i] = configuration.groups[i].CreateContext(ref ctx, i);
			}

			// Finish building the sampler
			ctx.Solidify(out data);
		}
	}
}
