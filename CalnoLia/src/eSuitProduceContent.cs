/// <summary>
/// Suit produce tabs: Info at 0, Status at 1, Skill at 2 and Soul at 3.
/// </summary>
public enum eSuitProduceContent
{
	Info,
	Status,
	Skill,
	Soul
}
