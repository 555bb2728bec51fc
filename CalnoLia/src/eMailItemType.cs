public enum eMailItemType
{
    /// <summary>
    /// Values differ from eMailCategory: Box is 1 here but 4 there, so casts between them mismatch.
    /// </summary>
    None,
    Box, // 박스
    Item, // 용병
    Minion , // 하수인
    Gold, // 골드
    Jewel, // 쥬얼(가넷)
    Energy, // 에너지
    Count
}
