// Stands in for NGUI's TweenRotation: turns its node's local rotation from the Euler angles `from` to `to`.
using UnityEngine;

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float fFactor, bool bFinished)
	{
		transform.localRotation = Quaternion.Euler(from.x + (to.x - from.x) * fFactor, from.y + (to.y - from.y) * fFactor,
			from.z + (to.z - from.z) * fFactor);
	}
}
