// Stand-in for the Unity engine, which can't be had here: Debug (logging to standard error) and UnityEngine.Assertions.Assert.
using System;

namespace UnityEngine
{
	public static partial class Debug
	{
		/// <summary>
		/// Always false here; Unity gives true in the editor and in development builds.
		/// </summary>
		public static bool isDebugBuild { get { return false; } }

		static void Write(string level, object message, Object context)
		{
			var text = message == null ? "Null" : message.ToString();
			// Unlike Unity, the context's name is added to the message text, and everything goes
			// to standard error.
			if ((object)context != null) text += " (" + context.name + ")";
			Console.Error.WriteLine(level + text);
		}

		public static void Log(object message) { Write("", message, null); }
		public static void Log(object message, Object context) { Write("", message, context); }
		public static void LogWarning(object message) { Write("Warning: ", message, null); }
		public static void LogWarning(object message, Object context) { Write("Warning: ", message, context); }
		public static void LogError(object message) { Write("Error: ", message, null); }
		public static void LogError(object message, Object context) { Write("Error: ", message, context); }
		public static void LogException(Exception exception) { Write("Exception: ", exception, null); }
		public static void LogException(Exception exception, Object context) { Write("Exception: ", exception, context); }
		public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }

		public static void Assert(bool condition) { if (!condition) LogError("Assertion failed"); }
		public static void Assert(bool condition, object message) { if (!condition) LogError(message); }
		public static void Assert(bool condition, object message, Object context) { if (!condition) LogError(message, context); }

		/// <summary>
		/// These do nothing here; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
	}
}

namespace UnityEngine.Assertions
{
	public static partial class Assert
	{
		public static void IsTrue(bool condition) { if (!condition) Debug.LogError("Assertion failed"); }
		public static void IsTrue(bool condition, string message) { if (!condition) Debug.LogError(message); }
	}
}
