// Stand-in for the Unity engine (UnityEngine.GameObject); not a copy of Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	/// <summary>
	/// The layer is a plain field here and keeps any int, while Unity's layer property rejects
	/// values outside 0 to 31 with an error.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal List<Component> m_listComponent = new List<Component>();
		internal bool m_bActiveSelf = true;
		internal bool m_bAsset;
		internal bool m_bDontDestroyOnLoad;
		Transform m_kTransform;

		public int layer;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string strName, bool bInScene)
		{
			this.name = strName;
			m_kTransform = new Transform();
			m_kTransform.m_kGameObject = this;
			m_listComponent.Add(m_kTransform);
			if (bInScene)
			{
				Engine.g_listRoot.Add(this);
			}
			else
			{
				m_bAsset = true;
			}
		}

		public Transform transform
		{
			get { return m_kTransform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return m_bActiveSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (m_bAsset || m_bDestroyed)
				{
					return false;
				}
				for (Transform trans = m_kTransform; trans != null; trans = trans.parent)
				{
					if (trans.gameObject.m_bActiveSelf == false)
					{
						return false;
					}
				}
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (m_bActiveSelf == value)
			{
				return;
			}
			bool bWasActive = activeInHierarchy;
			m_bActiveSelf = value;
			Engine.OnActiveChanged(this, bWasActive);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component kComponent = Engine.CreateComponent(this, componentType);
			if (activeInHierarchy)
			{
				Engine.Activate(kComponent);
			}
			return kComponent;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component kComponent in m_listComponent)
			{
				if (type.IsInstanceOfType(kComponent) && !kComponent.m_bDestroyed)
				{
					return kComponent;
				}
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component kComponent in m_listComponent)
			{
				if (kComponent is T && !kComponent.m_bDestroyed)
				{
					list.Add((T)(object)kComponent);
				}
			}
			return list.ToArray();
		}

		public void SendMessage(string methodName)
		{
			Engine.SendMessage(this, methodName, null, SendMessageOptions.RequireReceiver);
		}

		// Finds an active object by name or by path ("A/B/C"; a leading "/" means A is a root).
		public static GameObject Find(string name)
		{
			bool bRootOnly = name.StartsWith("/");
			string strPath = bRootOnly ? name.Substring(1) : name;
			int iSlash = strPath.IndexOf('/');
			string strFirst = iSlash < 0 ? strPath : strPath.Substring(0, iSlash);
			string strRest = iSlash < 0 ? null : strPath.Substring(iSlash + 1);
			foreach (GameObject obj in Engine.AllSceneObjects())
			{
				if (obj.name != strFirst || obj.activeInHierarchy == false)
				{
					continue;
				}
				if (bRootOnly && obj.transform.parent != null)
				{
					continue;
				}
				if (strRest == null)
				{
					return obj;
				}
				Transform trans = obj.transform.Find(strRest);
				if (trans != null && trans.gameObject.activeInHierarchy)
				{
					return trans.gameObject;
				}
			}
			return null;
		}
	}
}
