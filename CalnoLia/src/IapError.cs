using System;

/// <summary>
/// The store's error for a payment it could not take, as JsonUtility reads it.
/// </summary>
public class IapError
{
	[Serializable]
	public class Error
	{
		public string errorCode;
		public string errorMessage;
	}
}
