/*
 * Plays UI sounds through one AudioSource on an object that is created on first use and survives
 * scene loads. Each clip is loaded from Resources the first time its sound is requested.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the UI sounds (clips "Sound/UI/<eUISound name>"). Made on first use and kept across
/// scenes.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public const string STR_UI_SOUND_FOLDER = "Sound/UI/";

	static SoundManager ms_kInst = null;

	public static SoundManager kInst
	{
		get
		{
			if (ms_kInst == null)
			{
				GameObject obj = new GameObject("SoundManager");
				DontDestroyOnLoad(obj);
				ms_kInst = obj.AddComponent<SoundManager>();
			}
			return ms_kInst;
		}
	}

	AudioSource m_audioUI;
	Dictionary<eUISound, AudioClip> m_dicUIClip = new Dictionary<eUISound, AudioClip>();

	void Awake()
	{
		m_audioUI = gameObject.AddComponent<AudioSource>();
	}

	public void PlayUISound(eUISound eSound)
	{
		AudioClip clip;
		if (m_dicUIClip.TryGetValue(eSound, out clip) == false)
		{
			clip = ResourceManager.Load<AudioClip>(STR_UI_SOUND_FOLDER + eSound.ToString());
			// The result is cached even when it is null, so a missing clip is looked up only once
			// and afterwards simply stays silent.
			m_dicUIClip.Add(eSound, clip);
		}

		if (clip != null)
			m_audioUI.PlayOneShot(clip);
	}
}
