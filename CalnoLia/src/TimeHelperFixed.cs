/// <summary>
/// A timer that pauses with the game: Stop keeps the time so far and Resume runs on from it
/// (TimeHelperManager.AllStop / AllResume).
/// </summary>
public class TimeHelperFixed : TimeHelperBase
{
	protected TimeHelperFixed(bool bStart) : base(bStart)
	{
	}

	public void Resume()
	{
		if (!m_bRunning)
			Run();
	}
}
