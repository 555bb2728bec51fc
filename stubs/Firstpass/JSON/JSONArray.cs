// Stands in for Boomlagoon.JSON's JSONArray: a JSON array of values. Parse and ToString hand the JSON text on to
// Newtonsoft.Json.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Boomlagoon.JSON
{
	public class JSONArray : IEnumerable<JSONValue>
	{
		List<JSONValue> m_listValue = new List<JSONValue>();

		public JSONArray()
		{
		}

		// null when the text is no JSON array.
		public static JSONArray Parse(string strText)
		{
			JArray kArray = JSONValue.ParseToken(strText) as JArray;
			return (kArray != null) ? FromToken(kArray) : null;
		}

		internal static JSONArray FromToken(JArray kArray)
		{
			JSONArray kResult = new JSONArray();
			foreach (JToken kToken in kArray)
				kResult.Add(JSONValue.FromToken(kToken));
			return kResult;
		}

		public int Length
		{
			get { return m_listValue.Count; }
		}

		public JSONValue this[int iIndex]
		{
			get { return m_listValue[iIndex]; }
			set { m_listValue[iIndex] = value; }
		}

		public void Add(JSONValue kValue)
		{
			m_listValue.Add((kValue != null) ? kValue : new JSONValue(JSONValueType.Null));
		}

		public void Remove(int iIndex)
		{
			m_listValue.RemoveAt(iIndex);
		}

		public void Clear()
		{
			m_listValue.Clear();
		}

		public IEnumerator<JSONValue> GetEnumerator()
		{
			return m_listValue.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		// JSON text of the array.
		public override string ToString()
		{
			StringWriter kText = new StringWriter(CultureInfo.InvariantCulture);
			using (JsonTextWriter kWriter = new JsonTextWriter(kText))
				Write(kWriter);
			return kText.ToString();
		}

		internal void Write(JsonWriter kWriter)
		{
			kWriter.WriteStartArray();
			for (int i = 0; i < m_listValue.Count; i++)
				m_listValue[i].Write(kWriter);
			kWriter.WriteEndArray();
		}
	}
}
