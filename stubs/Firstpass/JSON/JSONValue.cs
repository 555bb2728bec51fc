// Stands in for Boomlagoon.JSON's JSONValue: one JSON value (string, number, object, array, boolean or null).
// Reading and writing JSON text is handed on to Newtonsoft.Json.
using System;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Boomlagoon.JSON
{
	public enum JSONValueType
	{
		String,
		Number,
		Object,
		Array,
		Boolean,
		Null,
	}

	public class JSONValue
	{
		public JSONValueType Type { get; private set; }
		public string Str { get; set; }
		public double Number { get; set; }
		public JSONObject Obj { get; set; }
		public JSONArray Array { get; set; }
		public bool Boolean { get; set; }

		public JSONValue(JSONValueType eType)
		{
			Type = eType;
		}

		public JSONValue(string strValue)
		{
			Type = (strValue != null) ? JSONValueType.String : JSONValueType.Null;
			Str = strValue;
		}

		public JSONValue(double dValue)
		{
			Type = JSONValueType.Number;
			Number = dValue;
		}

		public JSONValue(JSONObject kObj)
		{
			Type = (kObj != null) ? JSONValueType.Object : JSONValueType.Null;
			Obj = kObj;
		}

		public JSONValue(JSONArray kArray)
		{
			Type = (kArray != null) ? JSONValueType.Array : JSONValueType.Null;
			Array = kArray;
		}

		public JSONValue(bool bValue)
		{
			Type = JSONValueType.Boolean;
			Boolean = bValue;
		}

		public static implicit operator JSONValue(string strValue)
		{
			return new JSONValue(strValue);
		}

		public static implicit operator JSONValue(double dValue)
		{
			return new JSONValue(dValue);
		}

		public static implicit operator JSONValue(JSONObject kObj)
		{
			return new JSONValue(kObj);
		}

		public static implicit operator JSONValue(JSONArray kArray)
		{
			return new JSONValue(kArray);
		}

		public static implicit operator JSONValue(bool bValue)
		{
			return new JSONValue(bValue);
		}

		// JSON text of this value.
		public override string ToString()
		{
			StringWriter kText = new StringWriter(CultureInfo.InvariantCulture);
			using (JsonTextWriter kWriter = new JsonTextWriter(kText))
				Write(kWriter);
			return kText.ToString();
		}

		internal void Write(JsonWriter kWriter)
		{
			switch (Type)
			{
			case JSONValueType.String:
				kWriter.WriteValue(Str);
				break;
			case JSONValueType.Number:
				// Whole numbers are written without a fraction (1, not 1.0), as the server reads them as integers.
				if (Math.Floor(Number) == Number && Math.Abs(Number) < 9007199254740992.0)
					kWriter.WriteValue((long)Number);
				else
					kWriter.WriteValue(Number);
				break;
			case JSONValueType.Object:
				Obj.Write(kWriter);
				break;
			case JSONValueType.Array:
				Array.Write(kWriter);
				break;
			case JSONValueType.Boolean:
				kWriter.WriteValue(Boolean);
				break;
			default:
				kWriter.WriteNull();
				break;
			}
		}

		// Dates stay text and numbers become doubles, as JSON text has them.
		internal static JToken ParseToken(string strText)
		{
			if (string.IsNullOrEmpty(strText))
				return null;
			try
			{
				using (JsonTextReader kReader = new JsonTextReader(new StringReader(strText)))
				{
					kReader.DateParseHandling = DateParseHandling.None;
					kReader.FloatParseHandling = FloatParseHandling.Double;
					JToken kToken = JToken.ReadFrom(kReader);
					// Text after the value makes it no JSON value.
					if (kReader.Read() && kReader.TokenType != JsonToken.Comment)
						return null;
					return kToken;
				}
			}
			catch (JsonReaderException)
			{
				return null;
			}
		}

		internal static JSONValue FromToken(JToken kToken)
		{
			switch (kToken.Type)
			{
			case JTokenType.Object:
				return new JSONValue(JSONObject.FromToken((JObject)kToken));
			case JTokenType.Array:
				return new JSONValue(JSONArray.FromToken((JArray)kToken));
			case JTokenType.Integer:
			case JTokenType.Float:
				return new JSONValue(Convert.ToDouble(((JValue)kToken).Value, CultureInfo.InvariantCulture));
			case JTokenType.Boolean:
				return new JSONValue((bool)((JValue)kToken).Value);
			case JTokenType.Null:
				return new JSONValue(JSONValueType.Null);
			default:
				return new JSONValue(Convert.ToString(((JValue)kToken).Value, CultureInfo.InvariantCulture));
			}
		}
	}
}
