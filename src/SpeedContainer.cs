/*
 * Refreshes the conveyor belt speed upgrade panel for a city from ValueConfig.dtRotateSpeed,
 * indexed by the belt's m_iSpeedIndex. With bInitForSelf false it first moves the belt's index up
 * one. It then sets the belt speed: a fixed 30 while UIManager's coin time is positive, otherwise
 * the new entry's speed. It then charges the price of the level just bought. The panel shows the
 * multiplier label and the next price, and then picks the finished, disabled or upgradable button
 * state. The speed warning is shown only when upgradable and the camera's current city is
 * unlocked.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpeedContainer : MonoBehaviour
{
    public GameObject _SpeedContainerBtnUp;

    public GameObject _SpeedContainerBtnFinish;

    public GameObject _SpeedContainerBtnDisabled;

    public ValueConfig m_valueConfig;

    // Start is called before the first frame update
    void Start()
    {
        m_valueConfig = GameManager._Instance.m_valueConfig;
        string strCityName = Camera.main.GetComponent<MainCamera>()._CurrentCityName; 
        InitSpeedUpgrade(strCityName, true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void InitSpeedUpgrade(string strCityName, bool bInitForSelf) {
        int iCount = GameObject.Find(strCityName + "/conveyor_belt").GetComponent<ConveyorBelt>().m_iSpeedIndex;

        List<ItemRotateSpeed> arrItemRotateSpeed = m_valueConfig.dtRotateSpeed[strCityName];

        ConveyorBelt conveyorBelt = GameObject.Find(strCityName + "/conveyor_belt").GetComponent<ConveyorBelt>();

        if (!bInitForSelf) {
            // After this increment, entry iCount is the next level and iCount - 1 is the level
            // being bought.
            iCount += 1;

            GameObject.Find(strCityName + "/conveyor_belt").GetComponent<ConveyorBelt>().m_iSpeedIndex += 1;

            if (GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>().m_iCoinTime > 0) {
                conveyorBelt._Speed = 30;
            }
            else {
                conveyorBelt._Speed = arrItemRotateSpeed[iCount].fSpeed;
            }
        }

        float flLabel = arrItemRotateSpeed[iCount].fLabel;

        GameObject.Find("Canvas/SpeedContainer/TxtVal").GetComponent<Text>().text = "X" + flLabel;

        string strMoney = Comm.ConvertToUnit(arrItemRotateSpeed[iCount].ulPrice);

        GameObject.Find("Canvas/SpeedContainer/BtnUp/TxtMoney").GetComponent<Text>().text = strMoney;

        // The charge applies only if the disabled button was not showing; returning early leaves
        // the index, speed and labels already advanced but skips the button and warning update
        // below.
        if (!bInitForSelf && !this._SpeedContainerBtnDisabled.activeSelf) {
            if (GameManager._Instance.m_ulTotalMoney < arrItemRotateSpeed[iCount - 1].ulPrice) {
                return;
            }

            GameManager._Instance.m_ulTotalMoney -= arrItemRotateSpeed[iCount - 1].ulPrice;
        }
        
        // A price of 0 marks the top speed level.
        if (arrItemRotateSpeed[iCount].ulPrice == 0) {
            this._SpeedContainerBtnFinish.SetActive(true);
            this._SpeedContainerBtnDisabled.SetActive(false);
            this._SpeedContainerBtnUp.SetActive(false);

            GameManager._Instance._SpeedWarning.SetActive(false);
        }
        else if (arrItemRotateSpeed[iCount].ulPrice > GameManager._Instance.m_ulTotalMoney) {
            this._SpeedContainerBtnUp.SetActive(true);
            this._SpeedContainerBtnFinish.SetActive(false);
            this._SpeedContainerBtnDisabled.SetActive(true);

            GameManager._Instance._SpeedWarning.SetActive(false);
        }
        else {
            this._SpeedContainerBtnDisabled.SetActive(false);
            this._SpeedContainerBtnFinish.SetActive(false);
            this._SpeedContainerBtnUp.SetActive(true);

            // This checks the camera's current city, not strCityName.
            if (!GameObject.Find(Camera.main.GetComponent<MainCamera>()._CurrentCityName + "/CityManager").GetComponent<CityManager>()._bUnlocked) {
                GameManager._Instance._SpeedWarning.SetActive(false);
            }
            else {
                GameManager._Instance._SpeedWarning.SetActive(true);
            }
        }
    }
}
