/*
 * Refreshes the seat upgrade panel for one city. InitSeatUpgrade counts the unlocked chairs under
 * that city's CityManager, shows the count out of 32, and looks up the next price in
 * ValueConfig.dtChair. It then picks one of three button states: finished, disabled or upgradable.
 * The seat warning is shown only in the upgradable state, and only when the camera's current city
 * is unlocked. Start calls it with bInitForSelf true to display only; passing false also deducts
 * the price from GameManager's money in the upgradable branch.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SeatContainer : MonoBehaviour
{
    public GameObject _SeatContainerBtnUp;

    public GameObject _SeatContainerBtnFinish;

    public GameObject _SeatContainerBtnDisabled;

    private ValueConfig m_valueConfig;

    // Start is called before the first frame update
    void Start()
    {
        m_valueConfig = GameManager._Instance.m_valueConfig;
        string strCityName = Camera.main.GetComponent<MainCamera>()._CurrentCityName;
        InitSeatUpgrade(strCityName, true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void InitSeatUpgrade(string strCityName, bool bInitForSelf) {
        List<ulong> list = m_valueConfig.dtChair[strCityName];
        int iUnlockNum = 0;

        CityManager cityManager = GameObject.Find(strCityName + "/CityManager").GetComponent<CityManager>();

        for (int nIndex = 0; nIndex < cityManager.m_listChairPoint.Count; nIndex++) {
            if (cityManager.m_listChairPoint[nIndex].GetComponent<Chair>().m_bUnlocked) {
                iUnlockNum++;

            }
        }

        GameObject.Find("Canvas/SeatContainer/TxtVal").GetComponent<Text>().text = iUnlockNum + "/32";

        // The price list starts at 8 unlocked chairs, so with 10 unlocked the price is list[2];
        // fewer than 8 unlocked chairs gives a negative index and throws.
        string strMoney = Comm.ConvertToUnit(list[iUnlockNum - 8]);

        GameObject.Find("Canvas/SeatContainer/BtnUp/TxtMoney").GetComponent<Text>().text = strMoney;

        // A price of 0 marks the last level, so the finished button replaces the upgrade button.
        if (list[iUnlockNum - 8] == 0) {
            this._SeatContainerBtnFinish.SetActive(true);
            this._SeatContainerBtnDisabled.SetActive(false);
            this._SeatContainerBtnUp.SetActive(false);

            GameManager._Instance._SeatWaring.SetActive(false);
        }
        else if (list[iUnlockNum - 8] > GameManager._Instance.m_ulTotalMoney) {
            this._SeatContainerBtnUp.SetActive(true);
            this._SeatContainerBtnFinish.SetActive(false);
            this._SeatContainerBtnDisabled.SetActive(true);

            GameManager._Instance._SeatWaring.SetActive(false);
        }
        else {
            this._SeatContainerBtnUp.SetActive(true);
            this._SeatContainerBtnFinish.SetActive(false);
            this._SeatContainerBtnDisabled.SetActive(false);

            // This checks the camera's current city, not strCityName, so the two may differ.
            if (!GameObject.Find(Camera.main.GetComponent<MainCamera>()._CurrentCityName + "/CityManager").GetComponent<CityManager>()._bUnlocked) {
                GameManager._Instance._SeatWaring.SetActive(false);
            }
            else {
                GameManager._Instance._SeatWaring.SetActive(true);
            }

            // Money is deducted after the buttons were chosen, so their state reflects the balance
            // before paying.
            if (!bInitForSelf)
                GameManager._Instance.m_ulTotalMoney -= list[iUnlockNum - 8];
        }
    }
}
