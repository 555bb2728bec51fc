/// <summary>
/// Suit info tabs run from Info at 1 to Soul at 5, with Count at 6.
/// </summary>
public enum eSuitInfo
{
	None,
	Info,
	Status,
	Skill,
	Rune,
	Soul,
	Count
}
