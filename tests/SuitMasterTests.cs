/*
 * Tests for the lobby's suit-crafting panel, driven by EnginePlayer sends with short waits between
 * steps. The panel's state is read from UI labels and active flags, and, by reflection, from
 * SuitMaster_Produce's private list dictionary and static table-ID cache. One test crafts a suit
 * end to end: the server gives the pieces and money, the client fetches gear data, and the test
 * then selects, confirms and closes the result. The other tests cover the five-slot list layout,
 * skipping of repeated table IDs, the order of the material, gold and jewel checks, and restoring
 * the list after a deselect.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Suit crafting: the lobby's suit master panel driven through its own sends.
/// </summary>
public class SuitMasterTests
{
	const string PRODUCE = "Panel_SuitMaster/Produce";
	/// <summary>
	/// Each list slot is named Suit_ plus its suit item table ID; empty slots are named Suit_0.
	/// </summary>
	const string GRID = PRODUCE + "/ScrollView_Contents/Grid_Model";
	const string CONTENTS = PRODUCE + "/Contents";
	const string BUTTON = PRODUCE + "/Buttons/Group_ButtonExcute/ButtonExcute";

	static void OpenPanel()
	{
		TestWorld.Boot();
		TestWorld.Register("Crafter");
		TestWorld.EnterLobby(eSuitClassType.Warrior);
		EnginePlayer.Open("Panel_SuitMaster");
		EnginePlayer.RunFrames(3);
	}

	static void Select(long lSuitItemTableID)
	{
		Assert.True(EnginePlayer.Send(GRID + "/Suit_" + lSuitItemTableID, "OnButtonSuitItem", null));
		// Selection fills the contents panel, so a one-second wait lets that finish before
		// anything is read.
		EnginePlayer.Wait(1f);
	}

	static void Send(string strPath, string strMethod)
	{
		Assert.True(EnginePlayer.Send(strPath, strMethod, null));
		EnginePlayer.Wait(0.5f);
	}

	static bool IsActive(string strPath)
	{
		GameObject obj = GameObject.Find(strPath);
		// Returns false both when the object is missing and when it or a parent is inactive.
		return obj != null && obj.activeInHierarchy;
	}

	static string Text(string strPath)
	{
		return GameObject.Find(strPath).GetComponent<UILabel>().text;
	}

	static string PopupText()
	{
		return Text("UIPopup/Label_Text");
	}

	static Dictionary<long, SuitMaster_SuitListItem> ListItems()
	{
		FieldInfo kField = typeof(SuitMaster_Produce).GetField("m_dicSuitListItem", BindingFlags.NonPublic | BindingFlags.Instance);
		// The private per-slot dictionary keyed by suit table ID, or by slot index for empty
		// slots.
		return (Dictionary<long, SuitMaster_SuitListItem>)kField.GetValue(SuitMaster_Produce.instance);
	}

	static void ResetSuitIDCache()
	{
		// Clearing the static cache makes the next panel open rebuild its suit ID list from the
		// table data.
		typeof(SuitMaster_Produce).GetField("g_dicAllSuitTableID", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	// Client-side wallet and pieces, for the checks that end before any packet; selecting refills the contents.
	static void SetHoldings(int iGold, int iJewel, int iPieceCount)
	{
		RecvGlobalData.g_kUserData.m_iGold = iGold;
		RecvGlobalData.g_kUserData.m_iJewel = iJewel;
		// Fixed item indices, 9001 and 9002, overwrite the same entries on each call instead of
		// adding new ones.
		RecvGlobalData.g_dicItemData[9001] = new RecvItemData { m_lIdx = 9001, m_lItemTableID = 5001, m_iCount = iPieceCount };
		RecvGlobalData.g_dicItemData[9002] = new RecvItemData { m_lIdx = 9002, m_lItemTableID = 5002, m_iCount = iPieceCount };
	}

	[Fact]
	public void CraftsSelectedSuitAndShowsResult()
	{
		TestWorld.Boot();
		TestWorld.Register("Crafter");
		TestWorld.EnterLobby(eSuitClassType.Warrior);
		// What the attendance reward's mail would bring: the recipe's pieces, its gold and jewels.
		GameServer.GiveItem(RecvGlobalData.g_strSiteID, 5001, 3);
		GameServer.GiveItem(RecvGlobalData.g_strSiteID, 5002, 3);
		// The server-side money is set and the client copy is mirrored to match, because the
		// checks read client state while the craft runs on the server.
		GameServer.SetMoney(RecvGlobalData.g_strSiteID, 1500, 10);
		RecvGlobalData.g_kUserData.m_iGold = 1500;
		RecvGlobalData.g_kUserData.m_iJewel = 10;
		bool bFetched = false;
		// Gear data is fetched so the client knows the pieces given on the server; the callback
		// sets the flag and the test checks it after one second.
		WebPacketModule.kInst.StartCoroutine(CommonWebPacketProcess.kInst.GetAllGearData(delegate() { bFetched = true; }));
		EnginePlayer.Wait(1f);
		Assert.True(bFetched);
		EnginePlayer.Open("Panel_SuitMaster");
		EnginePlayer.RunFrames(3);
		Assert.True(IsActive(GRID + "/Suit_1002/Suit/Icon_EnableProduce"));
		// 1002 has its pieces and money, so its enable icon is shown; 1001 does not show one.
		Assert.False(IsActive(GRID + "/Suit_1001/Suit/Icon_EnableProduce"));

		Select(1002);
		string strName = StringManager.GetString(301002);
		Assert.Equal(strName, Text(CONTENTS + "/Label_Name"));
		Assert.Equal("3/3", Text(CONTENTS + "/Grid_Material/Material_0/Label_Count"));
		// The gold price is formatted with "N0", the same way the label shows it.
		Assert.Equal(1500.ToString("N0"), Text(BUTTON + "/Group_Price/Label_Gold"));
		Assert.True(IsActive(BUTTON + "/Icon_Available"));

		Send(PRODUCE, "OnButtonProduce");
		// The confirmation popup formats its string with the suit's name, and OK sends the craft.
		Assert.Equal(string.Format(StringManager.GetString(230026), strName), PopupText());
		Send("UIPopup", "OnButtonOk");
		EnginePlayer.Wait(1f);

		Assert.True(IsActive("Panel_SuitMaster/Result"));
		Assert.Equal(strName, Text("Panel_SuitMaster/Result/Grid_Result/ResultItem_0/Label_Name"));
		bool bHasSuit = false;
		foreach (RecvSuitData kSuit in RecvGlobalData.g_dicSuitData.Values)
			bHasSuit |= kSuit.m_lItemTableID == 1002;
		Assert.True(bHasSuit);

		// Closing the result reopens the crafted suit with the pieces used up.
		Send("Panel_SuitMaster", "OnButtonResultClose");
		Assert.False(IsActive("Panel_SuitMaster/Result"));
		Assert.Equal("0/3", Text(CONTENTS + "/Grid_Material/Material_0/Label_Count"));
		Assert.True(IsActive(BUTTON + "/Label_Description"));
		// 1500 gold minus the 1500 price leaves 0, and the pieces go from 3/3 to 0/3.
		Assert.Equal(0, RecvGlobalData.g_kUserData.m_iGold);
	}

	[Fact]
	public void ListHasFiveSlotsWithEmptyOnesKeyedByIndex()
	{
		OpenPanel();
		Dictionary<long, SuitMaster_SuitListItem> dicItem = ListItems();
		// Two suits, then empty slots keyed 2, 3 and 4 by index, five in all.
		Assert.Equal(new long[] { 1001, 1002, 2, 3, 4 }, new List<long>(dicItem.Keys).ToArray());
		Assert.Equal(0, dicItem[3].m_lCurrSuitItemTableID);
		Assert.True(IsActive(GRID + "/Suit_0/Empty"));
		Assert.True(IsActive(GRID + "/Suit_1001/Suit"));
		// With no suit selected, the contents panel stays hidden.
		Assert.False(IsActive(CONTENTS));
	}

	[Fact]
	public void RepeatedTableIDIsListedOnce()
	{
		// Reset before the test so the injected row is read, and in finally so later tests don't
		// reuse a list built from it.
		ResetSuitIDCache();
		try
		{
			TestWorld.Boot();
			TestWorld.Register("Crafter");
			TestWorld.EnterLobby(eSuitClassType.Warrior);
			COLLECTION_LIST kRow = new COLLECTION_LIST(0);
			kRow.ID = 999;
			kRow.ItemType = 1;
			kRow.SuitClass = (int)eSuitClassType.Warrior;
			kRow.ItemID = "1002,1001";
			// The row is added straight into the loaded table map before the panel opens.
			GameDataUtil.g_mapList[(int)GameDataType.GAMEDATA_TYPE_COLLECTION_LIST].Add(kRow.ID, kRow);
			EnginePlayer.Open("Panel_SuitMaster");
			EnginePlayer.RunFrames(3);

			// 1001, 1002, 1002, 1001: the repeats are skipped, the fifth slot is empty.
			Assert.Equal(new long[] { 1001, 1002, 4 }, new List<long>(ListItems().Keys).ToArray());
		}
		finally
		{
			ResetSuitIDCache();
		}
	}

	[Fact]
	public void CraftChecksMaterialsThenGoldThenJewels()
	{
		OpenPanel();

		// Short of everything: only the material message.
		SetHoldings(0, 0, 0);
		Select(1002);
		Assert.Equal("0/3", Text(CONTENTS + "/Grid_Material/Material_0/Label_Count"));
		// The gold label turns red when gold is short, even though the materials check is the one
		// that fails first.
		Assert.Equal(Color.red, GameObject.Find(BUTTON + "/Group_Price/Label_Gold").GetComponent<UILabel>().color);
		Send(PRODUCE, "OnButtonProduce");
		Assert.Equal(StringManager.GetString(230024), PopupText());
		Send("UIPopup", "OnButtonOk");

		// Gold short, jewels enough: offers the jewel price (ceil(1500 * 1 / 100)).
		SetHoldings(0, 100, 3);
		Select(1002);
		Send(PRODUCE, "OnButtonProduce");
		Assert.Equal(string.Format(StringManager.GetString(230091), 15), PopupText());
		Send("UIPopup", "OnButtonCancel");

		// Gold and jewels short.
		SetHoldings(0, 14, 3);
		Select(1002);
		Send(PRODUCE, "OnButtonProduce");
		Assert.Equal(StringManager.GetString(230022), PopupText());
		Send("UIPopup", "OnButtonOk");

		// Gold enough, jewel cost not.
		SetHoldings(2000, 9, 3);
		Select(1002);
		Send(PRODUCE, "OnButtonProduce");
		Assert.Equal(StringManager.GetString(230023), PopupText());
		Send("UIPopup", "OnButtonOk");
	}

	[Fact]
	public void DeselectRestoresList()
	{
		OpenPanel();
		Select(1002);
		Assert.True(IsActive(CONTENTS));
		Assert.True(IsActive(GRID + "/Suit_1002/Deco"));
		// While a suit is selected, the other slots, including the empty ones, are hidden.
		Assert.False(IsActive(GRID + "/Suit_1001"));
		Assert.False(IsActive(GRID + "/Suit_0"));

		Send(PRODUCE, "OnButtonInfomationClose");
		Assert.False(IsActive(CONTENTS));
		Assert.False(IsActive(GRID + "/Suit_1002/Deco"));
		// Closing the information panel brings all five slots back into the grid.
		Assert.Equal(5, GameObject.Find(GRID).GetComponent<UIGrid>().GetChildList().Count);

		// A suit without a recipe has no contents: the list comes back by itself.
		Select(1001);
		// 1001 has no recipe, so selecting it leaves the contents hidden and the full list stays
		// visible.
		Assert.False(IsActive(CONTENTS));
		Assert.True(IsActive(GRID + "/Suit_1002"));
	}
}
