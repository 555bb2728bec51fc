/// <summary>
/// Currency kinds: Gold at 0 and Jewel at 1.
/// </summary>
public enum eMoneyType
{
	Gold,
	Jewel
}
