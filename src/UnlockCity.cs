/*
 * Unlocks a city on click: once the guide counter has reached its total and money covers the
 * price, it pays, unlocks the city's black chef, hides itself and centres the camera on that chef.
 * The price and the CityManager are both looked up by the parent object's name.
 */
using UnityEngine;

public class UnlockCity : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void OnMouseDown()
    {
        if (GameManager._Instance.m_iGuide < GameManager._Instance.m_iTotalGuide)
        {
            return;
        }
        var gameMgr = GameObject.Find("GameManager").GetComponent<GameManager>();
        if (gameMgr.m_ulTotalMoney < (ulong)gameMgr.m_valueConfig.dtLockCity[transform.parent.name])
        {
            return;
        }
        // The subtraction runs only after the check above, so the unsigned total cannot wrap below
        // zero.
        gameMgr.m_ulTotalMoney -= (ulong)gameMgr.m_valueConfig.dtLockCity[transform.parent.name];
        
        var cityMgr = GameObject.Find(transform.parent.name + "/CityManager").GetComponent<CityManager>();
        cityMgr._bUnlocked = true;
        cityMgr.m_objChefBlack.SetActive(true);
        cityMgr.m_objLockedChefBlack.SetActive(false);
        cityMgr.m_objChefBlack.GetComponentInChildren<Chef>()._Unlocked = true;
        cityMgr.m_objLockedChefWhite.GetComponentInChildren<BoxCollider2D>().enabled = true;
        cityMgr.m_objLockedChefRed.GetComponentInChildren<BoxCollider2D>().enabled = true;

        this.transform.gameObject.SetActive(false);

        Vector3 tmpV = GameObject.Find("Main Camera").transform.position;
        // Only y changes, while x and z keep the camera's current values.
        GameObject.Find("Main Camera").transform.position = new Vector3(tmpV.x, cityMgr.m_objChefBlack.transform.position.y,tmpV.z);
        GameObject.Find("Main Camera").GetComponent<MainCamera>().PlayCityup();

        SceneParam.iUnlockCityNumber++;
        gameMgr.m_iUnlockCityNumber++;
    }
}
