// Stand-in for the Unity engine (UnityEngine): the base of every engine object, with Unity's null
// semantics for destroyed objects, Instantiate (hierarchy cloning) and Destroy (at the end of the frame).
// Written from the game's calls, not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private static int s_NextInstanceId = 1;

		private readonly int m_InstanceId;
		private string m_Name = "";

		internal bool m_Destroyed;
		internal bool m_DestroyPending;

		public Object()
		{
			m_InstanceId = s_NextInstanceId++;
		}

		public int GetInstanceID() { return m_InstanceId; }

		public string name
		{
			get { return GetName(); }
			set { SetName(value); }
		}

		internal virtual string GetName() { return m_Name; }
		internal virtual void SetName(string value) { m_Name = value ?? ""; }

		/// <summary>True once the object has been destroyed: it then compares equal to null.</summary>
		internal bool IsDestroyed { get { return m_Destroyed; } }

		private static bool IsNullOrDestroyed(Object o)
		{
			return ReferenceEquals(o, null) || o.m_Destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNullOrDestroyed(a);
			bool bNull = IsNullOrDestroyed(b);
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object exists) { return !IsNullOrDestroyed(exists); }

		public override bool Equals(object other)
		{
			if (other == null) return m_Destroyed;
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode() { return m_InstanceId; }

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		// ---------------------------------------------------------------- Instantiate

		/// <summary>Clones an object. A GameObject (or a component's GameObject) is cloned with its whole
		/// hierarchy and components; the clone is active and its scripts are woken (Awake, OnEnable).</summary>
		public static Object Instantiate(Object original)
		{
			return Cloner.Instantiate(original, false, Vector3.zero, Quaternion.identity);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Instantiate(original, true, position, rotation);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Cloner.Instantiate(original, false, Vector3.zero, Quaternion.identity);
		}

		/// <summary>Makes a copy of a non-scene object (material, texture, mesh...). Overridden by assets
		/// that hold arrays or dictionaries so the copy does not share them.</summary>
		internal virtual Object CloneAsset()
		{
			Object copy = (Object)MemberwiseClone();
			copy.ResetIdentity();
			return copy;
		}

		private void ResetIdentity()
		{
			System.Reflection.FieldInfo id = typeof(Object).GetField("m_InstanceId", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			id.SetValue(this, s_NextInstanceId++);
			m_Destroyed = false;
			m_DestroyPending = false;
		}

		// ---------------------------------------------------------------- Destroy

		/// <summary>Destroys the object at the end of the current frame.</summary>
		public static void Destroy(Object obj)
		{
			if (IsNullOrDestroyed(obj)) return;
			Engine.ScheduleDestroy(obj, 0f);
		}

		/// <summary>Destroys the object once t seconds of game time have passed.</summary>
		public static void Destroy(Object obj, float t)
		{
			if (IsNullOrDestroyed(obj)) return;
			Engine.ScheduleDestroy(obj, t);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (IsNullOrDestroyed(obj)) return;
			Engine.DestroyNow(obj);
		}

		/// <summary>Scenes are never unloaded here, so every object already survives.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		/// <summary>The first live component of the type on an active game object, or null.</summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.ComponentList)
				{
					if (type.IsInstanceOfType(c)) return c;
				}
			}
			return null;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.ComponentList)
				{
					if (type.IsInstanceOfType(c)) found.Add(c);
				}
			}
			return found.ToArray();
		}

		// Hook for a destroyed object (Destroy of a GameObject or component is handled by Engine).
		internal virtual void OnDestroyedByEngine()
		{
		}
	}

	/// <summary>Marks a public field as hidden in the editor; no effect here.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	/// <summary>Marks a private field as serialized, so Instantiate copies it.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	public class ScriptableObject : Object
	{
	}
}
