/*
 * Static values shared process-wide: a scene flag, a price total, mute flags, unlocked city count,
 * ad countdown, speed-up.
 */
using UnityEngine;

public class SceneParam
{
    public static bool bFromScene = false;

    public static ulong ulMiniTotalPrice = 0;

    public static bool bMuteSound = false;

    public static bool bMuteMusic = false;

    public static int iUnlockCityNumber = 1;

    public static int iAdCountdown = 0;

    public static double dQuicken = 0;
}
