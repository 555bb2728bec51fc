using UnityEngine;

public class TimeScaleController
{
    /// <summary>
    /// Speed to restore on resume; while stopped, the setters below change this instead of
    /// Time.timeScale.
    /// </summary>
    static float m_fOldScale;
    static private bool m_bGameStop = false;
    public TimeScaleController() {}

    public static void SetTimeScale(float fScale)
    {
        // While stopped, the new speed is only saved, so the game stays frozen until
        // SetGameStop(false).
        if(m_bGameStop == false)
        {
            Time.timeScale = fScale;
        }
        else
        {
            m_fOldScale = fScale;
        }
    }

    public static void SetTimeScaleForce(float fScale)
    {
        // Ignores the stop flag and leaves the saved speed untouched.
        Time.timeScale = fScale;
    }

    public static void AddTimeScale(float fAddScale)
    {
        if(m_bGameStop == false)
        {
            Time.timeScale += fAddScale;
        }
        else
        {
            // A saved speed of zero is first seeded from the current scale, so stopped with 0
            // saved plus 0.5 gives 0.5.
            if(m_fOldScale == 0)
            {
                m_fOldScale = Time.timeScale;
            }
            m_fOldScale += fAddScale;
        }
    
    }

    public static void SubTimeScale(float fSubScale)
    {
        if(m_bGameStop == false)
        {
            Time.timeScale -= fSubScale;
            // Clamps so the speed never drops below zero.
            if(Time.timeScale < 0) Time.timeScale = 0;
        }
        else
        {
            if(m_fOldScale == 0)
            {
                m_fOldScale = Time.timeScale;
            }

            if(m_fOldScale > 0)
            {
                m_fOldScale -= fSubScale;
                if(m_fOldScale < 0) m_fOldScale = 0;
            }
        }
        
    }

    public static void SetGameStop(bool bStop)
    {
        if( bStop == true )
        {
            // Stopping again keeps the speed saved by the first stop.
            if(m_bGameStop == false)
                m_fOldScale = Time.timeScale;
            Time.timeScale = 0;
        }
        else
        {
            // A saved speed of zero leaves the scale at 0 after resuming; stopping at 1.5 then
            // resuming restores 1.5.
            if(m_fOldScale > 0)
            {
                Time.timeScale = m_fOldScale;
            }
        }
        m_bGameStop = bStop;
    }

    public static void SwitchGameStop()
    {
        SetGameStop(!m_bGameStop);
    }

    public static float GetTimeScale()
    {
        // While stopped, reports the speed resuming would restore, not the 0 Unity runs at.
        if(m_bGameStop == false)
            return Time.timeScale;
        else
            return m_fOldScale;
    }

    public static bool GetIsStop()
    {
        return m_bGameStop;
    }

}
