// Stands in for NGUI's UITweener, the base of the tweens: while enabled, it waits `delay` seconds of real time, then
// moves its factor from 0 to 1 (forward) or 1 to 0 (reverse) over `duration` seconds, applies each step with Sample,
// and stops at the end.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float delay = 0f;
	public float duration = 1f;

	bool m_bStarted = false;
	float m_fStartTime = 0f;
	float m_fLastTime = 0f;
	float m_fFactor = 0f;
	float m_fDirection = 1f;

	static float Clamp01(float fValue)
	{
		return (fValue < 0f) ? 0f : ((fValue > 1f) ? 1f : fValue);
	}

	void Update()
	{
		float fNow = Time.realtimeSinceStartup;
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
		if ((m_fDirection > 0f && m_fFactor >= 1f) || (m_fDirection < 0f && m_fFactor <= 0f))
		{
			m_fFactor = Clamp01(m_fFactor);
			Sample(m_fFactor, true);
			enabled = false;
			return;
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
