public enum Team
{
	Blue
}
