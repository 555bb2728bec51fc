/// <summary>
/// Called by AvatarCustomize_OptionButton with the option's category and CUSTOMIZE table ID.
/// </summary>
public delegate void AvatarCustomizeOptionButton(eCustomizeCategory _eCategory, long _lCustomizeTableID);
