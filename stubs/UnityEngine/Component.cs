// Stand-in for the Unity engine (UnityEngine): Component (a part attached to a GameObject) and Behaviour
// (a component that can be enabled). Written from the game's calls, not Unity's code.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } }

		/// <summary>Called by the loop when the component's object first becomes active (engine components
		/// such as ParticleSystem start playing here).</summary>
		internal virtual void EngineAwake()
		{
		}

		/// <summary>Copies the private state of an engine component while Instantiate clones it (the public
		/// fields are already copied); remap points references into the cloned hierarchy at the clones.</summary>
		internal virtual void CopyEngineState(Component source, Func<object, object> remap)
		{
		}

		public Transform transform { get { return m_GameObject == null ? null : m_GameObject.transform; } }

		internal override string GetName() { return m_GameObject == null ? base.GetName() : m_GameObject.name; }

		internal override void SetName(string value)
		{
			if (m_GameObject == null) base.SetName(value);
			else m_GameObject.name = value;
		}

		public string tag
		{
			get { return RequireGameObject().tag; }
			set { RequireGameObject().tag = value; }
		}

		public bool CompareTag(string tag) { return RequireGameObject().CompareTag(tag); }

		/// <summary>Unity 4: the active flag of the component's game object.</summary>
		public bool active
		{
			get { return RequireGameObject().active; }
			set { RequireGameObject().active = value; }
		}

		private GameObject RequireGameObject()
		{
			if (m_GameObject == null) throw new NullReferenceException("The component " + GetType().Name + " is not attached to a game object");
			return m_GameObject;
		}

		public Component GetComponent(Type type) { return RequireGameObject().GetComponent(type); }
		public T GetComponent<T>() where T : Component { return RequireGameObject().GetComponent<T>(); }
		public Component GetComponent(string type) { return RequireGameObject().GetComponent(type); }
		public Component[] GetComponents(Type type) { return RequireGameObject().GetComponents(type); }
		public T[] GetComponents<T>() where T : Component { return RequireGameObject().GetComponents<T>(); }
		public Component GetComponentInChildren(Type type) { return RequireGameObject().GetComponentInChildren(type); }
		public T GetComponentInChildren<T>() where T : Component { return RequireGameObject().GetComponentInChildren<T>(); }
		public Component[] GetComponentsInChildren(Type type) { return RequireGameObject().GetComponentsInChildren(type); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return RequireGameObject().GetComponentsInChildren(type, includeInactive); }
		public T[] GetComponentsInChildren<T>() where T : Component { return RequireGameObject().GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component { return RequireGameObject().GetComponentsInChildren<T>(includeInactive); }

		public void SendMessage(string methodName) { RequireGameObject().SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { RequireGameObject().SendMessage(methodName, value); }
		public void BroadcastMessage(string methodName) { RequireGameObject().BroadcastMessage(methodName); }
		public void BroadcastMessage(string methodName, object value) { RequireGameObject().BroadcastMessage(methodName, value); }

		// Unity 4 shortcuts: the first component of that kind on the same game object.
		public Renderer renderer { get { return RequireGameObject().renderer; } }
		public Camera camera { get { return RequireGameObject().camera; } }
		public Animation animation { get { return RequireGameObject().animation; } }
		public ParticleSystem particleSystem { get { return RequireGameObject().particleSystem; } }
		public Collider collider { get { return RequireGameObject().collider; } }
		public Light light { get { return RequireGameObject().light; } }
		public GUITexture guiTexture { get { return RequireGameObject().guiTexture; } }
	}

	public class Behaviour : Component
	{
		private bool m_Enabled = true;

		// Life-cycle state kept by the player loop.
		internal bool m_Awoken;
		internal bool m_Started;
		internal bool m_EnableCalled;
		internal int m_GuiDepth;

		/// <summary>A disabled behaviour gets no Start, Update, LateUpdate or OnGUI.</summary>
		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				Engine.BehaviourEnabledChanged(this);
			}
		}

		internal bool EnabledFlag
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		public bool isActiveAndEnabled
		{
			get { return m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; }
		}
	}
}
