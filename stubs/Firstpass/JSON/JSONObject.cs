// Stands in for Boomlagoon.JSON's JSONObject: a JSON object of named values, kept in the order they were added.
// Parse and ToString hand the JSON text on to Newtonsoft.Json.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Boomlagoon.JSON
{
	public class JSONObject : IEnumerable<KeyValuePair<string, JSONValue>>
	{
		List<string> m_listKey = new List<string>();
		Dictionary<string, JSONValue> m_dicValue = new Dictionary<string, JSONValue>();

		public JSONObject()
		{
		}

		// null when the text is no JSON object.
		public static JSONObject Parse(string strText)
		{
			JObject kObj = JSONValue.ParseToken(strText) as JObject;
			return (kObj != null) ? FromToken(kObj) : null;
		}

		internal static JSONObject FromToken(JObject kObj)
		{
			JSONObject kResult = new JSONObject();
			foreach (JProperty kProperty in kObj.Properties())
				kResult.Add(kProperty.Name, JSONValue.FromToken(kProperty.Value));
			return kResult;
		}

		public int Count
		{
			get { return m_listKey.Count; }
		}

		// Adding a name that is already there replaces its value.
		public void Add(string strKey, JSONValue kValue)
		{
			if (!m_dicValue.ContainsKey(strKey))
				m_listKey.Add(strKey);
			m_dicValue[strKey] = (kValue != null) ? kValue : new JSONValue(JSONValueType.Null);
		}

		public void Remove(string strKey)
		{
			if (m_dicValue.Remove(strKey))
				m_listKey.Remove(strKey);
		}

		public void Clear()
		{
			m_listKey.Clear();
			m_dicValue.Clear();
		}

		public bool ContainsKey(string strKey)
		{
			return m_dicValue.ContainsKey(strKey);
		}

		public JSONValue this[string strKey]
		{
			get { return GetValue(strKey); }
			set { Add(strKey, value); }
		}

		// null when the name is missing.
		public JSONValue GetValue(string strKey)
		{
			JSONValue kValue;
			return m_dicValue.TryGetValue(strKey, out kValue) ? kValue : null;
		}

		// null when missing or not a string.
		public string GetString(string strKey)
		{
			JSONValue kValue = GetValue(strKey);
			return (kValue != null && kValue.Type == JSONValueType.String) ? kValue.Str : null;
		}

		// NaN when missing or not a number.
		public double GetNumber(string strKey)
		{
			JSONValue kValue = GetValue(strKey);
			return (kValue != null && kValue.Type == JSONValueType.Number) ? kValue.Number : double.NaN;
		}

		// false when missing or not a boolean.
		public bool GetBoolean(string strKey)
		{
			JSONValue kValue = GetValue(strKey);
			return kValue != null && kValue.Type == JSONValueType.Boolean && kValue.Boolean;
		}

		// null when missing or not an object.
		public JSONObject GetObject(string strKey)
		{
			JSONValue kValue = GetValue(strKey);
			return (kValue != null && kValue.Type == JSONValueType.Object) ? kValue.Obj : null;
		}

		// null when missing or not an array.
		public JSONArray GetArray(string strKey)
		{
			JSONValue kValue = GetValue(strKey);
			return (kValue != null && kValue.Type == JSONValueType.Array) ? kValue.Array : null;
		}

		public IEnumerator<KeyValuePair<string, JSONValue>> GetEnumerator()
		{
			for (int i = 0; i < m_listKey.Count; i++)
				yield return new KeyValuePair<string, JSONValue>(m_listKey[i], m_dicValue[m_listKey[i]]);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		// JSON text of the object.
		public override string ToString()
		{
			StringWriter kText = new StringWriter(CultureInfo.InvariantCulture);
			using (JsonTextWriter kWriter = new JsonTextWriter(kText))
				Write(kWriter);
			return kText.ToString();
		}

		internal void Write(JsonWriter kWriter)
		{
			kWriter.WriteStartObject();
			for (int i = 0; i < m_listKey.Count; i++)
			{
				kWriter.WritePropertyName(m_listKey[i]);
				m_dicValue[m_listKey[i]].Write(kWriter);
			}
			kWriter.WriteEndObject();
		}
	}
}
