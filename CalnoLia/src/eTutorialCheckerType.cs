/// <summary>
/// 클리어 조건 타입
/// </summary>
public enum eTutorialCheckerType
{
	/// <summary>
	/// None is 0; Arrive, GetTarget and KillTarget are 1 to 3.
	/// </summary>
	None = 0,
	Arrive = 1,//도착지에 도착
	GetTarget = 2,
	KillTarget = 3
}
