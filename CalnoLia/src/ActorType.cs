/// <summary>
/// The two actor kinds, Hero and Pet, held in Actor.m_eActorType.
/// </summary>
public enum ActorType
{
	Hero,
	Pet
}
