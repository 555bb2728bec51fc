using System;

/// <summary>
/// COLLECTION_LIST
/// </summary>
[Serializable]
public struct COLLECTION_LIST : iDataBase
{
    /// <summary>
    /// OTID	
    /// </summary> 
    public long ID;
    /// <summary>
    /// 부위
    /// </summary> 
    public int ItemType;
    /// <summary>
    /// 직업
    /// </summary> 
    public int SuitClass;
    /// <summary>
    /// 세트타입
    /// </summary> 
    public int SuitType;
    /// <summary>
    /// 등급
    /// </summary> 
    public int Grade;
    /// <summary>
    /// 모든등급에서 겹치지 않는 인덱스 게네레이팅
    /// </summary> 
    public int Index;
    /// <summary>
    /// 포함리워드
    /// </summary> 
    public long RewardID;
    /// <summary>
    /// UI 출력용 아이템째 문자열
    /// </summary> 
    public string ItemID;

    /// <summary>
    /// The dummy parameter enables the explicit struct constructor. ItemID starts as null.
    /// </summary>
    public COLLECTION_LIST(int iInit = 0)
    {
        ID = 0;
        ItemType = 0;
        SuitClass = 0;
        SuitType = 0;
        Grade = 0;
        Index = 0;
        RewardID = 0;
        ItemID = null;
    }

    // 가공되지 않은 객체로부터 데이터를 입력받는다
    public bool FromObject(object[] getDatas)
    {
        int idx = 0;
        try
        {
            // Eight columns are read in order. Index is only parsed here, so its uniqueness across
            // grades is not checked and must be kept by the table.
            ID = long.Parse(getDatas[idx++].ToString());
            ItemType = int.Parse(getDatas[idx++].ToString());
            SuitClass = int.Parse(getDatas[idx++].ToString());
            SuitType = int.Parse(getDatas[idx++].ToString());
            Grade = int.Parse(getDatas[idx++].ToString());
            Index = int.Parse(getDatas[idx++].ToString());
            RewardID = long.Parse(getDatas[idx++].ToString());
            // ItemID is kept as a raw string, so an empty cell is accepted and a null cell throws
            // NullReferenceException.
            ItemID = getDatas[idx++].ToString();
            return true;
        }
        catch (Exception exept)
        {
            // idx - 1 is the failing column. Null is printed for a null row or one with fewer than
            // eight cells.
            object badValue = (getDatas != null && idx > 0 && idx <= getDatas.Length) ? getDatas[idx - 1] : null;
            System.Console.WriteLine(" [ERROR!! Check This Value] ==> " + badValue + exept);
        }
        return false;
    }

    public long GetID()
    {
        return ID;
    }
}
