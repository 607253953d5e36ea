// Stand-in for the Unity engine (UnityEngine): Transform, the position, rotation and scale of a game object
// and its place in the hierarchy (world = parent composed with local). Written from the game's calls,
// not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps only the local position, rotation and scale, the parent link and the child list, and
	/// computes every world value on each read by composing up the parent chain, while the world
	/// setters convert the value back into local terms through the parent. Re-parenting moves the
	/// transform from one parent's ChildList to the other's, and SetParent calls
	/// Engine.HierarchyActivityChanged when the move changes the game object's activeInHierarchy.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> ChildList = new List<Transform>();
		private Transform m_Parent;
		private Vector3 m_LocalPosition = Vector3.zero;
		private Quaternion m_LocalRotation = Quaternion.identity;
		private Vector3 m_LocalScale = Vector3.one;

		internal Transform()
		{
		}

		internal Transform ParentInternal { get { return m_Parent; } }

		// ---------------------------------------------------------------- hierarchy

		/// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform newParent)
		{
			SetParent(newParent, true);
		}

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			if (ReferenceEquals(newParent, m_Parent)) return;
			for (Transform t = newParent; t != null; t = t.m_Parent)
			{
				if (ReferenceEquals(t, this)) throw new InvalidOperationException("A transform cannot be its own ancestor");
			}
			Vector3 worldPos = position;
			Quaternion worldRot = rotation;
			Vector3 worldScale = lossyScale;
			bool wasActive = gameObject != null && gameObject.activeInHierarchy;
			if (m_Parent != null) m_Parent.ChildList.Remove(this);
			m_Parent = newParent;
			if (newParent != null) newParent.ChildList.Add(this);
			if (worldPositionStays)
			{
				position = worldPos;
				rotation = worldRot;
				Vector3 ps = newParent == null ? Vector3.one : newParent.lossyScale;
				m_LocalScale = new Vector3(Div(worldScale.x, ps.x), Div(worldScale.y, ps.y), Div(worldScale.z, ps.z));
			}
			bool isActive = gameObject != null && gameObject.activeInHierarchy;
			if (gameObject != null && wasActive != isActive) Engine.HierarchyActivityChanged(gameObject, isActive);
		}

		private static float Div(float a, float b) { return Math.Abs(b) < 1e-12f ? a : a / b; }

		/// <summary>Internal re-parenting used while building clones: keeps the local values.</summary>
		internal void AttachLocal(Transform newParent)
		{
			if (m_Parent != null) m_Parent.ChildList.Remove(this);
			m_Parent = newParent;
			if (newParent != null) newParent.ChildList.Add(this);
		}

		internal void DetachFromParent()
		{
			if (m_Parent != null) m_Parent.ChildList.Remove(this);
			m_Parent = null;
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.m_Parent != null) t = t.m_Parent;
				return t;
			}
		}

		public int childCount { get { return ChildList.Count; } }

		/// <summary>The i-th child, in the order the children were attached.</summary>
		public Transform GetChild(int index)
		{
			if (index < 0 || index >= ChildList.Count) throw new UnityException("Transform child out of bounds");
			return ChildList[index];
		}

		/// <summary>Finds a descendant by name; "a/b" walks the path one child level per part.</summary>
		public Transform Find(string name)
		{
			if (name == null) return null;
			Transform current = this;
			foreach (string part in name.Split('/'))
			{
				if (part.Length == 0) continue;
				Transform next = null;
				foreach (Transform child in current.ChildList)
				{
					if (child.name == part)
					{
						next = child;
						break;
					}
				}
				if (next == null) return null;
				current = next;
			}
			return current;
		}

		/// <summary>Unity 4 name of Find.</summary>
		public Transform FindChild(string name) { return Find(name); }

		public bool IsChildOf(Transform parent)
		{
			for (Transform t = this; t != null; t = t.m_Parent)
			{
				if (ReferenceEquals(t, parent)) return true;
			}
			return false;
		}

		public void DetachChildren()
		{
			foreach (Transform child in ChildList.ToArray()) child.parent = null;
		}

		public IEnumerator GetEnumerator() { return ChildList.ToArray().GetEnumerator(); }

		// ---------------------------------------------------------------- local values

		public Vector3 localPosition
		{
			get { return m_LocalPosition; }
			set { m_LocalPosition = value; }
		}

		public Quaternion localRotation
		{
			get { return m_LocalRotation; }
			set { m_LocalRotation = value; }
		}

		public Vector3 localScale
		{
			get { return m_LocalScale; }
			set { m_LocalScale = value; }
		}

		public Vector3 localEulerAngles
		{
			get { return m_LocalRotation.eulerAngles; }
			set { m_LocalRotation = Quaternion.Euler(value); }
		}

		// ---------------------------------------------------------------- world values

		public Vector3 position
		{
			get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
			set { m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
			set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		/// <summary>The world scale (product of the local scales up the hierarchy, ignoring skew).</summary>
		public Vector3 lossyScale
		{
			get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Vector3 right
		{
			get { return rotation * Vector3.right; }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
		}

		// ---------------------------------------------------------------- conversions and motion

		public Vector3 TransformPoint(Vector3 point)
		{
			return position + rotation * Vector3.Scale(lossyScale, point);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 local = Quaternion.Inverse(rotation) * (point - position);
			Vector3 s = lossyScale;
			return new Vector3(Div(local.x, s.x), Div(local.y, s.y), Div(local.z, s.z));
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public Vector3 InverseTransformDirection(Vector3 direction) { return Quaternion.Inverse(rotation) * direction; }

		/// <summary>Moves by the translation given in the object's own axes.</summary>
		public void Translate(Vector3 translation)
		{
			Translate(translation, Space.Self);
		}

		public void Translate(Vector3 translation, Space relativeTo)
		{
			if (relativeTo == Space.World) position += translation;
			else position += TransformDirection(translation);
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z), Space.Self);
		}

		public void Translate(float x, float y, float z, Space relativeTo)
		{
			Translate(new Vector3(x, y, z), relativeTo);
		}

		public void Rotate(Vector3 eulerAngles)
		{
			Rotate(eulerAngles, Space.Self);
		}

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self) m_LocalRotation = m_LocalRotation * q;
			else rotation = q * rotation;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
		}

		public void Rotate(Vector3 axis, float angle)
		{
			m_LocalRotation = m_LocalRotation * Quaternion.AngleAxis(angle, axis);
		}

		/// <summary>Turns the forward axis towards the point, keeping the world up.</summary>
		public void LookAt(Vector3 worldPosition)
		{
			LookAt(worldPosition, Vector3.up);
		}

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 dir = worldPosition - position;
			if (dir.sqrMagnitude < 1e-12f) return;
			rotation = Quaternion.LookRotation(dir, worldUp);
		}

		public void LookAt(Transform target)
		{
			if (target != null) LookAt(target.position, Vector3.up);
		}
	}

	public enum Space
	{
		World = 0,
		Self = 1
	}

	public class UnityException : Exception
	{
		public UnityException()
		{
		}

		public UnityException(string message) : base(message)
		{
		}
	}
}
