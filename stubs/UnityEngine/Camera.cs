// Stand-in for the Unity engine (UnityEngine): Camera, a perspective (or orthographic) projection from the
// camera's transform to the screen. Nothing is rendered. Written from the game's calls, not Unity's code.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		private float m_Aspect = -1f;

		/// <summary>The vertical field of view in degrees.</summary>
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public float depth;
		public int cullingMask = -1;
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);

		/// <summary>The enabled camera tagged "MainCamera" on an active object (the first one), or null.</summary>
		public static Camera main
		{
			get
			{
				Camera cached = s_Main;
				if (cached != null && IsMain(cached)) return cached;
				s_Main = null;
				foreach (GameObject go in Engine.SceneObjects())
				{
					if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
					foreach (Component c in go.ComponentList)
					{
						if (c is Camera cam && cam.enabled && !cam.m_Destroyed)
						{
							s_Main = cam;
							return cam;
						}
					}
				}
				return null;
			}
		}

		private static Camera s_Main;

		private static bool IsMain(Camera cam)
		{
			return !cam.m_Destroyed && cam.enabled && cam.gameObject != null && cam.gameObject.tag == "MainCamera" && cam.gameObject.activeInHierarchy;
		}

		/// <summary>Width / height of the screen unless set.</summary>
		public float aspect
		{
			get { return m_Aspect > 0f ? m_Aspect : (float)Screen.width / Screen.height; }
			set { m_Aspect = value; }
		}

		public void ResetAspect() { m_Aspect = -1f; }

		internal override void CopyEngineState(Component source, Func<object, object> remap)
		{
			m_Aspect = ((Camera)source).m_Aspect;
		}

		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }
		public Rect pixelRect { get { return new Rect(0f, 0f, Screen.width, Screen.height); } }

		/// <summary>Nothing is drawn here.</summary>
		public void Render()
		{
		}

		/// <summary>Screen pixels (origin bottom left); z is the distance in front of the camera along its
		/// forward axis.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Transform t = transform;
			Vector3 local = Quaternion.Inverse(t.rotation) * (position - t.position);
			float halfH, halfW;
			if (orthographic)
			{
				halfH = orthographicSize;
				halfW = halfH * aspect;
				return new Vector3((local.x / halfW + 1f) * 0.5f * Screen.width, (local.y / halfH + 1f) * 0.5f * Screen.height, local.z);
			}
			if (Math.Abs(local.z) < 1e-6f) local.z = local.z < 0f ? -1e-6f : 1e-6f;
			halfH = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			halfW = halfH * aspect;
			float nx = local.x / (local.z * halfW);
			float ny = local.y / (local.z * halfH);
			return new Vector3((nx + 1f) * 0.5f * Screen.width, (ny + 1f) * 0.5f * Screen.height, local.z);
		}

		/// <summary>Viewport coordinates (0..1 across the screen); z as in WorldToScreenPoint.</summary>
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 s = WorldToScreenPoint(position);
			return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
		}

		/// <summary>The ray from the camera through the screen point (pixels, origin bottom left), starting
		/// on the near plane.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Transform t = transform;
			float nx = position.x / Screen.width * 2f - 1f;
			float ny = position.y / Screen.height * 2f - 1f;
			if (orthographic)
			{
				Vector3 offset = new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, nearClipPlane);
				return new Ray(t.position + t.rotation * offset, t.rotation * Vector3.forward);
			}
			float halfH = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float halfW = halfH * aspect;
			Vector3 dirLocal = new Vector3(nx * halfW, ny * halfH, 1f);
			Vector3 dir = t.rotation * dirLocal;
			return new Ray(t.position + dir * nearClipPlane, dir);
		}

		/// <summary>The world point at the screen point (pixels) and distance z in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Transform t = transform;
			float nx = position.x / Screen.width * 2f - 1f;
			float ny = position.y / Screen.height * 2f - 1f;
			Vector3 local;
			if (orthographic)
			{
				local = new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, position.z);
			}
			else
			{
				float halfH = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
				local = new Vector3(nx * halfH * aspect * position.z, ny * halfH * position.z, position.z);
			}
			return t.position + t.rotation * local;
		}
	}
}
