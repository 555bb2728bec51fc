/// <summary>
/// Game event actions with implicit values counting up from Action_Login at 0, so Action_Max at 33
/// equals the number of actions before it. Inserting a member shifts every later value; for
/// example, Action_GuildWar_Lose is 32 only because it follows Action_Write_GuildBoard at 31.
/// </summary>
public enum eGameEventAction
{
    Action_Login,
    Action_Logined,
    Action_CharSelect,
    Action_Click_Login,
    Action_Click_NameInput,
    Action_Click_MainButton,
    Action_Click_SubButton,
    Action_Click_Pause,

    Action_Click_Reward,

    Action_Attack,

    Action_Damage,
    Action_Kill,
    Action_Killed,

    Action_RewardStart,
    Action_RewardEnd,

    Action_Levelup,
    Action_GetGold, //골드
    Action_GetGarnet, //가넷

    Action_PVP, // PVP 시작
    Action_PVP_Score, // PVP 결과 점수

    Action_StartDungeon, //던전 시작
    Action_CompleteDungeon, //던전완료

    Action_GetTroop, //일반뽑기
    Action_Gacha, //가챠

    Action_SendFriendShip, // 우정 포인트 보낸 수

    Action_Troop_Enchant,
    Action_Troop_Levelup,
    Action_Troop_SkillLevelup,

    Action_GuildWar_Start,
    Action_GuildWar_Win,
    Action_GuildMember_SendHeart,
    Action_Write_GuildBoard,

    Action_GuildWar_Lose,
    Action_Max
}
