/// <summary>
/// Account site kinds with explicit codes 1 to 7, while GuestApple (91) and Unknown (99) sit apart.
/// </summary>
public enum eSiteType
{
	Guest = 1,
	Kakao = 2,
	Facebook = 3,
	Google = 4,
	NaverLine = 5,
	NaverBande = 6,
	GameCenter = 7,
    GuestApple = 91,
	Unknown = 99
}
