/// <summary>
/// Where an actor is set up.
/// </summary>
public enum ActorInitType
{
	AvatarSelect
}
