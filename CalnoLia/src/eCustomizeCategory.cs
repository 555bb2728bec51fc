/// <summary>
/// Customization categories for face and hair, numbered from 1, so a value of 0 matches no member.
/// </summary>
public enum eCustomizeCategory
{
	Face = 1,
	Hair
}
