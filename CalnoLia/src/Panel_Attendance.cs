/*
 * The daily attendance panel, kept as a single instance. It registers with PanelManager and builds
 * one Attendance_Item per LOGIN_REWARD row. Each item is marked received, claimable or neither,
 * from the last attendance ID and its NextID. GetAttendanceReward sends the claim packet once,
 * guarded by g_bAttendanceSend. SuccessAttendanceReward rebuilds the list and, after a one-second
 * delay, shows a popup whose button closes the panel. While a reward counts as taken, Update polls
 * about once a second; when the date changes, it clears that flag and rebuilds the list.
 */
using System;
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

public class Panel_Attendance : MonoBehaviour
{
    /// <summary>
    /// Awake destroys any second copy, and CloseCallBack clears this so a new panel can register.
    /// </summary>
    public static Panel_Attendance instance = null;

    const int DELAY_POPUP_SECOND = 1;

    /// <summary>
    /// Set by AttendanceInit to the ID of the last item marked Possible, or 0 when no item is
    /// claimable.
    /// </summary>
    public static long g_lGetLastRewardID; //선수령할수 있는 보상 아이디
    /// <summary>
    /// Set when the claim packet is sent and cleared by each AttendanceInit; blocks repeated sends
    /// in between.
    /// </summary>
    public static bool g_bAttendanceSend; //출석체크 진행중.

    UIGrid m_kGrid;
    UILabel m_kLabelInfo;
    Transform m_kTransAttendanceItem;
    List<Attendance_Item> m_listItem;

    //시간 체크 timer
    private float m_fCycleStartTime = 0.0f;
    const float DELAY_TIME_SECOND = 1.0f;

    //출석일 체크시 딜레이용
    int m_iDelayStepCount = 0;//서버에서 출석보상 받으면(다음일) 딜레이 후 출석정보를 다시 호출 

    void Awake()
    {
        if (instance != null)
        {
            Destroy(this.gameObject);
            return;
        }
        instance = this;

        PanelTitle.ShowPanelTitle(ePanelType.Panel_Attendance
            , false
            , new BackButtonFunc(this.OnButtonClose));

        PanelManager.PanelAdd(this.gameObject);
        Initialize();
        SetUIString();
    }

    public void OnButtonClose()
    {
        PanelManager.PanelClose();
    }

    void CloseCallBack()
    {
        instance = null;

        PanelTitle.HidePanelTitle();
        StopAllCoroutines();
        Destroy(this.gameObject);
    }

    void Initialize()
    {
        m_kGrid = GameUtil.FindChildRecursiveType<UIGrid>(this.transform, "Group_Contents/Grid");
        m_kTransAttendanceItem = GameUtil.FindChildRecursiveType<Transform>(this.transform, "Attendance_Item");
        // Hidden template; AttendanceInit activates each clone it makes.
        m_kTransAttendanceItem.gameObject.SetActive(false);
        m_kLabelInfo = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Group_Contents/Info_Label");
    }

    void Start()
    {
        AttendanceInit();
    }

    void Update()
    {
        if (RecvGlobalData.g_bGetAttendanceReward == true)
        {
            // realtimeSinceStartup ignores timeScale, so the check runs about once a second even
            // when the game is paused.
            if (Time.realtimeSinceStartup - m_fCycleStartTime > DELAY_TIME_SECOND)
            {
                // Only the day and month are compared with the current local date.
                if (  RecvGlobalData.g_sLastAttendanceTime.Day != System.DateTime.Now.Day 
                   || RecvGlobalData.g_sLastAttendanceTime.Month != System.DateTime.Now.Month ) 
                {
                    // (int)DELAY_TIME_SECOND is 1. On the first tick with a new date, the counter
                    // goes from 0 to 1 without a rebuild. The next tick rebuilds and resets it,
                    // and the increment below then leaves it at 1. A later date change therefore
                    // rebuilds on its first tick.
                    if (m_iDelayStepCount >= (int)DELAY_TIME_SECOND)
                    {
                        m_iDelayStepCount = 0;
                        RecvGlobalData.g_bGetAttendanceReward = false; //다시 false로 해줌
                        AttendanceInit();
                    }
                    m_iDelayStepCount++;

                }

                m_fCycleStartTime = Time.realtimeSinceStartup;
            }
        }
    }

    void SetUIString()
    {
        UILabel kLabel = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Group_Contents/Label_Title");
        GameUtil.SetLabelText(kLabel, StringManager.GetString(190035));
        if (m_listItem != null)
        {
            for (int i = 0; i < m_listItem.Count; i++)
            {
                m_listItem[i].SetUIString();
            }
        }
        SetUIStringForValue();
    }

    void SetUIStringForValue()
    {
        string kInfoText = ( RecvGlobalData.g_bGetAttendanceReward )
                         ? StringManager.GetString(240128)
                         : StringManager.GetString(240127);

        GameUtil.SetLabelText(m_kLabelInfo, kInfoText);
    }

    void AttendanceInit()
    {
        g_bAttendanceSend = false;

        if (m_kTransAttendanceItem == null
            || m_kGrid == null)
        {
            return;
        }
        // DestroyImmediate lets childCount drop at once, so the loop ends.
        while (m_kGrid.transform.childCount > 0)
        {
            DestroyImmediate(m_kGrid.transform.GetChild(0).gameObject);
        }

        Dictionary<long, System.Object> pobList = GameDataUtil.GetGameDataList(GameDataType.GAMEDATA_TYPE_LOGIN_REWARD);

        int iCount = 0;

        long lAttendanceID = RecvGlobalData.g_lAttendanceID;
        g_lGetLastRewardID = 0;

        long lTargetID = 0; //7일 연속보상 정보를 가져오기 위한 아이디

        LOGIN_REWARD kLoginReward;
        // NextID becomes the claim target only while today's reward has not been taken. Otherwise
        // lTargetID stays 0, and items up to the current ID show as received.
        if ( GameDataUtil.Get_LOGIN_REWARD(lAttendanceID, out kLoginReward) 
            && RecvGlobalData.g_bGetAttendanceReward == false)//9월26일 일보상까지 한번에 보여주던거 + 재접속시 보상 다시 받는 문제 때문에 추가
        {
            lTargetID = kLoginReward.NextID;
        }
        

        foreach (KeyValuePair<long, object> kItem in pobList)
        {
            LOGIN_REWARD kRewardData = (LOGIN_REWARD)kItem.Value;

            Transform kTransform = Instantiate(m_kTransAttendanceItem);
            kTransform.gameObject.SetActive(true);
            kTransform.parent = m_kGrid.transform;
            kTransform.localScale = Vector3.one;
            kTransform.localPosition = Vector3.zero;

            Attendance_Item kAttendanceItem = kTransform.GetComponent<Attendance_Item>();
            if (m_listItem == null)
            {
                m_listItem = new List<Attendance_Item>();
            }
            m_listItem.Add(kAttendanceItem);

            if (kAttendanceItem != null)
            {
                int iDrawState = (int)eAttendanceDrawState.None;

                // Worked cases. With attendance ID 3 and NextID 4, IDs below 4 are Receive and ID
                // 4 is Possible. With NextID 0, IDs up to 3 are Receive. With NextID below 3, the
                // week is over and only the first item is Possible. With no attendance at all,
                // only the first item is Possible. If the target equals the attendance ID, every
                // item stays None.
                if (lAttendanceID > 0)  //기존에 받은 출석정보가 있다면
                {
                    if ( lTargetID == 0 )   //다음에 받아야 하는 보상이 없다면
                    {
                        if (kRewardData.ID <= lAttendanceID)
                        {
                            iDrawState = (int)eAttendanceDrawState.Receive;
                        }
                    }
                    else if ( lTargetID > lAttendanceID )//다음에 받아야하는 보상이 기존 보상보다 크다면
                    {
                        if ( kRewardData.ID < lTargetID )       //다음것보다 보상ID가 작으면 리시브
                        {
                            iDrawState = (int)eAttendanceDrawState.Receive;
                        }
                        else if ( kRewardData.ID == lTargetID ) //같으면 수령 가능
                        {
                            iDrawState = (int)eAttendanceDrawState.Possible;

                        }
                    }
                    else if (lTargetID < lAttendanceID ) //(1월11일) 타겟ID < 어텐던스ID 는 1주연속 범위를 넘어선 경우임 (ex 12월31일 - 1월6일(7일) 1월7일부터는 타겟ID 기간이 지나간상태)
                    {
                        // iCount advances only for clones that have the component, so "first"
                        // means first in the dictionary's enumeration order.
                        if (iCount == 0)
                        {
                            iDrawState = (int)eAttendanceDrawState.Possible;
                        }
                    } 
                }
                else //lAttendanceID == 0
                {
                    if (iCount == 0)
                    {
                        iDrawState = (int)eAttendanceDrawState.Possible;
                    }
                }
                
                kAttendanceItem.SetAttendanceState(iDrawState);
                kAttendanceItem.SetAttendanceData(iCount, kRewardData);

                iCount++;

                // If several items were Possible, the last one wins.
                if ( iDrawState == (int)eAttendanceDrawState.Possible)
                {
                    g_lGetLastRewardID = kRewardData.ID;
                }
            }
        }

        m_kGrid.Reposition();

        SetUIStringForValue();
    }

    public void GetAttendanceReward()
    {
        if (RecvGlobalData.g_bGetAttendanceReward == true)
        {
            return;
        }

        // Prevents a second send while the first claim is still waiting for
        // SuccessAttendanceReward.
        if (g_bAttendanceSend == true)
        {
            return;
        }
        g_bAttendanceSend = true;

        CommonWebPacketProcess.kInst.Send_Packet_AttendReward();
    }

    public void SuccessAttendanceReward()
    {
        AttendanceInit();
        {
            // Stopping first means repeated successes restart the delay instead of queueing two
            // popups.
            StopCoroutine("DelayPopUp");
            StartCoroutine("DelayPopUp");
        }
    }

    IEnumerator DelayPopUp()
    {
        TimeHelper kTimer = new TimeHelper(true, true);

        // Yields a frame at a time until kTimer reports DELAY_POPUP_SECOND (1 s) has passed.
        while (kTimer.GetElapsedTimeToSecond() < DELAY_POPUP_SECOND)
        {
            yield return null;
        }

        UIPopup.ShowUIPopup(StringManager.GetString(230156)
                            , new OnButtonNextFunc(ClosePopupCallBack)
                            , StringManager.GetString(190010));
    }


    public void ClosePopupCallBack()
    {
        OnButtonClose();
    }
}
