// Stands in for NGUI's UITweener, the base of the tweens: while enabled, it waits `delay` seconds, then moves its
// factor from 0 to 1 (forward) or 1 to 0 (reverse) over `duration` seconds and applies each step with Sample.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style
	{
		Once,
		Loop,
		PingPong,
	}

	public Style style = Style.Once;
	public float delay = 0f;
	public float duration = 1f;
	// Counts real time (Time.realtimeSinceStartup) instead of game time (Time.time).
	public bool ignoreTimeScale = true;
	// UIPlayTween plays only the tweens of its own group.

	bool m_bStarted = false;
	float m_fStartTime = 0f;
	float m_fLastTime = 0f;
	float m_fFactor = 0f;
	float m_fDirection = 1f;

	static float Clamp01(float fValue)
	{
		return (fValue < 0f) ? 0f : ((fValue > 1f) ? 1f : fValue);
	}

	float GetTime()
	{
		return ignoreTimeScale ? Time.realtimeSinceStartup : Time.time;
	}

	void Update()
	{
		float fNow = GetTime();
		if (!m_bStarted)
		{
			m_bStarted = true;
			m_fStartTime = fNow + delay;
			m_fLastTime = fNow;
		}
		float fDelta = fNow - m_fLastTime;
		m_fLastTime = fNow;
		if (fNow < m_fStartTime)
			return;
		if (fDelta > fNow - m_fStartTime)
			fDelta = fNow - m_fStartTime;

		m_fFactor += ((duration > 0f) ? fDelta / duration : 1f) * m_fDirection;
		if (style == Style.Once)
		{
			if ((m_fDirection > 0f && m_fFactor >= 1f) || (m_fDirection < 0f && m_fFactor <= 0f))
			{
				m_fFactor = Clamp01(m_fFactor);
				Sample(m_fFactor, true);
				enabled = false;
				return;
			}
		}
		else if (style == Style.Loop)
		{
			if (m_fFactor > 1f)
				m_fFactor -= (float)System.Math.Floor(m_fFactor);
			else if (m_fFactor < 0f)
				m_fFactor += (float)System.Math.Ceiling(-m_fFactor);
		}
		else
		{
			if (m_fFactor > 1f)
			{
				m_fFactor = 2f - m_fFactor;
				m_fDirection = -m_fDirection;
			}
			else if (m_fFactor < 0f)
			{
				m_fFactor = -m_fFactor;
				m_fDirection = -m_fDirection;
			}
		}
		Sample(m_fFactor, false);
	}

	// Starts (again) from the current factor towards the end of that direction, after `delay`.
	public void Play(bool bForward)
	{
		m_fDirection = bForward ? 1f : -1f;
		m_bStarted = false;
		enabled = true;
	}

	public void PlayForward()
	{
		Play(true);
	}

	// Back to the start of the current direction; the next play waits `delay` again.
	public void ResetToBeginning()
	{
		m_bStarted = false;
		m_fFactor = (m_fDirection > 0f) ? 0f : 1f;
		Sample(m_fFactor, false);
	}

	// Applies the tween at that factor (0 = start, 1 = end) without moving the tween's own factor.
	public void Sample(float fFactor, bool bFinished)
	{
		OnUpdate(Clamp01(fFactor), bFinished);
	}

	protected abstract void OnUpdate(float fFactor, bool bFinished);
}
