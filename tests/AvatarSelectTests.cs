using System;
using System.Text;
using UnityEngine;
using Xunit;

/// <summary>
/// Class select and avatar creation through the AvatarSelect scene.
/// </summary>
public class AvatarSelectTests
{
	const string STR_PANEL = "UIRoot/Panel_ClassSelect/";
	const string STR_HERO = STR_PANEL + "Grid_Class/HeroItem_";
	const string STR_SUIT = STR_PANEL + "Grid_Suit/SuitItem_";
	const string STR_CUSTOMIZE = STR_PANEL + "Panel_AvatarCustomize/";
	const string STR_MODEL = "AvatarCreateEvent/pos_Model/";

	static bool InLobby()
	{
		return AvatarSelect.instance == null && GameObject.Find("Lobby") != null;
	}

	static void Send(string strPath, string strMethod)
	{
		Assert.True(EnginePlayer.Send(strPath, strMethod, null));
	}

	static void RegisterToClassSelect(string strNick)
	{
		TestWorld.Boot();
		TestWorld.Register(strNick);
		EnginePlayer.RunFrames(2);
	}

	static Transform Panel(string strPath)
	{
		return Panel_ClassSelect.instance.transform.Find(strPath);
	}

	static bool Active(string strPath)
	{
		return Panel(strPath).gameObject.activeSelf;
	}

	static bool Checked(string strPath)
	{
		return Panel(strPath + "/Toggle").GetComponent<UIToggle>().value;
	}

	// One letter an option button in child order: 1 checked, 0 not.
	static string OptionChecks(string strGrid)
	{
		Transform transGrid = Panel("Panel_AvatarCustomize/" + strGrid);
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < transGrid.childCount; i++)
			sb.Append(transGrid.GetChild(i).Find("Toggle").GetComponent<UIToggle>().value ? '1' : '0');
		return sb.ToString();
	}

	static Actor ModelActor(string strPos)
	{
		return GameObject.Find(STR_MODEL + strPos).transform.GetChild(0).GetComponent<Actor>();
	}

	static bool HasPart(Actor kActor, string strName)
	{
		for (int i = 0; i < kActor.transform.childCount; i++)
		{
			if (kActor.transform.GetChild(i).name.StartsWith(strName))
				return true;
		}
		return false;
	}

	static void CreateMage()
	{
		Send(STR_HERO + "Mage", "OnButtonClass");
		Send(STR_CUSTOMIZE + "Grid_Face/2", "OnButtonOption");
		Send(STR_CUSTOMIZE + "Grid_Hair/2", "OnButtonOption");
		Send(STR_PANEL + "Panel_AvatarCustomize", "OnButtonCreate");
	}

	[Fact]
	public void CreatingAnAvatarPlaysTheRevealAndEntersTheLobby()
	{
		RegisterToClassSelect("AvatarA");
		Assert.Equal(eSuitClassType.Warrior, Panel_ClassSelect.instance.m_eCurrClassType);

		Send(STR_HERO + "Mage", "OnButtonClass");
		Assert.True(Active("Panel_AvatarCustomize"));
		Assert.False(Active("Button_Start"));
		// Female rows; START_REWARD 3's defaults 13 and 23 are checked.
		Assert.Equal("10", OptionChecks("Grid_Face"));
		Assert.Equal("10", OptionChecks("Grid_Hair"));
		Send(STR_CUSTOMIZE + "Grid_Face/2", "OnButtonOption");
		Assert.Equal("01", OptionChecks("Grid_Face"));
		Assert.Equal("10", OptionChecks("Grid_Hair"));
		Send(STR_CUSTOMIZE + "Grid_Hair/2", "OnButtonOption");
		Assert.Equal("01", OptionChecks("Grid_Hair"));

		Send(STR_PANEL + "Panel_AvatarCustomize", "OnButtonCreate");
		TestWorld.RunUntil(() => GameObject.Find("AvatarCreateEvent") != null);
		Assert.Null(GameObject.Find("UIRoot/Panel_ClassSelect"));

		Actor kNude = ModelActor("NudeModelPos");
		Actor kSuit = ModelActor("SuitModelPos");
		Actor kPet = ModelActor("PetModelPos");
		Assert.StartsWith("Body_Female", kNude.name);
		Assert.True(kNude.gameObject.activeSelf);
		Assert.False(kSuit.gameObject.activeSelf);
		Assert.False(kPet.gameObject.activeSelf);
		Assert.Equal(eActorAnimationState.ACTOR_ANISTATE_SOUL_IN, kNude.m_eAnimationState);
		Assert.True(HasPart(kNude, "Face_14"));
		Assert.True(HasPart(kNude, "Hair_24"));
		// Suit 301's pet 9001 grows into 9002, then 9003.
		Assert.Equal(ActorType.Pet, kPet.m_eActorType);
		Assert.Equal(9003, kPet.m_lTableID);
		// The models take their anchors' layer (8 in the view), which the event camera shows.
		Assert.Equal(8, kPet.gameObject.layer);

		// After step1Delay + step2Delay the suited model replaces the nude one.
		EnginePlayer.Wait(1.2f);
		Assert.False(kNude.gameObject.activeSelf);
		Assert.True(kSuit.gameObject.activeSelf);
		Assert.True(kPet.gameObject.activeSelf);
		Assert.Equal(eActorAnimationState.ACTOR_ANISTATE_CUSTOMIZE_AVATAR_OUT, kSuit.m_eAnimationState);
		Assert.Equal(eActorAnimationState.ACTOR_ANISTATE_SOUL_OUT, kPet.m_eAnimationState);
		Assert.StartsWith("Suit_301", kSuit.name);
		Assert.True(HasPart(kSuit, "Weapon_4003"));
		Assert.True(HasPart(kSuit, "Face_14"));
		Assert.True(HasPart(kSuit, "Hair_24"));
		Assert.Equal(GlobalConstantValue.MAX_SUIT_GRADE, kSuit.m_kSuitData.m_iGrade);

		TestWorld.RunUntil(InLobby);
		Assert.Equal(eSuitClassType.Mage, RecvGlobalData.g_kAvatarData.m_eClassType);
		Assert.Equal(14, RecvGlobalData.g_kAvatarData.m_lFaceCustomizeID);
		Assert.Equal(24, RecvGlobalData.g_kAvatarData.m_lHairCustomizeID);
		Assert.Empty(EnginePlayer.g_listException);
	}

	[Fact]
	public void NextLoginShowsTheAvatarAndClassAndSuitClicksFollowTheRules()
	{
		RegisterToClassSelect("AvatarB");
		CreateMage();
		TestWorld.RunUntil(InLobby);

		PanelManager.GotoFirstScene();
		TestWorld.RunUntil(() => GameObject.Find("AccountSelect") != null);
		EnginePlayer.RunFrames(2);
		string strButton = "AccountSelect/UIContainer/Panel_AccountSelect/LogIn/Grid/Button_0";
		Assert.True(EnginePlayer.Send("AccountSelect", "OnClickAccountButton", "@" + strButton));
		TestWorld.RunUntil(() => AvatarSelect.instance != null);
		EnginePlayer.RunFrames(2);

		// The Mage hero item shows the equipped suit 3001; the Warrior has none.
		Assert.True(Active("Grid_Class/HeroItem_Mage/Content_Exist"));
		Assert.False(Active("Grid_Class/HeroItem_Mage/Content_None"));
		Assert.Equal("Icon_Suit_301", Panel("Grid_Class/HeroItem_Mage/Content_Exist/SuitItemIcon").GetComponent<UISprite>().spriteName);
		string strInfo = "Grid_Class/HeroItem_Mage/Content_Exist/Grid_SuitInfo/";
		Assert.Equal("1", Panel(strInfo + "Label_Level").GetComponent<UILabel>().text);
		Assert.Equal("+0", Panel(strInfo + "Label_Enhance").GetComponent<UILabel>().text);
		Assert.Equal(GameUtil.GetGradeString(1), Panel(strInfo + "Label_Grade").GetComponent<UILabel>().text);
		Assert.False(Active("Grid_Class/HeroItem_Warrior/Content_Exist"));
		Assert.True(Active("Grid_Class/HeroItem_Warrior/Content_None"));

		// The class with an avatar opens first: owned 3001 checked, 3002 locked, the third slot hidden.
		Assert.Equal(eSuitClassType.Mage, Panel_ClassSelect.instance.m_eCurrClassType);
		Assert.True(Checked("Grid_Class/HeroItem_Mage"));
		Assert.True(Active("Button_Start"));
		Assert.False(Active("Panel_AvatarCustomize"));
		Assert.False(Active("Grid_Suit/SuitItem_0/Sprite_Lock"));
		Assert.True(Active("Grid_Suit/SuitItem_1/Sprite_Lock"));
		Assert.False(Active("Grid_Suit/SuitItem_2"));
		Assert.True(Checked("Grid_Suit/SuitItem_0"));

		// A locked suit ignores the click.
		Send(STR_SUIT + "1", "OnButtonSuitItem");
		Assert.Equal(3001, Panel_ClassSelect.instance.m_lCurrSuitTableID);
		Assert.False(Checked("Grid_Suit/SuitItem_1"));

		// Clicking the current class changes nothing (a class change would select the equipped suit).
		Panel_ClassSelect.instance.OnButtonSuitIconFunc(3002);
		Send(STR_HERO + "Mage", "OnButtonClass");
		Assert.Equal(3002, Panel_ClassSelect.instance.m_lCurrSuitTableID);
		Send(STR_SUIT + "0", "OnButtonSuitItem");
		Assert.Equal(3001, Panel_ClassSelect.instance.m_lCurrSuitTableID);
		Assert.True(Checked("Grid_Suit/SuitItem_0"));
		Assert.False(Checked("Grid_Suit/SuitItem_1"));

		// Another class: its suits, all locked, the start suit checked, and the customize panel.
		Send(STR_HERO + "Warrior", "OnButtonClass");
		Assert.Equal(eSuitClassType.Warrior, Panel_ClassSelect.instance.m_eCurrClassType);
		Assert.True(Checked("Grid_Class/HeroItem_Warrior"));
		Assert.False(Checked("Grid_Class/HeroItem_Mage"));
		// The camera takes the class's ClassSelect_Camera_Value.
		Assert.Equal(30f, GameObject.Find("Camera").GetComponent<Camera>().fieldOfView);
		Assert.Equal("Icon_Suit_101", Panel("Grid_Suit/SuitItem_0/Sprite_SuitIcon").GetComponent<UISprite>().spriteName);
		Assert.True(Active("Grid_Suit/SuitItem_0/Sprite_Lock"));
		Assert.True(Checked("Grid_Suit/SuitItem_0"));
		Assert.True(Active("Panel_AvatarCustomize"));
		Assert.False(Active("Button_Start"));

		Send(STR_HERO + "Mage", "OnButtonClass");
		Send("UIRoot/Panel_ClassSelect", "OnButtonStart");
		TestWorld.RunUntil(InLobby);
		Assert.Equal(eSuitClassType.Mage, RecvGlobalData.g_kAvatarData.m_eClassType);
		Assert.Empty(EnginePlayer.g_listException);
	}

	[Fact]
	public void OptionButtonHidesForAnIDOfZeroOrAMissingRow()
	{
		RegisterToClassSelect("AvatarC");
		// Warrior: male rows 11, 12 (face) and 21, 22 (hair), named by their Index.
		AvatarCustomize_OptionButton kButton = Panel("Panel_AvatarCustomize/Grid_Face/1").GetComponent<AvatarCustomize_OptionButton>();
		Assert.Equal(11, kButton.m_lCustomizeTableID);
		Assert.Equal(2, Panel("Panel_AvatarCustomize/Grid_Hair").childCount);

		kButton.SetOptionButton(0, null);
		Assert.False(kButton.gameObject.activeSelf);
		kButton.SetOptionButton(12, null);
		Assert.True(kButton.gameObject.activeSelf);
		Assert.Equal("2", kButton.name);
		kButton.SetOptionButton(99, null);
		Assert.False(kButton.gameObject.activeSelf);
	}
}
