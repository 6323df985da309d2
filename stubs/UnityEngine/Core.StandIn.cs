// Stand-in for the Unity engine, which can't be had here: the frame loop (StandIn), Time and Application.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The one type the engine lacks: drives frames of the stand-in's scene. The scene is static,
	/// so tests that touch it must share one xunit collection and call Reset first.
	/// </summary>
	public static partial class StandIn
	{
		/// <summary>
		/// One frame: Time advances; Start for new behaviours; FixedUpdate for each fixed step that
		/// the frame's time covers; Update; coroutines; LateUpdate;
		/// each enabled camera by depth (OnPreCull, OnPreRender, OnPostRender, OnRenderImage);
		/// routines waiting for the frame's end.
		/// </summary>
		public static void Step(float deltaTime)
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = deltaTime;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.smoothDeltaTime = Time.frameCount == 1 ? Time.deltaTime : Time.smoothDeltaTime + (Time.deltaTime - Time.smoothDeltaTime) * 0.2f;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += deltaTime;
			Scene.RunDelayed(Time.time);

			foreach (var b in Behaviours())
				if (b.live && !b.started)
				{
					b.started = true;
					Messages.Send(b, "Start");
				}
			while (Time.fixedTime + Time.fixedDeltaTime <= Time.time)
			{
				Time.fixedTime += Time.fixedDeltaTime;
				Send("FixedUpdate");
			}
			Send("Update");
			Coroutine.ResumeAfterUpdate();
			Send("LateUpdate");
			RenderCameras();
			Coroutine.ResumeEndOfFrame();
		}

		/// <summary>OnApplicationQuit to every live behaviour, then every object is destroyed.</summary>
		public static void Quit()
		{
			foreach (var b in Behaviours()) Messages.Send(b, "OnApplicationQuit");
			foreach (var o in Scene.Snapshot())
			{
				var go = o as GameObject;
				if ((object)go != null && go.transform.parent != null) continue;
				Object.DestroyImmediate(o);
			}
		}

		/// <summary>Forgets the scene without messages and resets Time and the recordings, for a fresh start.</summary>
		public static void Reset()
		{
			foreach (var o in Scene.Snapshot()) o.destroyed = true;
			Scene.Clear();
			Coroutine.Clear();
			Time.Reset();
			Camera.current = null;
			ResetRecordings();
		}

		static partial void ResetRecordings();

		/// <summary>Live MonoBehaviours (enabled, on active objects) in scene order.</summary>
		internal static List<MonoBehaviour> Behaviours()
		{
			var r = new List<MonoBehaviour>();
			foreach (var o in Scene.Snapshot())
			{
				var go = o as GameObject;
				if ((object)go == null || go.destroyed || !go.activeInHierarchy) continue;
				foreach (var c in go.components)
				{
					var mb = c as MonoBehaviour;
					if ((object)mb != null && mb.live) r.Add(mb);
				}
			}
			return r;
		}

		static void Send(string message)
		{
			foreach (var b in Behaviours())
				if (b.live && b.started) Messages.Send(b, message);
		}

		static void RenderCameras()
		{
			var cameras = new List<Camera>(Camera.allCameras);
			cameras.Sort((a, b) => a.depth.CompareTo(b.depth));
			foreach (var cam in cameras)
			{
				if (!cam.live) continue;
				Camera.current = cam;
				SendCamera(cam, "OnPreCull");
				SendCamera(cam, "OnPreRender");
				SendCamera(cam, "OnPostRender");
				var effects = new List<MonoBehaviour>();
				foreach (var c in cam.gameObject.components)
				{
					var mb = c as MonoBehaviour;
					if ((object)mb != null && mb.live && Messages.Has(mb, "OnRenderImage", 2)) effects.Add(mb);
				}
				if (effects.Count > 0)
				{
					// Each effect reads what the one before wrote; the last writes the camera's target.
					var source = RenderTexture.GetTemporary(cam.pixelWidth, cam.pixelHeight, 24);
					for (int i = 0; i < effects.Count; i++)
					{
						var dest = i == effects.Count - 1 ? cam.targetTexture : RenderTexture.GetTemporary(cam.pixelWidth, cam.pixelHeight, 24);
						Messages.Send(effects[i], "OnRenderImage", source, dest);
						RenderTexture.ReleaseTemporary(source);
						source = dest;
					}
				}
				Camera.current = null;
			}
		}

		static void SendCamera(Camera cam, string message)
		{
			foreach (var c in cam.gameObject.components.ToArray())
			{
				var mb = c as MonoBehaviour;
				if ((object)mb != null && mb.live) Messages.Send(mb, message);
			}
		}
	}

	public static partial class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float smoothDeltaTime { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float fixedTime { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeScale { get; set; } = 1f;

		internal static void Reset()
		{
			time = fixedTime = deltaTime = unscaledDeltaTime = smoothDeltaTime = realtimeSinceStartup = 0f;
			frameCount = 0;
			fixedDeltaTime = 0.02f;
			timeScale = 1f;
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		LinuxPlayer = 13
	}

	/// <summary>As in a built game: playing, not the editor.</summary>
	public static partial class Application
	{
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static void Quit() { StandIn.Quit(); }
	}
}
