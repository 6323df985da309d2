// The utility part's start: a hive from the input's values and its JSON text, the double-precision
// matrices from its numbers, and a two-step AutoRoutine chain run over frames.
using System;
using System.Collections;
using System.IO;
using Facepunch.Precision;
using Facepunch.Utility;
using LitJson;
using UnityEngine;

namespace Example
{
	public static class Utility
	{
		static int frame;

		public static int Run(string path)
		{
			var input = ReadValue(new JSONStream(new JsonReader(File.ReadAllText(path)))).hive;

			var hive = new JSONHive(input["hive"].hive);
			foreach (var prop in input["again"].hive)
				hive.SetProperty(prop.property, prop.value);
			Console.WriteLine("hive: " + hive.jsonString);

			var node = new GameObject("node").transform;
			node.localPosition = Vector(input["position"].array);
			node.localRotation = Quaternion.Euler(Vector(input["euler"].array));
			node.localScale = Vector(input["scale"].array);
			Matrix4x4G localToWorld, worldToLocal;
			node.ExtractLocalToWorldToLocal(out localToWorld, out worldToLocal);
			Print("local to world", localToWorld);
			Print("world to local", worldToLocal);
			var point = Vector(input["point"].array);
			var moved = node.TransformPointPrecise(point);
			Console.WriteLine("point " + point + " -> " + moved + " -> back " + node.InverseTransformPointPrecise(moved)
				+ "; as direction -> " + node.TransformDirectionPrecise(point));

			var camera = new GameObject("camera", typeof(Camera)).GetComponent<Camera>();
			camera.transform.position = Vector(input["cameraPosition"].array);
			camera.fieldOfView = input["fieldOfView"].number;
			camera.aspect = input["aspect"].number;
			camera.nearClipPlane = input["near"].number;
			camera.farClipPlane = input["far"].number;
			camera.orthographicSize = input["orthographicSize"].number;
			Matrix4x4G m;
			camera.ExtractCameraMatrixWorldToCamera(out m);
			Print("world to camera", m);
			camera.ExtractCameraMatrixProjection(false, out m);
			Print("perspective", m);
			camera.orthographic = true;
			camera.ExtractCameraMatrixProjection(false, out m);
			Print("orthographic", m);

			var steps = input["steps"].array;
			int waitFrames = input["waitFrames"].integer;
			AutoRoutine.Start("chain", () => Chain(steps[0].text, steps[1].text, waitFrames));
			AutoRoutine.OnIdle += () => Console.WriteLine("frame " + frame + ": idle");
			for (frame = 1; frame <= waitFrames + 5; frame++)
				StandIn.Step(1f / 30f);
			StandIn.Quit();
			return 0;
		}

		static IEnumerator Chain(string first, string second, int waitFrames)
		{
			Console.WriteLine("frame " + frame + ": " + first + " (depth " + AutoRoutine.Depth + ", tag " + AutoRoutine.Tag + ")");
			int until = frame + waitFrames;
			yield return AutoRoutine.Wait("wait", () => frame >= until);
			yield return AutoRoutine.Start(second, () => Step(second));
			Console.WriteLine("frame " + frame + ": chain done");
		}

		static IEnumerator Step(string name)
		{
			Console.WriteLine("frame " + frame + ": " + name + " (depth " + AutoRoutine.Depth + ", tag " + AutoRoutine.Tag + ")");
			yield return null;
		}

		/// <summary>The input file as JSON values: objects become hives, arrays arrays.</summary>
		static JSONValue ReadValue(JSONStream stream)
		{
			stream.Read();
			switch (stream.token)
			{
				case JSONToken.ObjectStart:
					var hive = new JSONHive();
					string name;
					while (stream.ReadNextProperty(out name))
						hive[name] = ReadValue(stream);
					return (JSONValue)hive;
				case JSONToken.ArrayStart:
					var array = new JSONArray();
					for (var value = ReadValue(stream); value.specified; value = ReadValue(stream))
						array.Add(value);
					return (JSONValue)array;
				case JSONToken.Integer: return (JSONValue)int.Parse(stream.text);
				case JSONToken.Number: return (JSONValue)float.Parse(stream.text);
				case JSONToken.Boolean: return (JSONValue)bool.Parse(stream.text);
				case JSONToken.Text: return (JSONValue)stream.text;
				case JSONToken.Null: return JSONValue.@null;
				default: return default(JSONValue);
			}
		}

		static Vector3 Vector(JSONArray a)
		{
			return new Vector3(a[0].number, a[1].number, a[2].number);
		}

		static void Print(string title, Matrix4x4G m)
		{
			Console.WriteLine(title + ":");
			for (int r = 0; r < 4; r++)
				Console.WriteLine(string.Format("  {0,10:0.####} {1,10:0.####} {2,10:0.####} {3,10:0.####}", m[r, 0] + 0.0, m[r, 1] + 0.0, m[r, 2] + 0.0, m[r, 3] + 0.0));
		}
	}
}
