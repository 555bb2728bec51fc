/// <summary>
/// Collects text keys as public static readonly string fields in one class, so code can name a key
/// through a field instead of repeating its literal. Nearly every value matches its field name
/// exactly, and the two exceptions are noted where they occur.
/// </summary>
public class PluginStringKey
{
	public static readonly string guest_token = "guest_token";
	public static readonly string action = "action";
	public static readonly string result = "result";
	public static readonly string error = "error";
	public static readonly string status = "status";
	public static readonly string message = "message";
	public static readonly string userKey = "userKey";
	public static readonly string profile = "profile";
	/// <summary>
	/// The value is all lowercase, "nickname", although the field is nickName.
	/// </summary>
	public static readonly string nickName = "nickname";
	public static readonly string profileImageUrl = "profileImageUrl";
	/// <summary>
	/// The value, profileThumbnailImageUrl, is longer than the field name, so code reading this key
	/// must use the value.
	/// </summary>
	public static readonly string profileThumbnailUrl = "profileThumbnailImageUrl";
	public static readonly string aboutMe = "aboutMe";
	public static readonly string pinId = "pinId";
	public static readonly string hashedUserKey = "hashedUserKey";
	public static readonly string messageBlocked = "messageBlocked";
	public static readonly string messageUserKey = "messageUserKey";
	public static readonly string supportedDevice = "supportedDevice";
	public static readonly string unplayedList = "unplayedList";
	public static readonly string playedList = "playedList";
	public static readonly string logId = "logId";
	public static readonly string logDetailId = "logDetailId";
	public static readonly string seq = "seq";
	public static readonly string msg = "msg";
	public static readonly string executeUrl = "executeUrl";
	public static readonly string templateId = "templateId";
	public static readonly string to = "to";
	public static readonly string enable = "enable";

    public static readonly string appid = "appid";
	/// <summary>
	/// TID and PID are upper case in both the field name and the value.
	/// </summary>
	public static readonly string TID = "TID";
    public static readonly string PID = "PID";

	/// <summary>
	/// A version key comes first, followed by date and time part keys from year down to second.
	/// </summary>
	public static readonly string ver = "ver";
	public static readonly string year = "year";
	public static readonly string month = "month";
	public static readonly string day = "day";
	public static readonly string hour = "hour";
	public static readonly string min = "min";
	public static readonly string second = "second";

    public static readonly string token = "token";

    public static readonly string kakaoid = "kakaoid";
	public static readonly string needSpace = "needSpace";
}
