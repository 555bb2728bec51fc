/// <summary>
/// One suit made by a craft.
/// </summary>
public class SuitMasterResultInfo
{
	public RecvSuitData m_kResultSuitData;
}
