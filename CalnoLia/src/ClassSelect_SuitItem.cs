/*
 * A suit icon in the class selection screen that can be locked. SetUISuitSelectItem shows it only
 * for a suit whose ITEMS and SUITS rows exist, and stores the ID and lock flag. A click passes the
 * ID to Panel_ClassSelect only when the item is unlocked and the ID is positive.
 */
using UnityEngine;

public class ClassSelect_SuitItem : MonoBehaviour 
{
    UISprite m_spriteIcon;
    UIToggle m_toggle;
    GameObject m_objLock;
    [System.NonSerialized]
    public long m_lCurrSuitTableID;

    bool m_bIsLocked;

	void Awake ()
    {
        m_spriteIcon = GameUtil.FindChildRecursiveType<UISprite>(this.transform, "Sprite_SuitIcon");
        m_toggle = GameUtil.FindChildRecursiveType<UIToggle>(this.transform, "Toggle");
        m_objLock = GameUtil.FindChildRecursiveType<Transform>(this.transform, "Sprite_Lock").gameObject;
    }
    public void SetTweenRotationDelay(float _fDelayTime)
    {
        //TWEEN ROTATION COMPONENT 가져오기
        TweenRotation kTweenRotation = GetComponent<TweenRotation>();
        if (kTweenRotation != null)
        {
            kTweenRotation.delay = _fDelayTime;
            // Sampling at 0 applies the start rotation immediately, so the item holds its start
            // pose during the delay.
            kTweenRotation.Sample(0.0f, false);
        }
    }
    public void SetUISuitSelectItem( long _lSuitTableID, bool _bIsLocked)
    {
        // Hiding here does not end the method; the lookups below decide the final active state.
        if (_lSuitTableID <= 0)
            this.gameObject.SetActive(false);

        ITEMS dataItem;
        if (GameDataUtil.Get_ITEMS(_lSuitTableID, out dataItem) == false)
        {
            this.gameObject.SetActive(false);
            return;
        }

        SUITS kSuitData;
        if (GameDataUtil.Get_SUITS(dataItem.SuitID, out kSuitData) == false)
        {
            this.gameObject.SetActive(false);
            return;
        }


        this.gameObject.SetActive(true);

        m_lCurrSuitTableID = _lSuitTableID;
        m_bIsLocked = _bIsLocked;

        GameUtil.SetUISprite(m_spriteIcon, kSuitData.Icon);
        m_objLock.SetActive(m_bIsLocked);

    }

    public void OnButtonSuitItem()
    {
        if(m_bIsLocked == true)
        {
            return;
        }
        // The ID stays 0 until a successful SetUISuitSelectItem, so unbound items ignore clicks.
        if(m_lCurrSuitTableID <= 0)
        {
            return;
        }
        Panel_ClassSelect.instance.OnButtonSuitIconFunc(m_lCurrSuitTableID);

        SoundManager.kInst.PlayUISound(eUISound.UISOUND_ITEM01);
        
    }

    public void SetToggle(bool _bValue)
    {
        m_toggle.Set(_bValue);
    }
}
