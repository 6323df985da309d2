/*
 * Tracks one scene object's membership in two kinds of mesh batch, graphical and physical, through
 * one StateStruct per mode that holds the bound target, a material ID and the bound and allowed
 * flags. The target properties and the SetTarget and Remove* methods reach that state through
 * SetTargetProperty or the generic SetTarget. Each of those asks the new target to bind first, and
 * only then updates state through ApplyBinding or RemoveBinding. Allowed flags pass through
 * SetAllowed into ApplyAllowed or ApplyForbidden, which refresh any bound target through
 * RefreshAllowed. InitializeInstance runs from Awake, or lazily from the target setters, and
 * OnDestroy sets ShuttingDown so that binding calls become no-ops while it unbinds and forbids
 * both modes. Instances of the Dynamic kind get extra callbacks on bind, unbind, allow and forbid.
 */
using System;
using Facepunch.MeshBatch.Internal;
using Facepunch.MeshBatch.Runtime;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using id = Facepunch.MeshBatch.Internal.Utility;
namespace Facepunch.MeshBatch
{
	public abstract class MeshBatchInstance : IDRemote
	{
		#region StateStruct
		/// <summary>
		/// Kept as mutable struct fields so that SetTargetProperty and SetTarget can update them in
		/// place by ref.
		/// </summary>
		[System.NonSerialized]
		internal StateStruct<MeshBatchPhysicalTarget> Physical;
		[System.NonSerialized]
		internal StateStruct<MeshBatchGraphicalTarget> Graphical;

		/// <summary>
		/// Non-generic view returned by State(MODE), so that both modes can be read through one
		/// type. It is a struct copy, so writes to it never reach Physical or Graphical.
		/// </summary>
		internal struct StateStruct
		{
			internal MeshBatchTarget BoundTarget;
			internal int MaterialID;
			internal bool IsBound;
			internal bool Allowed;

		}
		internal struct StateStruct<MeshBatchTargetT>
			where MeshBatchTargetT : MeshBatchTarget
		{
			internal MeshBatchTargetT BoundTarget;
			internal int MaterialID;
			internal bool IsBound;
			internal bool Allowed;

			/// <summary>
			/// Widening copy: the typed target is stored as its base type.
			/// </summary>
			public static implicit operator StateStruct(StateStruct<MeshBatchTargetT> state)
			{
				var x = new StateStruct();
				x.BoundTarget = state.BoundTarget;
				x.IsBound = state.IsBound;
				x.MaterialID = state.MaterialID;
				x.Allowed = state.Allowed;
				return x;
			}
			/// <summary>
			/// Narrowing copy. The cast of BoundTarget throws InvalidCastException if it holds a
			/// target of another type.
			/// </summary>
			public static explicit operator StateStruct<MeshBatchTargetT>(StateStruct state)
			{
				var x = new StateStruct<MeshBatchTargetT>();
				x.BoundTarget = (MeshBatchTargetT)state.BoundTarget;
				x.IsBound = state.IsBound;
				x.MaterialID = state.MaterialID;
				x.Allowed = state.Allowed;
				return x;
			}
		}
		#endregion

		/// <summary>
		/// Any use of collider is a compile-time error. The physical collider is reached through
		/// _physicalCollider and its wrapper properties instead.
		/// </summary>
		[ObsoleteAttribute("DO NOT USE", true)]
		public new Collider collider { get { return base.collider; } }

		/// <summary>
		/// True while at least one instance, across all instances, is bound to a physical target.
		/// </summary>
		internal static bool BotherWithPhysicalChecks { get { return GlobalNumPhysicalInstances > 0; } }

		/// <summary>
		/// Returns a copy of the state for reading. Any BatchMode other than the two handled here
		/// throws.
		/// </summary>
		private StateStruct State(BatchMode MODE)
		{
			switch (MODE)
			{
				case BatchMode.Graphical: return Graphical;
				case BatchMode.Physical: return Physical;
				default: throw new ArgumentOutOfRangeException("MODE", MODE, "UNHANDLED");
			}
		}
		/// <summary>
		/// Acts only on a change, so setting the current value again does not call RefreshAllowed a
		/// second time.
		/// </summary>
		private void SetAllowed(BatchMode MODE, bool value)
		{
			if (value != State(MODE).Allowed)
			{
				if (value) ApplyAllowed(MODE);
				else ApplyForbidden(MODE);
			}
		}
		protected void SetAllowedGraphically(bool value) { SetAllowed(BatchMode.Graphical, value); }
		/// <summary>
		/// Reads true if either mode is allowed. Setting it applies the value to both modes, and
		/// for the Dynamic kind the graphical half goes through
		/// MeshBatchInstanceDynamic.allowedGraphically.
		/// </summary>
		public bool allowed
		{
			get
			{
				return Graphical.Allowed || Physical.Allowed;
			}
			set
			{
				switch (kind)
				{
					case MeshBatchInstance.Kind.Dynamic:
						((MeshBatchInstanceDynamic)this).allowedGraphically = value;
						break;
					default:
						SetAllowed(BatchMode.Graphical, value);
						break;
				}
				SetAllowed(BatchMode.Physical, value);
			}
		}
		/// <summary>
		/// For the Dynamic kind the value goes through MeshBatchInstanceDynamic.allowedGraphically
		/// instead of SetAllowed.
		/// </summary>
		public bool allowedGraphically
		{
			get
			{
				return Graphical.Allowed;
			}
			set
			{
				switch (kind)
				{
					case MeshBatchInstance.Kind.Dynamic:
						((MeshBatchInstanceDynamic)this).allowedGraphically = value;
						break;
					default:
						SetAllowed(BatchMode.Graphical, value);
						break;
				}
			}
		}
		public bool allowedPhysically
		{
			get
			{
				return Physical.Allowed;
			}
			set
			{
				SetAllowed(BatchMode.Physical, value);
			}
		}

		/// <summary>
		/// The flag is set first, and any bound target is then refreshed with true. For the Dynamic
		/// kind, OnGraphicalAllowed fires whether or not a graphical target is bound.
		/// </summary>
		private void ApplyAllowed(BatchMode MODE)
		{
			switch (MODE)
			{
				#region Graphical
				case BatchMode.Graphical:
					Graphical.Allowed = true;
					switch (kind)
					{
						case MeshBatchInstance.Kind.Dynamic:
							((MeshBatchInstanceDynamic)this).OnGraphicalAllowed();
							break;
					}
					if (Graphical.IsBound)
						Graphical.BoundTarget.RefreshAllowed(true);
					break;
				#endregion

				#region Physical
				case BatchMode.Physical:
					Physical.Allowed = true;
					if (Physical.IsBound)
						Physical.BoundTarget.RefreshAllowed(true);
					break;
				#endregion

				default: break;
			}
		}
		/// <summary>
		/// Mirrors ApplyAllowed, except that OnGraphicalForbidden fires for the Dynamic kind only
		/// when a graphical target is bound.
		/// </summary>
		private void ApplyForbidden(BatchMode MODE)
		{
			switch (MODE)
			{
				#region Graphical
				case BatchMode.Graphical:
					Graphical.Allowed = false;
					if (Graphical.IsBound)
					{
						switch (kind)
						{
							case MeshBatchInstance.Kind.Dynamic:
								((MeshBatchInstanceDynamic)this).OnGraphicalForbidden();
								break;
						}
						Graphical.BoundTarget.RefreshAllowed(false);
					}
					break;
				#endregion

				#region Physical
				case BatchMode.Physical:
					Physical.Allowed = false;
					if (Physical.IsBound)
						Physical.BoundTarget.RefreshAllowed(false);
					break;
				#endregion

				default: break;
			}
		}

		/// <summary>
		/// Changes only local state and callbacks. Callers call UnbindBatchInstance on the target
		/// first and null BoundTarget afterwards, so OnGraphicalUnbound still sees the old target.
		/// </summary>
		private void RemoveBinding(BatchMode MODE)
		{
			switch (MODE)
			{
				#region Graphical
				case BatchMode.Graphical:
					Graphical.IsBound = false;
					switch (kind)
					{
						case MeshBatchInstance.Kind.Dynamic:
							((MeshBatchInstanceDynamic)this).OnGraphicalUnbound();
							break;
					}
					break;
				#endregion

				#region Physical
				case BatchMode.Physical:
					// Keeps GlobalNumPhysicalInstances in step with ApplyBinding;
					// BotherWithPhysicalChecks reads that count.
					GlobalNumPhysicalInstances--;
					Physical.IsBound = false;
					break;
				#endregion

				default: break;
			}
		}
		/// <summary>
		/// Both callers set BoundTarget before calling this, so OnGraphicalBound runs with the new
		/// target already stored. It is called only on the unbound-to-bound change.
		/// </summary>
		private void ApplyBinding(BatchMode MODE)
		{
			switch (MODE)
			{
				#region Graphical
				case BatchMode.Graphical:
					Graphical.IsBound = true;
					switch (kind)
					{
						case MeshBatchInstance.Kind.Dynamic:
							((MeshBatchInstanceDynamic)this).OnGraphicalBound();
							break;
					}
					break;
				#endregion

				#region Physical
				case BatchMode.Physical:
					GlobalNumPhysicalInstances++;
					Physical.IsBound = true;
					break;
				#endregion

				default: break;
			}
		}



		#region custom properties
		/// <summary>
		/// Serialized asset references, mostly filled by Reset. InitializeInstance needs all four
		/// models and materials to be set.
		/// </summary>
		[SerializeField, HideInInspector] private MeshBatchModel _graphicalModel;
		[SerializeField, HideInInspector] private MeshBatchMaterial _graphicalMaterial;

		[HideInInspector][SerializeField]
		private MeshBatchModel _physicalModel;
		[SerializeField, HideInInspector] private MeshBatchPhysicMaterial _physicalMaterial;
		[SerializeField, HideInInspector] internal Collider _physicalCollider;
		#endregion
		#region custom vars
		/// <summary>
		/// World bounds of _physicalCollider, cached before the collider is disabled so that
		/// physicalBounds still has a value afterwards.
		/// </summary>
		[System.NonSerialized] internal Bounds _bounds;

		/// <summary>
		/// Last position seen by CheckForGraphicalMovement, stored as three floats for an exact
		/// per-axis compare.
		/// </summary>
		[System.NonSerialized] internal float PositionX, PositionY, PositionZ;
		[System.NonSerialized] internal Vector2 TexcoordPhysical;
		[System.NonSerialized] internal int PhysicalID;

		/// <summary>
		/// Snapshots taken at initialization in the editor. Once initialized, the public getters
		/// return these, so later edits to the serialized fields do not change what is reported.
		/// </summary>
		[System.NonSerialized] private MeshBatchModel _graphicalModelUsedAtAwake;
		[System.NonSerialized] private MeshBatchModel _physicalModelUsedAtAwake;
		[System.NonSerialized] private MeshBatchMaterial _graphicalMaterialUsedAtAwake;
		[System.NonSerialized] private MeshBatchPhysicMaterial _physicalMaterialUsedAtAwake;

		/// <summary>
		/// Set only when InitializeInstance succeeds. Reset and edCanReset refuse to act once it is
		/// true.
		/// </summary>
		[System.NonSerialized] private bool InitializedInstance;
		/// <summary>
		/// Set by OnDestroy. Every method that changes a target returns early once it is true.
		/// </summary>
		[System.NonSerialized] internal bool ShuttingDown;

		[System.NonSerialized] private bool CachedBounds;

		/// <summary>
		/// Count of instances currently bound to a physical target, shared by all instances.
		/// </summary>
		private static int GlobalNumPhysicalInstances;

		[System.NonSerialized]
		public readonly Kind kind;

		/// <summary>
		/// When true, Awake caches the collider bounds and disables the collider right away, doing
		/// the same steps as OnPhysicalMeshCombined.
		/// </summary>
		internal static bool ForceColliderBoundsPrecaching;
		#endregion


		/// <summary>
		/// The constructor is internal, so subclasses inside this assembly fix kind, and it never
		/// changes afterwards.
		/// </summary>
		internal MeshBatchInstance(Kind kind)
		{
			this.kind = kind;
		}

		/// <summary>
		/// While playing, a missing model or material makes this return false. A prefab in the
		/// editor only logs an error; otherwise the component is destroyed. On success, each
		/// material's InstanceID is stored into the matching state struct.
		/// </summary>
		private bool InitializeInstance()
		{
			if (!_graphicalMaterial || !_graphicalModel || !_physicalMaterial || !_physicalModel)
			{
				if (Application.isPlaying)
				{
					if (id.IsEditor && id.IsFormOfPrefab(this))
					{
						Debug.LogError("Normally the MeshBatchInstance would have been removed because it has no material or model!", this);
						return false;
					}
					else
					{
						Debug.LogError("no material | model.. removing component", this);
						Destroy(this);
						return false;
					}
				}
			}

			if (id.IsEditor)
			{
				_physicalModelUsedAtAwake = _physicalModel;
				_graphicalModelUsedAtAwake = _graphicalModel;
				_graphicalMaterialUsedAtAwake = _graphicalMaterial;
				_physicalMaterialUsedAtAwake = _physicalMaterial;
			}
			Graphical.MaterialID = _graphicalMaterial.InstanceID;
			Physical.MaterialID = _physicalMaterial.InstanceID;
			return true;
		}

		/// <summary>
		/// A failed InitializeInstance leaves the flag false, so a later Awake or target assignment
		/// tries again. base.Awake runs only after initialization succeeds.
		/// </summary>
		internal void Awake()
		{
			if (!InitializedInstance)
			{
				InitializedInstance = InitializeInstance();
			}

			if (InitializedInstance)
			{

				if (ForceColliderBoundsPrecaching && _physicalCollider)
				{

					if (!CachedBounds)
					{
						_bounds = _physicalCollider.bounds;
						CachedBounds = true;
						if (id.IsEditor)
						{
							// A squared size below 0.0001 means the size vector is shorter than
							// 0.01 units, for example 0.005 × 0.005 × 0.005.
							if (_bounds.size.sqrMagnitude < 0.0001f)
							{
								Debug.LogWarning("Zero bounds", this);
							}
						}
					}

					// Disabled on every Awake in this mode, even when the bounds were cached
					// earlier.
					_physicalCollider.enabled = false;
				}

				base.Awake();
			}
		}

		/// <summary>
		/// ShuttingDown is set first, so calls back into SetTarget or the target properties during
		/// teardown are no-ops. Each mode is unbound before it is forbidden. IsBound is then false,
		/// so ApplyForbidden only clears the flag and skips RefreshAllowed and the Dynamic
		/// callback. The finally block runs base.OnDestroy even if a target throws.
		/// </summary>
		internal void OnDestroy()
		{
			try
			{
				ShuttingDown = true;

				if (Graphical.IsBound)
				{
					Graphical.BoundTarget.UnbindBatchInstance(this);
					RemoveBinding(BatchMode.Graphical);
					Graphical.BoundTarget = null;
				}
				if (Graphical.Allowed)
				{
					ApplyForbidden(BatchMode.Graphical);
				}

				if (Physical.IsBound)
				{
					Physical.BoundTarget.UnbindBatchInstance(this);
					RemoveBinding(BatchMode.Physical);
					Physical.BoundTarget = null;
				}
				if (Physical.Allowed)
				{
					ApplyForbidden(BatchMode.Physical);
				}
			}
			finally
			{
				base.OnDestroy();
			}
		}

		/// <summary>
		/// Runs only in the editor and only before initialization. It takes the graphical model and
		/// material from the MeshFilter mesh and renderer material when matching assets exist. It
		/// then looks for an IDMain and a collider, and after that for the physical material and
		/// model. Last, if one model is missing, the other stands in for it.
		/// </summary>
		internal void Reset()
		{
			if (!id.IsEditor || InitializedInstance) return;
			MeshFilter meshFilter = GetComponent<MeshFilter>();
			MeshBatchModel model;
			if (meshFilter && id.LocateMatchingAsset(meshFilter.sharedMesh, out model))
			{
				_graphicalModel = model;
			}

			Renderer renderer = base.renderer;
			MeshBatchMaterial material;
			if (renderer && id.LocateMatchingAsset(renderer.sharedMaterial, out material))
			{
				_graphicalMaterial = material;
			}
			#region try to find graphics idMain and physics collider (up to 2 layers/levels/steps)
			{
				IDMain instanceIDMain;
				// Walks from this transform up through its parents until one of them has an
				// IDMain.
				if (!idMain)
				{
					instanceIDMain = GetComponent<IDMain>();
					var trans = this.transform;
					while (!instanceIDMain && trans.parent) { trans = trans.parent; instanceIDMain = trans.GetComponent<IDMain>(); }
					if (instanceIDMain)
					{
						// Outside play mode the value is assigned through the IDRelative view;
						// while playing it goes through the base property.
						if (!Application.isPlaying)
						{
							((IDRelative)this).idMain = instanceIDMain;
						}
						else
						{
							base.idMain = instanceIDMain;
						}
					}
				}

				var bodyCollider = base.collider;

				Transform trans2;
				// Two passes: the first climbs from this transform, the second from idMain's
				// transform. Each pass checks only the parents above its start; the collider on
				// this object itself is taken first if there is one.
				for (int i = 0; i < 2; i++)
				{
					trans2 = i == 0 ? transform : idMain ? idMain.transform : null;
					if (trans2)
					{
						while (!bodyCollider && trans2.parent) { trans2 = trans2.parent; bodyCollider = trans2.collider; }
						if (bodyCollider) break;
					}
				}
				var physicAssetFound = false;
				if (bodyCollider)
				{
					_physicalCollider = bodyCollider;

					MeshBatchPhysicMaterial physicMaterialAsset;
					var pmaterial = bodyCollider.sharedMaterial;
					var foundMatchingAsset = false;
					if (pmaterial)
					{
						if (foundMatchingAsset = id.LocateMatchingAsset(bodyCollider.sharedMaterial, out physicMaterialAsset))
						{
							_physicalMaterial = physicMaterialAsset;
						}
						else
						{
							Debug.LogWarning("Did not find mesh batch physic material file for " + pmaterial, pmaterial);
						}
					}
					// Falls back to the default physic material when the collider has none, or
					// when its material has no matching asset.
					if (!foundMatchingAsset)
					{
						pmaterial = id.FindDefaultPhysicMaterial();
						if (pmaterial)
						{
							if (id.LocateMatchingAsset(pmaterial, out physicMaterialAsset))
							{
								_physicalMaterial = physicMaterialAsset;
							}
							else
							{
								Debug.LogWarning("Did not find mesh batch physic material file for the default physics material " + pmaterial, pmaterial);
							}
						}
					}
					// Only a MeshCollider gives a physical model directly. Other collider types
					// fall through to the asset-path lookup below.
					var mc = bodyCollider as MeshCollider;
					MeshBatchModel modelAsset;
					if (mc && id.LocateMatchingAsset(mc.sharedMesh, out modelAsset))
					{
						physicAssetFound = true;
						_physicalModel = modelAsset;
					}
				}

				if (!physicAssetFound)
				{
					// Builds a path beside the root object's asset. For
					// Assets/Rocks/Boulder.prefab it loads Assets/Rocks/Boulder.mBM.asset. If the
					// path has no slash, LastIndexOf gives -1, Remove(0) empties it, and only
					// Boulder.mBM.asset is tried.
					var path = id.GetAssetPath(gameObject.transform.root.gameObject);
					var file = Path.GetFileNameWithoutExtension(path);
					path = path.Remove(path.LastIndexOf("/") + 1);
					var modelAssetPath = path + string.Format("{0}.", file) + "mBM.asset";
					var modelAsset = id.Load(modelAssetPath, typeof(MeshBatchModel)) as MeshBatchModel;
					if (modelAsset)
					{
						_physicalModel = modelAsset;
					}
				}
				// Either model may stand in for the other, with a warning. If both are missing,
				// neither is set.
				if (!_physicalModel && _graphicalModel)
				{
					_physicalModel = _graphicalModel;
					Debug.LogWarning("Could not locate physic model, used graphic model", this);
				}
				else if (!_graphicalModel && _physicalModel)
				{
					_graphicalModel = _physicalModel;
					Debug.LogWarning("Could not locate graphic model, used physic model", this);
				}
			} 
			#endregion
		}
		/// <summary>
		/// Editor helpers: resetting is allowed only while the instance is not initialized.
		/// </summary>
		internal bool edCanReset { get { id.EnsureEditor(); return !InitializedInstance; } }
		internal void edReset() { id.EnsureEditor(); Reset(); }



		/// <summary>
		/// In the editor, an initialized instance reports the model captured at initialization
		/// rather than the current serialized field. The other model and material getters below
		/// follow the same rule.
		/// </summary>
		public MeshBatchModel graphicalModel
		{
			get
			{
				if (id.IsEditor && InitializedInstance)
				{
					return _graphicalModelUsedAtAwake;
				}
				return _graphicalModel;
			}
		}
		public MeshBatchModel physicalModel
		{
			get
			{
				if (id.IsEditor && InitializedInstance)
				{
					return _physicalModelUsedAtAwake;
				}
				return _physicalModel;
			}
		}

		/// <summary>
		/// While the collider is enabled, its current bounds are read and also written back into
		/// the _bounds cache. Once it is disabled, the cached value is returned.
		/// </summary>
		public Bounds physicalBounds
		{
			get
			{
				return _physicalCollider.enabled ? _bounds = _physicalCollider.bounds : _bounds;
			}
		}
		public bool physicalColliderEnabled { get { return _physicalCollider && _physicalCollider.enabled; } }
		/// <summary>
		/// Non-null only while the collider exists and is disabled, which is how Awake and
		/// OnPhysicalMeshCombined leave it.
		/// </summary>
		public Collider physicalColliderReferenceOnly { get { return _physicalCollider && !_physicalCollider.enabled ? _physicalCollider : null; } }

		internal MeshBatchMaterial graphicalMaterial
		{
			get
			{
				if (id.IsEditor && InitializedInstance)
				{
					return _graphicalMaterialUsedAtAwake;
				}
				return _graphicalMaterial;
			}
		}
		public MeshBatchPhysicMaterial physicalMaterial
		{
			get
			{
				if (id.IsEditor && InitializedInstance)
				{
					return _physicalMaterialUsedAtAwake;
				}
				return _physicalMaterial;
			}
		}

		public bool hasTarget
		{
			get
			{
				return Graphical.IsBound || Physical.IsBound;
			}
		}
		public bool hasGraphicalTarget { get { return Graphical.IsBound; } }
		public bool hasPhysicalTarget { get { return Physical.IsBound; } }

		/// <summary>
		/// Setter path. A null or destroyed value unbinds. A new value binds first, and the old
		/// target is unbound only if the new one accepts, so a refused bind keeps the old binding.
		/// A target with the same InstanceID as the bound one changes nothing. ApplyBinding runs
		/// only on the unbound-to-bound change, so GlobalNumPhysicalInstances counts instances, not
		/// rebinds.
		/// </summary>
		private void SetTargetProperty<TMeshBatchTarget>(ref StateStruct<TMeshBatchTarget> STATE, TMeshBatchTarget value, BatchMode MODE)
			where TMeshBatchTarget : MeshBatchTarget
		{
			if (ShuttingDown) return;
			if (value)
			{
				// Lazy initialization. If it fails, the assigned value is ignored.
				if (!InitializedInstance) { if (!(InitializedInstance = InitializeInstance())) return; }
				if (STATE.IsBound)
				{
					if (!value.InitializedTarget) value.InitializeTarget();
					if (STATE.BoundTarget.InstanceID == value.InstanceID) return;
					if (value.BindBatchInstance(this))
					{
						STATE.BoundTarget.UnbindBatchInstance(this);
						STATE.BoundTarget = value;
					}
				}
				else
				{
					if (value.BindBatchInstance(this))
					{
						if (!value.InitializedTarget) value.InitializeTarget();
						STATE.BoundTarget = value;
						ApplyBinding(MODE);
					}
				}
			}
			else if (STATE.IsBound)
			{
				STATE.BoundTarget.UnbindBatchInstance(this);
				RemoveBinding(MODE);
				STATE.BoundTarget = null;
			}
		}

		/// <summary>
		/// Unlike the setter, this does not run InitializeInstance and does not accept null. It
		/// returns trueOnMatchedTarget when already bound to the same target. It returns false when
		/// bound elsewhere with doNotUnbindCurrentTargetIfAny set, or when the target refuses.
		/// Otherwise it returns true.
		/// </summary>
		private bool SetTarget<TMeshBatchTarget>(ref StateStruct<TMeshBatchTarget> STATE, TMeshBatchTarget target, BatchMode MODE, bool doNotUnbindCurrentTargetIfAny, bool trueOnMatchedTarget)
			where TMeshBatchTarget : MeshBatchTarget
		{
			if (ShuttingDown) return false;
			if (!target)
			{
				// The overloaded ! is true for both null and destroyed objects; ReferenceEquals
				// tells a real null apart from a destroyed one.
				if (ReferenceEquals(target, null))
				{
					throw new ArgumentNullException("target", "cannot be null with SetTarget");
				}
				else
				{
					throw new MissingReferenceException("target was destroyed");
				}
			}
			if (!target.InitializedTarget) target.InitializeTarget();
			if (STATE.IsBound)
			{
				if (target.InstanceID == STATE.BoundTarget.InstanceID) return trueOnMatchedTarget;
				if (doNotUnbindCurrentTargetIfAny) return false;
				if (!target.BindBatchInstance(this)) return false;
				STATE.BoundTarget.UnbindBatchInstance(this);
				STATE.BoundTarget = target;
				return true;
			}
			else if (target.BindBatchInstance(this))
			{
				STATE.BoundTarget = target;
				ApplyBinding(MODE);
				return true;
			}
			return false;
		}

		public MeshBatchGraphicalTarget graphicalTarget
		{
			get { return Graphical.IsBound ? Graphical.BoundTarget : null; }
			set { SetTargetProperty(ref Graphical, value, BatchMode.Graphical); }
		}
		public MeshBatchPhysicalTarget physicalTarget
		{
			get { return Physical.IsBound ? Physical.BoundTarget : null; }
			set { SetTargetProperty(ref Physical, value, BatchMode.Physical); }
		}

		/// <summary>
		/// Unbinds each mode independently and returns true if at least one mode was bound.
		/// </summary>
		public bool RemoveTargets()
		{
			if (ShuttingDown) return false;
			var removedAny = false;
			if (Graphical.IsBound)
			{
				Graphical.BoundTarget.UnbindBatchInstance(this);
				RemoveBinding(BatchMode.Graphical);
				Graphical.BoundTarget = null;
				removedAny = true;
			}
			if (Physical.IsBound)
			{
				Physical.BoundTarget.UnbindBatchInstance(this);
				RemoveBinding(BatchMode.Physical);
				Physical.BoundTarget = null;
				removedAny = true;
			}
			return removedAny;
		}
		public bool RemoveGraphicalTarget()
		{
			if (ShuttingDown) return false;
			if (Graphical.IsBound)
			{
				Graphical.BoundTarget.UnbindBatchInstance(this);
				RemoveBinding(BatchMode.Graphical);
				Graphical.BoundTarget = null;
				return true;
			}
			return false;
		}
		public bool RemovePhysicalTarget()
		{
			if (ShuttingDown) return false;
			if (Physical.IsBound)
			{
				Physical.BoundTarget.UnbindBatchInstance(this);
				RemoveBinding(BatchMode.Physical);
				Physical.BoundTarget = null;
				return true;
			}
			return false;
		}
		public bool SetTarget(MeshBatchGraphicalTarget target, bool doNotUnbindCurrentTargetIfAny, bool trueOnMatchedTarget)
		{
			return SetTarget(ref Graphical, target, BatchMode.Graphical, doNotUnbindCurrentTargetIfAny, trueOnMatchedTarget);
		}
		public bool SetTarget(MeshBatchPhysicalTarget target, bool doNotUnbindCurrentTargetIfAny, bool trueOnMatchedTarget)
		{
			return SetTarget(ref Physical, target, BatchMode.Physical, doNotUnbindCurrentTargetIfAny, trueOnMatchedTarget);
		}
		/// <summary>
		/// When nothing is bound, only a null or destroyed argument counts as equal. When bound,
		/// the argument must be live and initialized and share the bound target's InstanceID.
		/// </summary>
		public bool TargetEquals(MeshBatchPhysicalTarget target)
		{
			if (!Physical.IsBound) return !target;
			return target && target.InitializedTarget && target.InstanceID == Physical.BoundTarget.InstanceID;
		}
		public bool TargetEquals(MeshBatchGraphicalTarget target)
		{
			if (!Graphical.IsBound) return !target;
			return target && target.InitializedTarget && target.InstanceID == Graphical.BoundTarget.InstanceID;
		}
		public bool ContainsTarget(MeshBatchGraphicalTarget target)
		{
			return target && TargetEquals(target);
		}
		public bool ContainsTarget(MeshBatchPhysicalTarget target)
		{
			return target && TargetEquals(target);
		}
		/// <summary>
		/// Mode-agnostic check: compares by reference against the state for target.Mode.
		/// </summary>
		public bool ContainsTarget(MeshBatchTarget target)
		{
			return target && State(target.Mode).BoundTarget == target;
		}

		/// <summary>
		/// Exact float compare on each axis, so any change counts as movement, and the stored
		/// position is updated only when this returns true. The stored floats start at zero, so the
		/// first call returns true unless the object sits at the origin.
		/// </summary>
		public bool CheckForGraphicalMovement()
		{
			var position = transform.position;
			if (position.x != PositionX || position.y != PositionY || position.z != PositionZ)
			{
				PositionX = position.x;
				PositionY = position.y;
				PositionZ = position.z;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Dispatches on target.Mode to the typed overload, which removes the target only if it is
		/// the one currently bound.
		/// </summary>
		public bool RemoveTarget(MeshBatchTarget target)
		{
			if (!target) return false;
			switch (target.Mode)
			{
				case BatchMode.Graphical: return RemoveTarget((MeshBatchGraphicalTarget)target);
				case BatchMode.Physical: return RemoveTarget((MeshBatchPhysicalTarget)target);
				default: throw new NotImplementedException();
			}
		}
		public bool RemoveTarget(MeshBatchGraphicalTarget target)
		{
			if (!TargetEquals(target)) return false;
			return RemoveGraphicalTarget();
		}
		public bool RemoveTarget(MeshBatchPhysicalTarget target)
		{
			if (!TargetEquals(target)) return false;
			return RemovePhysicalTarget();
		}

		/// <summary>
		/// Read fresh from the transform on every access.
		/// </summary>
		internal Matrix4x4 Matrix { get { return transform.localToWorldMatrix; } }

		/// <summary>
		/// Caches the bounds once and disables the collider, the same steps Awake takes when
		/// ForceColliderBoundsPrecaching is set.
		/// </summary>
		internal void OnPhysicalMeshCombined()
		{
			if (_physicalCollider)
			{
				if (!CachedBounds)
				{
					_bounds = _physicalCollider.bounds;
					CachedBounds = true;
				}
				_physicalCollider.enabled = false;
			}
		}

		/// <summary>
		/// Field names as strings; they must match the serialized field names above. The static
		/// constructor calls id.EnsureEditor on first use.
		/// </summary>
		internal static class edProperties
		{
			public const string GraphicalModel = "_graphicalModel";
			public const string GraphicalMaterial = "_graphicalMaterial";
			public const string PhysicalModel = "_physicalModel";
			public const string PhysicalMaterial = "_physicalMaterial";
			public const string PhysicalCollider = "_physicalCollider";

			public static readonly string[] All =
			{
				GraphicalModel,
				GraphicalMaterial,
				PhysicalModel,
				PhysicalMaterial,

			};
			public static readonly string[] Graphical =
			{
				GraphicalModel,
				GraphicalMaterial,
			};
			public static readonly string[] Physical =
			{
				PhysicalModel,
				PhysicalMaterial,
			};
			static edProperties() { id.EnsureEditor(); }
		}

		/// <summary>
		/// Stored as a byte. Dynamic enables the casts and callbacks to MeshBatchInstanceDynamic
		/// used throughout this class.
		/// </summary>
		public enum Kind : byte
		{
			Manual, Dynamic,
		}

		/// <summary>
		/// Named collection types for instances; the constructors only forward to the base
		/// collections.
		/// </summary>
		public sealed class List : List<MeshBatchInstance> { public List() { } public List(int capacity) : base(capacity) { } public List(System.Collections.Generic.IEnumerable<MeshBatchInstance> collection) : base(collection) { } }
		public sealed class Set : HashSet<MeshBatchInstance> { public Set() { } public Set(System.Collections.Generic.IEnumerable<MeshBatchInstance> collection) : base(collection) { } }
	}
}
