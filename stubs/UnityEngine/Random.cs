// Stand-in for UnityEngine's Random (engine not available here): System.Random, seeded from UNITY_SEED when it is set.
using System;

namespace UnityEngine
{
	public static class Random
	{
		static System.Random rng = Make();

		static System.Random Make()
		{
			string seed = Environment.GetEnvironmentVariable("UNITY_SEED");
			int n;
			return seed != null && int.TryParse(seed, out n) ? new System.Random(n) : new System.Random();
		}

		// 0..1, both ends included.
		public static float value { get { return (float)(rng.Next() / (double)(int.MaxValue - 1)); } }

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 v = new Vector3(value * 2f - 1f, value * 2f - 1f, value * 2f - 1f);
					if (v.sqrMagnitude <= 1f)
						return v;
				}
			}
		}

		// min..max, both ends included.
		public static float Range(float min, float max) { return min + (max - min) * value; }

		// min included, max excluded; when max < min the result lies in (max, min]; min when they are equal.
		public static int Range(int min, int max)
		{
			if (max > min) return min + rng.Next(max - min);
			if (max < min) return min - rng.Next(min - max);
			return min;
		}
	}
}
