/*
 * Plain data records for save state, nested as city, then chef, chair, finish point and customer
 * entries. Chef.ResumeData finds an ArchiveCity by matching strCityName to a scene object's name.
 * It then reads the chefRed, chefWhite or chefBlack record, chosen by the chef's parent object
 * name, and copies the unlock flag and the food and extra levels into the live Chef component.
 */
using System.Collections.Generic;


public class ArchiveChair
{
    public bool bUnlocked;
    public bool bSeated;
}

public class ArchiveChef
{
    public int iChefId;
    public bool bUnlocked;
    public double dNeedTime;
    public int iLevelFood1;
    public int iLevelFood2;
    public int iLevelFood3;
    public int iLevelFood4;


    /// <summary>
    /// The three extra levels are copied one to one into Chef.m_iLevelColor, m_iLevelFlavor and
    /// m_iLevelTaste by ResumeData.
    /// </summary>
    public int iLevelColor;
    public int iLevelFlavor;
    public int iLevelTaste;
}

public class ArchiveCity
{
    public bool bUnlocked;
    public string strCityName;
    public double dSpeed;
    public int iSpeedIndex;

    public ArchiveChef  chefRed;
    public ArchiveChef chefWhite;
    public ArchiveChef chefBlack;

    /// <summary>
    /// The three lists are created with each new city record, so a fresh record starts with empty
    /// lists rather than null.
    /// </summary>
    public List<ArchiveChair> listChair = new List<ArchiveChair>();
    public List<ArchiveFinishPoint> listFinishPoint = new List<ArchiveFinishPoint>();
    public List<ArchiveCustomer> listCustomer = new List<ArchiveCustomer>();
}

public class ArchiveCustomer
{
    public int iPrefabsIndex;
    public double dX;
    public double dY;
    public int iStandIndex;
    public int iChairIndex;
    public int iCurrentBev;
    public double dRotationZ;
    public bool bCanPlay_ANI_ZOULU;
    public bool bCanPlay_ANI_ZUOXIA;
    public bool bCanPlay_ANI_QISHEN;
    public bool bCanPlay_ANI_NAPANZI;
    public bool bCanPlay_ANI_NAPANZIZOU;
    public bool bCanPlay_ANI_CHIFAN;
    public bool bHasPlate;
    public string strPlateName;
    public string strChef;
    public int iFood1Id;
    public int iFood2Id;
    public int iFood3Id;
    public int iFood4Id;
    public double dSpeed;
}

public class ArchiveFinishPoint
{
    /// <summary>
    /// Defaults to true, so a newly created finish point record counts as empty until set
    /// otherwise.
    /// </summary>
    public bool bEmpty =  true;
    public bool bHasCustomer;
    public string strPlateName;
    public string strChef;
    public int iFoodId1;
    public int iFoodId2;
    public int iFoodId3;
    public int iFoodId4;
}
