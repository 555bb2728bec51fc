/// <summary>
/// Gear slots run from Suit at 1 to Accessory4 at 6, and Count is set to 7 explicitly.
/// </summary>
public enum eGearSlot
{
	Suit = 1,
	Weapon,
	Accessory1,
	Accessory2,
	Accessory3,
	Accessory4,
	Count = 7
}
