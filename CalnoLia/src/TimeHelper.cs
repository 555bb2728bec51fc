/// <summary>
/// The game's timer: bStart runs it from now (otherwise Resume starts it), bAddManager registers it with
/// TimeHelperManager so it pauses and resumes with the game.
/// </summary>
public class TimeHelper : TimeHelperFixed
{
	public TimeHelper(bool bStart, bool bAddManager) : base(bStart)
	{
		if (bAddManager)
			TimeHelperManager.AddTimeHelper(this);
	}
}
