using UnityEngine;

/// <summary>
/// A unit model in the scene: its setup, animation state, face and hair, and equipment. Face, hair,
/// suit, helmet and weapon are models put under the actor's node (blank placeholders while the art is
/// missing).
/// </summary>
public class Actor : MonoBehaviour
{
	const string STR_CUSTOMIZE_PATH = "Prefab/Unit/Customize/";
	const string STR_SUIT_PATH = "Prefab/Unit/Suit/";
	const string STR_HELMET_PATH = "Prefab/Unit/Helmet/";
	const string STR_WEAPON_PATH = "Prefab/Unit/Weapon/";

	public ActorType m_eActorType;
	public long m_lTableID;
	public int m_iLevel;
	public Team m_eTeam;
	public int m_iSlotIndex;
	public ActorInitType m_eInitType;
	public eActorAnimationState m_eAnimationState;

	public long m_lFaceCustomizeID;
	public long m_lHairCustomizeID;
	[System.NonSerialized]
	public RecvSuitData m_kSuitData;
	[System.NonSerialized]
	public RecvItemData m_kWeaponData;

	GameObject m_objFaceModel;
	long m_lFaceModelID;
	GameObject m_objHairModel;
	long m_lHairModelID;
	GameObject m_objSuitModel;
	GameObject m_objHelmetModel;
	GameObject m_objWeaponModel;

	/// <summary>
	/// Set while the equipped suit hides the hair; face and hair are then left as they are.
	/// </summary>
	public GameObject HelmetModel
	{
		get { return m_objHelmetModel; }
	}

	void OnDestroy()
	{
		if (ActorManager.instance != null)
			ActorManager.instance.RemoveActor(this);
	}

	public void ActorInitialize(ActorType _eActorType, long _lTableID, int _iLevel, Team _eTeam, int _iSlotIndex, ActorInitType _eInitType)
	{
		m_eActorType = _eActorType;
		m_lTableID = _lTableID;
		m_iLevel = _iLevel;
		m_eTeam = _eTeam;
		m_iSlotIndex = _iSlotIndex;
		m_eInitType = _eInitType;
		m_eAnimationState = eActorAnimationState.ACTOR_ANISTATE_IDLE;
	}

	public void DoAnimationState(eActorAnimationState _eState)
	{
		m_eAnimationState = _eState;
	}

	public void SetFaceIndex(long _lCustomizeID)
	{
		m_lFaceCustomizeID = _lCustomizeID;
	}

	public void SetHairIndex(long _lCustomizeID)
	{
		m_lHairCustomizeID = _lCustomizeID;
	}

	// Change* keep the model when it already shows the set index; ForceChange* always rebuild it.
	public void ChangeFace()
	{
		if (m_objFaceModel != null && m_lFaceModelID == m_lFaceCustomizeID)
			return;
		ForceChangeFace();
	}

	public void ForceChangeFace()
	{
		m_objFaceModel = PutModel(m_objFaceModel, GetCustomizeModelPath(m_lFaceCustomizeID));
		m_lFaceModelID = m_lFaceCustomizeID;
	}

	public void ChangeHair()
	{
		if (m_objHairModel != null && m_lHairModelID == m_lHairCustomizeID)
			return;
		ForceChangeHair();
	}

	public void ForceChangeHair()
	{
		m_objHairModel = PutModel(m_objHairModel, GetCustomizeModelPath(m_lHairCustomizeID));
		m_lHairModelID = m_lHairCustomizeID;
	}

	// _bShowEffect: this build has no equip effects. A suit that hides the hair adds its helmet.
	public void EquipSuit(RecvSuitData _kSuitData, bool _bShowEffect)
	{
		m_kSuitData = _kSuitData;

		string strSuitPath = null;
		string strHelmetPath = null;
		ITEMS dataItem;
		SUITS dataSuit;
		if (GameDataUtil.Get_ITEMS(_kSuitData.m_lItemTableID, out dataItem))
		{
			strSuitPath = STR_SUIT_PATH + dataItem.Resource;
			if (GameDataUtil.Get_SUITS(dataItem.SuitID, out dataSuit) && dataSuit.ShowHair == 0)
				strHelmetPath = STR_HELMET_PATH + dataItem.Resource;
		}
		m_objSuitModel = PutModel(m_objSuitModel, strSuitPath);
		m_objHelmetModel = PutModel(m_objHelmetModel, strHelmetPath);
	}

	public void EquipWeapon(RecvItemData _kItemData, bool _bShowEffect)
	{
		m_kWeaponData = _kItemData;

		string strWeaponPath = null;
		ITEMS dataItem;
		if (GameDataUtil.Get_ITEMS(_kItemData.m_lItemTableID, out dataItem))
			strWeaponPath = STR_WEAPON_PATH + dataItem.Resource;
		m_objWeaponModel = PutModel(m_objWeaponModel, strWeaponPath);
	}

	string GetCustomizeModelPath(long _lCustomizeID)
	{
		CUSTOMIZE dataCustomize;
		if (GameDataUtil.Get_CUSTOMIZE(_lCustomizeID, out dataCustomize) == false)
			return null;
		return STR_CUSTOMIZE_PATH + dataCustomize.ResourceName;
	}

	/// <summary>
	/// Removes the old part and puts the model of strPath under the actor; null when there is none.
	/// </summary>
	GameObject PutModel(GameObject _objOld, string _strPath)
	{
		if (_objOld != null)
			Destroy(_objOld);

		if (string.IsNullOrEmpty(_strPath))
			return null;

		GameObject objPrefab = ResourceManager.Load<GameObject>(_strPath);
		if (objPrefab == null)
			return null;

		GameObject objInstance = Instantiate(objPrefab);
		objInstance.transform.parent = this.transform;
		objInstance.transform.localPosition = Vector3.zero;
		objInstance.transform.localRotation = Quaternion.identity;
		objInstance.transform.localScale = Vector3.one;
		GameUtil.SetLayer(objInstance, this.gameObject.layer);
		return objInstance;
	}
}
