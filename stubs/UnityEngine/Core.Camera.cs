// Stand-in for the Unity engine, which can't be had here: Camera (settings and matrices; nothing is drawn) and CameraClearFlags.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags
	{
		Skybox = 1,
		Color = 2,
		SolidColor = 2,
		Depth = 3,
		Nothing = 4
	}

	public partial class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public float depth;
		public int cullingMask = -1;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
		public RenderTexture targetTexture;
		float? aspectField;
		Matrix4x4? projectionField, worldToCameraField;

		/// <summary>The camera whose messages are being sent during StandIn.Step, else null.</summary>
		public static Camera current { get; internal set; }

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (var c in allCameras)
					if (c.CompareTag("MainCamera")) return c;
				return null;
			}
		}

		/// <summary>Enabled cameras on active objects.</summary>
		public static Camera[] allCameras
		{
			get
			{
				var r = new List<Camera>();
				foreach (var c in FindObjectsOfType<Camera>())
					if (c.enabled) r.Add(c);
				return r.ToArray();
			}
		}

		public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
		public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

		public float aspect
		{
			get { return aspectField ?? (float)pixelWidth / pixelHeight; }
			set { aspectField = value; }
		}

		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (projectionField.HasValue) return projectionField.Value;
				if (!orthographic) return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
				return Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect, -orthographicSize, orthographicSize, nearClipPlane, farClipPlane);
			}
			set { projectionField = value; }
		}

		public void ResetProjectionMatrix() { projectionField = null; }

		/// <summary>World to camera space (the transform's scale left out), looking down -z as the engine's camera space does.</summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get { return worldToCameraField ?? Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * Matrix4x4.Rotate(Quaternion.Inverse(transform.rotation)) * Matrix4x4.TRS(-transform.position, Quaternion.identity, Vector3.one); }
			set { worldToCameraField = value; }
		}

		public Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }

		/// <summary>The point at viewport (x, y) (0..1 across the view) and z units in front of the camera.</summary>
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			var inverse = projectionMatrix.inverse;
			var near = inverse.MultiplyPoint(new Vector3(2f * position.x - 1f, 2f * position.y - 1f, -1f));
			// Camera space looks down -z: scale the ray through the near point (or move along it when orthographic).
			var local = orthographic ? new Vector3(near.x, near.y, -position.z) : near * (position.z / -near.z);
			return cameraToWorldMatrix.MultiplyPoint3x4(local);
		}
	}

	/// <summary>The stand-in's screen size, settable by Example or tests.</summary>
	public static partial class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}
}
