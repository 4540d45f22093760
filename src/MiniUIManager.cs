/*
 * Runs the falling-food mini game. Start splits the visible width into four lanes and places _Fat
 * in lane 1. While m_bCanGenerate is set, Update drops a food sprite with gravity into a random
 * lane above the screen every half second. Lane buttons move _Fat, turn it toward the direction of
 * travel and light that lane's bar, and OnClickOk returns to the main UI.
 */
using System.Collections.Generic;
using UnityEngine;

public class MiniUIManager : MonoBehaviour {
    List<Food> m_listFood = new List<Food>();
    List<float> m_listPos = new List<float>();

    float m_fLeftX;
    float m_fRightX;
    float m_fPerW;
    float m_fTopY;

    [HideInInspector]
    public bool m_bCanGenerate = true;
    [HideInInspector]
    public List<GameObject> m_listFoodClone = new List<GameObject>();

    public GameObject _Fat;
    public GameObject _Bar0;
    public GameObject _Bar1;
    public GameObject _Bar2;
    public GameObject _Bar3;

    /// <summary>
    /// Starts at 1 to match the lane Start places _Fat in.
    /// </summary>
    int m_iPrevBtn = 1;

    // Use this for initialization
    void Start () {
        m_listFood = new FoodStore().m_listFoods;

        Vector3 end = new Vector3(Screen.width, Screen.height, 0);
        end = Camera.main.ScreenToWorldPoint(end);

        // end is the screen's top-right corner in world space. The math assumes the camera is
        // centred on x = 0, so the view spans -end.x to end.x.
        m_fPerW = (end.x * 2) / 4;
        m_fLeftX = -end.x;
        m_fRightX = end.x;
        m_fTopY = end.y;
        GetPos();

        _Fat.transform.position = new Vector3(m_listPos[1], _Fat.transform.position.y, _Fat.transform.position.z);
    }
	
	// Update is called once per frame
	void Update () {
        if (m_bCanGenerate) {
            // Uses scaled time, so spawning stops while Time.timeScale is zero.
            m_tcGenerateFood += Time.deltaTime;
            if (m_tcGenerateFood >= 0.5f) {
                m_tcGenerateFood = 0;
                GenerateFood();
            }
        }
        if (m_bCanHide) {
            ResetBar();
            m_bCanHide = false;
        }
    }

    void GetPos() {
        for (int i = 1; i <= 4; i++) {
            // Gives lane centres. With end.x = 5.4, lanes are 2.7 wide and centred at -4.05,
            // -1.35, 1.35 and 4.05.
            float posX = i * m_fPerW + m_fLeftX - m_fPerW / 2;
            m_listPos.Add(posX);
        }
    }

    void GenerateFood() {
        float posY = m_fTopY + 1;
        int iPos = Random.Range(0, m_listPos.Count);
        Vector3 bornPos = new Vector3(m_listPos[iPos], posY, 0);

        int iIndex = Random.Range(0, m_listFood.Count);
        // The object is named by its food index, so the food type can be read back from the name.
        GameObject tempObj = new GameObject(iIndex + "");

        tempObj.layer = 8;
        tempObj.transform.position = bornPos;
        tempObj.transform.localScale = new Vector3(2, 2, 1);
        tempObj.AddComponent<SpriteRenderer>();
        tempObj.GetComponent<SpriteRenderer>().sprite = m_listFood[iIndex].m_img;
        tempObj.AddComponent<BoxCollider2D>();
        tempObj.GetComponent<BoxCollider2D>().isTrigger = true;
        tempObj.AddComponent<Rigidbody2D>();
        // A trigger collider with gravity scale 3 and drag 1 makes the sprite fall and report
        // overlaps without colliding physically.
        tempObj.GetComponent<Rigidbody2D>().gravityScale = 3;
        tempObj.GetComponent<Rigidbody2D>().drag = 1;
        tempObj.GetComponent<SpriteRenderer>().sortingOrder = 32;

        m_listFoodClone.Add(tempObj);
    }

    public void OnClickOk() {
        GameObject uiManagerObj = GameObject.Find("UIManager");
        UIManager uiManager = uiManagerObj.GetComponent<UIManager>();

        Destroy(uiManager.m_objGameFat);
        uiManager._MainCanvas.SetActive(true);
        uiManager.EnableForMini(true);
        uiManager.m_bShowFat = false;
    }

    /// <summary>
    /// Moving left flips _Fat 180 degrees about y, but only if it is not already flipped. Moving
    /// right resets it, and staying in the same lane leaves it unchanged. The child gets the same
    /// local turn, which cancels the flip for it.
    /// </summary>
    void RotateFat(int i) {
        if (i < m_iPrevBtn && _Fat.transform.eulerAngles.y < 180) {
            _Fat.transform.Rotate(new Vector3(0, 180, 0));
            _Fat.transform.GetChild(0).Rotate(new Vector3(0, 180, 0));
        }
        if (i > m_iPrevBtn) {
            _Fat.transform.eulerAngles = new Vector3(0, 0, 0);
            _Fat.transform.GetChild(0).eulerAngles = new Vector3(0, 0, 0);
        }
    }

    public void ResetBar() {
        _Bar0.SetActive(false);
        _Bar1.SetActive(false);
        _Bar2.SetActive(false);
        _Bar3.SetActive(false);
    }

    /// <summary>
    /// Set by SetHide; the next Update hides all bars and clears it.
    /// </summary>
    bool m_bCanHide = false;
    float m_tcGenerateFood;
    void SetHide() {
        m_bCanHide = true;
    }

    public void OnBtn0() {
        _Fat.transform.position = new Vector3(m_listPos[0], _Fat.transform.position.y, _Fat.transform.position.z);
        RotateFat(0);
        m_iPrevBtn = 0;
        ResetBar();
        _Bar0.SetActive(true);
    }

    public void OnBtn1() {
        _Fat.transform.position = new Vector3(m_listPos[1], _Fat.transform.position.y, _Fat.transform.position.z);
        RotateFat(1);
        m_iPrevBtn = 1;
        ResetBar();
        _Bar1.SetActive(true);
    }

    public void OnBtn2() {
        _Fat.transform.position = new Vector3(m_listPos[2], _Fat.transform.position.y, _Fat.transform.position.z);
        RotateFat(2);
        m_iPrevBtn = 2;
        ResetBar();
        _Bar2.SetActive(true);
    }

    public void OnBtn3() {
        _Fat.transform.position = new Vector3(m_listPos[3], _Fat.transform.position.y, _Fat.transform.position.z);
        RotateFat(3);
        m_iPrevBtn = 3;
        ResetBar();
        _Bar3.SetActive(true);
    }
}
