// Stand-in for the Unity engine (UnityEngine): GameObject, the node of the scene that carries a name, a
// tag, a layer, an active flag, a Transform and components. Written from the game's calls, not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> ComponentList = new List<Component>();
		private readonly Transform m_Transform;
		private bool m_ActiveSelf = true;
		private string m_Tag = "Untagged";
		private int m_Layer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, true)
		{
		}

		public GameObject(string name, params Type[] components) : this(name, true)
		{
			foreach (Type t in components) AddComponent(t);
		}

		internal GameObject(string name, bool register)
		{
			SetName(name);
			m_Transform = new Transform();
			m_Transform.m_GameObject = this;
			ComponentList.Add(m_Transform);
			if (register) Engine.RegisterGameObject(this);
		}

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }

		public string tag
		{
			get { return m_Tag; }
			// Any string is stored as the tag here, and null or empty becomes "Untagged"; Unity
			// throws a UnityException when the tag is not defined in its tag manager.
			set { m_Tag = string.IsNullOrEmpty(value) ? "Untagged" : value; }
		}

		public bool CompareTag(string tag) { return m_Tag == tag; }

		public int layer
		{
			get { return m_Layer; }
			set
			{
				if (value < 0 || value > 31) throw new ArgumentException("A game object can only be in one layer. The layer needs to be in the range [0...31]");
				m_Layer = value;
			}
		}

		// ---------------------------------------------------------------- activity

		public bool activeSelf { get { return m_ActiveSelf; } }

		/// <summary>Sets the flag without waking or disabling anything (used while building clones).</summary>
		internal void SetActiveFlagRaw(bool value) { m_ActiveSelf = value; }

		public bool activeInHierarchy
		{
			get
			{
				if (m_Destroyed) return false;
				for (Transform t = m_Transform; t != null; t = t.ParentInternal)
				{
					if (!t.gameObject.m_ActiveSelf) return false;
				}
				return true;
			}
		}

		/// <summary>Unity 4's active flag: reads activeInHierarchy, writes SetActive.</summary>
		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value) return;
			bool wasActive = activeInHierarchy;
			m_ActiveSelf = value;
			bool isActive = activeInHierarchy;
			if (wasActive != isActive) Engine.HierarchyActivityChanged(this, isActive);
		}

		/// <summary>Unity 4: sets the active flag of the object and of all its descendants.</summary>
		public void SetActiveRecursively(bool state)
		{
			foreach (Transform child in m_Transform.ChildList.ToArray()) child.gameObject.SetActiveRecursively(state);
			SetActive(state);
		}

		// ---------------------------------------------------------------- components

		public Component GetComponent(Type type)
		{
			foreach (Component c in ComponentList)
			{
				if (type.IsInstanceOfType(c)) return c;
			}
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		/// <summary>The first component whose class name is the given one.</summary>
		public Component GetComponent(string type)
		{
			foreach (Component c in ComponentList)
			{
				for (Type t = c.GetType(); t != null; t = t.BaseType)
				{
					if (t.Name == type) return c;
				}
			}
			return null;
		}

		public Component[] GetComponents(Type type)
		{
			List<Component> found = new List<Component>();
			foreach (Component c in ComponentList)
			{
				if (type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return Array.ConvertAll(GetComponents(typeof(T)), c => (T)c);
		}

		/// <summary>Depth-first search of this object and its descendants; only active objects count.</summary>
		public Component GetComponentInChildren(Type type)
		{
			if (!activeInHierarchy) return null;
			return FindInChildren(this, type);
		}

		private static Component FindInChildren(GameObject go, Type type)
		{
			if (!go.m_ActiveSelf) return null;
			Component c = go.GetComponent(type);
			if (c != null) return c;
			foreach (Transform child in go.m_Transform.ChildList)
			{
				c = FindInChildren(child.gameObject, type);
				if (c != null) return c;
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return (T)GetComponentInChildren(typeof(T));
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			return GetComponentsInChildren(type, false);
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> found = new List<Component>();
			if (includeInactive || activeInHierarchy) CollectInChildren(this, type, includeInactive, found);
			return found.ToArray();
		}

		private static void CollectInChildren(GameObject go, Type type, bool includeInactive, List<Component> found)
		{
			if (!includeInactive && !go.m_ActiveSelf) return;
			foreach (Component c in go.ComponentList)
			{
				if (type.IsInstanceOfType(c)) found.Add(c);
			}
			foreach (Transform child in go.m_Transform.ChildList) CollectInChildren(child.gameObject, type, includeInactive, found);
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)c);
		}

		/// <summary>Adds a component; on an active object its Awake and OnEnable run at once.</summary>
		public Component AddComponent(Type componentType)
		{
			if (componentType == null) throw new ArgumentNullException("componentType");
			if (!typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
				throw new ArgumentException("AddComponent: " + componentType.FullName + " is not a concrete Component type");
			if (componentType == typeof(Transform)) return m_Transform;
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.m_GameObject = this;
			ComponentList.Add(c);
			Engine.ComponentAdded(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>Unity 4: adds a component given its class name.</summary>
		public Component AddComponent(string className)
		{
			Type t = Engine.FindComponentType(className);
			if (t == null) throw new ArgumentException("AddComponent: no component class named " + className);
			return AddComponent(t);
		}

		// ---------------------------------------------------------------- messages

		/// <summary>Calls the named method on every script of this object that declares it.</summary>
		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in ComponentList.ToArray())
			{
				if (c is MonoBehaviour mb) Engine.InvokeByName(mb, methodName, value);
			}
		}

		public void BroadcastMessage(string methodName)
		{
			BroadcastMessage(methodName, null);
		}

		public void BroadcastMessage(string methodName, object value)
		{
			if (!activeInHierarchy) return;
			SendMessage(methodName, value);
			foreach (Transform child in m_Transform.ChildList.ToArray())
			{
				if (child.gameObject.activeInHierarchy) child.gameObject.BroadcastMessage(methodName, value);
			}
		}

		// ---------------------------------------------------------------- Unity 4 shortcuts

		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public ParticleSystem particleSystem { get { return (ParticleSystem)GetComponent(typeof(ParticleSystem)); } }
		public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }
		public Light light { get { return (Light)GetComponent(typeof(Light)); } }
		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }

		// ---------------------------------------------------------------- finding

		/// <summary>The first active game object with this name; "a/b" finds child b of an active object a
		/// ("/a/b" when a must be a root).</summary>
		public static GameObject Find(string name)
		{
			if (name == null) return null;
			if (name.IndexOf('/') >= 0)
			{
				bool rootOnly = name.StartsWith("/");
				string path = rootOnly ? name.Substring(1) : name;
				int slash = path.IndexOf('/');
				string first = slash < 0 ? path : path.Substring(0, slash);
				string rest = slash < 0 ? null : path.Substring(slash + 1);
				foreach (GameObject go in Engine.SceneObjects())
				{
					if (go.name != first || !go.activeInHierarchy) continue;
					if (rootOnly && go.transform.parent != null) continue;
					if (rest == null) return go;
					Transform t = go.transform.Find(rest);
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			return FindGameObjectWithTag(tag);
		}

		/// <summary>
		/// An undefined tag simply finds nothing here, so this returns null and
		/// FindGameObjectsWithTag returns an empty array; Unity throws a UnityException for a tag
		/// that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (go.m_Tag == tag && go.activeInHierarchy) return go;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (go.m_Tag == tag && go.activeInHierarchy) found.Add(go);
			}
			return found.ToArray();
		}
	}
}
