using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the actors of the scene. A model becomes an actor through AttachActor.
/// </summary>
public class ActorManager : MonoBehaviour
{
	public static ActorManager instance;

	List<Actor> m_listActor = new List<Actor>();

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	/// <summary>
	/// Gives the object an Actor (or uses the one it has) and registers it. Null for no object.
	/// </summary>
	public Actor AttachActor(GameObject _objInstance)
	{
		if (_objInstance == null)
			return null;

		Actor kActor = _objInstance.GetComponent<Actor>();
		if (kActor == null)
			kActor = _objInstance.AddComponent<Actor>();

		if (m_listActor.Contains(kActor) == false)
			m_listActor.Add(kActor);

		return kActor;
	}

	public void RemoveActor(Actor _kActor)
	{
		m_listActor.Remove(_kActor);
	}
}
