/*
 * Plays the sequence shown after a new avatar is created. It builds a bare body model and a fully
 * equipped suit model under fixed anchor transforms, plus a pet when the suit defines one. It then
 * swaps the models on a timed schedule with two effects, fades out and moves to the lobby. Awake
 * must have found the camera tween and the three anchors before StartAvatarCreateEvent runs.
 * StartAvatarCreateEvent fills the actor fields and m_eClassType, and the ProcessEvent coroutine
 * then reads them. The back button stays disabled from the start until just before the lobby
 * transition.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AvatarCreateEvent : MonoBehaviour 
{
    //카메라 연출
    UIPlayTween m_tweenCamera;

    /// <summary>
    /// Anchors under pos_Model. Each Create method destroys the anchor's existing children before
    /// placing a new actor there.
    /// </summary>
    Transform m_transNudeModelPos;
    Transform m_transSuitModelPos;
    Transform m_transPetModelPos;

    //이펙트
    public EffectReplay m_kEffect1;
    public EffectReplay m_kEffect2;

    //액터
    Actor m_kNudeActor;
    Actor m_kSuitActor;
    /// <summary>
    /// Set only when the suit row has a pet, and ProcessEvent checks for null before using it.
    /// </summary>
    Actor m_kPetActor;

    /// <summary>
    /// Taken from the suit item's class in CreateSuitModel and handed to GotoLobby when the
    /// sequence ends.
    /// </summary>
    eSuitClassType m_eClassType;

    //연출을 진행하기 위한 딜레이값들
    public float step1Delay = 0.65f;
    public float step2Delay = 0.45f;
    public float step3Delay = 0.3f;
    public float step4Delay = 1.2f;

    void Awake()
    {
        //카메라 컴포넌트 찾아오기
        m_tweenCamera = GameUtil.FindChildRecursiveType<UIPlayTween>(this.transform, "Camera_Complete");

        m_transNudeModelPos = GameUtil.FindChildRecursiveType<Transform>(this.transform, "pos_Model/NudeModelPos");
        m_transSuitModelPos = GameUtil.FindChildRecursiveType<Transform>(this.transform, "pos_Model/SuitModelPos");
        m_transPetModelPos = GameUtil.FindChildRecursiveType<Transform>(this.transform, "pos_Model/PetModelPos");
        
    }

    /// <summary>
    /// Both models get the same face and hair IDs. Both are hidden right after creation, so nothing
    /// shows until ProcessEvent enables each actor at its step.
    /// </summary>
    public void StartAvatarCreateEvent(START_REWARD _dataStartReward, long _lFaceCustomizeID, long _lHairCustomizeID)
    {
        this.gameObject.SetActive(true);

        PanelManager.SetDisableBackButton();

        CreateNudeModel((eAvatarSex)_dataStartReward.GenderType, _lFaceCustomizeID, _lHairCustomizeID);
        m_kNudeActor.gameObject.SetActive(false);

        CreateSuitModel(_dataStartReward.SuitID, _dataStartReward.DefaultWeaponItemID, _lFaceCustomizeID, _lHairCustomizeID);
        m_kSuitActor.gameObject.SetActive(false);

        if(m_kPetActor != null)
            m_kPetActor.gameObject.SetActive(false);
        // Started by name, so it can be stopped by the same string.
        StartCoroutine("ProcessEvent");
    }

    //연출 코루틴
    IEnumerator ProcessEvent()
    {
        AvatarSelect.instance.PlayFadeIn(true);

        //카메라 연출 나오기 시작
        m_tweenCamera.Play(true);

        //누드주기
        m_kNudeActor.gameObject.SetActive(true);
        m_kNudeActor.DoAnimationState(eActorAnimationState.ACTOR_ANISTATE_SOUL_IN);

        

        //step1Delay를 기다림
        yield return new WaitForSeconds(step1Delay);

        //이펙트
        m_kEffect1.gameObject.SetActive(true);
        m_kEffect1.Replay(false, true);

        //누드주기가 끝나면 슈트 액터 보여줌
        yield return new WaitForSeconds(step2Delay);

        //이펙트 진행하면서 누드액터에서 슈트액터로 교체
        m_kNudeActor.gameObject.SetActive(false);
        m_kSuitActor.gameObject.SetActive(true);
        m_kSuitActor.DoAnimationState(eActorAnimationState.ACTOR_ANISTATE_CUSTOMIZE_AVATAR_OUT);

        //펫이 있는 클래스면 펫 생성
        if (m_kPetActor != null)
        {
            m_kPetActor.gameObject.SetActive(true);
            m_kPetActor.DoAnimationState(eActorAnimationState.ACTOR_ANISTATE_SOUL_OUT);

        }
        yield return new WaitForSeconds(step3Delay);

        m_kEffect2.gameObject.SetActive(true);
        m_kEffect2.Replay(false, true);

        //step4Delay 기다림. 액터가 다 드러나고 애니메이션 실행 후 페이드 아웃 진행
        yield return new WaitForSeconds(step4Delay);

        // This extra 0.5 s is not covered by step4Delay.
        yield return new WaitForSeconds(0.5f);  //조금 기다려주기

        //페이드 아웃
        AvatarSelect.instance.PlayFadeIn(false);

        //만들어진 클래스 보여줌
        yield return new WaitForSeconds(0.8f);  //길이가 되는 페이드아웃을 기다려준다.

        PanelManager.SetEnableBackButton();

        // The second argument is true only when g_dicAvatarData holds exactly one entry.
        AvatarSelect.instance.GotoLobby(m_eClassType, (RecvGlobalData.g_dicAvatarData.Count == 1));
    }

    /// <summary>
    /// Loads the body prefab by the sex enum's name, for example "Prefab/Unit/Lobby/Body/Body_"
    /// followed by ToString() of the value. If the load or the attach fails, m_kNudeActor keeps
    /// whatever it held before.
    /// </summary>
    void CreateNudeModel(eAvatarSex _eAvatarSex, long _lFaceCustomizeID, long _lHairCustomizeID)
    {
        // DestroyImmediate removes the child at once, so childCount drops and the loop ends.
        // Destroy would leave the child in place until the end of the frame, and the loop would
        // never finish.
        while (m_transNudeModelPos.childCount > 0)
            DestroyImmediate(m_transNudeModelPos.GetChild(0).gameObject);

        GameObject objPrefab = null;
        string strPath = "";

        strPath = "Prefab/Unit/Lobby/Body/Body_" + _eAvatarSex.ToString();

        objPrefab = ResourceManager.Load<GameObject>(strPath);
       
        if (objPrefab != null)
        {
            GameObject objInstance = Instantiate(objPrefab);
            if (objInstance != null)
            {
                // Matches the anchor's layer, so the model renders with the same cameras as the
                // anchor.
                GameUtil.SetLayer(objInstance, m_transNudeModelPos.gameObject.layer);

                m_kNudeActor = ActorManager.instance.AttachActor(objInstance);
                if (m_kNudeActor != null)
                {
                    // Assigning transform.parent keeps the world scale. Setting localScale to the
                    // anchor's lossyScale first therefore makes the model's world size match the
                    // anchor's. Position and rotation are then zeroed relative to the anchor.
                    m_kNudeActor.transform.localScale = m_transNudeModelPos.lossyScale;
                    m_kNudeActor.transform.parent = m_transNudeModelPos;
                    m_kNudeActor.transform.localPosition = Vector3.zero;
                    m_kNudeActor.transform.localRotation = Quaternion.identity;

                    m_kNudeActor.ActorInitialize(ActorType.Hero, 0, 1, Team.Blue, 0, ActorInitType.AvatarSelect);
                    
                    // The Force variants apply face and hair unconditionally. The suit actor
                    // instead applies them only when it has no helmet.
                    m_kNudeActor.SetFaceIndex(_lFaceCustomizeID);
                    m_kNudeActor.ForceChangeFace();

                    m_kNudeActor.SetHairIndex(_lHairCustomizeID);
                    m_kNudeActor.ForceChangeHair();
                }
            }
        }
    }

    /// <summary>
    /// Clears the suit and pet anchors, then looks up the ITEMS and SUITS rows. If either lookup
    /// fails, it returns without creating any actor. Otherwise it builds a local suit record at
    /// level 1 with the maximum grade and enhance, and a weapon record with the maximum weapon
    /// enhance. It equips both on the hero prefab for the maximum-grade version of the suit.
    /// </summary>
    void CreateSuitModel(long _lSuitItemTableID, long _lWeaponItemTableID, long _lFaceCustomizeID, long _lHairCustomizeID)
    {
        while (m_transSuitModelPos.childCount > 0)
            DestroyImmediate(m_transSuitModelPos.GetChild(0).gameObject);

        while (m_transPetModelPos.childCount > 0)
            DestroyImmediate(m_transPetModelPos.GetChild(0).gameObject);

        ITEMS dataItem;
        if (GameDataUtil.Get_ITEMS(_lSuitItemTableID, out dataItem) == false)
            return;

        SUITS kSuitData;
        if (GameDataUtil.Get_SUITS(dataItem.SuitID, out kSuitData) == false)
            return;

        m_eClassType = (eSuitClassType)dataItem.SuitClass;

        RecvSuitData kRecvSuitData = new RecvSuitData();
        kRecvSuitData.m_lIdx = -1; //x
        kRecvSuitData.m_lItemTableID = _lSuitItemTableID;
        kRecvSuitData.m_iLevel = 1;
        kRecvSuitData.m_iExp = 0;
        kRecvSuitData.m_iGrade = GlobalConstantValue.MAX_SUIT_GRADE;
        kRecvSuitData.m_iEnhance = GlobalConstantValue.MAX_SUIT_ENHANCE_COUNT;
        kRecvSuitData.m_lEquip = 0; //x
        // -2 equals kRecvItemData.m_lIdx below, which links this suit record to the weapon record
        // built next.
        kRecvSuitData.m_lWeaponIdx = -2;
        kRecvSuitData.m_lWeaponItemTableID = _lWeaponItemTableID;

        RecvItemData kRecvItemData = new RecvItemData();
        kRecvItemData.m_lIdx = -2;
        kRecvItemData.m_lItemTableID = _lWeaponItemTableID;
        kRecvItemData.m_iEnhance = GlobalConstantValue.MAX_WEAPON_ENHANCE_COUNT; 
        kRecvItemData.m_lSlot = -1; //x
        kRecvItemData.m_eItemType = eItemTypeFromItemTable.Weapon;
        kRecvItemData.m_iCount = 1;

        // The prefab comes from the suit ID mapped to m_iGrade, which was set to the maximum grade
        // above, so the model matches the equipped data.
        GameObject objPrefab = GameUtil.GetHeroPrefab(GameUtil.GetSuitTableIDFromGrade(_lSuitItemTableID, kRecvSuitData.m_iGrade), false);//강제 최대그레이드 만들었으니까 그레이드는 최대그레이드로 수정
        if (objPrefab != null)
        {
            GameObject objInstance = Instantiate(objPrefab);
            if (objInstance != null)
            {
                GameUtil.SetLayer(objInstance, m_transSuitModelPos.gameObject.layer);

                m_kSuitActor = ActorManager.instance.AttachActor(objInstance);
                if (m_kSuitActor != null)
                {
                    m_kSuitActor.transform.localScale = m_transSuitModelPos.lossyScale;
                    m_kSuitActor.transform.parent = m_transSuitModelPos;
                    m_kSuitActor.transform.localPosition = Vector3.zero;
                    m_kSuitActor.transform.localRotation = Quaternion.identity;

                    m_kSuitActor.ActorInitialize(ActorType.Hero, 0, 1, Team.Blue, 0, ActorInitType.AvatarSelect);
 
                    if (kRecvSuitData != null)
                    {
                        m_kSuitActor.EquipSuit(kRecvSuitData, false);
                    }

                    if (kRecvItemData != null)
                    {
                        m_kSuitActor.EquipWeapon(kRecvItemData, false);
                    }

                    m_kSuitActor.SetFaceIndex(_lFaceCustomizeID);
                    m_kSuitActor.SetHairIndex(_lHairCustomizeID);
                    // Face and hair IDs are always stored, but they are applied only when the
                    // equipped suit has no helmet model.
                    if (m_kSuitActor.HelmetModel == null)
                    {
                        m_kSuitActor.ChangeFace();
                        m_kSuitActor.ChangeHair();
                    }


                    // Follows NextGrowthNpcID to the last growth stage. For example, if PetNpcID
                    // 100 has next 101 and NPC 101 has next 0, the pet is built from 101. If a
                    // lookup fails, the chain stops at that ID, and CreatePet then returns null
                    // for it.
                    if (kSuitData.PetNpcID > 0)
                    {
                        //성장NPC 테이블에서... 가장 끝단의 NextGrowthNpcID 를 가진것을 최종 결과로 표현하자
                        long lPetGrowthNPCResultID = kSuitData.PetNpcID;

                        while(true)
                        {
                            NPCS kNextNPCData;
                            if(GameDataUtil.Get_NPCS(lPetGrowthNPCResultID, out kNextNPCData) == false)
                                break;

                            if(kNextNPCData.NextGrowthNpcID <= 0 )
                                break;
                            
                            lPetGrowthNPCResultID = kNextNPCData.NextGrowthNpcID;
                        }
                        m_kPetActor = CreatePet(lPetGrowthNPCResultID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns null if the NPC row, the prefab or the attach is missing, and destroys the instance
    /// when attaching fails. Unlike the hero actors, it passes the NPC table ID to ActorInitialize.
    /// </summary>
    Actor CreatePet(long npcTableID)
    {
        NPCS npcData;
        if (GameDataUtil.Get_NPCS(npcTableID, out npcData) == false)
            return null;

        GameObject prefab = GameUtil.GetActorPrefab(ActorType.Pet, npcTableID);
        if (prefab == null)
            return null;

        GameObject instance = Instantiate(prefab);
        if (instance == null)
            return null;

        GameUtil.SetLayer(instance, m_transPetModelPos.gameObject.layer);

        Actor actor = ActorManager.instance.AttachActor(instance);
        if (actor == null)
        {
            Destroy(instance);
            return null;
        }

        actor.transform.localScale = m_transPetModelPos.lossyScale;
        actor.transform.parent = m_transPetModelPos;
        actor.transform.localPosition = Vector3.zero;
        actor.transform.localRotation = Quaternion.identity;

        //액터 초기화
        actor.ActorInitialize(ActorType.Pet, npcTableID, 1, Team.Blue, 0, ActorInitType.AvatarSelect);

        return actor;
    }
}
