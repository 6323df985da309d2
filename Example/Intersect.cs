// The intersect part (Facepunch.Intersect): builds a character with hit boxes and a wall from the input, casts the
// input's rays through Physics2 and prints what each one hit.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Facepunch.Intersect;
using UnityEngine;

namespace Example
{
	public static class Intersect
	{
		// The concrete identity the game hands in.
		public sealed class Soldier : IDMain { public Soldier() : base(IDFlags.Character) { } }

		[Serializable] public class Part { public string name, shape; public BodyPart bodyPart; public Vector3 position; public float radius, height; public int priority; public float damageFactor; }
		[Serializable] public class Character { public string name; public Vector3 position; public Part[] parts; }
		[Serializable] public class Wall { public string name; public Vector3 center, size; }
		[Serializable] public class Cast { public string name; public Vector3 origin, direction, end; public float distance; public bool line, ignoreCharacter; }
		[Serializable] public class Input { public Character character; public Wall wall; public Cast[] rays; }

		public static int Run(string path)
		{
			var input = new Input();
			JsonUtility.FromJsonOverwrite(File.ReadAllText(path), input);
			var soldier = Build(input.character);
			var wall = new GameObject(input.wall.name).AddComponent<BoxCollider>();
			wall.center = input.wall.center;
			wall.size = input.wall.size;
			var system = soldier.GetComponentInChildren<HitBoxSystem>();
			Console.WriteLine(soldier.name + ": " + system.shapes.Length + " hit shapes, " + system.bodyParts.Keys + ", capsule radius " + F(((CapsuleCollider)system.collider).radius));
			foreach (var ray in input.rays)
			{
				RaycastHit2 hit;
				bool did = ray.line ? Physics2.LineCast2(ray.origin, ray.end, out hit)
					: ray.ignoreCharacter ? Physics2.Raycast2IgnoreSpecific(new Ray3D(ray.origin, ray.direction), out hit, ray.distance, Physics2.kDefaultRaycast2Layers, soldier)
					: Physics2.Raycast2(ray.origin, ray.direction, out hit, ray.distance);
				Console.WriteLine(ray.name + ": " + (!did ? "miss" : hit.bodyPart + " (" + hit.bodyPart.GetNiceName() + ") on " + (hit.idMain ? hit.idMain.name : hit.collider.name)
					+ (hit.isHitboxHit ? ", hit box " + hit.hitBox.name : ", collider " + hit.collider.GetType().Name)
					+ ", point " + V(hit.point) + ", normal " + V(hit.normal) + ", distance " + F(hit.distance)));
			}
			return 0;
		}

		// The character as its imported asset would be: a main, a hit box system on the hit box layer with its capsule,
		// and a HitBox with a collider for each part (a box is 2 radius wide and deep), put together by the import step.
		public static Soldier Build(Character spec)
		{
			var root = new GameObject(spec.name);
			root.transform.position = spec.position;
			var soldier = root.AddComponent<Soldier>();
			var boxes = new GameObject("HitBoxes");
			boxes.layer = Physics2.hitBoxLayer;
			boxes.transform.SetParent(root.transform, false);
			boxes.AddComponent<CapsuleCollider>();
			var system = boxes.AddComponent<HitBoxSystem>();
			system.idMain = soldier;
			foreach (var part in spec.parts)
			{
				var bone = new GameObject(part.name);
				bone.transform.SetParent(root.transform, false);
				bone.transform.localPosition = part.position;
				if (part.shape == "sphere") bone.AddComponent<SphereCollider>().radius = part.radius;
				else if (part.shape == "box") bone.AddComponent<BoxCollider>().size = new Vector3(2f * part.radius, part.height, 2f * part.radius);
				else
				{
					var capsule = bone.AddComponent<CapsuleCollider>();
					capsule.radius = part.radius;
					capsule.height = part.height;
				}
				var hitBox = bone.AddComponent<HitBox>();
				hitBox.bodyPart = part.bodyPart;
				hitBox.priority = part.priority;
				hitBox.damageFactor = part.damageFactor;
				hitBox.idMain = soldier;
			}
			typeof(HitBoxSystem).GetMethod("BuildFromImport", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(system, null);
			return soldier;
		}

		static string F(float f) { return ((float)Math.Round(f, 2) + 0f).ToString("0.00", CultureInfo.InvariantCulture); }

		static string V(Vector3 v) { return "(" + F(v.x) + ", " + F(v.y) + ", " + F(v.z) + ")"; }
	}
}
