// Stands in for NGUI's UILabel: a widget showing a text. Here it keeps the text for the scripts and the player's `show`.
public class UILabel : UIWidget
{
	string m_strText = string.Empty;

	public string text
	{
		get { return m_strText; }
		set { m_strText = (value != null) ? value : string.Empty; }
	}
}
