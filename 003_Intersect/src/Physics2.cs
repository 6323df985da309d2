/*
 * Extends Unity's Physics with raycasts that test colliders on hitbox layer 17 against their
 * HitBoxSystem shapes and treat other colliders as plain hits. It also adds overloads of the
 * standard casts whose default mask leaves that layer out. A Raycast2 call first runs
 * Raycast_Impl, which fills a Work value with the ray, an overlap test at the origin, one plain
 * raycast and a RaycastAll over the hitbox layer. Work.Run turns those results into candidates,
 * and Best or BestNotEntity picks the result. Work keeps only the two nearest shape hits and the
 * two nearest plain hits, so the final choice is made among at most four candidates. The order
 * matters, because Run reads the arrays that Raycast_Impl sets and the pickers read the Sort
 * values that Run fills.
 */
using UnityEngine;

using Facepunch;
using Facepunch.Intersect;

using Color = UnityEngine.Color;
using Debug = UnityEngine.Debug;

/// <summary>
/// The new methods hide the Physics methods with the same signatures, so calls made through
/// Physics2 use the masks chosen here, while calls through Physics keep Unity's defaults.
/// </summary>
public class Physics2 : UnityEngine.Physics
{
  /// <summary>
  /// Runs once before Physics2 is first used. It only logs when layer 17 has another name, and the
  /// casts below still use 17, so with a misnamed layer the hitbox handling applies to whatever
  /// sits on that layer.
  /// </summary>
  static Physics2()
  {
    if (LayerMask.LayerToName(hitBoxLayer) != hitBoxLayerName)
    {
      Debug.LogError($"Layer Hitbox is named \"{LayerMask.LayerToName(hitBoxLayer)}\"\n\tIt should have the name of \"Hitbox\"");
    }
  }
  /// <summary>
  /// A non-positive distance returns the shared empty array without a physics query. Raycast_Impl
  /// relies on this when a zero-length cast is requested or when the plain hit lies at distance
  /// zero.
  /// </summary>
  static RaycastHit[] Base_RaycastAll(ref Vector3 origin, ref Vector3 direction, ref float distance, int layerMask)
  {
    if (distance <= 0f) return empty;
    return Physics.RaycastAll(origin, direction, distance, layerMask);
  }
  /// <summary>
  /// Applies the same guard to the single raycast: a non-positive distance yields false and a
  /// default hit, which also gives the out parameter its required value.
  /// </summary>
  static bool Base_Raycast(ref Vector3 origin, ref Vector3 direction, out RaycastHit hit, ref float distance, int layerMask)
  {
    if (distance <= 0f)
    {
      hit = default(RaycastHit);
      return false;
    }
    return Physics.Raycast(origin, direction, out hit, distance, layerMask);
  }
  /// <summary>
  /// Holds the state of one Raycast2 query: the raw results from Raycast_Impl and the nearest
  /// candidates that Run gathers from them. It lives as a local, and its Sort samples are changed
  /// in place through ref.
  /// </summary>
  struct Work
  {
    /// <summary>
    /// Each candidate gets its own bit: FIRST_RAYHIT 1, SECOND_RAYHIT 2, FIRST_HITBOX 4,
    /// SECOND_HITBOX 8 and ALL 15. Codes can therefore be combined with OR and masked, and 0 means
    /// no candidate.
    /// </summary>
    const int FIRST = 1, SECOND = 2;
    const int RAYHIT_SHIFT = 0, HITBOX_SHIFT = 2;
    const int PLACE_MASK = 3, RAYHIT = 3;
    const int HITBOX = PLACE_MASK << HITBOX_SHIFT;
    const int FIRST_HITBOX = FIRST << HITBOX_SHIFT;
    const int SECOND_HITBOX = SECOND << HITBOX_SHIFT;
    const int FIRST_RAYHIT = FIRST << RAYHIT_SHIFT;
    const int SECOND_RAYHIT = SECOND << RAYHIT_SHIFT;
    const int ALL = RAYHIT | HITBOX;
    public Ray3D ray;
    /// <summary>
    /// Result of the single raycast against the non-hitbox layers. A cRay sample whose value is -1
    /// refers to this hit instead of to an entry of hits.
    /// </summary>
    public RaycastHit firstHit;
    /// <summary>
    /// RaycastAll results over the hitbox layer. cRay sample values other than -1 are indices into
    /// this array.
    /// </summary>
    public RaycastHit[] hits;
    /// <summary>
    /// Hitbox colliders that overlap the ray origin. Run compacts this array in place down to the
    /// colliders that have a HitBoxSystem.
    /// </summary>
    public Collider[] inside;
    /// <summary>
    /// The two nearest HitBoxSystem hits, keyed by the fraction that their Raycast reports.
    /// </summary>
    public Sort<HitShapeHit> cShape;
    /// <summary>
    /// The two nearest plain hits, keyed by their distance along the ray.
    /// </summary>
    public Sort<int> cRay;
    /// <summary>
    /// Turns a candidate code into a RaycastHit2. A code of 0, or any combined code, gives the
    /// invalid hit and false.
    /// </summary>
    bool SetOut(int res, out RaycastHit2 hit)
    {
      switch (res)
      {
      case FIRST_HITBOX:
        SetOut(ref cShape.first, out hit);
        return true;
      case SECOND_HITBOX:
        SetOut(ref cShape.second, out hit);
        return true;
      case FIRST_RAYHIT:
        SetOut(ref cRay.first, out hit);
        return true;
      case SECOND_RAYHIT:
        SetOut(ref cRay.second, out hit);
        return true;
      default:
        hit = RaycastHit2.invalid;
        return false;
      }
    }
    /// <summary>
    /// A value of -1 marks firstHit, whose id is fetched lazily by EnsureChecked. Any other value
    /// indexes hits; those samples went through Put and so already carry their id.
    /// </summary>
    void SetOut (ref Sort<int>.Sample sample, out RaycastHit2 hit)
    {
      if (sample.value == -1)
      {
        EnsureChecked(ref sample);
        hit = new RaycastHit2(ref firstHit, sample.id, ray);
      }
      else
      {
        if (!sample.checkedID)
        {
          Debug.LogError("id should have been checked");
        }
        hit = new RaycastHit2(ref hits[sample.value], sample.id, ray);
      }
    }
    /// <summary>
    /// A shape sample already holds a full HitShapeHit, so the result is built from it alone,
    /// without the ray or a separate id.
    /// </summary>
    void SetOut(ref Sort<HitShapeHit>.Sample sample, out RaycastHit2 hit)
    {
      hit = new RaycastHit2(ref sample.value);
    }
    /// <summary>
    /// Chooses between the nearest shape hit and the nearest plain hit by squared distance, which
    /// avoids a square root. The shape distance is the ray direction scaled by its fraction, and
    /// ties go to the hitbox. For example, a direction of length 2 with fraction 1.5 gives 9, and a
    /// plain hit at 3 also gives 9, so FIRST_HITBOX wins. Returns 0 when neither Sort holds a
    /// sample.
    /// </summary>
    int Best()
    {
      if (cRay.has)
      {
        if (cShape.has)
        {
          float shapeDist = Vector3.SqrMagnitude(ray.direction * cShape.first.f);
          float rayDist = cRay.first.f * cRay.first.f;
          if (shapeDist <= rayDist) return FIRST_HITBOX;
          else return FIRST_RAYHIT;
        }
        return FIRST_RAYHIT;
      }
      else if (cShape.has) return FIRST_HITBOX;
      return 0;
    }
    /// <summary>
    /// Returns the candidate that ranks just after Best, using the same squared distances. If the
    /// nearest shape beats the nearest plain hit, the runner-up is the second shape when it is no
    /// farther than that plain hit, and otherwise the plain hit. In the mirror case, the second
    /// plain hit is taken only when it is strictly nearer than the first shape. Returns 0 when
    /// there is no runner-up, for example a single plain hit and nothing else.
    /// </summary>
    int NextBest ()
    {
      if (cRay.has)
      {
        if (cShape.has)
        {
          float shapeDist = Vector3.SqrMagnitude(ray.direction * cShape.first.f);
          float rayDist = cRay.first.f * cRay.first.f;
          if (shapeDist <= rayDist)
          {
            if (cShape.second.has && Vector3.SqrMagnitude(ray.direction * cShape.second.f) <= rayDist) return SECOND_HITBOX;
            else return FIRST_RAYHIT;
          }
          else
          {
            if (cRay.second.has && cRay.second.f * cRay.second.f < shapeDist) return SECOND_RAYHIT;
            else return FIRST_HITBOX;
          }
        }
        else
        {
          if (cRay.second.has) return SECOND_RAYHIT;
        }
      }
      else
      {
        if (cShape.second.has) return SECOND_HITBOX;
      }
      return 0;
    }

    /// <summary>
    /// Tests every hitbox collider around the origin, then walks hits once. During that walk it
    /// skips colliders already handled through inside, tests the shapes of other HitBoxSystem
    /// colliders, and gathers the rest as plain hits. hits is not assumed to be sorted, because the
    /// Sort values keep the nearest two whatever the order.
    /// </summary>
    public void Run ()
    {
      Collider col;
      HitShapeHit hsHit;
      HitBoxSystem hitBoxSystem;
      int insideCount = 0;
      // Colliders that contain the origin get their shape tested here, because the walk over hits
      // below skips them.
      for (int i = 0; i < inside.Length ; i++)
      {
        col = inside[i];
        if (col.gameObject.layer == hitBoxLayer && (hitBoxSystem = col.GetComponent<HitBoxSystem>()))
        {
          // Compacts inside in place so that only hitbox colliders remain in its first insideCount slots.
          inside[insideCount++] = col;
          if (hitBoxSystem.Raycast(ref ray, out hsHit))
          {
            // The shape hit's identity is used for entity matching, with the HitBoxSystem itself
            // as the fallback when that identity is null.
            cShape.Put(ref hsHit, hsHit.fraction, hsHit.identity ?? hitBoxSystem);
          }
        }
      }
      int hitCount = hits.Length;
      // With no hits, the only candidates are the inside shapes tested above.
      if (hitCount == 0) return;
      int h = 0;
      // While two or more inside colliders remain, each hit is compared with all of them. A hit on
      // one of them removes that collider from inside and is skipped, so its shape is not tested
      // and stored a second time.
      if (insideCount > 0)
      {
        do
        {
          col = hits[h].collider;
          {
            int keptCount = 0;
            Collider c;
            for (int j = 0; j < insideCount; j++)
            {
              if ((c = inside[j]) != col)
              {
                inside[keptCount++] = c;
              }
            }
            if (keptCount < insideCount)
            {
              // was inside col;
              insideCount = keptCount;
            }
            else
            {
              if (col.gameObject.layer == hitBoxLayer && (hitBoxSystem = col.GetComponent<HitBoxSystem>()))
              {
                if (hitBoxSystem.Raycast(ref ray, out hsHit))
                {
                  cShape.Put(ref hsHit, hsHit.fraction, hsHit.identity ?? hitBoxSystem);
                }
              }
              else
              {
                // Colliders without a HitBoxSystem become plain candidates, keyed by their
                // distance and stored with their index in hits.
                cRay.PutGather(h, hits[h].distance, col);
              }
            }
          }
          // Leaves Run once every hit has been consumed; otherwise the loop continues while more
          // than one inside collider is left to match.
          if (++h >= hitCount) return; // done...
        } while (insideCount > 1);
        // do a fast inside check here
        if (insideCount == 1)
        {
          // With one inside collider left, a reference comparison replaces the compaction loop.
          // Once that collider is found and skipped, the remaining hits go to the last loop, which
          // has no inside check.
          var first_inside = inside[0];
          do
          {
            col = hits[h].collider;
            if (first_inside == col)
            {
              if (++h >= hitCount) return;
              else break;
            }
            if (col.gameObject.layer == hitBoxLayer && (hitBoxSystem = col.GetComponent<HitBoxSystem>()))
            {
              if (hitBoxSystem.Raycast(ref ray, out hsHit))
              {
                cShape.Put(ref hsHit, hsHit.fraction, hsHit.identity ?? hitBoxSystem);
              }
            }
            else
            {
              cRay.PutGather(h, hits[h].distance, col);
            }
          } while (++h < hitCount);
          // Reached with h at the end only when the loop ran out without finding the inside
          // collider.
          if (h >= hitCount) return;
        }
      }
      // Handles the remaining hits once no inside collider is left to skip, including the case
      // where inside was empty from the start.
      do
      {
        col = hits[h].collider;
        if (col.gameObject.layer == hitBoxLayer && (hitBoxSystem = col.GetComponent<HitBoxSystem>()))
        {
          if (hitBoxSystem.Raycast(ref ray, out hsHit))
          {
            cShape.Put(ref hsHit, hsHit.fraction, hsHit.identity ?? hitBoxSystem);
          }
        }
        else
        {
          cRay.PutGather(h, hits[h].distance, col);
        }
      } while (++h < hitCount);
    }
    /// <summary>
    /// Picks the nearest candidate across both kinds; Run must have been called first.
    /// </summary>
    public bool Best(out RaycastHit2 hit)
    {
      return SetOut(Best(), out hit);
    }
    /// <summary>
    /// Resolves the id of the firstHit sample on demand, so the GetComponent on its collider only
    /// runs when that sample is returned or tested against an entity. checkedID prevents a repeat
    /// lookup, and samples filled by Put already have it set.
    /// </summary>
    void EnsureChecked(ref Sort<int>.Sample raycheck)
    {
      if (raycheck.value == -1 && !raycheck.checkedID)
      {
        raycheck.id = firstHit.collider.GetComponent<IDBase>();
        raycheck.checkedID = true;
        // idValid uses the implicit bool conversion of id, so a missing component keeps Is false
        // for this sample.
        raycheck.idValid = raycheck.id;
      }
    }
    /// <summary>
    /// Returns the nearest candidate whose id does not belong to notEnt, trying Best first, then
    /// NextBest, then the two candidates left over. When notEnt converts to false, this is plain
    /// Best. Samples without a valid id never match, so they are accepted. Only the four kept
    /// candidates are considered, and when all of them belong to notEnt the result is the invalid
    /// hit and false.
    /// </summary>
    public bool BestNotEntity(IDMain notEnt, out RaycastHit2 hit)
    {
      if (!(bool)notEnt) return Best(out hit);
      int best1 = Best();
      // Best only yields 0, FIRST_RAYHIT or FIRST_HITBOX, so any other code ends up in the default
      // branch.
      switch (best1)
      {
      case 0:
        hit = RaycastHit2.invalid;
        return false;
      case FIRST_RAYHIT:
        EnsureChecked(ref cRay.first);
        if (!cRay.first.Is(notEnt))
        {
          SetOut(ref cRay.first, out hit);
          return true;
        }
        break;
      case FIRST_HITBOX:
        if (!cShape.first.Is(notEnt))
        {
          SetOut(ref cShape.first, out hit);
          return true;
        }
        break;
      default:
        Debug.LogError("Some reason SECOND_HITBOX or SECOND_RAYHIT was returned for best??");
        hit = RaycastHit2.invalid;
        return false;
      }
      // A best2 of 0 means there is no runner-up, so nothing else can be tried.
      int best2 = NextBest();
      switch (best2)
      {
      case FIRST_HITBOX:
        if (!cShape.first.Is(notEnt))
        {
          SetOut(ref cShape.first, out hit);
          return true;
        }
        break;
      case FIRST_RAYHIT:
        EnsureChecked(ref cRay.first);
        if (!cRay.first.Is(notEnt))
        {
          SetOut(ref cRay.first, out hit);
          return true;
        }
        break;
      case SECOND_HITBOX:
        if (!cShape.second.Is(notEnt))
        {
          SetOut(ref cShape.second, out hit);
          return true;
        }
        break;
      case SECOND_RAYHIT:
        EnsureChecked(ref cRay.second);
        if (!cRay.second.Is(notEnt))
        {
          SetOut(ref cRay.second, out hit);
          return true;
        }
        break;
      default:
        hit = RaycastHit2.invalid;
        return false;
      }
      // Masks out the two codes already tried to get the pair that is still untested. For example,
      // best1 FIRST_RAYHIT (1) and best2 FIRST_HITBOX (4) give 15 & ~5 = 10, which is
      // SECOND_RAYHIT | SECOND_HITBOX. Within a pair, the nearer candidate is tried first.
      switch (ALL & ~(best2 | best1))
      {
      case FIRST_HITBOX | SECOND_HITBOX:
        // The has checks are needed because an empty sample has no valid id, so Is would let it
        // through as a hit.
        if (cShape.first.has && !cShape.first.Is(notEnt))
        {
          SetOut(FIRST_HITBOX, out hit);
          return true;
        }
        if (cShape.second.has && !cShape.second.Is(notEnt))
        {
          SetOut(SECOND_HITBOX, out hit);
          return true;
        }
        break;
      // The squared-distance rule from Best decides which of the two second samples is tried
      // first, with ties going to the shape.
      case SECOND_RAYHIT | SECOND_HITBOX:
        if (cShape.second.has)
        {
          if (cRay.second.has)
          {
            float shapeDist = Vector3.SqrMagnitude(ray.direction * cShape.second.f);
            float rayDist = cRay.second.f * cRay.second.f;
            if (shapeDist <= rayDist)
            {
              if (!cShape.second.Is(notEnt))
              {
                SetOut(ref cShape.second, out hit);
                return true;
              }
              EnsureChecked(ref cRay.second);
              if (!cRay.second.Is(notEnt))
              {
                SetOut(ref cRay.second, out hit);
                return true;
              }
            }
            else
            {
              EnsureChecked(ref cRay.second);
              if (!cRay.second.Is(notEnt))
              {
                SetOut(ref cRay.second, out hit);
                return true;
              }
              if (!cShape.second.Is(notEnt))
              {
                SetOut(ref cShape.second, out hit);
                return true;
              }
            }
          }
          else if (!cShape.second.Is(notEnt))
          {
            SetOut(ref cShape.second, out hit);
            return true;
          }
        }
        else if (cRay.second.has)
        {
          EnsureChecked(ref cRay.second);
          if (!cRay.second.Is(notEnt))
          {
            SetOut(ref cRay.second, out hit);
            return true;
          }
        }
        break;
      case FIRST_RAYHIT | FIRST_HITBOX:
        if (cShape.first.has)
        {
          if (cRay.first.has)
          {
            float shapeDist = Vector3.SqrMagnitude(ray.direction * cShape.first.f);
            float rayDist = cRay.first.f * cRay.first.f;
            if (shapeDist <= rayDist)
            {
              if (!cShape.first.Is(notEnt))
              {
                SetOut(ref cShape.first, out hit);
                return true;
              }
              EnsureChecked(ref cRay.first);
              if (!cRay.first.Is(notEnt))
              {
                SetOut(ref cRay.first, out hit);
                return true;
              }
            }
            else
            {
              EnsureChecked(ref cRay.first);
              if (!cRay.first.Is(notEnt))
              {
                SetOut(ref cRay.first, out hit);
                return true;
              }
              if (!cShape.first.Is(notEnt))
              {
                SetOut(ref cShape.first, out hit);
                return true;
              }
            }
          }
          else if (!cShape.first.Is(notEnt))
          {
            SetOut(ref cShape.first, out hit);
            return true;
          }
        }
        else if (cRay.first.has)
        {
          EnsureChecked(ref cRay.first);
          if (!cRay.first.Is(notEnt))
          {
            SetOut(ref cRay.first, out hit);
            return true;
          }
        }
        break;
      // Follows the same pattern as the cases above, here with the first shape and the second
      // plain hit.
      case FIRST_HITBOX | SECOND_RAYHIT:
        if (cShape.first.has)
        {
          if (cRay.second.has)
          {
            float shapeDist = Vector3.SqrMagnitude(ray.direction * cShape.first.f);
            float rayDist = cRay.second.f * cRay.second.f;
            if (shapeDist <= rayDist)
            {
              if (!cShape.first.Is(notEnt))
              {
                SetOut(ref cShape.first, out hit);
                return true;
              }
              EnsureChecked(ref cRay.second);
              if (!cRay.second.Is(notEnt))
              {
                SetOut(ref cRay.second, out hit);
                return true;
              }
            }
            else
            {
              EnsureChecked(ref cRay.second);
              if (!cRay.second.Is(notEnt))
              {
                SetOut(ref cRay.second, out hit);
                return true;
              }
              if (!cShape.first.Is(notEnt))
              {
                SetOut(ref cShape.first, out hit);
                return true;
              }
            }
          }
          else if (!cShape.first.Is(notEnt))
          {
            SetOut(ref cShape.first, out hit);
            return true;
          }
        }
        else if (cRay.second.has)
        {
          EnsureChecked(ref cRay.second);
          if (!cRay.second.Is(notEnt))
          {
            SetOut(ref cRay.second, out hit);
            return true;
          }
        }
        break;
      case FIRST_RAYHIT | SECOND_HITBOX:
        if (cShape.second.has)
        {
          if (cRay.first.has)
          {
            float shapeDist = Vector3.SqrMagnitude(ray.direction * cShape.second.f);
            float rayDist = cRay.first.f * cRay.first.f;
            if (shapeDist <= rayDist)
            {
              if (!cShape.second.Is(notEnt))
              {
                SetOut(ref cShape.second, out hit);
                return true;
              }
              EnsureChecked(ref cRay.first);
              if (!cRay.first.Is(notEnt))
              {
                SetOut(ref cRay.first, out hit);
                return true;
              }
            }
            else
            {
              EnsureChecked(ref cRay.first);
              if (!cRay.first.Is(notEnt))
              {
                SetOut(ref cRay.first, out hit);
                return true;
              }
              if (!cShape.second.Is(notEnt))
              {
                SetOut(ref cShape.second, out hit);
                return true;
              }
            }
          }
          else if (!cShape.second.Is(notEnt))
          {
            SetOut(ref cShape.second, out hit);
            return true;
          }
        }
        else if (cRay.first.has)
        {
          EnsureChecked(ref cRay.first);
          if (!cRay.first.Is(notEnt))
          {
            SetOut(ref cRay.first, out hit);
            return true;
          }
        }
        break;
      // Reached once both shapes have been tried, so only the plain hits remain, in
      // first-then-second order.
      case FIRST_RAYHIT | SECOND_RAYHIT:
        if (cRay.first.has)
        {
          EnsureChecked(ref cRay.first);
          if (!cRay.first.Is(notEnt))
          {
            SetOut(ref cRay.first, out hit);
            return true;
          }
        }
        if (cRay.second.has)
        {
          EnsureChecked(ref cRay.second);
          if (!cRay.second.Is(notEnt))
          {
            SetOut(ref cRay.second, out hit);
            return true;
          }
        }
        break;
      default: Debug.Log("imposible"); break;
      }
      // Falling out of the switch means every remaining candidate was missing or belonged to
      // notEnt.
      hit = RaycastHit2.invalid;
      return false;
    }

  }
  /// <summary>
  /// Keeps the two smallest keys seen, each with its value and id. f is positive infinity in an
  /// empty slot, so presence is a simple comparison.
  /// </summary>
  struct Sort<T>
  {
    public Sample first;
    public Sample second;
    public static readonly Sort<T> init = new Sort<T>{
      first = Sample.init,
      second = Sample.init,
    };
    /// <summary>
    /// For finite keys, Put fills first before second, so a Sort without a first sample has no
    /// second either.
    /// </summary>
    public bool has { get { return first.f < Mathf.Infinity; } }
    public struct Sample
    {
      /// <summary>
      /// f starts at positive infinity, so has is false and any finite key passed to Put takes the
      /// slot.
      /// </summary>
      public static readonly Sort<T>.Sample init = new Sample { f = float.PositiveInfinity };
      public T value;
      public float f;
      public IDBase id;
      public bool idValid;
      public bool checkedID;
      public bool has { get { return f < Mathf.Infinity; } }
      /// <summary>
      /// A sample whose id is missing or was never checked has idValid false and never matches, so
      /// BestNotEntity accepts it.
      /// </summary>
      public bool Is(IDMain ent)
      {
        return idValid && id.idMain == ent;
      }
    }
    /// <summary>
    /// For example, with first at 2 and second at 5, Put with 3 replaces second. A following Put
    /// with 1 moves 2 into second and stores 1 as first. Putting 2 after that is dropped, because a
    /// key equal to the current second is not stored.
    /// </summary>
    public void Put(ref T value, float f, IDBase id)
    {
      if (f < first.f)
      {
        // The whole old first is copied into second, so its value, id and flags move together.
        this.second = this.first;
        this.first.value = value;
        this.first.f = f;
        this.first.id = id;
        // Uses the implicit bool conversion of id, so a null id gives idValid false.
        this.first.idValid = id;
        this.first.checkedID = true;
      }
      else if (f < second.f)
      {
        this.second.value = value;
        this.second.f = f;
        this.second.id = id;
        this.second.idValid = id;
        this.second.checkedID = true;
      }
    }
    /// <summary>
    /// Skips the GetComponent lookup for hits that Put would drop anyway, since a key that is not
    /// below second.f is never stored.
    /// </summary>
    public void PutGather(T value, float f, Collider collider)
    {
      if (f < second.f)
      {
        Put(ref value, f, collider.GetComponent<IDBase>());
      }
    }
  }
  /// <summary>
  /// Holds the same values as the public constants that follow.
  /// </summary>
  private static class K
  {
    public const int hitBoxLayer = 17;
    public const int hitBoxLayerMask = 1 << hitBoxLayer;
    public const int hitBoxLayerNotMask = ~hitBoxLayerMask;
    public const int defaultRaycast2Layers = Physics.DefaultRaycastLayers;
    public const int defaultRaycast2LayerNonHitBox = Physics.DefaultRaycastLayers & hitBoxLayerNotMask;

    public const int defaultLayers1 = Physics.DefaultRaycastLayers & hitBoxLayerNotMask;
  }
  /// <summary>
  /// The name that the static constructor expects on layer 17.
  /// </summary>
  public const string hitBoxLayerName = "Hitbox";
  public const int hitBoxLayer = 17;
  /// <summary>
  /// Layer 17 as a single-bit mask (1 &lt;&lt; 17 = 131072), and its complement for clearing that
  /// bit from another mask.
  /// </summary>
  public const int hitBoxLayerMask = 1 << hitBoxLayer;
  public const int hitBoxLayerNotMask = ~hitBoxLayerMask;
  /// <summary>
  /// Raycast2 defaults keep Unity's default layers, which include layer 17, so those calls test
  /// hitbox shapes. The two masks below clear bit 17, so the hiding overloads never report hitbox
  /// colliders.
  /// </summary>
  public const int kDefaultRaycast2Layers = Physics.DefaultRaycastLayers;
  public const int kDefaultRaycast2NonHitBoxLayers = Physics.DefaultRaycastLayers & hitBoxLayerNotMask;
  public const int kDefaultRaycastLayers = Physics.DefaultRaycastLayers & hitBoxLayerNotMask;
  /// <summary>
  /// Shared zero-length arrays are returned in place of query results, so no new array is made per
  /// call.
  /// </summary>
  private static readonly RaycastHit[] empty = new RaycastHit[0];
  private static readonly Collider[] emptyCol = new Collider[0];
  /// <summary>
  /// Radius of the overlap sphere at the ray origin. It finds hitbox colliders that already contain
  /// the origin, which a ray starting inside a collider does not report.
  /// </summary>
  const float sphereInsideRadius = 0.0001f;
  /// <summary>
  /// Assigns every field of hit, as an out struct requires, and returns whether Run can find
  /// anything. When layerMask includes the hitbox layer and other layers too, it casts one plain
  /// ray against the others first. If that ray hits, the hitbox RaycastAll is bounded to its
  /// distance, and the hit is stored as the first plain candidate with value -1. Without the hitbox
  /// bit, this is a single plain raycast.
  /// </summary>
  static bool Raycast_Impl(Ray3D ray, out Work hit, float distance, int layerMask)
  {
    hit.ray = ray;
    // bmask is either 0 or only the hitbox bit, so hits always comes from hitbox-layer colliders.
    var bmask = layerMask & hitBoxLayerMask;
    if (bmask != 0)
    {
      hit.inside = Physics.OverlapSphere(ray.origin, sphereInsideRadius, hitBoxLayerMask);
      if (bmask != layerMask)
      {
        // For example, a wall on another layer at distance 7 limits the hitbox RaycastAll to 7, so
        // hitboxes behind the wall are never gathered. The result is true even when no hitbox is
        // hit, because the wall itself is a candidate.
        if (Base_Raycast(ref ray.origin, ref ray.direction, out hit.firstHit, ref distance, layerMask & (~bmask)))
        {
          var tmpdist = hit.firstHit.distance;
          hit.hits = Base_RaycastAll(ref ray.origin, ref ray.direction, ref tmpdist, bmask);
          hit.cRay = Sort<int>.init;
          hit.cRay.first.value = -1;
          hit.cRay.first.f = tmpdist;
          hit.cShape = Sort<HitShapeHit>.init;
          return true;
        }
      }
      else
      {
        // Only the hitbox layer was requested, but firstHit must still be assigned because hit is
        // an out parameter.
        hit.firstHit = default(RaycastHit);
      }
      // Reached with the full distance when no other layer was requested or when the plain ray
      // missed.
      hit.hits = Base_RaycastAll(ref ray.origin, ref ray.direction, ref distance, bmask);
      hit.cRay = Sort<int>.init;
      hit.cShape = Sort<HitShapeHit>.init;
      // With no RaycastAll hits this still returns true when inside holds hitboxes around the
      // origin and the distance is positive.
      return hit.hits.Length > 0 || (distance > 0f && hit.inside.Length > 0);
    }
    hit.inside = emptyCol;
    hit.cShape = Sort<HitShapeHit>.init;
    hit.hits = empty;
    hit.cRay = Sort<int>.init;
    // No hitbox layer was requested, so the single plain hit, if any, becomes the only candidate.
    // It is tagged -1 so that SetOut reads it from firstHit.
    if (Base_Raycast(ref ray.origin, ref ray.direction, out hit.firstHit, ref distance, layerMask))
    {
      hit.cRay.first.value = -1;
      hit.cRay.first.f = hit.firstHit.distance;
      return true;
    }
    return false;
  }
  /// <summary>
  /// Calls Raycast with ignore collider set to entity
  /// </summary>
  /// <param name="ray">Start coordinates and direction</param>
  /// <param name="hit">Point where the ray hits</param>
  /// <param name="distance">Max distance from origin on the ray. Must be greater than zero.</param>
  /// <param name="layerMask">Any raycast hits must be on these layers</param>
  /// <param name="entity">Ignoring raycast hits on this entity.</param>
  /// <returns>If it hits with distance less than the max raycast distance</returns>
  public static bool Raycast2IgnoreSpecific(Ray3D ray, out RaycastHit2 hit, float distance, int layerMask, IDMain entity)
  {
    // Run must come before the picker, because Raycast_Impl by itself only fills the plain first
    // hit.
    if (Raycast_Impl(ray, out var work, distance, layerMask))
    {
      work.Run();
      return work.BestNotEntity(entity, out hit);
    }
    hit = RaycastHit2.invalid;
    return false;
  }
  /// <param name="distance">Length from origin, not end point</param>
  public static bool Raycast2(Ray3D ray, out RaycastHit2 hit, float distance, int layerMask)
  {
    if (Raycast_Impl(ray, out var work, distance, layerMask))
    {
      work.Run();
      return work.Best(out hit);
    }
    hit = RaycastHit2.invalid;
    return false;
  }
  public static bool Raycast2(Vector3 origin, Vector3 direction, out RaycastHit2 hit, float distance, int layerMask)
  {
    return Raycast2(new Ray3D(origin, direction), out hit, distance, layerMask);
  }
  public static bool Raycast2(Vector3 origin, Vector3 direction, out RaycastHit2 hit, float distance)
  {
    return Raycast2(new Ray3D(origin, direction), out hit, distance, kDefaultRaycast2Layers);
  }
  public static bool Raycast2(Vector3 origin, Vector3 direction, out RaycastHit2 hit)
  {
    // Mathf.Infinity passes the positive-distance check in Base_Raycast, so the ray is unbounded.
    return Raycast2(new Ray3D(origin, direction), out hit, Mathf.Infinity, kDefaultRaycast2Layers);
  }
  public static bool Raycast2(Ray3D ray, out RaycastHit2 hit, float distance)
  {
    return Raycast2(ray, out hit, distance, kDefaultRaycast2Layers);
  }
  public static bool Raycast2(Ray3D ray, out RaycastHit2 hit)
  {
    return Raycast2(ray, out hit, Mathf.Infinity, kDefaultRaycast2Layers);
  }
  public static bool LineCast2(Vector3 start, Vector3 end, out RaycastHit2 hit, int layerMask)
  {
    // The direction is end minus start and the distance is its length, so a start equal to end
    // gives distance 0 and a false result without casting a ray.
    return Raycast2(new Ray3D(start, end - start), out hit, Vector3.Distance(end, start), layerMask);
  }
  public static bool LineCast2(Vector3 start, Vector3 end, out RaycastHit2 hit)
  {
    return Raycast2(new Ray3D(start, end - start), out hit, Vector3.Distance(end, start), kDefaultRaycast2Layers);
  }
  #region LayerMask.Default casts
  /// <summary>
  /// Each overload below forwards to Physics with kDefaultRaycastLayers, so a call without a mask
  /// skips layer 17. An omitted distance becomes Mathf.Infinity.
  /// </summary>
  public static new bool Raycast(Vector3 origin, Vector3 direction, float distance)
  {
    return Physics.Raycast(origin, direction, distance, kDefaultRaycastLayers);
  }
  public static new bool Raycast(Vector3 origin, Vector3 direction)
  {
    return Physics.Raycast(origin, direction, Mathf.Infinity, kDefaultRaycastLayers);
  }
  public static new bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
  {
    return Physics.Raycast(origin, direction, out hitInfo, distance, kDefaultRaycastLayers);
  }
  public static new bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
  {
    return Physics.Raycast(origin, direction, out hitInfo, Mathf.Infinity, kDefaultRaycastLayers);
  }
  public static new bool Raycast(Ray ray, float distance)
  {
    return Physics.Raycast(ray, distance, kDefaultRaycastLayers);
  }
  public static new bool Raycast(Ray ray)
  {
    return Physics.Raycast(ray, Mathf.Infinity, kDefaultRaycastLayers);
  }
  public static new bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
  {
    return Physics.Raycast(ray, out hitInfo, distance, kDefaultRaycastLayers);
  }
  public static new bool Raycast(Ray ray, out RaycastHit hitInfo)
  {
    return Physics.Raycast(ray, out hitInfo, Mathf.Infinity, kDefaultRaycastLayers);
  }
  public static new RaycastHit[] RaycastAll(Ray ray, float distance)
  {
    return Physics.RaycastAll(ray, distance, kDefaultRaycastLayers);
  }
  public static new RaycastHit[] RaycastAll(Ray ray)
  {
    return Physics.RaycastAll(ray, Mathf.Infinity, kDefaultRaycastLayers);
  }
  public static new RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance)
  {
    return Physics.RaycastAll(origin, direction, distance, kDefaultRaycastLayers);
  }
  public static new RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction)
  {
    return Physics.RaycastAll(origin, direction, Mathf.Infinity, kDefaultRaycastLayers);
  }
  public static new bool Linecast(Vector3 start, Vector3 end)
  {
    return Physics.Linecast(start, end, kDefaultRaycastLayers);
  }
  public static new bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
  {
    return Physics.Linecast(start, end, out hitInfo, kDefaultRaycastLayers);
  }
  /// <summary>
  /// Hitbox colliders are left out of the overlap as well, not only out of the ray casts.
  /// </summary>
  public static new Collider[] OverlapSphere(Vector3 position, float radius)
  {
    return Physics.OverlapSphere(position, radius, kDefaultRaycastLayers);
  }
  public static new bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float distance)
  {
    return Physics.CapsuleCast(point1, point2, radius, direction, distance, kDefaultRaycastLayers);
  }
  public static new bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction)
  {
    return Physics.CapsuleCast(point1, point2, radius, direction, Mathf.Infinity, kDefaultRaycastLayers);
  }
  public static new bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, out RaycastHit hitInfo, float distance)
  {
    return Physics.CapsuleCast(point1, point2, radius, direction, out hitInfo, distance, kDefaultRaycastLayers);
  }
  public static new bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, out RaycastHit hitInfo)
  {
    return Physics.CapsuleCast(point1, point2, radius, direction, out hitInfo, Mathf.Infinity, kDefaultRaycastLayers);
  }
  public static new bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float distance)
  {
    return Physics.SphereCast(origin, radius, direction, out hitInfo, distance, kDefaultRaycastLayers);
  }
  public static new bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo)
  {
    return Physics.SphereCast(origin, radius, direction, out hitInfo, Mathf.Infinity, kDefaultRaycastLayers);
  }
  public static new bool SphereCast(Ray ray, float radius, float distance)
  {
    return Physics.SphereCast(ray, radius, distance, kDefaultRaycastLayers);
  }
  public static new bool SphereCast(Ray ray, float radius)
  {
    return Physics.SphereCast(ray, radius, Mathf.Infinity, kDefaultRaycastLayers);
  }
  public static new bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float distance)
  {
    return Physics.SphereCast(ray, radius, out hitInfo, distance, kDefaultRaycastLayers);
  }
  public static new bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo)
  {
    return Physics.SphereCast(ray, radius, out hitInfo, Mathf.Infinity, kDefaultRaycastLayers);
  }

  /// <summary>
  /// The All variants return every hit in the default layers minus layer 17, without the hitbox
  /// shape tests that Raycast2 performs.
  /// </summary>
  public static new RaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float distance)
  {
    return Physics.CapsuleCastAll(point1, point2, radius, direction, distance, kDefaultRaycastLayers);
  }
  public static new RaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction)
  {
    return Physics.CapsuleCastAll(point1, point2, radius, direction, Mathf.Infinity, kDefaultRaycastLayers);
  }
  public static new RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float distance)
  {
    return Physics.SphereCastAll(origin, radius, direction, distance, kDefaultRaycastLayers);
  }
  public static new RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction)
  {
    return Physics.SphereCastAll(origin, radius, direction, Mathf.Infinity, kDefaultRaycastLayers);
  }
  public static new RaycastHit[] SphereCastAll(Ray ray, float radius, float distance)
  {
    return Physics.SphereCastAll(ray, radius, distance, kDefaultRaycastLayers);
  }
  public static new RaycastHit[] SphereCastAll(Ray ray, float radius)
  {
    return Physics.SphereCastAll(ray, radius, Mathf.Infinity, kDefaultRaycastLayers);
  }

  /// <summary>
  /// The hitbox layer is left out of this check as well.
  /// </summary>
  public static new bool CheckSphere(Vector3 position, float radius)
  {
    return Physics.CheckSphere(position, radius, kDefaultRaycastLayers);
  }

  #endregion
}
