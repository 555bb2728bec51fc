// Stands in for NGUI's UIWidget, the base of the drawn UI pieces (labels, sprites). Nothing is drawn here; a widget
// keeps its tint colour.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	Color m_color = Color.white;

	public Color color
	{
		get { return m_color; }
		set { m_color = value; }
	}
}
