// Stand-in for the Unity engine (UnityEngine): Object.Instantiate. A GameObject is cloned with its whole
// hierarchy; each component's serialized fields (public and not [NonSerialized], or [SerializeField]) are
// copied, references into the cloned hierarchy are pointed at the clones, arrays, lists and
// [Serializable] classes are copied. The clone is active and woken. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	/// <summary>
	/// Clones a GameObject hierarchy in two passes: CreateNode builds the nodes and empty component
	/// instances while filling a map from each source object to its clone, then CopyComponent
	/// copies serialized fields through CloneValue, which points references found in the map at the
	/// clones; only after that are the nodes registered with Engine and their components woken.
	/// </summary>
	internal static class Cloner
	{
		private const int MaxDepth = 10;
		private static readonly object Skip = new object();

		internal static Object Instantiate(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			if (ReferenceEquals(original, null) || original.IsDestroyed)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject;
			Component sourceComponent = original as Component;
			if (source == null && sourceComponent != null) source = sourceComponent.gameObject;
			if (source == null)
			{
				Object copy = original.CloneAsset();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<GameObject> nodes = new List<GameObject>();
			GameObject root = CreateNode(source, null, map, nodes);
			root.name = source.name + "(Clone)";
			if (place)
			{
				root.transform.localPosition = position;
				root.transform.localRotation = rotation;
			}
			else
			{
				root.transform.localPosition = source.transform.position;
				root.transform.localRotation = source.transform.rotation;
			}
			foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
			{
				if (pair.Key is Component src && !(src is Transform)) CopyComponent(src, (Component)pair.Value, map);
			}
			// The root is always made active here, whereas Unity gives the clone the original's
			// activeSelf, so an inactive source still yields an active clone in this stub.
			root.SetActiveFlagRaw(true);
			foreach (GameObject node in nodes)
			{
				Engine.RegisterGameObject(node);
				foreach (Component c in node.ComponentList)
				{
					if (!(c is Transform)) Engine.RegisterComponent(c);
				}
			}
			foreach (GameObject node in nodes)
			{
				if (!node.activeInHierarchy) continue;
				foreach (Component c in node.ComponentList.ToArray()) Engine.WakeComponent(c);
			}
			if (sourceComponent != null) return (Object)map[sourceComponent];
			return root;
		}

		private static GameObject CreateNode(GameObject source, Transform parent, Dictionary<object, object> map, List<GameObject> nodes)
		{
			GameObject clone = new GameObject(source.name, false);
			nodes.Add(clone);
			clone.tag = source.tag;
			clone.layer = source.layer;
			clone.SetActiveFlagRaw(source.activeSelf);
			clone.transform.AttachLocal(parent);
			clone.transform.localPosition = source.transform.localPosition;
			clone.transform.localRotation = source.transform.localRotation;
			clone.transform.localScale = source.transform.localScale;
			map[source] = clone;
			map[source.transform] = clone.transform;
			foreach (Component c in source.ComponentList)
			{
				if (c is Transform || c.IsDestroyed) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.m_GameObject = clone;
				clone.ComponentList.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.ChildList) CreateNode(child.gameObject, clone.transform, map, nodes);
			return clone;
		}

		private static void CopyComponent(Component source, Component target, Dictionary<object, object> map)
		{
			Assembly engine = typeof(Object).Assembly;
			for (Type t = source.GetType(); t != null && t != typeof(Component); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour) || t == typeof(Behaviour)) continue;
				bool engineType = t.Assembly == engine;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsLiteral) continue;
					if (engineType ? !f.IsPublic : !IsSerialized(f)) continue;
					object value = CloneValue(f.GetValue(source), map, 0);
					if (!ReferenceEquals(value, Skip)) f.SetValue(target, value);
				}
			}
			if (source is Behaviour sb) ((Behaviour)target).EnabledFlag = sb.EnabledFlag;
			if (source is MonoBehaviour sm) ((MonoBehaviour)target).useGUILayout = sm.useGUILayout;
			target.CopyEngineState(source, v => Remap(v, map));
		}

		private static bool IsSerialized(FieldInfo f)
		{
			if (f.IsStatic) return false;
#pragma warning disable SYSLIB0050 // [NonSerialized] is exactly what Unity's serializer honours
			if ((f.Attributes & FieldAttributes.NotSerialized) != 0) return false;
#pragma warning restore SYSLIB0050
			return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
		}

		internal static object Remap(object value, Dictionary<object, object> map)
		{
			object mapped;
			if (value != null && map.TryGetValue(value, out mapped)) return mapped;
			return value;
		}

		private static object CloneValue(object value, Dictionary<object, object> map, int depth)
		{
			// A null field of a [Serializable] class type stays null here, unlike Unity, which
			// fills it with a new instance when cloning.
			if (value == null) return null;
			if (value is Object) return Remap(value, map);
			Type type = value.GetType();
			if (type.IsPrimitive || type.IsEnum || value is string || type.IsValueType) return value;
			if (value is Delegate) return Skip;
			if (depth >= MaxDepth) return Skip;
			if (type.IsArray)
			{
				Array source = (Array)value;
				if (source.Rank != 1) return Skip;
				Array copy = Array.CreateInstance(type.GetElementType(), source.Length);
				for (int i = 0; i < source.Length; i++)
				{
					object v = CloneValue(source.GetValue(i), map, depth + 1);
					copy.SetValue(ReferenceEquals(v, Skip) ? null : v, i);
				}
				return copy;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList source = (IList)value;
				IList copy = (IList)Activator.CreateInstance(type);
				foreach (object item in source)
				{
					object v = CloneValue(item, map, depth + 1);
					copy.Add(ReferenceEquals(v, Skip) ? null : v);
				}
				return copy;
			}
			if (type.IsDefined(typeof(SerializableAttribute), false) && !typeof(IEnumerable).IsAssignableFrom(type))
			{
				object copy;
				ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				copy = ctor != null ? ctor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(type);
				for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.IsInitOnly || f.IsLiteral || !IsSerialized(f)) continue;
						object v = CloneValue(f.GetValue(value), map, depth + 1);
						if (!ReferenceEquals(v, Skip)) f.SetValue(copy, v);
					}
				}
				return copy;
			}
			// Not something Unity serializes: the clone keeps the value its constructor gave it.
			return Skip;
		}
	}
}
