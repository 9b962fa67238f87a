// Stand-in for UnityEngine's Mathf (engine not available here): the float helpers the game calls.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Deg2Rad = PI * 2f / 360f;
		public const float Rad2Deg = 1f / Deg2Rad;

		public static float Abs(float f) { return Math.Abs(f); }
		public static float Atan(float f) { return (float)Math.Atan(f); }
		public static float Tan(float f) { return (float)Math.Tan(f); }

		public static float Clamp(float value, float min, float max)
		{
			if (value < min) return min;
			if (value > max) return max;
			return value;
		}

		public static float Max(float a, float b) { return a > b ? a : b; }
		public static float Clamp01(float value) { return Clamp(value, 0f, 1f); }

		public static float Lerp(float from, float to, float t) { return from + (to - from) * Clamp01(t); }

		// Goes 0 -> length -> 0 as t grows.
		public static float PingPong(float t, float length)
		{
			float len2 = length * 2f;
			float r = t - (float)Math.Floor(t / len2) * len2;
			return length - Math.Abs(r - length);
		}

		// Halves go to the even number, as Unity's does.
		public static float Round(float f) { return (float)Math.Round(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}
}
