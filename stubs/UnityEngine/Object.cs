// Stand-in for the Unity engine (UnityEngine.Object); not a copy of Unity: a small engine of its own.
using System;

namespace UnityEngine
{
	public class Object
	{
		static int ms_iNextID = 1;

		string m_strName = string.Empty;
		int m_iInstanceID = ms_iNextID++;
		internal bool m_bDestroyed;

		public string name
		{
			get { return GetName(); }
			set { SetName(value); }
		}

		internal virtual string GetName()
		{
			return m_strName;
		}

		internal virtual void SetName(string strName)
		{
			m_strName = strName;
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		public override bool Equals(object other)
		{
			Object obj = other as Object;
			if (other != null && ReferenceEquals(obj, null))
			{
				return false;
			}
			return this == obj;
		}

		public override int GetHashCode()
		{
			return m_iInstanceID;
		}

		static bool IsNull(Object obj)
		{
			return ReferenceEquals(obj, null) || obj.m_bDestroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool bNullX = IsNull(x);
			bool bNullY = IsNull(y);
			if (bNullX || bNullY)
			{
				return bNullX && bNullY;
			}
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public static implicit operator bool(Object obj)
		{
			return !IsNull(obj);
		}

		public static Object Instantiate(Object original)
		{
			return Engine.Instantiate(original);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Engine.Instantiate(original);
		}

		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			Engine.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Transform trans = Engine.TransformOf(target);
			// Unity applies DontDestroyOnLoad only to a root object and warns otherwise, while
			// here a child marks its whole root as kept.
			if (trans != null)
			{
				trans.root.gameObject.m_bDontDestroyOnLoad = true;
			}
		}
	}
}
