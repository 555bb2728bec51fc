/// <summary>
/// Lists three attendance draw states, numbered 0 to 2 in order.
/// </summary>
public enum eAttendanceDrawState
{
	/// <summary>
	/// Default value, 0.
	/// </summary>
	None,
	Receive,
	Possible,
}
