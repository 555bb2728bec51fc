/// <summary>
/// Friend list kinds, with None at -1, so Receive starts at 0 and FaceBook ends at 5.
/// </summary>
public enum  eFriendType
{
	None = -1,
	Receive,
	Request,
	GameFriend,
	Recommend,
	Search,
	FaceBook
}
