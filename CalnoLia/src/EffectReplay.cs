using UnityEngine;

/// <summary>
/// A placed effect that can be played again from its start. A one-shot play lasts m_fDuration seconds.
/// </summary>
public class EffectReplay : MonoBehaviour
{
	public float m_fDuration = 1.0f;

	bool m_bPlaying;
	bool m_bLoop;
	bool m_bHideAtEnd;
	float m_fPlayTime;

	/// <summary>
	/// Restarts the effect. A looping effect plays until replayed again; a one-shot one stops after
	/// m_fDuration and, with _bHideAtEnd, hides its node.
	/// </summary>
	public void Replay(bool _bLoop, bool _bHideAtEnd)
	{
		m_bLoop = _bLoop;
		m_bHideAtEnd = _bHideAtEnd;
		m_fPlayTime = 0.0f;
		m_bPlaying = true;
	}

	void Update()
	{
		if (m_bPlaying == false || m_bLoop == true)
			return;

		m_fPlayTime += Time.deltaTime;
		if (m_fPlayTime < m_fDuration)
			return;

		m_bPlaying = false;
		if (m_bHideAtEnd)
			this.gameObject.SetActive(false);
	}
}
