// Stand-in for the Unity engine (ScriptableObject, JsonUtility, attributes); not a copy of Unity.
using System;
using Newtonsoft.Json;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject
		{
			return (T)CreateInstance(typeof(T));
		}

		public static ScriptableObject CreateInstance(Type type)
		{
			ScriptableObject kObject = (ScriptableObject)Activator.CreateInstance(type, true);
			kObject.name = string.Empty;
			Engine.InvokeMessage(kObject, "Awake");
			Engine.InvokeMessage(kObject, "OnEnable");
			return kObject;
		}
	}

	// Unity's JSON reader, handed on to Newtonsoft.Json.
	public static class JsonUtility
	{
		public static T FromJson<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
