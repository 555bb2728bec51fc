/// <summary>
/// Panel identifiers with explicit values: None at 0 and panels 1 through 23 without gaps. There is
/// no Count member, so the highest value, Panel_Master at 23, doubles as the number of panels.
/// </summary>
public enum ePanelType
{
	None = 0,
	Panel_Infos = 1,
	Panel_Setting = 2,
	Panel_WorldMap = 3,
	Panel_MinionManagement = 4,
	Panel_SuitMaster = 5,
    Panel_AvatarCustomize = 6,
    Panel_Chatting = 7,
    Panel_Friend = 8,
    Panel_WeaponMaster = 9,
    Panel_QuestJournal = 10,
    Panel_PVPReady = 11,
    Panel_RuneMaster = 12,
    Panel_StoryBook = 13,
    Panel_Shop = 14,
    Panel_BlackMarket = 15,
    Panel_Mail = 16,
    Panel_Replay = 17,
    Panel_TaskManager = 18,
    Panel_Attendance = 19,
    Panel_Ranking = 20,
    Panel_Achievement = 21,
    Panel_ArenaInfo = 22,
    Panel_Master = 23,
}
