/// <summary>
/// Equip targets (suit, item, minion and rune), with None at 0.
/// </summary>
public enum eEquipType
{
	None,
	EquipSuit,
	EquipItem,
    EquipMinion,
    EquipRune
}
