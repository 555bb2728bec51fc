/// <summary>
/// Lists teams; Blue is its only member, so default(Team) is Blue.
/// </summary>
public enum Team
{
	Blue
}
