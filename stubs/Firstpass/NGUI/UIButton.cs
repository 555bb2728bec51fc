// Stands in for NGUI's UIButton. A click reaches a screen as the player's `send` (a SendMessage to the button's node),
// so the button here keeps its state and tints the widget on its node: the default colour while enabled, the disabled
// colour while not, and shows its normal sprite on that node's sprite.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public Color disabledColor = Color.gray;

	bool m_bInit = false;
	bool m_bIsEnabled = true;
	Color m_defaultColor = Color.white;
	string m_strNormalSprite = string.Empty;

	void Awake()
	{
		Init();
	}

	// The default colour and the normal sprite start as the widget shows them.
	void Init()
	{
		if (m_bInit)
			return;
		m_bInit = true;
		UIWidget kWidget = GetComponent<UIWidget>();
		if (kWidget != null)
			m_defaultColor = kWidget.color;
		UISprite kSprite = kWidget as UISprite;
		if (kSprite != null)
			m_strNormalSprite = kSprite.spriteName;
	}

	void UpdateColor()
	{
		UIWidget kWidget = GetComponent<UIWidget>();
		if (kWidget != null)
			kWidget.color = m_bIsEnabled ? m_defaultColor : disabledColor;
	}

	public bool isEnabled
	{
		get { return m_bIsEnabled; }
		set
		{
			Init();
			m_bIsEnabled = value;
			UpdateColor();
		}
	}

	public Color defaultColor
	{
		get
		{
			Init();
			return m_defaultColor;
		}
		set
		{
			Init();
			m_defaultColor = value;
			UpdateColor();
		}
	}

	public string normalSprite
	{
		get
		{
			Init();
			return m_strNormalSprite;
		}
		set
		{
			Init();
			m_strNormalSprite = value;
			UISprite kSprite = GetComponent<UIWidget>() as UISprite;
			if (kSprite != null)
				kSprite.spriteName = value;
		}
	}
}
