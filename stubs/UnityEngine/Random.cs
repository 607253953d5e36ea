// Stand-in for the Unity engine (UnityEngine): Random, a seeded System.Random so that runs repeat.
// Not Unity's code.
namespace UnityEngine
{
	public static class Random
	{
		private static int s_Seed;
		private static System.Random s_Rng = new System.Random(0);

		/// <summary>Setting the seed restarts the sequence.</summary>
		public static int seed
		{
			get { return s_Seed; }
			set
			{
				s_Seed = value;
				s_Rng = new System.Random(value);
			}
		}

		/// <summary>A number in [0, 1], both ends included.</summary>
		public static float value
		{
			get { return (float)(s_Rng.Next(0, 16777217) / 16777216.0); }
		}

		/// <summary>An integer in [min, max): max is excluded; min when max &lt;= min.</summary>
		public static int Range(int min, int max)
		{
			if (max <= min) return min;
			return s_Rng.Next(min, max);
		}

		/// <summary>A float in [min, max], both ends included.</summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}

		/// <summary>A point inside the circle of radius 1.</summary>
		public static Vector2 insideUnitCircle
		{
			get
			{
				while (true)
				{
					Vector2 p = new Vector2(Range(-1f, 1f), Range(-1f, 1f));
					if (p.sqrMagnitude <= 1f) return p;
				}
			}
		}

		/// <summary>A point inside the sphere of radius 1.</summary>
		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 p = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if (p.sqrMagnitude <= 1f) return p;
				}
			}
		}

		/// <summary>A point on the sphere of radius 1.</summary>
		public static Vector3 onUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 p = insideUnitSphere;
					if (p.sqrMagnitude > 1e-6f) return p.normalized;
				}
			}
		}
	}
}
