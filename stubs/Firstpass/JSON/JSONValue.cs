// Stands in for Boomlagoon.JSON's JSONValue: one JSON value (text, number, true/false, object or array), kept as a
// Newtonsoft.Json token.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Boomlagoon.JSON
{
	public class JSONValue
	{
		internal JToken m_kToken;

		internal JSONValue(JToken kToken)
		{
			m_kToken = kToken;
		}

		// null when the value is no object.
		public JSONObject Obj
		{
			get { return (m_kToken is JObject) ? new JSONObject((JObject)m_kToken) : null; }
		}

		// NaN when the value is no number.
		public double Number
		{
			get { return (m_kToken.Type == JTokenType.Integer || m_kToken.Type == JTokenType.Float) ? (double)m_kToken : double.NaN; }
		}

		public static implicit operator JSONValue(string strValue)
		{
			return new JSONValue(new JValue(strValue));
		}

		// A whole number is written without a fraction: 1, not 1.0.
		public static implicit operator JSONValue(double dValue)
		{
			bool bWhole = Math.Floor(dValue) == dValue && Math.Abs(dValue) < 1e15;
			return new JSONValue(bWhole ? new JValue((long)dValue) : new JValue(dValue));
		}

		public static implicit operator JSONValue(bool bValue)
		{
			return new JSONValue(new JValue(bValue));
		}

		public static implicit operator JSONValue(JSONObject kObj)
		{
			return new JSONValue(kObj.m_kObject);
		}

		public override string ToString()
		{
			return m_kToken.ToString(Formatting.None);
		}

		// Dates stay text, as the game reads them.
		internal static JToken ParseToken(string strText)
		{
			try
			{
				using (JsonTextReader kReader = new JsonTextReader(new System.IO.StringReader(strText)))
				{
					kReader.DateParseHandling = DateParseHandling.None;
					return JToken.Load(kReader);
				}
			}
			catch (JsonException)
			{
				return null;
			}
		}
	}
}
