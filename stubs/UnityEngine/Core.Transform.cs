// Stand-in for the Unity engine, which can't be had here: Transform (the hierarchy, local and world placement) and Space.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space
	{
		World = 0,
		Self = 1
	}

	public partial class Transform : Component, IEnumerable
	{
		Transform parentField;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent
		{
			get { return parentField; }
			set { SetParent(value); }
		}

		public void SetParent(Transform parent) { SetParent(parent, true); }

		/// <summary>Reparents (keeping the world placement if asked), then updates the activation of the moved objects.</summary>
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			for (var p = parent; p != null; p = p.parentField)
				if (p == this)
				{
					Debug.LogError("Cannot make a transform a child of itself or of its own children.", this);
					return;
				}
			var pos = position;
			var rot = rotation;
			var scale = lossyScale;
			SetParentRaw(parent);
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				localScale = parent == null ? scale : Divide(scale, parent.lossyScale);
			}
			gameObject.RefreshTree();
		}

		/// <summary>Moves this transform under the parent (last sibling) without messages or placement changes.</summary>
		internal void SetParentRaw(Transform parent)
		{
			if (parentField != null) parentField.children.Remove(this);
			parentField = parent;
			if (parent != null) parent.children.Add(this);
		}

		static float SafeDivide(float a, float b) { return b == 0f ? 0f : a / b; }

		static Vector3 Divide(Vector3 a, Vector3 b) { return new Vector3(SafeDivide(a.x, b.x), SafeDivide(a.y, b.y), SafeDivide(a.z, b.z)); }

		public Vector3 position
		{
			get { return parentField == null ? localPosition : parentField.TransformPoint(localPosition); }
			set { localPosition = parentField == null ? value : parentField.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentField == null ? localRotation : parentField.rotation * localRotation; }
			set { localRotation = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 lossyScale
		{
			get { return parentField == null ? localScale : Vector3.Scale(parentField.lossyScale, localScale); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Vector3 right
		{
			get { return rotation * Vector3.right; }
			set { rotation = Quaternion.FromToRotation(Vector3.right, value); }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
			set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
		}

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				var local = Matrix4x4.TRS(localPosition, localRotation, localScale);
				return parentField == null ? local : parentField.localToWorldMatrix * local;
			}
		}

		public Matrix4x4 worldToLocalMatrix
		{
			get
			{
				// The inverse of translation * rotation * scale, in reverse order.
				var inv = Matrix4x4.Scale(Divide(Vector3.one, localScale)) * Matrix4x4.TRS(Vector3.zero, Quaternion.Inverse(localRotation), Vector3.one) * Matrix4x4.TRS(-localPosition, Quaternion.identity, Vector3.one);
				return parentField == null ? inv : inv * parentField.worldToLocalMatrix;
			}
		}

		public Vector3 TransformPoint(Vector3 position)
		{
			for (var t = this; t != null; t = t.parentField)
				position = t.localRotation * Vector3.Scale(t.localScale, position) + t.localPosition;
			return position;
		}

		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }

		public Vector3 TransformVector(Vector3 vector)
		{
			for (var t = this; t != null; t = t.parentField)
				vector = t.localRotation * Vector3.Scale(t.localScale, vector);
			return vector;
		}

		public Vector3 TransformVector(float x, float y, float z) { return TransformVector(new Vector3(x, y, z)); }

		public Vector3 InverseTransformPoint(Vector3 position)
		{
			if (parentField != null) position = parentField.InverseTransformPoint(position);
			return Divide(Quaternion.Inverse(localRotation) * (position - localPosition), localScale);
		}

		public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }

		public Vector3 InverseTransformDirection(Vector3 direction) { return Quaternion.Inverse(rotation) * direction; }

		public Vector3 InverseTransformDirection(float x, float y, float z) { return InverseTransformDirection(new Vector3(x, y, z)); }

		public Vector3 InverseTransformVector(Vector3 vector)
		{
			if (parentField != null) vector = parentField.InverseTransformVector(vector);
			return Divide(Quaternion.Inverse(localRotation) * vector, localScale);
		}

		public Vector3 InverseTransformVector(float x, float y, float z) { return InverseTransformVector(new Vector3(x, y, z)); }

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public Transform root
		{
			get
			{
				var t = this;
				while (t.parentField != null) t = t.parentField;
				return t;
			}
		}

		/// <summary>A child by name, or a descendant by a path of names separated by '/'.</summary>
		public Transform Find(string name)
		{
			var t = this;
			foreach (var part in name.Split('/'))
			{
				if (part.Length == 0) continue;
				Transform next = null;
				foreach (var c in t.children)
					if (c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		public bool IsChildOf(Transform parent)
		{
			for (var t = this; t != null; t = t.parentField)
				if (t == parent) return true;
			return false;
		}

		public void DetachChildren()
		{
			foreach (var c in children.ToArray()) c.SetParent(null);
		}

		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }

		public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }

		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			var dir = worldPosition - position;
			if (dir != Vector3.zero) rotation = Quaternion.LookRotation(dir, worldUp);
		}

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			var q = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self); }

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) { Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo); }

		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			var q = Quaternion.AngleAxis(angle, axis);
			if (relativeTo == Space.Self) rotation = rotation * q;
			else rotation = q * rotation;
		}

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.Self ? TransformDirection(translation) : translation;
		}

		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }

		public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }

		public void Translate(Vector3 translation, Transform relativeTo)
		{
			position += relativeTo == null ? translation : relativeTo.TransformDirection(translation);
		}

		/// <summary>
		/// A transform with no parent always reports 0 here, while Unity gives a root object its
		/// index among the scene's root objects.
		/// </summary>
		public int GetSiblingIndex() { return parentField == null ? 0 : parentField.children.IndexOf(this); }

		public void SetSiblingIndex(int index)
		{
			// Root transforms are left where they are in this stub, while Unity reorders a root
			// object among the scene's root objects.
			if (parentField == null) return;
			var list = parentField.children;
			list.Remove(this);
			list.Insert(Mathf.Clamp(index, 0, list.Count), this);
		}
	}
}
