/*
 * A customize option button. SetOptionButton binds it to a CUSTOMIZE row, or hides it when the ID
 * is not positive or the row is missing. Clicking passes the row's category and ID to the stored
 * callback, then plays a UI sound.
 */
using UnityEngine;

public class AvatarCustomize_OptionButton : MonoBehaviour
{
    UIButton m_button;
    UIToggle m_toggle;
    eCustomizeCategory m_eCategory;

    [System.NonSerialized]
    public long m_lCustomizeTableID;
    /// <summary>
    /// Stored by SetOptionButton. OnButtonOption skips the call when it is null but still plays the
    /// sound.
    /// </summary>
    AvatarCustomizeOptionButton m_func;

	void Awake ()
    {
        m_button = GetComponent<UIButton>();
        m_toggle = GameUtil.FindChildRecursiveType<UIToggle>(this.transform, "Toggle");
	}

    public void SetOptionButton(long _lCustomizeID, AvatarCustomizeOptionButton func)
    {
        if ( _lCustomizeID <= 0)
        {
            this.gameObject.SetActive(false);
            return;
        }
        CUSTOMIZE dataCustomize;
        if (GameDataUtil.Get_CUSTOMIZE(_lCustomizeID, out dataCustomize) == false)
        {
            this.gameObject.SetActive(false);
            return;
        }


        this.gameObject.SetActive(true);

        this.transform.name = dataCustomize.Index.ToString();
        m_eCategory = (eCustomizeCategory)dataCustomize.Type;
        m_lCustomizeTableID = _lCustomizeID;
        m_func = func;
        m_button.normalSprite = dataCustomize.ResourceName;
        // Buttons of the same customize Type share a toggle group, so only one option per category
        // stays selected.
        m_toggle.group = dataCustomize.Type;
       
        
    }

    public void OnButtonOption()
    {
        if(m_func != null)
            m_func(m_eCategory, m_lCustomizeTableID);

        SoundManager.kInst.PlayUISound(eUISound.UISOUND_ITEM01);
    }

    public void SetToggle(bool _bValue)
    {
        m_toggle.Set(_bValue, true);
    }
}
