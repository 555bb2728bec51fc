/// <summary>
/// Material selection kinds: None at 0, SuitPiece at 1 and GrowthMaterial at 2.
/// </summary>
public enum eMaterialSelType
{
    None = 0,
    SuitPiece,
    GrowthMaterial
}
