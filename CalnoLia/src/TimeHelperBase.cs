using UnityEngine;

/// <summary>
/// Measures real time (Time.realtimeSinceStartup) from its start; TimeHelperManager keeps it under a key.
/// A stop is final here: only TimeHelperFixed resumes, so only it pauses with the game.
/// </summary>
public class TimeHelperBase
{
	protected int m_iKey = -1;
	protected bool m_bRunning = false;
	protected float m_fStartTime = 0f;		// start of the current run
	protected float m_fElapsedTime = 0f;	// seconds of the runs before it

	public TimeHelperBase() : this(true)
	{
	}

	protected TimeHelperBase(bool bStart)
	{
		if (bStart)
			Run();
	}

	protected void Run()
	{
		m_fStartTime = Time.realtimeSinceStartup;
		m_bRunning = true;
	}

	public void SetKey(int iKey)
	{
		m_iKey = iKey;
	}

	public void Stop()
	{
		if (!m_bRunning)
			return;

		m_fElapsedTime += Time.realtimeSinceStartup - m_fStartTime;
		m_bRunning = false;
	}

	public float GetElapsedTimeToSecond()
	{
		if (m_bRunning)
			return m_fElapsedTime + (Time.realtimeSinceStartup - m_fStartTime);
		return m_fElapsedTime;
	}
}
