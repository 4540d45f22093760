/*
 * Holds one food item's data: an id, two names, two sprites, a unit price and four level unlock
 * prices, all set once in the constructor without checks.
 */
using UnityEngine;

public class Food
{
    public int m_iFoodId;
    public string m_strFoodName;
    public string m_strFoodName_EN;
    public Sprite m_img;
    public Sprite m_imgUp;
    /// <summary>
    /// Fat looks this up by list position rather than by m_iFoodId, then scales it by the squared
    /// unlocked city count.
    /// </summary>
    public double m_dUnitPrice;
    public double m_dLevel1UnlockPrice;
    public double m_dLevel2UnlockPrice;
    public double m_dLevel3UnlockPrice;
    public double m_dLevel4UnlockPrice;

    public Food(int iFoodId, string strFoodName, string strFoodName_EN, Sprite img, Sprite imgUp, double dUnitPrice, double dLevel1UnlockPrice, double dLevel2UnlockPrice, double dLevel3UnlockPrice, double dLevel4UnlockPrice)
    {
        m_iFoodId = iFoodId;
        m_strFoodName = strFoodName;
        m_strFoodName_EN = strFoodName_EN;
        m_img = img;
        m_imgUp = imgUp;
        m_dUnitPrice = dUnitPrice;
        m_dLevel1UnlockPrice = dLevel1UnlockPrice;
        m_dLevel2UnlockPrice = dLevel2UnlockPrice;
        m_dLevel3UnlockPrice = dLevel3UnlockPrice;
        m_dLevel4UnlockPrice = dLevel4UnlockPrice;
    }
}
