/// <summary>
/// Item kinds numbered from None at 0 to UpgradeMaterial at 8.
/// </summary>
public enum eItemTypeFromItemTable
{
	None,
	Suit,
	SuitPiece,
	Weapon,
	RunePiece,
	Accessory,
	CunsumeItem,
	ExpItem,
	UpgradeMaterial,    
}
