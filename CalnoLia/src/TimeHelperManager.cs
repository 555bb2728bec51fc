/*
 * Keeps a static set of registered timers so they can be paused and resumed together. AllStop and
 * AllResume act only on TimeHelperFixed entries. ms_bStop records the paused state, so a fixed
 * timer registered during a pause is stopped on entry.
 */
using UnityEngine;
using System;

public class TimeHelperManager
{
    public static void AddTimeHelper(TimeHelperBase kTimer)
    {
        // A timer already in the set is ignored, so it keeps its first key.
        if (!ms_mapTimeHelper.Contains(kTimer))
        {
            // While paused, a fixed newcomer is stopped, so it waits for AllResume.
            if (ms_bStop && kTimer is TimeHelperFixed) kTimer.Stop();

            ms_mapTimeHelper.Add(kTimer);
            // Keys count up from 0 and are never reused, even after removal or Clear.
            kTimer.SetKey(ms_iKeyGen);
            ms_iKeyGen++;
        }
    }

    public static bool RemoveTimeHelper(TimeHelperBase kTimer)
    {
        if(kTimer == null) return false;
        if (ms_mapTimeHelper.Contains(kTimer))
        {
            ms_mapTimeHelper.Remove(kTimer);
            return true;
        }

        return false;
    }

    public static void Clear()
    {
        ms_mapTimeHelper.Clear();
        // Clears the pause flag without calling Resume on any timer.
        ms_bStop = false;
    }

    public static void AllStop()
    {
        foreach (TimeHelperBase value in ms_mapTimeHelper)
        {
            var kTempValue = value as TimeHelperFixed;
            if (kTempValue != null)
            {
                kTempValue.Stop();
            }
        }

        ms_bStop = true;
    }

    public static void AllResume()
    {
        foreach (TimeHelperBase value in ms_mapTimeHelper)
        {
            var kTempValue = value as TimeHelperFixed;
            if (kTempValue != null)
            {
                kTempValue.Resume();
            }
        }

        ms_bStop = false;
    }

    public static bool IsStopped()
    {
        return ms_bStop;
    }

    private static System.Collections.Generic.HashSet<TimeHelperBase> ms_mapTimeHelper = 
        new System.Collections.Generic.HashSet<TimeHelperBase>();
    private static int ms_iKeyGen = 0;
    private static bool ms_bStop = false;
}
