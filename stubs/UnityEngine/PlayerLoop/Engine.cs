// Stand-in for the Unity engine (UnityEngine): the player loop. Unity runs the scene's scripts itself;
// here a host program or a test calls Engine.RunFrame() once per frame and sets the input, the screen,
// the random seed and the PlayerPrefs file through this class. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>Components that the loop advances once per frame (animations, particle systems).</summary>
	internal interface IFrameTicked
	{
		void FrameTick(float deltaTime);
	}

	/// <summary>Drives the stand-in engine: one call to RunFrame is one frame of the game.</summary>
	public static class Engine
	{
		/// <summary>The fixed length of a frame in unscaled seconds.</summary>
		public const float FrameStep = 1f / 30f;

		private static readonly List<GameObject> s_Objects = new List<GameObject>();
		private static readonly List<MonoBehaviour> s_Scripts = new List<MonoBehaviour>();
		private static readonly List<Component> s_Ticked = new List<Component>();
		private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		private static readonly List<KeyValuePair<Object, float>> s_PendingDestroy = new List<KeyValuePair<Object, float>>();
		private static readonly Dictionary<Type, ScriptMessages> s_Messages = new Dictionary<Type, ScriptMessages>();
		private static bool s_InFrame;
		private static TextWriter s_Log;

		/// <summary>Where Debug.Log lines, exception lines and analytics events are written (stdout by default).</summary>
		public static TextWriter LogWriter
		{
			get { return s_Log ?? Console.Out; }
			set { s_Log = value; }
		}

		/// <summary>True once the game has called Application.Quit.</summary>
		public static bool QuitRequested { get; internal set; }

		/// <summary>The number of exceptions caught in scripts since the last Reset.</summary>
		public static int ExceptionCount { get; private set; }

		/// <summary>The last exception caught in a script since the last Reset, or null.</summary>
		public static Exception LastException { get; private set; }

		// ================================================================ driving API

		/// <summary>Empties the scene and puts time, input, screen, GUI, resources, PlayerPrefs (in memory,
		/// no file), random seed (0) and log callbacks back to their start values.</summary>
		public static void Reset()
		{
			foreach (GameObject go in s_Objects.ToArray())
			{
				foreach (Component c in go.ComponentList) c.m_Destroyed = true;
				go.m_Destroyed = true;
			}
			s_Objects.Clear();
			s_Scripts.Clear();
			s_Ticked.Clear();
			s_Coroutines.Clear();
			s_PendingDestroy.Clear();
			s_InFrame = false;
			QuitRequested = false;
			ExceptionCount = 0;
			LastException = null;
			Time.ResetClock();
			Input.ResetState();
			Screen.ResetSize();
			GUI.ResetState();
			Resources.ClearCache();
			Shader.ClearCache();
			PlayerPrefs.ResetStore();
			Application.ResetState();
			Random.seed = 0;
			RenderSettings.ResetState();
			Cloud.Analytics.UnityAnalytics.ResetState();
			WWW.ResetState();
			AudioListener.volume = 1f;
			GooglePlayHandler.ENABLED = false;
			GooglePlayHandler.status = GooglePlayHandler.STATUS_DISCONNECTED;
		}

		/// <summary>Runs one frame: Start for new scripts, Update, coroutines, animations and particles,
		/// LateUpdate, OnGUI (Event.current is a Repaint; the GUI calls are recorded), end-of-frame
		/// coroutines, pending destructions; then time advances by FrameStep * Time.timeScale and the
		/// one-frame input (button downs, key downs, typed text) is cleared.</summary>
		public static void RunFrame()
		{
			if (s_InFrame) throw new InvalidOperationException("RunFrame called from inside a frame");
			s_InFrame = true;
			try
			{
				Time.BeginFrame();
				Input.BeginFrame();
				RunStarts();
				foreach (MonoBehaviour mb in s_Scripts.ToArray())
				{
					if (IsRunnable(mb) && mb.m_Started) Call(mb, GetMessages(mb).Update);
				}
				StepCoroutines(false);
				foreach (Component c in s_Ticked.ToArray())
				{
					if (c.m_Destroyed || c.gameObject == null || !c.gameObject.activeInHierarchy) continue;
					if (c is Behaviour b && !b.enabled) continue;
					try
					{
						((IFrameTicked)c).FrameTick(Time.deltaTime);
					}
					catch (Exception e)
					{
						ReportException(e);
					}
				}
				foreach (MonoBehaviour mb in s_Scripts.ToArray())
				{
					if (IsRunnable(mb) && mb.m_Started) Call(mb, GetMessages(mb).LateUpdate);
				}
				RunOnGUI();
				StepCoroutines(true);
				ProcessDestroys();
			}
			finally
			{
				s_InFrame = false;
				Time.EndFrame();
				Input.EndFrame();
				Compact();
			}
		}

		/// <summary>Runs n frames.</summary>
		public static void RunFrames(int n)
		{
			for (int i = 0; i < n; i++) RunFrame();
		}

		/// <summary>Runs frames until at least the given unscaled seconds have passed.</summary>
		public static void RunSeconds(float seconds)
		{
			int n = (int)Math.Ceiling(seconds / FrameStep - 1e-4);
			RunFrames(Math.Max(n, 0));
		}

		/// <summary>The GUI calls (Label, DrawTexture, Button, TextField) of the last frame's OnGUI, in call order.</summary>
		public static IReadOnlyList<GuiRecord> GuiRecords { get { return GUI.Records; } }

		/// <summary>Sets Screen.width and Screen.height (default 1280x720).</summary>
		public static void SetScreenSize(int width, int height) { Screen.SetSize(width, height); }

		/// <summary>Sets Screen.dpi (default 160).</summary>
		public static void SetScreenDpi(float dpi) { Screen.SetDpi(dpi); }

		/// <summary>Seeds UnityEngine.Random.</summary>
		public static void SetRandomSeed(int seed) { Random.seed = seed; }

		/// <summary>Keeps PlayerPrefs in this text file (loaded now, written on each change and on Save);
		/// null keeps them in memory only.</summary>
		public static void SetPlayerPrefsPath(string path) { PlayerPrefs.SetFilePath(path); }

		/// <summary>Sets Input.mousePosition for the next frames (screen pixels, origin bottom left).</summary>
		public static void SetMousePosition(float x, float y) { Input.SetMousePosition(new Vector3(x, y, 0f)); }

		/// <summary>Sets whether a mouse button is held in the next frame; a change from the previous frame
		/// makes GetMouseButtonDown or GetMouseButtonUp true for that frame.</summary>
		public static void SetMouseButton(int button, bool held) { Input.SetMouseButton(button, held); }

		/// <summary>A click at GUI coordinates (origin top left): the next frame sees the button go down there,
		/// the frame after sees it go up.</summary>
		public static void Tap(float guiX, float guiY)
		{
			SetMousePosition(guiX, Screen.height - guiY);
			Input.QueueTap(0);
		}

		/// <summary>The touches of the next frames (Input.touches, touchCount, GetTouch).</summary>
		public static void SetTouches(params Touch[] touches) { Input.SetTouches(touches); }

		/// <summary>Makes GetKeyDown(key) true in the next frame (and GetKeyUp the frame after).</summary>
		public static void PressKey(KeyCode key) { Input.QueueKeyPress(key); }

		/// <summary>Sets whether a key is held in the next frames (edges give GetKeyDown / GetKeyUp).</summary>
		public static void SetKey(KeyCode key, bool held) { Input.SetKey(key, held); }

		/// <summary>Sets the value returned by Input.GetAxis / GetAxisRaw for the named axis.</summary>
		public static void SetAxis(string axisName, float value) { Input.SetAxis(axisName, value); }

		/// <summary>Sets whether the named virtual button is held (edges give GetButtonDown / GetButtonUp).</summary>
		public static void SetButton(string buttonName, bool held) { Input.SetButton(buttonName, held); }

		/// <summary>Text typed in the next frame: added to the focused GUI.TextField ('\b' deletes a character)
		/// and given by Input.inputString.</summary>
		public static void TypeText(string text) { Input.QueueTypedText(text); }

		/// <summary>Sends OnApplicationQuit to every script of an active object (as Unity does on exit).</summary>
		public static void Quit() { SendMessageToAll("OnApplicationQuit", null); }

		/// <summary>Calls the named method (with one argument when value is not null) on every script of an
		/// active object that declares it, e.g. OnApplicationPause(true).</summary>
		public static void SendMessageToAll(string methodName, object value)
		{
			foreach (MonoBehaviour mb in s_Scripts.ToArray())
			{
				if (!mb.m_Destroyed && mb.gameObject != null && mb.gameObject.activeInHierarchy) InvokeByName(mb, methodName, value);
			}
		}

		/// <summary>The game objects of the scene (active or not, templates included), in creation order.</summary>
		public static IEnumerable<GameObject> AllGameObjects()
		{
			return SceneObjects();
		}

		// ================================================================ scene registry

		internal static IEnumerable<GameObject> SceneObjects()
		{
			for (int i = 0; i < s_Objects.Count; i++)
			{
				GameObject go = s_Objects[i];
				if (!go.m_Destroyed) yield return go;
			}
		}

		internal static void RegisterGameObject(GameObject go)
		{
			s_Objects.Add(go);
		}

		internal static void ComponentAdded(Component c)
		{
			RegisterComponent(c);
			if (c.gameObject.activeInHierarchy) WakeComponent(c);
		}

		internal static void RegisterComponent(Component c)
		{
			if (c is MonoBehaviour mb) s_Scripts.Add(mb);
			if (c is IFrameTicked) s_Ticked.Add(c);
		}

		/// <summary>Awake (once) then OnEnable for a component on an active object.</summary>
		internal static void WakeComponent(Component c)
		{
			if (c.m_Destroyed) return;
			Behaviour b = c as Behaviour;
			if (b == null)
			{
				c.EngineAwake();
				return;
			}
			if (!b.m_Awoken)
			{
				b.m_Awoken = true;
				b.EngineAwake();
				if (b is MonoBehaviour mb) Call(mb, GetMessages(mb).Awake);
			}
			if (!b.m_Destroyed && b.enabled && !b.m_EnableCalled && b.gameObject.activeInHierarchy)
			{
				b.m_EnableCalled = true;
				if (b is MonoBehaviour mb2) Call(mb2, GetMessages(mb2).OnEnable);
			}
		}

		private static void DisableComponent(Behaviour b)
		{
			if (!b.m_EnableCalled) return;
			b.m_EnableCalled = false;
			if (b is MonoBehaviour mb) Call(mb, GetMessages(mb).OnDisable);
		}

		internal static void HierarchyActivityChanged(GameObject root, bool active)
		{
			List<GameObject> nodes = new List<GameObject>();
			CollectActiveSubtree(root, nodes);
			if (active)
			{
				foreach (GameObject go in nodes)
				{
					foreach (Component c in go.ComponentList.ToArray())
					{
						if (go.activeInHierarchy) WakeComponent(c);
					}
				}
			}
			else
			{
				foreach (GameObject go in nodes)
				{
					foreach (Component c in go.ComponentList.ToArray())
					{
						if (c is Behaviour b) DisableComponent(b);
						if (c is MonoBehaviour mb) StopCoroutines(mb, x => true);
					}
				}
			}
		}

		// The root and its descendants whose own active flags are set.
		// Unity leaves the order of Awake between objects open; here children wake before their parents, so that
		// what a parent's Awake reads from the scene's scripts below it (the main camera's) is already set up.
		private static void CollectActiveSubtree(GameObject go, List<GameObject> nodes)
		{
			foreach (Transform child in go.transform.ChildList.ToArray())
			{
				if (child.gameObject.activeSelf) CollectActiveSubtree(child.gameObject, nodes);
			}
			nodes.Add(go);
		}

		internal static void BehaviourEnabledChanged(Behaviour b)
		{
			if (b.m_Destroyed || b.gameObject == null || !b.gameObject.activeInHierarchy) return;
			if (b.enabled) WakeComponent(b);
			else DisableComponent(b);
		}

		internal static Type FindComponentType(string className)
		{
			foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try
				{
					types = asm.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = Array.FindAll(e.Types, t => t != null);
				}
				foreach (Type t in types)
				{
					if ((t.Name == className || t.FullName == className) && typeof(Component).IsAssignableFrom(t)) return t;
				}
			}
			return null;
		}

		// ================================================================ destruction

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			if (obj.m_DestroyPending && delay <= 0f)
			{
				// An earlier delayed request is brought forward.
				s_PendingDestroy.RemoveAll(p => ReferenceEquals(p.Key, obj));
			}
			else if (obj.m_DestroyPending)
			{
				return;
			}
			obj.m_DestroyPending = true;
			s_PendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(delay, 0f)));
			if (!s_InFrame && delay <= 0f)
			{
				// Outside a frame (host or test code), "the end of the frame" is now.
				ProcessDestroys();
			}
		}

		private static void ProcessDestroys()
		{
			if (s_PendingDestroy.Count == 0) return;
			float now = Time.time;
			List<KeyValuePair<Object, float>> due = s_PendingDestroy.FindAll(p => p.Value <= now + 1e-6f);
			s_PendingDestroy.RemoveAll(p => p.Value <= now + 1e-6f);
			foreach (KeyValuePair<Object, float> p in due)
			{
				if (!p.Key.m_Destroyed) DestroyNow(p.Key);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_Destroyed) return;
			if (obj is GameObject go)
			{
				List<GameObject> nodes = new List<GameObject>();
				CollectSubtree(go, nodes);
				foreach (GameObject node in nodes)
				{
					foreach (Component c in node.ComponentList.ToArray())
					{
						if (c is Behaviour b) DisableComponent(b);
					}
				}
				foreach (GameObject node in nodes)
				{
					foreach (Component c in node.ComponentList.ToArray())
					{
						if (c is MonoBehaviour mb)
						{
							StopCoroutines(mb, x => true);
							if (mb.m_Awoken) Call(mb, GetMessages(mb).OnDestroy);
						}
					}
				}
				foreach (GameObject node in nodes)
				{
					foreach (Component c in node.ComponentList) c.m_Destroyed = true;
					node.m_Destroyed = true;
				}
				go.transform.DetachFromParent();
			}
			else if (obj is Transform)
			{
				Debug.LogError("Destroying the transform component is not permitted. Destroy the game object instead.");
			}
			else if (obj is Component comp)
			{
				if (comp is Behaviour b) DisableComponent(b);
				if (comp is MonoBehaviour mb)
				{
					StopCoroutines(mb, x => true);
					if (mb.m_Awoken) Call(mb, GetMessages(mb).OnDestroy);
				}
				comp.m_Destroyed = true;
				if (comp.gameObject != null) comp.gameObject.ComponentList.Remove(comp);
			}
			else
			{
				obj.m_Destroyed = true;
			}
			obj.OnDestroyedByEngine();
		}

		private static void CollectSubtree(GameObject go, List<GameObject> nodes)
		{
			nodes.Add(go);
			foreach (Transform child in go.transform.ChildList.ToArray()) CollectSubtree(child.gameObject, nodes);
		}

		private static void Compact()
		{
			s_Objects.RemoveAll(o => o.m_Destroyed);
			s_Scripts.RemoveAll(o => o.m_Destroyed);
			s_Ticked.RemoveAll(o => o.m_Destroyed);
			s_Coroutines.RemoveAll(c => c.Finished);
		}

		// ================================================================ scripts' messages

		internal sealed class ScriptMessages
		{
			public MethodInfo Awake, Start, Update, LateUpdate, OnGUI, OnEnable, OnDisable, OnDestroy;
		}

		internal static ScriptMessages GetMessages(MonoBehaviour mb)
		{
			Type t = mb.GetType();
			ScriptMessages m;
			if (!s_Messages.TryGetValue(t, out m))
			{
				m = new ScriptMessages
				{
					Awake = FindMethod(t, "Awake", 0),
					Start = FindMethod(t, "Start", 0),
					Update = FindMethod(t, "Update", 0),
					LateUpdate = FindMethod(t, "LateUpdate", 0),
					OnGUI = FindMethod(t, "OnGUI", 0),
					OnEnable = FindMethod(t, "OnEnable", 0),
					OnDisable = FindMethod(t, "OnDisable", 0),
					OnDestroy = FindMethod(t, "OnDestroy", 0)
				};
				s_Messages[t] = m;
			}
			return m;
		}

		/// <summary>The instance method with that name and parameter count declared by the script class or a
		/// base class of the game (any visibility); engine classes declare none.</summary>
		internal static MethodInfo FindMethod(Type type, string name, int parameterCount)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(flags))
				{
					if (m.Name == name && m.GetParameters().Length == parameterCount && !m.IsGenericMethodDefinition) return m;
				}
			}
			return null;
		}

		private static bool IsRunnable(MonoBehaviour mb)
		{
			return !mb.m_Destroyed && mb.m_Awoken && mb.enabled && mb.gameObject != null && mb.gameObject.activeInHierarchy;
		}

		private static void RunStarts()
		{
			// Scripts created by a Start are started in the same pass, before any Update.
			for (int round = 0; round < 100; round++)
			{
				bool any = false;
				foreach (MonoBehaviour mb in s_Scripts.ToArray())
				{
					if (mb.m_Started || !IsRunnable(mb)) continue;
					mb.m_Started = true;
					any = true;
					MethodInfo start = GetMessages(mb).Start;
					if (start == null) continue;
					object result = Call(mb, start);
					if (result is IEnumerator routine && IsRunnable(mb)) StartCoroutine(mb, routine);
				}
				if (!any) break;
			}
		}

		private static void RunOnGUI()
		{
			List<KeyValuePair<int, MonoBehaviour>> ordered = new List<KeyValuePair<int, MonoBehaviour>>();
			foreach (MonoBehaviour mb in s_Scripts)
			{
				if (IsRunnable(mb) && mb.m_Started && GetMessages(mb).OnGUI != null) ordered.Add(new KeyValuePair<int, MonoBehaviour>(ordered.Count, mb));
			}
			// Front-most first (lowest GUI.depth of the last frame), so a click goes to the top button;
			// scripts of equal depth keep their creation order.
			ordered.Sort((a, b) =>
			{
				int c = a.Value.m_GuiDepth.CompareTo(b.Value.m_GuiDepth);
				return c != 0 ? c : a.Key.CompareTo(b.Key);
			});
			GUI.BeginFrame();
			try
			{
				foreach (KeyValuePair<int, MonoBehaviour> entry in ordered)
				{
					MonoBehaviour mb = entry.Value;
					if (!IsRunnable(mb)) continue;
					GUI.BeginScript(mb.m_GuiDepth);
					Call(mb, GetMessages(mb).OnGUI);
					mb.m_GuiDepth = GUI.depth;
				}
			}
			finally
			{
				GUI.EndFrame();
			}
		}

		/// <summary>Calls a message; an exception is logged and handed to the log callbacks.</summary>
		private static object Call(MonoBehaviour target, MethodInfo method)
		{
			if (method == null) return null;
			try
			{
				return method.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				ReportException(e.InnerException ?? e);
			}
			catch (Exception e)
			{
				ReportException(e);
			}
			return null;
		}

		internal static void InvokeByName(MonoBehaviour target, string methodName, object value)
		{
			MethodInfo m = FindMethod(target.GetType(), methodName, value == null ? 0 : 1);
			if (m == null && value != null) m = FindMethod(target.GetType(), methodName, 0);
			if (m == null) return;
			try
			{
				object result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { value });
				if (result is IEnumerator routine) StartCoroutine(target, routine);
			}
			catch (TargetInvocationException e)
			{
				ReportException(e.InnerException ?? e);
			}
			catch (Exception e)
			{
				ReportException(e);
			}
		}

		/// <summary>Writes the exception as one log line and hands it to the log callbacks.</summary>
		public static void ReportException(Exception e)
		{
			ExceptionCount++;
			LastException = e;
			string condition = e.GetType().Name + ": " + e.Message;
			string stack = e.StackTrace ?? "";
			string where = "";
			foreach (string line in stack.Split('\n'))
			{
				string l = line.Trim();
				if (l.Length > 0)
				{
					where = " " + l;
					break;
				}
			}
			LogWriter.WriteLine("Exception: " + condition + where);
			Application.DispatchLog(condition, stack, LogType.Exception);
		}

		// ================================================================ coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine(owner, routine);
			if (owner.m_Destroyed || owner.gameObject == null || !owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				c.Finished = true;
				return c;
			}
			s_Coroutines.Add(c);
			StepCoroutine(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in s_Coroutines)
			{
				if (ReferenceEquals(c.Owner, owner) && match(c)) c.Finished = true;
			}
		}

		private static void StepCoroutine(Coroutine c)
		{
			// Outside a frame (scene loading, host code) the next frame to run is Time.frameCount itself.
			c.LastStepFrame = s_InFrame ? Time.frameCount : Time.frameCount - 1;
			bool moved;
			try
			{
				moved = c.Routine.MoveNext();
			}
			catch (Exception e)
			{
				c.Finished = true;
				ReportException(e);
				return;
			}
			if (!moved || c.Finished)
			{
				c.Finished = true;
				return;
			}
			object y = c.Routine.Current;
			if (y is IEnumerator nested) y = StartCoroutine(c.Owner, nested);
			if (y is WaitForSeconds w) c.WaitUntil = Time.time + w.Seconds;
			c.Waiting = y;
		}

		private static void StepCoroutines(bool endOfFrame)
		{
			for (int i = 0; i < s_Coroutines.Count; i++)
			{
				Coroutine c = s_Coroutines[i];
				if (c.Finished || c.LastStepFrame == Time.frameCount) continue;
				MonoBehaviour owner = c.Owner;
				if (owner.m_Destroyed || owner.gameObject == null || !owner.gameObject.activeInHierarchy)
				{
					c.Finished = true;
					continue;
				}
				if ((c.Waiting is WaitForEndOfFrame) != endOfFrame) continue;
				if (IsReady(c)) StepCoroutine(c);
			}
		}

		private static bool IsReady(Coroutine c)
		{
			object w = c.Waiting;
			if (w == null) return true;
			if (w is WaitForSeconds) return Time.time >= c.WaitUntil - 1e-6f;
			if (w is WWW www) return www.isDone;
			if (w is Coroutine other) return other.Finished;
			return true;
		}
	}
}
