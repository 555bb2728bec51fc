// Stand-in for the Unity engine (yield instructions and Coroutine); not a copy of Unity.
using System;
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	// Waits in game time (scaled by Time.timeScale).
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_fSeconds;

		public WaitForSeconds(float seconds)
		{
			m_fSeconds = seconds;
		}
	}

	public abstract class CustomYieldInstruction
	{
		public abstract bool keepWaiting { get; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_kOwner;
		internal IEnumerator m_kRoutine;
		internal string m_strMethodName;
		internal bool m_bDone;

		// What the routine waits for: the frame, the game time, a nested coroutine or a custom instruction.
		internal int m_iResumeFrame;
		internal double m_dResumeTime;
		internal Coroutine m_kWaitChild;
		internal CustomYieldInstruction m_kWaitCustom;

		internal Coroutine(MonoBehaviour kOwner, IEnumerator kRoutine, string strMethodName)
		{
			m_kOwner = kOwner;
			m_kRoutine = kRoutine;
			m_strMethodName = strMethodName;
		}
	}
}
