/// <summary>
/// Seven list kinds, from FriendList at 0 to ScoreList at 6.
/// </summary>
public enum eRecycleDataType
{
    FriendList,
    MailList,
    ReplayList,
    RankingList,
    SocialFriendList,
    AchievementList,
    ScoreList,
}
