// Stands in for NGUI's UIPlayTween: plays the tweens on its node, forward or in reverse.
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
	public void Play(bool bForward)
	{
		UITweener[] arrTweener = GetComponents<UITweener>();
		for (int i = 0; i < arrTweener.Length; i++)
			arrTweener[i].Play(bForward);
	}
}
