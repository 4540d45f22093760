/*
 * Handles one pick in the card-shuffle bonus round. A click lifts the chosen card's lid through
 * ChangeGameManager and counts the pick in counters shared by all cards. Money is paid when a food
 * sprite sits under the card, and the second pick ends the round with the bonus dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class Card : MonoBehaviour {
    public double _Value;

    /// <summary>
    /// Static, so every card shares them; each card's Start sets them back to zero.
    /// </summary>
    static int s_iTotalTimes;
    static int s_iWinTimes;

    // Use this for initialization
    void Start () {
        s_iTotalTimes = 0;
        s_iWinTimes = 0;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown() {
        GameObject gameManagerObj = GameObject.Find("GameChange(Clone)/GameManager");
        ChangeGameManager gameManager = gameManagerObj.GetComponent<ChangeGameManager>();
        gameManager.PlayChoose();
        gameManager.m_strTarget = transform.parent.name;
        gameManager.m_bCanTarget = true;

        s_iTotalTimes++;

        GameObject foodObj = GameObject.Find(transform.parent.name + "/Food");
        if (foodObj.GetComponent<SpriteRenderer>().sprite != null) {
            s_iWinTimes++;
            // The prize grows with the square of unlocked cities. With 3 cities, 3*3*20000 =
            // 180000, and a second win pays 5 times that, 900000.
            SceneParam.ulMiniTotalPrice = (ulong)(SceneParam.iUnlockCityNumber * SceneParam.iUnlockCityNumber * 20000);
            if (s_iWinTimes == 2) {
                SceneParam.ulMiniTotalPrice = SceneParam.ulMiniTotalPrice * 5;
            }
            GameManager._Instance.m_ulTotalMoney += SceneParam.ulMiniTotalPrice;
        }

        // Two misses earn a consolation of 3*3*10000 = 90000 with 3 cities. The dialog shows only
        // the latest ulMiniTotalPrice, not the sum over both picks.
        if (s_iTotalTimes == 2) {
            if (s_iWinTimes == 0) {
                SceneParam.ulMiniTotalPrice = (ulong)(SceneParam.iUnlockCityNumber * SceneParam.iUnlockCityNumber * 10000);
                GameManager._Instance.m_ulTotalMoney += SceneParam.ulMiniTotalPrice;
            }
            gameManager.EnableCard(false);
            gameManager._DlgBonus.SetActive(true);
            gameManager.PlayBonus();
            
            GameObject totalPriceObj = GameObject.Find("GameChange(Clone)/Canvas/DlgBonus/TxtTotalPrice");
            totalPriceObj.GetComponent<Text>().text = Comm.ConvertToUnit(SceneParam.ulMiniTotalPrice);
        }
    }
}
