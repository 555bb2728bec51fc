// Stand-in for the Unity engine (UnityEngine.Transform: the node tree); not a copy of Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal List<Transform> m_listChild = new List<Transform>();
		internal Transform m_kParent;

		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal Transform()
		{
		}

		public Transform parent
		{
			get { return m_kParent; }
			set { SetParent(value); }
		}

		public Transform root
		{
			get
			{
				Transform trans = this;
				while (trans.m_kParent != null)
				{
					trans = trans.m_kParent;
				}
				return trans;
			}
		}

		public int childCount
		{
			get { return m_listChild.Count; }
		}

		public Transform GetChild(int index)
		{
			// An index outside 0 to childCount - 1 throws the list's ArgumentOutOfRangeException
			// here; Unity throws its own out-of-bounds exception.
			return m_listChild[index];
		}

		// Keeps the world position, rotation and scale.
		public void SetParent(Transform parent)
		{
			if (m_kParent == parent)
			{
				return;
			}
			Vector3 vPosition = position;
			Quaternion qRotation = rotation;
			Vector3 vScale = lossyScale;
			bool bWasActive = gameObject.activeInHierarchy;
			if (m_kParent != null)
			{
				m_kParent.m_listChild.Remove(this);
			}
			else
			{
				Engine.g_listRoot.Remove(gameObject);
			}
			m_kParent = parent;
			if (parent != null)
			{
				parent.m_listChild.Add(this);
				Engine.SetAsset(gameObject, parent.gameObject.m_bAsset);
			}
			else if (gameObject.m_bAsset == false)
			{
				Engine.g_listRoot.Add(gameObject);
			}
			position = vPosition;
			rotation = qRotation;
			Vector3 vParentScale = parent == null ? Vector3.one : parent.lossyScale;
			localScale = new Vector3(Divide(vScale.x, vParentScale.x), Divide(vScale.y, vParentScale.y), Divide(vScale.z, vParentScale.z));
			Engine.OnActiveChanged(gameObject, bWasActive);
		}

		static float Divide(float f, float fBy)
		{
			return fBy == 0f ? 0f : f / fBy;
		}

		public Vector3 position
		{
			get
			{
				if (m_kParent == null)
				{
					return localPosition;
				}
				return m_kParent.position + m_kParent.rotation * Vector3.Scale(m_kParent.lossyScale, localPosition);
			}
			set
			{
				if (m_kParent == null)
				{
					localPosition = value;
					return;
				}
				Vector3 vLocal = Quaternion.Inverse(m_kParent.rotation) * (value - m_kParent.position);
				Vector3 vScale = m_kParent.lossyScale;
				localPosition = new Vector3(Divide(vLocal.x, vScale.x), Divide(vLocal.y, vScale.y), Divide(vLocal.z, vScale.z));
			}
		}

		public Quaternion rotation
		{
			get { return m_kParent == null ? localRotation : m_kParent.rotation * localRotation; }
			set { localRotation = m_kParent == null ? value : Quaternion.Inverse(m_kParent.rotation) * value; }
		}

		public Vector3 lossyScale
		{
			get { return m_kParent == null ? localScale : Vector3.Scale(m_kParent.lossyScale, localScale); }
		}

		// Relative path of child names ("A/B"); null when a step is missing.
		public Transform Find(string n)
		{
			Transform trans = this;
			foreach (string strName in n.Split('/'))
			{
				Transform kFound = null;
				foreach (Transform kChild in trans.m_listChild)
				{
					if (kChild.name == strName)
					{
						kFound = kChild;
						break;
					}
				}
				if (kFound == null)
				{
					return null;
				}
				trans = kFound;
			}
			return trans;
		}
	}
}
