// Stand-in for UnityEngine's Time and the coroutine yield types (engine not available here): a fixed 1/60 s frame scaled by timeScale.
using StandIn;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;

		public static float deltaTime { get; internal set; } = 1f / 60f;
		public static float time { get { return (float)now; } }
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static int frameCount { get { return Engine.FrameCount; } }
	}

	public class YieldInstruction
	{
		internal virtual bool IsDone => true;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal Engine.Routine routine;
		internal override bool IsDone => routine == null || routine.done;
	}
}
