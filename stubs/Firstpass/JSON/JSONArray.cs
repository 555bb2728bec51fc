// Stands in for Boomlagoon.JSON's JSONArray: a list of JSON values, kept as a Newtonsoft.Json array.
using Newtonsoft.Json.Linq;

namespace Boomlagoon.JSON
{
	public class JSONArray
	{
		JArray m_kArray;

		internal JSONArray(JArray kArray)
		{
			m_kArray = kArray;
		}

		public int Length
		{
			get { return m_kArray.Count; }
		}

		public JSONValue this[int iIndex]
		{
			get { return new JSONValue(m_kArray[iIndex]); }
		}
	}
}
