/// <summary>
/// Material kinds run from SuitPiece at 1 to SkillMaterial at 5, with None at 0.
/// </summary>
public enum eMaterialType1
{
    None = 0,
    SuitPiece,
	WeaponMaterial,
    AccessoryMaterial,
    RuneMaterial,
    SkillMaterial
}
