// Stands in for NGUI's UISprite: a widget showing one sprite of an atlas. Here it keeps the atlas and the sprite name.
public class UISprite : UIWidget
{
	UIAtlas m_kAtlas;
	string m_strSpriteName = string.Empty;

	public UIAtlas atlas
	{
		get { return m_kAtlas; }
		set { m_kAtlas = value; }
	}

	public string spriteName
	{
		get { return m_strSpriteName; }
		set { m_strSpriteName = (value != null) ? value : string.Empty; }
	}
}
