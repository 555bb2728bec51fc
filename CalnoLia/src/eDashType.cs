/// <summary>
/// Two dash kinds: DashNormal at 0 and DashDeco at 1.
/// </summary>
public enum eDashType
{
	DashNormal,
	DashDeco
}
