// Stand-in for UnityEngine's SystemInfo and SleepTimeout (engine not available here): fixed answers of a device that runs image effects.
namespace UnityEngine
{
	public static class SystemInfo
	{
		public static bool supportsImageEffects { get { return true; } }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}
}
