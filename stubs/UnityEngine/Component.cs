// Stand-in for the Unity engine (Component, Behaviour, MonoBehaviour); not a copy of Unity.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_kGameObject;
		// Private fields a view set; Instantiate copies them like serialized fields.
		internal HashSet<string> m_setViewField;

		public GameObject gameObject
		{
			get { return m_kGameObject; }
		}

		public Transform transform
		{
			get { return m_kGameObject == null ? null : m_kGameObject.transform; }
		}

		internal override string GetName()
		{
			return m_kGameObject == null ? string.Empty : m_kGameObject.name;
		}

		internal override void SetName(string strName)
		{
			if (m_kGameObject != null)
			{
				m_kGameObject.name = strName;
			}
		}

		public T GetComponent<T>()
		{
			return m_kGameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>()
		{
			return m_kGameObject.GetComponents<T>();
		}
	}

	public class Behaviour : Component
	{
		internal bool m_bEnabled = true;

		public bool enabled
		{
			get { return m_bEnabled; }
			set
			{
				if (m_bEnabled == value)
				{
					return;
				}
				m_bEnabled = value;
				Engine.OnEnabledChanged(this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_bAwoken;
		internal bool m_bOnEnableCalled;
		internal bool m_bStarted;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine, null);
		}

		/// <summary>
		/// Unity also accepts StartCoroutine(string, object) to pass an argument; here only the
		/// name is taken, so a one-parameter method found by name gets null or its type's default.
		/// </summary>
		public Coroutine StartCoroutine(string methodName)
		{
			IEnumerator routine = Engine.InvokeMethod(this, methodName) as IEnumerator;
			if (routine == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Engine.StartCoroutine(this, routine, methodName);
		}

		public void StopCoroutine(string methodName)
		{
			Engine.StopCoroutines(this, kCoroutine => kCoroutine.m_strMethodName == methodName);
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutines(this, kCoroutine => true);
		}
	}
}
