using System;

/// <summary>
/// The store's answer to a payment, as JsonUtility reads it: {"result":{"code", "message", "txid", "receipt"}}.
/// Code "0" is a completed payment.
/// </summary>
public class IapResponse
{
	[Serializable]
	public class Result
	{
		public string code;
		public string message;
		public string txid;
		public string receipt;
	}

	[Serializable]
	public class Response
	{
		public Result result;
	}
}
