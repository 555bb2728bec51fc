/// <summary>
/// Each flag is a single bit, so flags combine with | and are tested with &amp;. None at 0 is the
/// empty set.
/// </summary>
public enum eTutorialFlag
{
    /// <summary>
    /// Bit 0 is never used and bit 14 is skipped: StagePVP is 1 &lt;&lt; 13 and MinionEquip 1
    /// &lt;&lt; 15. The top flag, 1 &lt;&lt; 30, still fits a signed int, whereas 1 &lt;&lt; 31
    /// would be negative. Without a [Flags] attribute, ToString on a combination prints a number,
    /// not names.
    /// </summary>
    None = 0,
    /// <summary>
    /// 시작화면
    /// </summary>
    TutorialFlag_Start = (1 << 1),
    /// <summary>
    /// 로비 만난
    /// </summary>
    TutorialFlag_Lobby = (1 << 2),
    /// <summary>
    /// 게임 추천
    /// </summary>
    TutorialFlag_GameRecommand = (1 << 3),
    /// <summary>
    /// 쿠폰 받은
    /// </summary>
    TutorialFlag_CouponGet1 = (1 << 4),

    #region 3스테이지 튜토리얼
    /// <summary>
    /// 스테이지 3 완료
    /// </summary>
    TutorialFlag_Stage3End = (1 << 5),
    /// <summary>
    /// 스테이지 4 완료
    /// </summary>
    TutorialFlag_Stage4End = (1 << 6),
    /// <summary>
    /// 스테이지 5 완료
    /// </summary>
    TutorialFlag_Stage5End = (1 << 7),
    /// <summary>
    /// 스테이지 6 완료
    /// </summary>
    TutorialFlag_Stage6End = (1 << 8),
    /// <summary>
    /// 스테이지 7 완료
    /// </summary>
    TutorialFlag_Stage7End = (1 << 9),
    /// <summary>
    /// 스테이지 8 완료
    /// </summary>
    TutorialFlag_Stage8End = (1 << 10),
    /// <summary>
    /// 스테이지 9 완료
    /// </summary>
    TutorialFlag_Stage9End = (1 << 11),
    /// <summary>
    /// 스테이지 10 완료
    /// </summary>
    TutorialFlag_Stage10End = (1 << 12),
    /// <summary>
    /// PVP 1:1 완료
    /// </summary>
    TutorialFlag_StagePVP = (1 << 13),
    /// <summary>
    /// 하수인 장착
    /// </summary>
    TutorialFlag_MinionEquip = (1 << 15),
    /// <summary>
    /// 하수인 레벨업
    /// </summary>
    TutorialFlag_MinionLevelup = (1 << 16),
    /// <summary>
    /// 무기 제작
    /// </summary>
    TutorialFlag_WeaponMake = (1 << 17),
    /// <summary>
    /// 무기 강화
    /// </summary>
    TutorialFlag_WeaponEnchant = (1 << 18),
    /// <summary>
    /// 무기 레벨업
    /// </summary>
    TutorialFlag_WeaponLevelup = (1 << 19),
    /// <summary>
    /// 수트 제작
    /// </summary>
    TutorialFlag_SuitMake = (1 << 20),
    /// <summary>
    /// 수트 레벨업
    /// </summary>
    TutorialFlag_SuitLevelup = (1 << 21),
    /// <summary>
    /// 수트 강화
    /// </summary>
    TutorialFlag_SuitEnchant = (1 << 22),
    /// <summary>
    /// 수트 진급
    /// </summary>
    TutorialFlag_SuitGradeup = (1 << 23),
    /// <summary>
    /// 룬 장착
    /// </summary>
    TutorialFlag_RuneEquip = (1 << 24),
    /// <summary>
    /// 룬 강화
    /// </summary>
    TutorialFlag_RuneEnchant = (1 << 25),
    /// <summary>
    /// 액세서리 분해
    /// </summary>
    TutorialFlag_ItemBreak = (1 << 26),
    /// <summary>
    /// 무기 성장 한계치
    /// </summary>
    TutorialFlag_WeaponGrowthMax = (1 << 27),
    /// <summary>
    /// 수트 성장 한계치
    /// </summary>
    TutorialFlag_SuitGrowthMax = (1 << 28),
    /// <summary>
    /// 수트 강화 한계치
    /// </summary>
    TutorialFlag_SuitEnchantMax = (1 << 29),
    /// <summary>
    /// 무기 강화 한계치
    /// </summary>
    TutorialFlag_WeaponEnchantMax = (1 << 30)
    #endregion
}
