/// <summary>
/// Eight contents: the suit ones at 0 to 3 and the weapon ones at 4 to 7.
/// </summary>
public enum eOpenContentsFromTooltip
{
    SuitProduce,
    SuitGrowth,
    SuitEnhance,
	SuitAdvance,
    WeaponProduce,
    WeaponGrowth,
    WeaponEnhance,
	WeaponAdvance
}
