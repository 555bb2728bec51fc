/// <summary>
/// Stage difficulty levels: Easy at 1, Normal at 2 and Hard at 3, with None at 0.
/// </summary>
public enum eStageDifficulty
{
	None = 0,
	Easy = 1,
	Normal = 2,
	Hard = 3
}
