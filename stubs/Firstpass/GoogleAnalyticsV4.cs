// Stands in for the Google Analytics plugin's GoogleAnalyticsV4 component. Nothing is sent anywhere: each logged event
// is kept in m_listEvent. The scene object that carries it sets `instance` and lives across scene loads; coming back
// to that scene, the new copy gives way to the one already there.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	public static GoogleAnalyticsV4 instance = null;

	public List<EventHitBuilder> m_listEvent = new List<EventHitBuilder>();

	void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	public void LogEvent(EventHitBuilder kBuilder)
	{
		m_listEvent.Add(kBuilder);
	}
}
