/*
 * Destroys, on application quit, the hidden unsaved GameObjects made through CreateGameObject. The
 * first access to the nested Global class runs its static constructor, which finds or creates a
 * single hidden host object carrying this component and creates the tracking list.
 * CreateGameObject adds objects to that list, and DestroyGameObject removes and destroys one
 * early. OnApplicationQuit sets Quit and destroys whatever is left. From then on, creation returns
 * null and destruction only clears the reference.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facepunch.MeshBatch.Runtime.Sealed
{
	/// <summary>
	/// An empty path keeps the component out of the Add Component menu.
	/// </summary>
	[AddComponentMenu("")]
	internal sealed class MeshBatchQuitHandler : MonoBehaviour
	{
		/// <summary>
		/// GameObject.Find looks up this name so that an existing host object is reused.
		/// </summary>
		private const string kGameObjectName = "__MESHBATCH_QUIT_HANDLER__";
		private const HideFlags kHideFlags = HideFlags.HideAndDontSave;


		private static bool Initialized;
		private static bool Quit;

		public static bool Quitting
		{
			get
			{
				return Quit;
			}
		}

		public static void Ensure()
		{
			bool throwAway = Global.Ensured;
		}

		/// <summary>
		/// Throws unless the flags include DontSave; HideInHierarchy alone throws, while
		/// HideAndDontSave passes.
		/// </summary>
		public static GameObject CreateGameObject(string GAMEOBJECT_NAME, HideFlags GAMEOBJECT_HIDEFLAGS, params Type[] COMPONENT_TYPES)
		{
			if (Quit)
				return null;

			if ((GAMEOBJECT_HIDEFLAGS & HideFlags.DontSave) != HideFlags.DontSave)
				throw new ArgumentOutOfRangeException("GAMEOBJECT_HIDEFLAGS",
					"MUST CONTAIN HideFlags.DontSave");

			GameObject GAMEOBJECT = new GameObject(GAMEOBJECT_NAME, COMPONENT_TYPES)
				{ hideFlags = GAMEOBJECT_HIDEFLAGS };
			Global.DestroyOnQuitList.Add(GAMEOBJECT);
			return GAMEOBJECT;
		}

		public static void DestroyGameObject(ref GameObject GAMEOBJECT)
		{
			// Initialized is checked before touching Global, so this call never triggers the
			// Global constructor. A dead object is only nulled, and its list entry stays.
			if (Quit || !Initialized || !GAMEOBJECT)
			{
				GAMEOBJECT = null;
			}
			else
			{
				// Throws for objects not in the list, including ones already destroyed through
				// here.
				if (!Global.DestroyOnQuitList.Remove(GAMEOBJECT))
					throw new ArgumentOutOfRangeException("GAMEOBJECT",
						"WAS NOT CREATED WITH CREATE_GAMEOBJECT");

				DestroyImmediate(GAMEOBJECT, false);
				GAMEOBJECT = null;
			}
		}

		void OnApplicationQuit()
		{
			if (Initialized && !Quit)
			{
				Quit = true;

				// Snapshot and clear first; any DestroyGameObject call made during destruction
				// sees Quit and only nulls its reference.
				var arr = Global.DestroyOnQuitList.ToArray();
				Global.DestroyOnQuitList.Clear();

				var all_time = Internal.Timer.Reset;
				Console.WriteLine(
					"MeshBatchQuitHandler: killing {0} gameobjects", arr.Length);
				bool bad = false;

				foreach (var one in arr)
				{
					// Objects destroyed elsewhere compare false, so they are logged and skipped.
					if (!one)
					{
						Console.Error.WriteLine(
							"MeshBatchQuitHandler: had a missing game object it created.");
					}
					else
					{
						Console.WriteLine(
							"MeshBatchQuitHandler: killing {0}", one);
						var each_time = Internal.Timer.Restart;
						all_time.Start();
						try 
						{
							DestroyImmediate(one);
							each_time.Stop();
							all_time.Stop();
							Console.WriteLine(
								"MeshBatchQuitHandler: killed it in {0:0.000}ms",
								each_time.Elapsed.TotalMilliseconds);
						}
						catch (Exception e)
						{
							// One failed destruction is logged and the loop continues; bad sends
							// the summary to the error stream.
							bad = true;
							each_time.Stop();
							all_time.Stop();
							Debug.LogException(e, one);
							Console.Error.WriteLine(
								"MeshBatchQuitHandler: failed in {0:0.000}ms",
								each_time.Elapsed.TotalMilliseconds);
						}
					}
				}
				(bad ? Console.Error : Console.Out).WriteLine(
					"MeshBatchQuitHandler: done in {0:0.000}ms", 
					all_time.Elapsed.TotalMilliseconds);
			}
		}

		/// <summary>
		/// The static constructor runs once, on the first access to any member.
		/// </summary>
		static class Global
		{
			static Global()
			{
				bool needsCreating;
				var existingGO = GameObject.Find(kGameObjectName);
				if (existingGO)
				{
					var existingQH = existingGO.GetComponent<MeshBatchQuitHandler>();
					// A same-named object without the handler is destroyed and replaced, leaving
					// one host.
					if (!existingQH)
					{
						DestroyImmediate(existingGO);
						needsCreating = true;
					}
					else
					{
						needsCreating = false;
					}
				}
				else
				{
					needsCreating = true;
				}

				if (needsCreating)
				{
					// The host is not added to the list, so the quit pass leaves it alone.
					new GameObject(kGameObjectName, typeof(MeshBatchQuitHandler))
					{
						hideFlags = kHideFlags
					};
				}

				DestroyOnQuitList = new List<GameObject>();
				Initialized = true;
				Ensured = true;
			}

			public static readonly List<GameObject> DestroyOnQuitList;
			public static readonly bool Ensured;
		}
	}
}
