/*
 * Runs the card-shuffle bonus round. Start indexes the slot and card transforms, hides a random
 * food under one card on each side and plays a countdown. When the countdown ends, the lids of
 * Card0 onward open and close in turn. Update then swaps random left/right card pairs until the
 * swap budget is spent, and enables the card colliders. A clicked Card passes its name through
 * m_strTarget and m_bCanTarget, and OpenTarget lifts that lid. The code keeps card i of a side
 * resting on slot i of that side.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DragonBones;
using UnityEngine.SceneManagement;

public class ChangeGameManager : MonoBehaviour {
    public GameObject _DlgBonus;
    public AudioClip _Bonus;
    public AudioClip _Click;
    public AudioClip _Change;
    public AudioClip _Choose;

    /// <summary>
    /// Start overwrites this with unlocked cities + 14, so the Inspector value only matters before
    /// Start.
    /// </summary>
    public float _Speed = 20;

    List<Transform> m_listPosLeft = new List<Transform>();
    List<Transform> m_listCardsLeft = new List<Transform>();

    List<Transform> m_listPosRight = new List<Transform>();
    List<Transform> m_listCardsRight = new List<Transform>();

    /// <summary>
    /// m_bCanCalc and m_bCanMove alternate inside ChangeCards: first a pair is picked, then it
    /// moves until it lands.
    /// </summary>
    bool m_bCanMove = true;
    bool m_bCanCalc = true;
    bool m_bCanChange;
    int m_iLeft;
    int m_iRight;

    float m_fLidSpeed = 5.0f;
    bool m_bCanOpen = false;
    bool m_bCanClose = false;
    [HideInInspector]
    public bool m_bCanTarget = false;
    [HideInInspector]
    public string m_strTarget = "";
    Vector3 m_vt3Pos;

    public GameObject _Countdown;

    /// <summary>
    /// Swaps left in the shuffle. Start sets it to unlocked cities + 10, so 3 cities give 13 swaps.
    /// </summary>
    int m_iTimes = 20;
    /// <summary>
    /// Index of the card whose lid the intro opens. It starts at 0, so the sequence begins with
    /// Card0.
    /// </summary>
    int m_id;
    int m_iCountdown = 5;

    [HideInInspector]
    public FoodStore m_foodStore;
    // Use this for initialization
    void Start () {
        m_foodStore = new FoodStore();
        InitData();
        PlayBg();

        m_vt3Pos = GameObject.Find("Main Camera").transform.position;

        UnityArmatureComponent countdown = _Countdown.GetComponent<UnityArmatureComponent>();
        countdown.AddDBEventListener(EventObject.COMPLETE, OnEventCountdown);
        countdown.animation.Play("newAnimation", 1);

        m_iTimes = SceneParam.iUnlockCityNumber + 10;
        _Speed = SceneParam.iUnlockCityNumber + 14;
    }
	
	// Update is called once per frame
	void Update () {
        if (m_bCanChange) {
            if (m_iTimes > 0) {
                ChangeCards();
            } else {
                m_bCanChange = false;
                EnableCard(true);
            }
        }
        OpenLid();
        CloseLid();

        OpenTarget();
    }

    float m_tcCountdown;
    void InitData() {
        GameObject posLeftObj = GameObject.Find("PosLeft");
        Transform[] posLeftTemp = posLeftObj.GetComponentsInChildren<Transform>();
        // GetComponentsInChildren returns PosLeft itself first and then every descendant, so
        // starting at 1 skips the parent. Any children under a slot would be added as slots too.
        for (int i = 1; i < posLeftTemp.Length; i++) {
            m_listPosLeft.Add(posLeftTemp[i]);
        }
        GameObject posRightObj = GameObject.Find("PosRight");
        Transform[] posRightTemp = posRightObj.GetComponentsInChildren<Transform>();
        for (int i = 1; i < posRightTemp.Length; i++) {
            m_listPosRight.Add(posRightTemp[i]);
        }
        GameObject cardsLeftObj = GameObject.Find("CardsLeft");
        // Enumerating a Transform yields only its direct children, in hierarchy order.
        foreach (Transform t in cardsLeftObj.transform) {
            m_listCardsLeft.Add(t);
        }
        GameObject cardsRightObj = GameObject.Find("CardsRight");
        foreach (Transform t in cardsRightObj.transform) {
            m_listCardsRight.Add(t);
        }

        int iPosLeft, iPosRight;
        iPosLeft = Random.Range(0, m_listCardsLeft.Count);
        iPosRight = Random.Range(0, m_listCardsRight.Count);

        int iFoodLeft, iFoodRight;
        // Both sides draw their food independently, so the same food can appear on both.
        iFoodLeft = Random.Range(0, m_foodStore.m_listFoods.Count);
        iFoodRight = Random.Range(0, m_foodStore.m_listFoods.Count);

        m_listCardsLeft[iPosLeft].GetChild(1).GetComponent<SpriteRenderer>().sprite = m_foodStore.m_listFoods[iFoodLeft].m_imgUp;
        m_listCardsRight[iPosRight].GetChild(1).GetComponent<SpriteRenderer>().sprite = m_foodStore.m_listFoods[iFoodRight].m_imgUp;

        // Colliders stay off until the shuffle finishes, so clicks during the intro are ignored.
        EnableCard(false);
    }

    void OnEventCountdown(string type, EventObject eventObject) {
        _Countdown.SetActive(false);
        // Leaves a one-second pause after the countdown before the first lid rises.
        Invoke("SetCanOpen", 1);
    }

    void SetCanOpen() {
        m_bCanOpen = true;
        PlayClick();
    }

    public void PlayBg() {
        GetComponent<AudioSource>().mute = SceneParam.bMuteMusic;
    }

    public void PlayBonus() {
        if (!SceneParam.bMuteSound) {
            AudioSource.PlayClipAtPoint(_Bonus, m_vt3Pos);
        }
    }

    public void PlayClick() {
        if (!SceneParam.bMuteSound) {
            AudioSource.PlayClipAtPoint(_Click, m_vt3Pos);
        }
    }

    public void PlayChange() {
        if (!SceneParam.bMuteSound) {
            AudioSource.PlayClipAtPoint(_Change, m_vt3Pos);
        }
    }
   
    public void PlayChoose() {
        if (!SceneParam.bMuteSound) {
            AudioSource.PlayClipAtPoint(_Choose, m_vt3Pos);
        }
    }

    /// <summary>
    /// Switches only the first BoxCollider2D found on each card or its children.
    /// </summary>
    public void EnableCard(bool bEnable) {
        for (int i = 0; i < m_listCardsLeft.Count; i++) {
            m_listCardsLeft[i].GetComponentInChildren<BoxCollider2D>().enabled = bEnable;
        }
        for (int i = 0; i < m_listCardsRight.Count; i++) {
            m_listCardsRight[i].GetComponentInChildren<BoxCollider2D>().enabled = bEnable;
        }
    }

    void ChangeCards() {
        if (m_bCanCalc) {
            PlayChange();
            m_iLeft = Random.Range(0, m_listCardsLeft.Count);
            m_iRight = Random.Range(0, m_listCardsRight.Count);
            m_bCanCalc = false;
            m_bCanMove = true;
        }

        if (m_bCanMove) {
            // Unscaled time keeps the cards moving even when Time.timeScale is zero.
            m_listCardsLeft[m_iLeft].position = Vector3.MoveTowards(m_listCardsLeft[m_iLeft].position, 
                m_listPosRight[m_iRight].position, Time.unscaledDeltaTime * _Speed);
            m_listCardsRight[m_iRight].position = Vector3.MoveTowards(m_listCardsRight[m_iRight].position,
                m_listPosLeft[m_iLeft].position, Time.unscaledDeltaTime * _Speed);

            // A swap counts only when both cards are within 0.2 of their target slots. The list
            // entries are then exchanged, so each index still maps to the slot it rests on.
            if (Vector3.Distance(m_listPosLeft[m_iLeft].position, m_listCardsRight[m_iRight].position) <= 0.2f &&
                Vector3.Distance(m_listPosRight[m_iRight].position, m_listCardsLeft[m_iLeft].position) <= 0.2f) {
                m_bCanMove = false;
                m_bCanCalc = true;
                m_bCanChange = true;
                Transform tempTransform = m_listCardsLeft[m_iLeft];
                m_listCardsLeft[m_iLeft] = m_listCardsRight[m_iRight];
                m_listCardsRight[m_iRight] = tempTransform;
                m_iTimes--;
            }
        }
    }

    /// <summary>
    /// At 5 units per second the lid reaches 0.7 local height in about 0.14 s.
    /// </summary>
    public void OpenTarget() {
        if (m_strTarget != "" && m_bCanTarget) {
            GameObject lidObj = GameObject.Find(m_strTarget + "/Lid");
            lidObj.transform.localPosition += new Vector3(0, Time.unscaledDeltaTime * m_fLidSpeed, 0);
            if (lidObj.transform.localPosition.y >= 0.7f) {
                m_bCanTarget = false;
            }
        }
    }

    void OpenLid() {
        // Runs while m_id is at most 5. Once the lid reaches 0.7, CloseLid takes over after 0.4 s.
        if (m_bCanOpen && m_id <= 5) {
            GameObject lidObj = GameObject.Find("Card" + m_id + "/Lid");
            lidObj.transform.localPosition += new Vector3(0, Time.unscaledDeltaTime * m_fLidSpeed, 0);
            if (lidObj.transform.localPosition.y >= 0.7f) {
                m_bCanOpen = false;
                Invoke("SetClose", 0.4f);
            }
        }
    }

    void SetClose() {
        m_bCanClose = true;
    }

    void CloseLid() {
        if (m_bCanClose && m_id <= 5) {
            GameObject lidObj = GameObject.Find("Card" + m_id + "/Lid");
            lidObj.transform.localPosition -= new Vector3(0, Time.unscaledDeltaTime * m_fLidSpeed, 0);
            if (lidObj.transform.localPosition.y <= 0.0f) {
                lidObj.transform.localPosition = new Vector3(0f, 0f, 0f);
                m_bCanClose = false;
                m_id++;
                // When Card4 closes, m_id becomes 5 and SetChange is scheduled. m_bCanOpen is set
                // true again below, so Card5 still opens and closes, and its close schedules
                // SetChange once more. At m_id 6 both lid methods stop.
                if (m_id >= 5) {
                    m_bCanClose = false;
                    m_bCanOpen = false;
                    Invoke("SetChange", 1.0f);
                }
                m_bCanOpen = true;
                PlayClick();
            }
        }
    }

    void SetChange() {
        m_bCanChange = true;
    }

    public void OnClickOk() {
        PlayClick();

        SceneParam.bFromScene = true;

        GameObject uiManagerObj = GameObject.Find("UIManager");
        UIManager uiManager = uiManagerObj.GetComponent<UIManager>();

        // Hands control back to the main game: the round's object is destroyed and the main canvas
        // and its controls are switched back on.
        Destroy(uiManager.m_objGameChange);
        uiManager._MainCanvas.SetActive(true);
        uiManager.EnableForMini(true);
        uiManager.m_bShowFat = false;
    }
}
