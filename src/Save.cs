/*
 * Data holder for saved state: cities, money as text, offline timestamp, mute flags, ad countdown,
 * guide step.
 */
using System.Collections.Generic;
using UnityEngine;

public class Save
{
    public List<ArchiveCity> listCity = new List<ArchiveCity>();

    public string strTotalMoney;

    public double dOfflineTimestamp;

    public bool bMuteMusic;

    public bool bMuteSound;

    public bool bSaveFinish;

    public int iAdCountdown;

    public int iGuide;
}
