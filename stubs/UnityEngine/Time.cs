// Stand-in for the Unity engine (UnityEngine.Time): simulated frames of 1/30 s; not a copy of Unity.
namespace UnityEngine
{
	public static class Time
	{
		public const float FRAME_SECONDS = 1f / 30f;

		internal static double g_dTime;
		internal static double g_dUnscaledTime;
		internal static int g_iFrameCount;

		public static float timeScale = 1f;

		public static float deltaTime
		{
			// Fixed per frame here; Unity measures real frame time.
			get { return FRAME_SECONDS * timeScale; }
		}

		public static float realtimeSinceStartup
		{
			get { return (float)g_dUnscaledTime; }
		}

		public static int frameCount
		{
			get { return g_iFrameCount; }
		}

		internal static void Reset()
		{
			g_dTime = 0;
			g_dUnscaledTime = 0;
			g_iFrameCount = 0;
			timeScale = 1f;
		}

		internal static void Advance()
		{
			g_iFrameCount++;
			g_dTime += deltaTime;
			g_dUnscaledTime += FRAME_SECONDS;
		}
	}
}
