// Stand-in for the Unity engine (UnityEngine): colliders as boxes and Physics.Raycast against them. There is
// no physics simulation (no rigid bodies, no collision messages). Written from the game's calls, not Unity's code.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		private bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		public bool isTrigger;

		internal override void CopyEngineState(Component source, Func<object, object> remap)
		{
			m_Enabled = ((Collider)source).m_Enabled;
		}

		/// <summary>The box in the object's own space that the collider covers (a unit box by default).</summary>
		internal virtual Bounds LocalBounds { get { return new Bounds(Vector3.zero, Vector3.one); } }

		/// <summary>The world-space axis-aligned box around the collider.</summary>
		public Bounds bounds
		{
			get
			{
				Bounds local = LocalBounds;
				Transform t = transform;
				Vector3 lo = local.min, hi = local.max;
				Bounds world = new Bounds(t.TransformPoint(local.center), Vector3.zero);
				for (int i = 0; i < 8; i++)
				{
					Vector3 corner = new Vector3((i & 1) == 0 ? lo.x : hi.x, (i & 2) == 0 ? lo.y : hi.y, (i & 4) == 0 ? lo.z : hi.z);
					world.Encapsulate(t.TransformPoint(corner));
				}
				return world;
			}
		}

		/// <summary>Casts the ray against this collider's box.</summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float d;
			if (!bounds.IntersectRay(ray, out d) || d > maxDistance) return false;
			hitInfo.point = ray.GetPoint(d);
			hitInfo.distance = d;
			hitInfo.collider = this;
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal override Bounds LocalBounds { get { return new Bounds(center, size); } }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;

		internal override Bounds LocalBounds { get { return new Bounds(center, Vector3.one * (radius * 2f)); } }
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;
		public bool convex;

		/// <summary>The box around the mesh's vertices (a unit box when there is no mesh or it is empty).</summary>
		internal override Bounds LocalBounds
		{
			get
			{
				if (sharedMesh == null || sharedMesh.vertices.Length == 0) return base.LocalBounds;
				return sharedMesh.bounds;
			}
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Collider collider;

		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	/// <summary>Contact information of a collision (no simulation sends it here).</summary>
	public class Collision
	{
		public Collider collider;

		public GameObject gameObject { get { return collider == null ? null : collider.gameObject; } }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Vector3 relativeVelocity;
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);
		public const int AllLayers = -1;
		public const int IgnoreRaycastLayer = 1 << 2;

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers);
		}

		/// <summary>The nearest enabled collider of an active object whose layer is in the mask and whose
		/// world box the ray enters within the distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			float best = float.PositiveInfinity;
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				foreach (Component c in go.ComponentList)
				{
					Collider col = c as Collider;
					if (col == null || !col.enabled || col.m_Destroyed) continue;
					RaycastHit hit;
					if (col.Raycast(ray, out hit, distance) && hit.distance < best)
					{
						best = hit.distance;
						hitInfo = hit;
						found = true;
					}
				}
			}
			return found;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, distance, layerMask);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask)
		{
			RaycastHit hit;
			return Raycast(new Ray(origin, direction), out hit, distance, layerMask);
		}
	}
}
