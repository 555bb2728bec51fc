// Stands in for NGUI's UIPlayTween: plays the tweens of one group on a target node (and its children when asked),
// forward or in reverse, and remembers the direction it last played.
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
	// Its own node when not set.
	public GameObject tweenTarget;
	public int tweenGroup = 0;
	public bool includeChildren = false;

	// 1 after Play(true), -1 after Play(false), 0 before any play.
	public int lastDirection = 0;

	public void Play(bool bForward)
	{
		lastDirection = bForward ? 1 : -1;
		GameObject objTarget = (tweenTarget != null) ? tweenTarget : gameObject;
		PlayOn(objTarget.transform, bForward);
	}

	void PlayOn(Transform trans, bool bForward)
	{
		UITweener[] arrTweener = trans.GetComponents<UITweener>();
		for (int i = 0; i < arrTweener.Length; i++)
		{
			if (arrTweener[i].tweenGroup == tweenGroup)
				arrTweener[i].Play(bForward);
		}
		if (!includeChildren)
			return;
		for (int i = 0; i < trans.childCount; i++)
			PlayOn(trans.GetChild(i), bForward);
	}
}
