/// <summary>
/// Mission kinds with every value written out: None at 0 and the rest at 1 through 36, with no
/// gaps. Because the values are explicit, member order does not set them. The eighth-grade troop
/// mission is 36, apart from the other grade missions at 8 to 14, so a range check over 8 to 14
/// does not include it.
/// </summary>
public enum eMissionType
{
	None = 0,
	Mission_Knight_LevelUp = 1,
	Mission_Archer_LevelUp = 2,
	Mission_Mage_LevelUp = 3,
	Mission_Get_Gold = 4,
	Mission_Try_PVP = 5,
	Mission_Complete_Dungeon = 6,
	Mission_Complete_SpDungeon = 7,
	Mission_Get_FirstGrade_Troop = 8,
	Mission_Get_SecondGrade_Troop = 9,
	Mission_Get_ThirdGrade_Troop = 10,
	Mission_Get_ForthGrade_Troop = 11,
	Mission_Get_FifthGrade_Troop = 12,
	Mission_Get_SixthGrade_Troop = 13,
	Mission_Get_SeventhGrade_Troop = 14,
    Mission_Try_Gacha_Use_FriendShip = 15,
    Mission_Try_Gacha_Use_Garnet = 16,
    Mission_Send_FriendShip = 17,
    Mission_Get_NoAttr_Troop = 18,
    Mission_Get_Fire_Troop = 19,
    Mission_Get_Warter_Troop = 20,
    Mission_Get_Poision_Troop = 21,
    Mission_Get_Dark_Troop = 22,
	Mission_Try_Troop_Enchant = 23,
	Mission_Troop_2Level_Skill_Levelup = 24,
	Mission_Troop_3Level_Skill_Levelup = 25,
	Mission_Troop_4Level_Skill_Levelup = 26,
	Mission_Troop_5Level_Skill_Levelup = 27,
	Mission_PVP_Score = 28,
	Mission_Kill_Monster = 29,
	Mission_Get_30Level_Troop = 30,

	Mission_Write_GuildBoard = 31,
	Mission_GuildWar_Start = 32,
	Mission_GuildMember_SendHeart = 33,
	Mission_GuildWar_Win = 34,
	Mission_GuildWar_Lose = 35,

    Mission_Get_EighthGrade_Troop = 36,
}
