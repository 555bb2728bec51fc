// Stand-in for the Unity engine (UnityEngine.WWW): a real HTTP request, made at once when created; not a copy of Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction
	{
		const int TIMEOUT_MS = 10000;

		byte[] m_arrBytes = new byte[0];
		string m_strError;

		public WWW(string url, byte[] postData)
		{
			try
			{
				HttpWebRequest kRequest = (HttpWebRequest)WebRequest.Create(url);
				kRequest.Timeout = TIMEOUT_MS;
				if (postData != null)
				{
					kRequest.Method = "POST";
					kRequest.ContentType = "application/x-www-form-urlencoded";
					kRequest.ContentLength = postData.Length;
					using (Stream kStream = kRequest.GetRequestStream())
					{
						kStream.Write(postData, 0, postData.Length);
					}
				}
				using (HttpWebResponse kResponse = (HttpWebResponse)kRequest.GetResponse())
				{
					m_arrBytes = ReadAll(kResponse);
				}
			}
			catch (WebException ex)
			{
				HttpWebResponse kResponse = ex.Response as HttpWebResponse;
				if (kResponse != null)
				{
					m_strError = (int)kResponse.StatusCode + " " + kResponse.StatusDescription;
					m_arrBytes = ReadAll(kResponse);
					kResponse.Close();
				}
				else
				{
					m_strError = ex.Message;
				}
			}
			catch (Exception ex)
			{
				m_strError = ex.Message;
			}
		}

		static byte[] ReadAll(HttpWebResponse kResponse)
		{
			using (Stream kStream = kResponse.GetResponseStream())
			using (MemoryStream kMemory = new MemoryStream())
			{
				kStream.CopyTo(kMemory);
				return kMemory.ToArray();
			}
		}

		public string error
		{
			get { return m_strError; }
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(m_arrBytes); }
		}

		public override bool keepWaiting
		{
			get { return false; }
		}
	}
}
