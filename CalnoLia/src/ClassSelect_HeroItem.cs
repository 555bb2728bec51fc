/*
 * One class slot in the class selection screen. Awake finds the toggle, the two content roots and
 * the suit info labels, then fills the static captions. SetUIClassItem shows either the owned
 * avatar's equipped suit icon, level, enhance and grade, or the empty content, depending on
 * whether avatar data exists for m_eClassType. A click is forwarded to Panel_ClassSelect unless
 * this class is already current.
 */
using UnityEngine;

public class ClassSelect_HeroItem : MonoBehaviour 
{
    /// <summary>
    /// Selects both the avatar data this slot shows and its class name label.
    /// </summary>
    public eSuitClassType m_eClassType;

    UIToggle m_toggle;
    //클래스가 있는 경우
    Transform m_transContentExist;
    UISprite m_spriteExistSuitIcon;
    UILabel m_labelExistLevel;
    UILabel m_labelExistEnhance;
    UILabel m_labelExistGrade;
    //클래스가 없는 경우
    Transform m_transContentNone;


	void Awake ()
    {
        m_toggle = GameUtil.FindChildRecursiveType<UIToggle>(this.transform, "Toggle");

        m_transContentExist = GameUtil.FindChildRecursiveType<Transform>(this.transform, "Content_Exist");
        // These lookups search under m_transContentExist, so they must run after it is found.
        m_spriteExistSuitIcon = GameUtil.FindChildRecursiveType<UISprite>(m_transContentExist, "SuitItemIcon");
        m_labelExistLevel = GameUtil.FindChildRecursiveType<UILabel>(m_transContentExist, "Grid_SuitInfo/Label_Level");
        m_labelExistEnhance = GameUtil.FindChildRecursiveType<UILabel>(m_transContentExist, "Grid_SuitInfo/Label_Enhance");
        m_labelExistGrade = GameUtil.FindChildRecursiveType<UILabel>(m_transContentExist, "Grid_SuitInfo/Label_Grade");
        m_transContentNone = GameUtil.FindChildRecursiveType<Transform>(this.transform, "Content_None");

        // Must come after the label lookups, since it searches for Caption children beneath those
        // labels.
        SetUIString();
	}

    public void SetUIClassItem()
    {
        RecvAvatarData kAvatarData = RecvGlobalData.GetAvatarData(m_eClassType);
        if( kAvatarData != null )
        {
            //있으면
            m_transContentExist.gameObject.SetActive(true);
            m_transContentNone.gameObject.SetActive(false);
            ITEMS dataItem;
            SUITS kSuitData;
            // The icon changes only when both lookups succeed; otherwise the previous sprite
            // stays. The labels are always refreshed, and enhance 5 shows as "+5".
            if( GameDataUtil.Get_ITEMS(kAvatarData.m_kEquipSuitData.m_lItemTableID, out dataItem)
                && GameDataUtil.Get_SUITS(dataItem.SuitID, out kSuitData) )
            {
                GameUtil.SetUISprite(m_spriteExistSuitIcon, kSuitData.Icon);
            }
            GameUtil.SetLabelText(m_labelExistLevel, kAvatarData.m_kEquipSuitData.m_iLevel.ToString());
            GameUtil.SetLabelText(m_labelExistEnhance, "+" + kAvatarData.m_kEquipSuitData.m_iEnhance.ToString());
            GameUtil.SetLabelText(m_labelExistGrade, GameUtil.GetGradeString(kAvatarData.m_kEquipSuitData.m_iGrade));

        }
        else
        {
            //없으면
            m_transContentExist.gameObject.SetActive(false);
            m_transContentNone.gameObject.SetActive(true);
        }
    }

    public void OnButtonClass()
    {
        // Clicking the current class again does nothing and plays no sound.
        if( Panel_ClassSelect.instance.m_eCurrClassType == m_eClassType)
        {
            return;
        }

        Panel_ClassSelect.instance.OnButtonClassFunc(m_eClassType);

        SoundManager.kInst.PlayUISound(eUISound.UISOUND_ITEM01);
    }

    public void SetUIToggle()
    {
        m_toggle.Set(true);
    }

    public void SetUIString()
    {
        UILabel kLabel1 = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Label_Class");
        GameUtil.SetLabelText(kLabel1, GameUtil.GetClassString(m_eClassType));
        UILabel kLabel2 = GameUtil.FindChildRecursiveType<UILabel>(m_labelExistLevel.transform, "Caption");
        GameUtil.SetLabelText(kLabel2, StringManager.GetString(210022));
        UILabel kLabel3 = GameUtil.FindChildRecursiveType<UILabel>(m_labelExistEnhance.transform, "Caption");
        GameUtil.SetLabelText(kLabel3, StringManager.GetString(210104));
        UILabel kLabel4 = GameUtil.FindChildRecursiveType<UILabel>(m_labelExistGrade.transform, "Caption");
        GameUtil.SetLabelText(kLabel4, StringManager.GetString(210103));
        UILabel kLabel5 = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Content_None/Cap_None");
        GameUtil.SetLabelText(kLabel5, StringManager.GetString(210070));
    }
}
