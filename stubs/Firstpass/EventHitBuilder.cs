// Stands in for the Google Analytics plugin's EventHitBuilder: the category and action of one event hit, set in a chain.
public class EventHitBuilder
{
	string m_strEventCategory = string.Empty;
	string m_strEventAction = string.Empty;

	public EventHitBuilder SetEventCategory(string strCategory)
	{
		m_strEventCategory = strCategory;
		return this;
	}

	public EventHitBuilder SetEventAction(string strAction)
	{
		m_strEventAction = strAction;
		return this;
	}

	public string GetEventCategory()
	{
		return m_strEventCategory;
	}

	public string GetEventAction()
	{
		return m_strEventAction;
	}
}
