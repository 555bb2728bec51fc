// Stands in for Boomlagoon.JSON's JSONObject: a JSON object of named values, kept as a Newtonsoft.Json object;
// Parse and ToString hand the JSON text on to Newtonsoft.Json.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Boomlagoon.JSON
{
	public class JSONObject
	{
		internal JObject m_kObject;

		public JSONObject() : this(new JObject())
		{
		}

		internal JSONObject(JObject kObject)
		{
			m_kObject = kObject;
		}

		// null when the text is no JSON object.
		public static JSONObject Parse(string strText)
		{
			JObject kObject = JSONValue.ParseToken(strText) as JObject;
			return (kObject != null) ? new JSONObject(kObject) : null;
		}

		// Adding a name that is already there replaces its value.
		public void Add(string strKey, JSONValue kValue)
		{
			m_kObject[strKey] = (kValue != null) ? kValue.m_kToken : JValue.CreateNull();
		}

		public bool ContainsKey(string strKey)
		{
			return m_kObject.ContainsKey(strKey);
		}

		// null when the name is missing or holds no text.
		public string GetString(string strKey)
		{
			JToken kToken = m_kObject[strKey];
			return (kToken != null && kToken.Type == JTokenType.String) ? (string)kToken : null;
		}

		// NaN when the name is missing or holds no number.
		public double GetNumber(string strKey)
		{
			JToken kToken = m_kObject[strKey];
			return (kToken != null) ? new JSONValue(kToken).Number : double.NaN;
		}

		public bool GetBoolean(string strKey)
		{
			JToken kToken = m_kObject[strKey];
			return kToken != null && kToken.Type == JTokenType.Boolean && (bool)kToken;
		}

		public JSONObject GetObject(string strKey)
		{
			JObject kObject = m_kObject[strKey] as JObject;
			return (kObject != null) ? new JSONObject(kObject) : null;
		}

		public JSONArray GetArray(string strKey)
		{
			JArray kArray = m_kObject[strKey] as JArray;
			return (kArray != null) ? new JSONArray(kArray) : null;
		}

		public override string ToString()
		{
			return m_kObject.ToString(Formatting.None);
		}
	}
}
