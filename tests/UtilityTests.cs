/*
 * Exercises the utility layer. It covers JSONHive and JSONArray property order, deep copies and
 * equality; JSONStream token reading, including the FormatException on a token of the wrong kind;
 * and the double-precision matrix, quaternion, transform and camera helpers, checked against
 * hand-worked values. It also drives an AutoRoutine chain frame by frame through StandIn.Step. The
 * scene-building classes share one collection with parallel runs disabled, so only one test at a
 * time touches the shared scene and the routine state.
 */
using System.Collections;
using System.Collections.Generic;
using Facepunch.Precision;
using Facepunch.Utility;
using LitJson;
using UnityEngine;
using Xunit;

namespace Facepunch.Tests
{
	public class UtilityJsonTests
	{
		/// <summary>
		/// Builds a hive with one property of each value kind, inserted in the order a, b, c, d, e,
		/// n, l; the order tests rely on this.
		/// </summary>
		static JSONHive Sample()
		{
			var nested = new JSONHive();
			nested.SetProperty("k", 2);
			var array = new JSONArray();
			array.Add((JSONValue)1);
			array.Add((JSONValue)"t");
			var hive = new JSONHive();
			hive.SetProperty("a", 1);
			hive.SetProperty("b", "x");
			hive.SetProperty("c", 1.5f);
			hive.SetProperty("d", true);
			hive.SetPropertyNull("e");
			hive.SetProperty("n", nested);
			hive.SetProperty("l", array);
			return hive;
		}

		[Fact]
		public void HiveSetsGetsCastsComparesAndWritesItsJson()
		{
			var hive = Sample();
			// Assigning a again moves it to the end, as the jsonString below shows.
			hive["a"] = (JSONValue)5;
			int a; float b; string text;
			Assert.True(hive.GetProperty("a", out a));
			Assert.Equal(5, a);
			// Casting the text "x" to a float fails, while casting the number 1.5 to text succeeds
			// with its ToString form.
			Assert.False(hive.GetCastProperty("b", out b));
			Assert.True(hive.GetCastProperty("c", out text));
			Assert.Equal(1.5f.ToString(), text);
			Assert.Equal(2, hive.TryPropertyHive("n").TryCastPropertyInteger("k", 0));

			// The copy constructor copies deeply: the nested hive is a new object, so setting k to
			// 3 in the copy makes the two unequal, although their hash codes matched before.
			var copy = new JSONHive(hive);
			Assert.True(copy.Equals(hive));
			Assert.Equal(hive.GetHashCode(), copy.GetHashCode());
			Assert.NotSame(hive["n"].hive, copy["n"].hive);
			copy["n"].hive.SetProperty("k", 3);
			Assert.False(copy.Equals(hive));

			Assert.Equal("{\"b\":\"x\",\"c\":1.5,\"d\":true,\"e\":null,\"n\":{\"k\":2},\"l\":[1,\"t\"],\"a\":5}", hive.jsonString);
			Assert.Equal("{\"k\":2}", hive["n"].text);
		}

		[Fact]
		public void SettingAgainAPropertyBeforeTheLastMovesItToTheEnd()
		{
			var hive = Sample();
			// Setting b and then a again moves each to the end in that order, giving c, d, e, n,
			// l, b, a.
			hive["b"] = (JSONValue)"y";
			hive.SetProperty("a", 7);
			var order = new List<string>();
			foreach (var prop in hive)
				order.Add(prop.property);
			Assert.Equal(new[] { "c", "d", "e", "n", "l", "b", "a" }, order);
			Assert.Equal(7, hive["a"].integer);
			Assert.Equal("y", hive["b"].text);
			Assert.Equal(1.5f, hive["c"].number);
			// Clearing c leaves 6 of the 7 properties.
			hive.ClearProperty("c");
			Assert.True(hive["d"].boolean);
			Assert.Equal(6, hive.Count);
		}

		[Fact]
		public void ArrayCopyIsDeepAndEqualByContentInOrder()
		{
			var inner = new JSONHive();
			inner.SetProperty("k", 1);
			var array = new JSONArray();
			array.Add((JSONValue)inner);
			array.Add((JSONValue)2.5f);
			var copy = new JSONArray(array);
			Assert.True(((JSONValue)copy).Equals((JSONValue)array));
			Assert.Equal(array.GetHashCode(), copy.GetHashCode());
			// The copy is deep, so editing the copy's inner hive leaves the original's k at 1.
			copy[0].hive.SetProperty("k", 2);
			Assert.Equal(1, inner["k"].integer);
			Assert.False(copy.Equals(array));

			// The same items in reverse order compare unequal, so array equality depends on order.
			var reversed = new JSONArray();
			reversed.Add((JSONValue)2.5f);
			reversed.Add((JSONValue)new JSONHive(inner));
			Assert.False(reversed.Equals((object)array));
		}

		[Fact]
		public void StreamWritesAndReadsBackTheTokensThatSkyUses()
		{
			var writer = new JsonWriter();
			var output = new JSONStream(writer);
			// The first property, skip, holds an object with a nested array, so the reader has a
			// whole unread value to pass over.
			output.WriteObjectStart();
			output.WriteProperty("skip");
			output.WriteObjectStart();
			output.WriteProperty("deep");
			output.WriteArrayStart();
			output.WriteObjectStart();
			output.WriteNumber("z", 1f);
			output.WriteObjectEnd();
			output.WriteArrayEnd();
			output.WriteObjectEnd();
			output.WriteNumber("x", 1.5f);
			output.WriteProperty("n");
			output.WriteInteger(7);
			output.WriteProperty("t");
			output.WriteText("s");
			output.WriteProperty("o");
			output.WriteNull();
			output.WriteProperty("flags");
			output.WriteArrayStart();
			output.WriteText("a");
			output.WriteText("b");
			output.WriteArrayEnd();
			output.WriteObjectEnd();

			var stream = new JSONStream(new JsonReader(writer.ToString()));
			string name;
			stream.ReadObjectStart();
			Assert.True(stream.ReadNextProperty(out name));
			Assert.Equal("skip", name);
			// The value of skip was never read, so ReadNextProperty passes over the whole nested
			// value and lands on x.
			Assert.True(stream.ReadNextProperty(out name));
			Assert.Equal("x", name);
			Assert.Equal(1.5f, stream.ReadNumber());
			Assert.True(stream.ReadNextProperty(out name));
			// ReadText on the integer 7 returns "7".
			Assert.Equal("7", stream.ReadText());
			Assert.True(stream.ReadNextProperty(out name));
			Assert.Equal("s", stream.ReadText());
			Assert.True(stream.ReadNextProperty(out name));
			// ReadObjectStartNullable returns false when it meets null.
			Assert.False(stream.ReadObjectStartNullable());
			Assert.True(stream.ReadNextProperty(out name));
			stream.ReadArrayStart();
			var flags = new List<string>();
			// Reads raw tokens up to ArrayEnd and collects each token's text.
			while (stream.Read() && stream.token != JSONToken.ArrayEnd)
				flags.Add(stream.text);
			Assert.Equal(new[] { "a", "b" }, flags);
			// At the closing brace ReadNextProperty returns false, and no tokens remain after it.
			Assert.False(stream.ReadNextProperty(out name));
			Assert.False(stream.Read());
		}

		[Fact]
		public void StreamRefusesATokenOfTheWrongKind()
		{
			var stream = new JSONStream(new JsonReader("{\"a\":\"text\",\"b\":[]}"));
			string name;
			// Each read that meets the wrong kind of token throws FormatException: an array start
			// on the opening brace, a number on text, and a nullable object start on an array.
			Assert.Throws<System.FormatException>(() => stream.ReadArrayStart());
			Assert.True(stream.ReadNextProperty(out name));
			Assert.Throws<System.FormatException>(() => stream.ReadNumber());
			Assert.True(stream.ReadNextProperty(out name));
			Assert.Throws<System.FormatException>(() => stream.ReadObjectStartNullable());
		}
	}

	/// <summary>The tests that build a scene in the stand-in run alone, so no other test steps or quits it meanwhile.</summary>
	[CollectionDefinition("Utility scene", DisableParallelization = true)]
	public class UtilitySceneCollection
	{
	}

	[Collection("Utility scene")]
	public class UtilityPrecisionTests
	{
		static void Near(double expected, double actual)
		{
			// Uses an absolute tolerance of 1e-6.
			Assert.InRange(actual, expected - 1e-6, expected + 1e-6);
		}

		static void Near(Matrix4x4G expected, Matrix4x4G actual)
		{
			for (int i = 0; i < 16; i++)
				Near(expected[i], actual[i]);
		}

		[Fact]
		public void MatrixInverseTransposeProductAndProjections()
		{
			var t = new Vector3G { x = 1, y = 2, z = 3 };
			var r = new QuaternionG(Quaternion.Euler(10, 20, 30));
			var s = new Vector3G { x = 2, y = 3, z = 4 };
			Matrix4x4G m, inverse, product, transposed;
			// Builds m from translation, rotation and scale. Its product with its inverse is
			// checked against identity, and the transpose moves m03 into m30.
			Assert.True(Matrix4x4G.TRS(ref t, ref r, ref s, out m));
			Assert.True(Matrix4x4G.Inverse(ref m, out inverse));
			Matrix4x4G.Mult(ref m, ref inverse, out product);
			Near(Matrix4x4G.identity, product);
			Matrix4x4G.Transpose(ref m, out transposed);
			Assert.Equal(m.m03, transposed.m30);

			var inPlace = m;
			// Each Mult and MultiplyPoint form accepts the same variable as input and output and
			// gives the same result as the separate-output form.
			Matrix4x4G.Mult(ref inPlace, ref inverse, out inPlace);
			Near(Matrix4x4G.identity, inPlace);
			var row = new Vector4G(1, 2, 3, 1);
			Vector4G expected;
			Matrix4x4G.Mult(ref row, ref m, out expected);
			Matrix4x4G.Mult(ref row, ref m, out row);
			Assert.Equal(expected, row);
			var p = new Vector3G { x = 1, y = 2, z = 3 };
			Vector3G expectedPoint;
			m.MultiplyPoint(ref p, out expectedPoint);
			m.MultiplyPoint(ref p);
			Assert.Equal(expectedPoint, p);
			m.MultiplyPoint3x4(ref p, out expectedPoint);
			m.MultiplyPoint3x4(ref p);
			Assert.Equal(expectedPoint, p);
			m.MultiplyVector(ref p, out expectedPoint);
			m.MultiplyVector(ref p);
			Assert.Equal(expectedPoint, p);

			double fov = 90, aspect = 2, near = 1, far = 3;
			// With a 90° field of view, aspect 2, near 1 and far 3, the far plane's half height is
			// 3 × tan 45° = 3 and its half width is 6. The corner (6, 3, -3) therefore maps to (1,
			// 1, 1).
			Matrix4x4G.Perspective(ref fov, ref aspect, ref near, ref far, out m);
			var corner = new Vector3G { x = 6, y = 3, z = -3 };
			m.MultiplyPoint(ref corner);
			Near(1, corner.x); Near(1, corner.y); Near(1, corner.z);

			double left = -4, right = 2, bottom = -1, top = 5;
			// The orthographic box maps right, top, far to (1, 1, 1) and left, bottom, near to
			// (-1, -1, -1).
			Matrix4x4G.Orthographic(ref left, ref right, ref bottom, ref top, ref near, ref far, out m);
			corner = new Vector3G { x = right, y = top, z = -far };
			m.MultiplyPoint(ref corner);
			Near(1, corner.x); Near(1, corner.y); Near(1, corner.z);
			corner = new Vector3G { x = left, y = bottom, z = -near };
			m.MultiplyPoint(ref corner);
			Near(-1, corner.x); Near(-1, corner.y); Near(-1, corner.z);
		}

		[Fact]
		public void QuaternionOperationsAllowTheSameVariableInAndOut()
		{
			var q = new QuaternionG(Quaternion.Euler(0, 90, 0));
			var v = new Vector3G { x = 1 };
			QuaternionG.Mult(ref q, ref v, out v);
			// A 90° yaw turns (1, 0, 0) into (0, 0, -1). Squaring the rotation gives 180°, which
			// sends x to -1, and applying the inverse then brings x back to 1.
			Near(0, v.x); Near(-1, v.z);
			var twice = q;
			QuaternionG.Mult(ref twice, ref twice, out twice);
			v = new Vector3G { x = 1 };
			QuaternionG.Mult(ref twice, ref v, out v);
			Near(-1, v.x); Near(0, v.z);
			QuaternionG.Invert(ref twice, out twice);
			QuaternionG.Mult(ref twice, ref v, out v);
			Near(1, v.x);
		}

		[Fact]
		public void PreciseTransformsFollowTheHierarchy()
		{
			var parent = new GameObject("precise parent").transform;
			parent.localPosition = new Vector3(10, 0, 0);
			parent.localRotation = Quaternion.Euler(0, 90, 0);
			parent.localScale = new Vector3(2, 2, 2);
			var child = new GameObject("precise child").transform;
			child.SetParent(parent, false);
			child.localPosition = new Vector3(0, 1, 0);

			// The child point (1, 0, 0) sits at (1, 1, 0) in parent space. Scaling by 2 gives (2,
			// 2, 0), the 90° yaw gives (0, 2, -2), and the parent offset gives (10, 2, -2).
			var point = child.TransformPointPrecise(new Vector3(1, 0, 0));
			Near(10, point.x); Near(2, point.y); Near(-2, point.z);
			var back = child.InverseTransformPointPrecise(point);
			Near(1, back.x); Near(0, back.y); Near(0, back.z);
			// Directions ignore position and scale, so (1, 0, 0) turns to (0, 0, -1) and back.
			var dir = child.TransformDirectionPrecise(new Vector3(1, 0, 0));
			Near(0, dir.x); Near(-1, dir.z);
			dir = child.InverseTransformDirectionPrecise(dir);
			Near(1, dir.x);

			Matrix4x4G localToWorld, worldToLocal;
			child.ExtractLocalToWorldToLocal(out localToWorld, out worldToLocal);
			Near(new Matrix4x4G(child.localToWorldMatrix), localToWorld);
			Vector3G position, scale; QuaternionG rotation;
			// The child's local (0, 1, 0) scales to (0, 2, 0) and is unchanged by the yaw, so the
			// world position is (10, 2, 0) with an inherited scale of 2.
			child.ExtractWorldCoordinates(out position, out rotation, out scale);
			Near(10, position.x); Near(2, position.y); Near(2, scale.x);
			// Destroying the parent also removes the child, so later tests in the collection don't
			// find either object.
			Object.DestroyImmediate(parent.gameObject);
		}

		[Fact]
		public void PreciseCameraMatrices()
		{
			var camera = new GameObject("precise camera", typeof(Camera)).GetComponent<Camera>();
			camera.transform.position = new Vector3(0, 0, -10);
			camera.fieldOfView = 90;
			camera.aspect = 2;
			camera.nearClipPlane = 1;
			camera.farClipPlane = 3;
			camera.orthographicSize = 5;
			Matrix4x4G worldToCamera, cameraToWorld, projection;
			Assert.True(camera.ExtractCameraMatrixWorldToCameraToWorld(out worldToCamera, out cameraToWorld));
			var origin = new Vector3G();
			worldToCamera.MultiplyPoint3x4(ref origin);
			// With the camera at z -10 and no rotation, the world origin lands at camera-space z
			// -10.
			Near(0, origin.x); Near(-10, origin.z);
			camera.ExtractCameraMatrixProjection(false, out projection);
			// m00 = cot 45° / aspect = 1 / 2 = 0.5, m11 = cot 45° = 1, and m32 = -1 carries the
			// depth into w.
			Near(0.5, projection.m00); Near(1, projection.m11); Near(-1, projection.m32);
			camera.orthographic = true;
			camera.ExtractCameraMatrixProjection(false, out projection);
			// An orthographic size of 5 at aspect 2 gives a half width of 10, so m00 = 1/10 and
			// m11 = 1/5. Also m23 = -(far + near) / (far - near) = -4 / 2 = -2.
			Near(0.1, projection.m00); Near(0.2, projection.m11); Near(-2, projection.m23);
			Object.DestroyImmediate(camera.gameObject);
		}
	}

	[Collection("Utility scene")]
	public class UtilityAutoRoutineTests
	{
		[Fact]
		public void ChainRunsItsStepsOverFramesThenTheIdleQueue()
		{
			var log = new List<string>();
			int frame = 0;
			// The log shows that outer's first step runs inside Start, at frame 0 and depth 1, and
			// that Idle is false until the whole chain ends.
			AutoRoutine.Start("outer", () => Outer(log, () => frame));
			Assert.False(AutoRoutine.Idle);
			// The idle handler is added after Start and fires once, when the chain finishes on
			// frame 3.
			AutoRoutine.OnIdle += () => log.Add("idle " + frame);
			for (frame = 1; frame <= 8; frame++)
				StandIn.Step(0.02f);
			// Outer waits until frame 2, runs inner at depth 2 under outer's Load Routine object,
			// and finishes on frame 3. The later frames add nothing, and outer's object is gone
			// afterwards.
			Assert.Equal(new[] { "outer 0 depth 1", "inner 2 depth 2 parent Load Routine - outer", "done 3", "idle 3" }, log);
			Assert.True(AutoRoutine.Idle);
			Assert.Null(GameObject.Find("Load Routine - outer"));
		}

		static IEnumerator Outer(List<string> log, System.Func<int> frame)
		{
			log.Add("outer " + frame() + " depth " + AutoRoutine.Depth);
			// The wait target is captured once, here as 0 + 2 = 2.
			int until = frame() + 2;
			yield return AutoRoutine.Wait("wait", () => frame() >= until);
			yield return AutoRoutine.Start("inner", () => Inner(log, frame));
			log.Add("done " + frame());
		}

		static IEnumerator Inner(List<string> log, System.Func<int> frame)
		{
			// Inner looks up the object named inner and logs its parent's name, which ties its
			// object to outer's.
			log.Add("inner " + frame() + " depth " + AutoRoutine.Depth + " parent " + GameObject.Find("inner").transform.parent.name);
			yield break;
		}
	}
}
