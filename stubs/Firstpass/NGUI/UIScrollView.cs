// Stands in for NGUI's UIScrollView: a clipped area whose content is dragged by moving the scroll view's node.
// Nothing is dragged here; ResetPosition moves the node back to where it first stood, showing the content's start.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	bool m_bStartSaved = false;
	Vector3 m_vStartPosition;

	void Awake()
	{
		SaveStartPosition();
	}

	void SaveStartPosition()
	{
		if (m_bStartSaved)
			return;
		m_bStartSaved = true;
		m_vStartPosition = transform.localPosition;
	}

	public void ResetPosition()
	{
		SaveStartPosition();
		transform.localPosition = m_vStartPosition;
	}
}
