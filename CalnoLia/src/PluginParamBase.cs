using Boomlagoon.JSON;

/// <summary>
/// One native request: its action and key/value pairs under PluginStringKey keys, handed to the
/// platform side as one JSON text.
/// </summary>
public class PluginParamBase
{
	private PluginAction m_eAction;
	private JSONObject m_kParam = new JSONObject();

	public PluginParamBase(PluginAction eAction)
	{
		m_eAction = eAction;
		m_kParam.Add(PluginStringKey.action, m_eAction.ToString());
	}

	public void addParam(string strKey, string strValue)
	{
		m_kParam.Add(strKey, strValue);
	}

	public PluginAction getAction()
	{
		return m_eAction;
	}

	public string getParamString()
	{
		return m_kParam.ToString();
	}
}
