/*
 * Builds the face and hair option buttons for a class from the CUSTOMIZE rows whose gender matches
 * that class's START_REWARD row, checks the row's default face and hair, and tracks the player's
 * picks in the two public IDs. SetAvatarCustomize must be called before creating, since it sets
 * the class and the start reward row that OnButtonCreate and the reveal use. A successful create
 * hides the class select panel and starts the reveal event.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Face and hair choice for a new avatar of the chosen class: one option button per CUSTOMIZE row of
/// the gender of the class's START_REWARD row, that row's defaults checked. Creating sends the avatar
/// to the server, then plays the reveal.
/// </summary>
public class Panel_AvatarCustomize : MonoBehaviour
{
	public AvatarCreateEvent m_kAvatarCreateEvent;

	[System.NonSerialized]
	public long m_lFaceCustomizeID;
	[System.NonSerialized]
	public long m_lHairCustomizeID;

	UIGrid m_gridFace;
	UIGrid m_gridHair;
	// Inactive template the option buttons are copied from.
	GameObject m_objOptionButton;
	List<AvatarCustomize_OptionButton> m_listOptionButton = new List<AvatarCustomize_OptionButton>();

	eSuitClassType m_eClassType;
	START_REWARD m_dataStartReward;

	void Awake()
	{
		m_gridFace = GameUtil.FindChildRecursiveType<UIGrid>(this.transform, "Grid_Face");
		m_gridHair = GameUtil.FindChildRecursiveType<UIGrid>(this.transform, "Grid_Hair");
		m_objOptionButton = GameUtil.FindChildRecursiveType<Transform>(this.transform, "OptionButton").gameObject;
	}

	/// <summary>
	/// The START_REWARD row whose AvatarClass is the class.
	/// </summary>
	public static bool GetStartReward(eSuitClassType _eClassType, out START_REWARD _dataStartReward)
	{
		// Returns the first match in the dictionary's enumeration order.
		foreach (KeyValuePair<long, object> kPair in GameDataUtil.GetGameDataList(GameDataType.GAMEDATA_TYPE_START_REWARD))
		{
			START_REWARD dataStartReward = (START_REWARD)kPair.Value;
			if ((eSuitClassType)dataStartReward.AvatarClass == _eClassType)
			{
				_dataStartReward = dataStartReward;
				return true;
			}
		}
		// On no match the row is a blank START_REWARD, so the defaults and gender come from an
		// empty row.
		_dataStartReward = new START_REWARD();
		return false;
	}

	public void SetAvatarCustomize(eSuitClassType _eClassType)
	{
		this.gameObject.SetActive(true);

		m_eClassType = _eClassType;
		// The result is not checked; a class without a row falls back to the blank row above.
		GetStartReward(_eClassType, out m_dataStartReward);
		m_lFaceCustomizeID = m_dataStartReward.DefaultFaceCustomizeID;
		m_lHairCustomizeID = m_dataStartReward.DefaultHairCustomizeID;

		// DestroyImmediate removes the previous class's buttons at once, so the Reposition calls
		// below lay out only the new ones.
		for (int i = 0; i < m_listOptionButton.Count; i++)
			DestroyImmediate(m_listOptionButton[i].gameObject);
		m_listOptionButton.Clear();

		List<CUSTOMIZE> listCustomize = new List<CUSTOMIZE>();
		foreach (KeyValuePair<long, object> kPair in GameDataUtil.GetGameDataList(GameDataType.GAMEDATA_TYPE_CUSTOMIZE))
		{
			CUSTOMIZE dataCustomize = (CUSTOMIZE)kPair.Value;
			if (dataCustomize.Gender == m_dataStartReward.GenderType)
				listCustomize.Add(dataCustomize);
		}
		// Index first, ID to break ties, for a fixed layout: rows (Index 2, ID 5), (1, 9), (1, 3)
		// come out as IDs 3, 9, 5.
		listCustomize.Sort((a, b) => (a.Index != b.Index) ? a.Index.CompareTo(b.Index) : a.ID.CompareTo(b.ID));

		for (int i = 0; i < listCustomize.Count; i++)
		{
			UIGrid kGrid;
			long lSelectID;
			if ((eCustomizeCategory)listCustomize[i].Type == eCustomizeCategory.Face)
			{
				kGrid = m_gridFace;
				lSelectID = m_lFaceCustomizeID;
			}
			else if ((eCustomizeCategory)listCustomize[i].Type == eCustomizeCategory.Hair)
			{
				kGrid = m_gridHair;
				lSelectID = m_lHairCustomizeID;
			}
			else
			{
				// Categories other than face and hair get no button.
				continue;
			}

			GameObject objButton = Instantiate(m_objOptionButton);
			// Setting parent keeps the world transform, hence the local position and scale resets
			// below.
			objButton.transform.parent = kGrid.transform;
			objButton.transform.localPosition = Vector3.zero;
			objButton.transform.localScale = Vector3.one;

			AvatarCustomize_OptionButton kOptionButton = objButton.GetComponent<AvatarCustomize_OptionButton>();
			kOptionButton.SetOptionButton(listCustomize[i].ID, OnOptionButtonFunc);
			// Only the button matching the default ID starts checked.
			kOptionButton.SetToggle(listCustomize[i].ID == lSelectID);
			m_listOptionButton.Add(kOptionButton);
		}
		m_gridFace.Reposition();
		m_gridHair.Reposition();
	}

	void OnOptionButtonFunc(eCustomizeCategory _eCategory, long _lCustomizeTableID)
	{
		// Any category other than Face is stored as the hair pick.
		if (_eCategory == eCustomizeCategory.Face)
			m_lFaceCustomizeID = _lCustomizeTableID;
		else
			m_lHairCustomizeID = _lCustomizeTableID;

		for (int i = 0; i < m_listOptionButton.Count; i++)
		{
			// Matches by table ID across both grids.
			if (m_listOptionButton[i].m_lCustomizeTableID == _lCustomizeTableID)
				m_listOptionButton[i].SetToggle(true);
		}
	}

	public void OnButtonCreate()
	{
		// Sends the current picks; OnAvatarCreateSuccess runs only when the server accepts.
		CommonWebPacketProcess.kInst.Send_Packet_AvatarCreate(m_eClassType, m_lFaceCustomizeID, m_lHairCustomizeID, OnAvatarCreateSuccess);
	}

	void OnAvatarCreateSuccess()
	{
		Panel_ClassSelect.instance.gameObject.SetActive(false);
		// Uses the start reward row and picks held since SetAvatarCustomize.
		m_kAvatarCreateEvent.StartAvatarCreateEvent(m_dataStartReward, m_lFaceCustomizeID, m_lHairCustomizeID);
	}
}
