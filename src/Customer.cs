/*
 * Drives one diner through a per-frame state machine held in m_iCurrentBev: claim a random free
 * chair, claim a stand point with a plate waiting, take the plate from the belt, carry it to the
 * chair, eat each food item on it, then wait for another plate or leave. Update advances the
 * states while the customer's parent city is the current or next city named by MainCamera.
 * PolyNavAgent arrival callbacks (OnDestinationReached) and DragonBones animation-complete events
 * (OnAnimationEventHandler) move it between states. Chairs and stand points are claimed and
 * released through flags on the Chair and FinishPoint components listed by the sibling
 * CityManager. Each eaten item adds its price to GameManager's total money, and customers in other
 * cities add a plate price every 4 seconds without animating.
 */
using System.Collections.Generic;
using UnityEngine;
using DragonBones;
using TMPro;

public class Customer : MonoBehaviour
{
    /// <summary>
    /// Copied into the agent's max speed, mass, acceleration and deceleration in InitData, so
    /// changing it after Start does not change movement.
    /// </summary>
    public double _Speed = 3;
    /// <summary>
    /// Units per second that the coin popup rises in MoveCoin.
    /// </summary>
    public float _CoinSpeed = 4;
    /// <summary>
    /// Prefab created by ShowCustomerMoney for each eaten item; its child at index 1 must carry a
    /// TextMeshPro for the price label.
    /// </summary>
    public Transform _CustomerMoney;
    [HideInInspector]
    public int m_iPrefabsIndex;
    /// <summary>
    /// Index into m_listChairPoint claimed by GetChairPoint; -1 until a chair is claimed, and
    /// RemainMoney does nothing while it is -1.
    /// </summary>
    [HideInInspector]
    public int m_iChairIndex = -1;
    /// <summary>
    /// Index into m_listFinishPoint claimed by GetStandPoint, -1 when none is held; TakeFromBelt
    /// uses it to release the claimed point.
    /// </summary>
    [HideInInspector]
    public int m_iStandIndex = -1;
    /// <summary>
    /// OnAnimationEventHandler compares each completed clip's name against these same strings, so
    /// they must match the clip names in the armature data.
    /// </summary>
    static private string ANI_ZOULU = "01zoulu";
    static private string ANI_ZUOXIA = "02zuoxia";
    static private string ANI_QISHEN = "03qishen";
    static private string ANI_NAPANZI = "04napanzi";
    static private string ANI_NAPANZIZOU = "05napanzizou";
    static private string ANI_CHIFAN = "06chifan";

    /// <summary>
    /// Seconds spent in BEV_CONTINUEEAT without a free stand point before an angry popup is shown
    /// and the customer is sent away.
    /// </summary>
    private float m_fWaitingTime = 6;
    private PolyNavAgent m_agent;
    private CityManager m_cityManager;
    private Chef m_chefBlack;
    private Chef m_chefWhite;
    private Chef m_chefRed;

    /// <summary>
    /// State codes for m_iCurrentBev; BEV_REACHEDSTANDPOINT is the only one visible outside the
    /// class.
    /// </summary>
    const int BEV_ENTER = 0;
    const int BEV_WALKTOSTANDPOINT = 1;
    public const int BEV_REACHEDSTANDPOINT = 2;
    const int BEV_TAKEPLATE = 3;
    const int BEV_WALKTOCHAIRWITHFOOD = 4;
    const int BEV_REACHEDCHAIRWITHFOOD = 5;
    const int BEV_SITDOWN = 6;
    const int BEV_EAT = 7;
    const int BEV_STANDUP = 8;
    const int BEV_REACHEDCHAIR = 9;
    const int BEV_LEAVE = 10;
    const int BEV_WALKTOCHAIR = 11;
    const int BEV_CONTINUEEAT = 12;

    /// <summary>
    /// Read by the switch in Update each frame and overwritten by the arrival and animation
    /// callbacks.
    /// </summary>
    public int m_iCurrentBev;

    /// <summary>
    /// Latches that make each clip's Play call run once per entry into a state instead of every
    /// frame; later states clear the latches of earlier ones so the clip can play again on the next
    /// cycle.
    /// </summary>
    public bool m_bCanPlay_ANI_ZOULU;
    public bool m_bCanPlay_ANI_ZUOXIA;
    public bool m_bCanPlay_ANI_QISHEN;
    public bool m_bCanPlay_ANI_NAPANZI;
    public bool m_bCanPlay_ANI_NAPANZIZOU;
    public bool m_bCanPlay_ANI_CHIFAN;

    UnityArmatureComponent m_armature;
    Transform m_objExit;
    [HideInInspector]
    public Transform m_objChairPoint;
    [HideInInspector]
    public Transform m_objStandPoint;
    [HideInInspector]
    public Transform m_objPlate;
    [HideInInspector]
    public int m_iNeedPlateCount;
    [HideInInspector]
    public int m_iNeedPlateCountOrigin;
    [HideInInspector]
    public int m_iEatCount;

    //吃食物
    private bool   m_bCanMoveToMouth;
    /// <summary>
    /// Units per second the current food item travels toward the mouth point.
    /// </summary>
    private float  m_fFoodToMouthSpeed = 1.5f;
    private Transform m_objMouthPoint;
    private Transform m_objCurrentFood;
    private GameObject m_objPlateAni;
    private UnityArmatureComponent m_armPlate;
    /// <summary>
    /// True while the coin in m_objCoin is still rising; MoveCoin clears it.
    /// </summary>
    bool  m_bCanMoveCoin;
    Transform m_objCoin;
    /// <summary>
    /// Active feeling popup; while it exists, BEV_CONTINUEEAT and the ANI_CHIFAN completion do
    /// nothing, so the customer waits for the popup's own completion to call SetLeave.
    /// </summary>
    Transform m_tfFeeling;

    //标志
    bool  m_bSetChairPath;
    /// <summary>
    /// Each guard makes SetDestination run once per trip instead of every frame; it is cleared
    /// whenever a fresh trip of that kind must be issued.
    /// </summary>
    bool  m_bSetLeavePath;
    bool  m_bSetStandPoint;
    [HideInInspector]
    public float  m_fEatTime;
    /// <summary>
    /// Accumulates seconds spent waiting in BEV_CONTINUEEAT for the angry-popup timeout.
    /// </summary>
    float m_tcWaiting;
    /// <summary>
    /// Accumulates seconds for the off-screen income tick, which fires every 4 seconds.
    /// </summary>
    float m_tcBgCalc;
    //测试
    public float  MyDistance;
    [HideInInspector]
    public GameObject m_objRemainMoney;
    /// <summary>
    /// Last coin amount credited by ShowCustomerMoney, after the multiplier; handed to the coin
    /// left at the chair and zeroed when RemoveRemainMoney removes a coin.
    /// </summary>
    public double m_dTip;

    void Start()
    {
        // InitData must run first because it fetches the m_agent that the subscription below uses.
        InitData();
        m_agent.OnDestinationReached += OnDestinationReached; //当达到目的地执行这个函数   
    }

    void Update()
    {
        // Without a MainCanvas the whole frame is skipped, so no state advances and no income is
        // added.
        GameObject objPanel = GameObject.FindGameObjectWithTag("MainCanvas");
        if(objPanel == null)
            return;
        MainCamera mca = Camera.main.GetComponent<MainCamera>();
        // Only customers in the city being shown or moved to run the full state machine; customers
        // in any other city fall through to the background income branch.
        if (transform.parent.name == mca._CurrentCityName 
            ||  transform.parent.name == mca._NextCityName)
        {
            // Runs before the switch so the coin keeps rising in every state, even when a case
            // returns early.
            MoveCoin();
            switch (m_iCurrentBev)
            {
                // Tries one random chair each frame until one is free; only then asks for a stand
                // point. With no stand point free, the customer walks to the chair and keeps
                // polling for a stand point there.
                case BEV_ENTER:
                    m_armature.animation.Play(ANI_ZOULU);
                    if (m_objChairPoint == null)
                        m_objChairPoint = GetChairPoint();
                    if (m_objChairPoint == null)
                    {
                        // Staying in BEV_ENTER makes the next frame retry GetChairPoint with a
                        // fresh random index.
                        m_iCurrentBev = BEV_ENTER;
                        return;
                    }

                    m_objStandPoint = GetStandPoint(); //站立点  
                    if (m_objStandPoint != null)
                        m_iCurrentBev = BEV_WALKTOSTANDPOINT;
                    else
                        m_iCurrentBev = BEV_WALKTOCHAIR;
                    break;
                case BEV_WALKTOSTANDPOINT:
                    if (m_bCanPlay_ANI_ZOULU == false)
                    {
                        m_bCanPlay_ANI_ZOULU = true;
                        m_armature.animation.Play(ANI_ZOULU);
                    }
                    // After the first frame this returns; OnDestinationReached either moves on to
                    // BEV_REACHEDSTANDPOINT or clears m_bSetStandPoint so the path is issued
                    // again.
                    if (m_bSetStandPoint == true)
                        return;
                    m_bSetStandPoint = true;
                    m_agent.SetDestination(m_objStandPoint.position);   //移动到站立点
                    break;
                // Each frame TakeFromBelt pulls the plate toward the hand until it arrives, which
                // switches to BEV_TAKEPLATE, or finds no plate, which restarts at BEV_ENTER.
                case BEV_REACHEDSTANDPOINT:
                    if (m_objStandPoint == null)
                        return;
                    LookAtTarget(m_objStandPoint.parent);
                    TakeFromBelt(); //从传送带上拿食物
                    break;
                // The clip plays once with a play count of 1 and its completion switches to
                // BEV_WALKTOCHAIRWITHFOOD; clearing m_bSetChairPath lets that state issue a fresh
                // path.
                case BEV_TAKEPLATE:
                    if (m_bCanPlay_ANI_ZOULU)
                        m_bCanPlay_ANI_ZOULU = false;
                    if (m_bCanPlay_ANI_NAPANZI)
                        return;
                    m_bCanPlay_ANI_NAPANZI = true;
                    m_armature.animation.Play(ANI_NAPANZI, 1);
                    m_bSetChairPath = false;
                    break;
                case BEV_WALKTOCHAIRWITHFOOD: //端着食物走
                    if (m_bCanPlay_ANI_NAPANZIZOU == false)
                    {
                        m_bCanPlay_ANI_NAPANZI = false;
                        m_bCanPlay_ANI_NAPANZIZOU = true;
                        m_armature.animation.Play(ANI_NAPANZIZOU, -1);
                    }
                    // If no chair is held, one random chair is tried per frame before any path is
                    // set.
                    if (m_objChairPoint == null)
                    {
                        m_objChairPoint = GetChairPoint();
                        return;
                    }
                    if (m_bSetChairPath == true)
                        return;
                    m_bSetChairPath = true;
                    m_agent.SetDestination(m_objChairPoint.position);
                    break;
                // Lasts one frame: it clears the ANI_ZUOXIA latch so BEV_SITDOWN will play that
                // clip.
                case BEV_REACHEDCHAIRWITHFOOD: //到达有食物的椅子
                    if (m_bCanPlay_ANI_NAPANZIZOU == true)
                    {
                        m_armature.animation.Stop();
                        m_bCanPlay_ANI_NAPANZIZOU = false;
                    }
                    m_bCanPlay_ANI_ZUOXIA = false;
                    m_iCurrentBev = BEV_SITDOWN;
                    m_bSetChairPath = false;
                    break;
                case BEV_SITDOWN: //坐下
                    if (m_bCanPlay_ANI_ZUOXIA == true)
                        return;
                    m_bCanPlay_ANI_ZUOXIA = true;
                    m_armature.animation.Play(ANI_ZUOXIA, 1);
                    // Seated customers are drawn at 0.9 scale; BEV_STANDUP and BEV_LEAVE restore
                    // 1. The ANI_ZUOXIA completion then picks BEV_EAT when a plate is held.
                    transform.localScale = new Vector3(0.9f, 0.9f, 1f);
                    transform.position = m_objChairPoint.position;
                    LookAtTarget(m_objChairPoint.GetChild(0));
                    break;
                case BEV_EAT: //吃食物                  
                    // The delay is counted down first; for example 1.5 at 60 frames per second
                    // lasts about 90 frames.
                    if (m_fEatTime > 0)
                    {
                        m_fEatTime -= Time.deltaTime; 
                        return;
                    }
                    
                    // The block runs once per food item: it starts one ANI_CHIFAN cycle, raises
                    // the item to sorting order 8 above the plate, starts its move to the mouth
                    // and pays for it. SetEat clears the latch a second after each completed item
                    // so the next item starts here.
                    if (m_bCanPlay_ANI_CHIFAN == false)
                    {
                        m_bCanPlay_ANI_ZUOXIA = false;
                        m_bCanPlay_ANI_CHIFAN = true;
                        m_armature.animation.Play(ANI_CHIFAN, 1);

                        //有食物了和没有食物的处理
                        if (m_objPlate != null)
                        {
                            m_objCurrentFood = m_objPlate.GetChild(m_iEatCount);
                            m_objCurrentFood.GetComponent<SpriteRenderer>().sortingOrder = 8;
                            m_bCanMoveToMouth = true;

                            Transform tfCoin = ShowCustomerMoney();
                            if (tfCoin != null)
                            {
                                m_objCoin = tfCoin;
                                m_bCanMoveCoin = true;
                                // The coin is destroyed after one second whether or not it has
                                // finished rising.
                                Destroy(tfCoin.gameObject, 1.0f);
                            }
                        }
                        else
                        {
                            m_iCurrentBev = BEV_CONTINUEEAT;
                        }

                    }
                    MoveFoodToMouth(); //吃食物
                    break;
                // The clip plays once; its completion sends the customer to BEV_WALKTOSTANDPOINT
                // toward the stand point claimed in BEV_CONTINUEEAT.
                case BEV_STANDUP: //站起  
                    if (m_bCanPlay_ANI_QISHEN == true)
                        return;
                    m_bCanPlay_ANI_CHIFAN = false;
                    m_bCanPlay_ANI_QISHEN = true;
                    m_armature.animation.Play(ANI_QISHEN, 1);
                    transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                // Entered when no stand point was free at entry. While none is free, the customer
                // paths to the chair once; as soon as one is claimed, the agent stops and the
                // customer heads to the stand point instead.
                case BEV_WALKTOCHAIR:
                    if (m_bCanPlay_ANI_ZOULU == false)
                    {
                        m_bCanPlay_ANI_ZOULU = true;
                        m_armature.animation.Play(ANI_ZOULU, -1);
                    }
                    // A held stand point means one is already claimed, so no second point is
                    // taken.
                    if (m_objStandPoint != null)
                        return;
                    m_objStandPoint = GetStandPoint();
                    if (m_objStandPoint == null)
                    {
                        m_iCurrentBev = BEV_WALKTOCHAIR;
                        if (m_objChairPoint == null)
                        {
                            m_objChairPoint = GetChairPoint();
                            return;
                        }
                        if (m_bSetChairPath == true)
                            return;
                        m_bSetChairPath = true;
                        LookAtTarget(m_objChairPoint);
                        m_agent.SetDestination(m_objChairPoint.position);
                        return;
                    }
                    m_agent.Stop();
                    m_iCurrentBev = BEV_WALKTOSTANDPOINT;
                    break;

                // Reached without a plate: the ANI_ZUOXIA completion sees m_objPlate is null and
                // switches to BEV_CONTINUEEAT.
                case BEV_REACHEDCHAIR:
                    if (m_bCanPlay_ANI_ZUOXIA == true)
                        return;
                    m_bCanPlay_ANI_ZOULU = false;
                    m_bCanPlay_ANI_ZUOXIA = true;
                    m_armature.animation.Play(ANI_ZUOXIA, 1);
                    transform.position = m_objChairPoint.position;
                    transform.localScale = new Vector3(0.9f, 0.9f, 1f);
                    LookAtTarget(m_objChairPoint.GetChild(0));
                    m_bSetChairPath = false;
                    break;
                // The exit path is issued once; on arrival OnDestinationReached frees the chair
                // and destroys the customer.
                case BEV_LEAVE:
                    if (m_bCanPlay_ANI_ZOULU == false)
                    {
                        transform.localScale = new Vector3(1f, 1f, 1f);
                        m_bCanPlay_ANI_ZOULU = true;
                        m_armature.animation.Play(ANI_ZOULU, -1);
                    }
                    if (m_bSetLeavePath == true)
                        return;
                    m_bSetLeavePath = true;
                    m_agent.SetDestination(m_objExit.position);
                    break;
                // Seated and waiting for another plate. Without a free stand point the wait grows
                // by deltaTime; after m_fWaitingTime it shows popup type 1 or 2, since the integer
                // Random.Range excludes 3. The assignment after it replaces the BEV_LEAVE set by
                // ShowFeeling, so the customer stays put until SetLeave runs.
                case BEV_CONTINUEEAT:
                    if (m_tfFeeling != null)
                        return;
                    m_objStandPoint = GetStandPoint(); //站立点  
                    if (m_objStandPoint == null)
                    {
                        m_tcWaiting += Time.deltaTime;
                        if (m_tcWaiting >= m_fWaitingTime && m_tfFeeling == null)
                        {
                            m_tfFeeling = ShowFeeling(Random.Range(1, 3));
                        }
                        m_bCanPlay_ANI_ZUOXIA = false;
                        m_iCurrentBev = BEV_CONTINUEEAT;
                    }
                    else
                    {
                        // A stand point was claimed, so the timer resets and the customer stands
                        // up to fetch the plate.
                        m_tcWaiting = 0;
                        m_iCurrentBev = BEV_STANDUP;
                    }
                    break;
            }
        }
        else if (transform.parent.name == mca._NextCityName)
        {
            return;
        }
        else
        {
            // Customers in cities not on screen do not move. Every 4 seconds, while one holds a
            // plate, the plate's first food price plus the chef's bonus is added to total money.
            m_tcBgCalc += Time.deltaTime;
            if (m_tcBgCalc >= 4)
            {
                m_tcBgCalc = 0;
                //后台运算 
                if (this.m_objPlate != null)
                {
                    Plate plate = m_objPlate.GetComponent<Plate>();
                    string pChef = m_objPlate.GetComponent<Plate>().m_strChef;
                    // The chef is found by the path city/chefName/eye, where the chef name was
                    // copied from the FinishPoint in TakeFromBelt.
                    GameObject objEye = GameObject.Find(transform.parent.name + "/" + pChef + "/eye");
                    if (objEye == null)
                    {
                        print("eye is null");
                        return;
                    }
                    Chef chef = objEye.GetComponent<Chef>();
                    if (chef == null)
                    {
                        print("chef is null");
                        return;
                    }

                    int iCL = chef.m_iLevelColor;
                    int iFL = chef.m_iLevelFlavor;
                    int iTL = chef.m_iLevelTaste;
                    float fCAdd = 0.0f;
                    float fFLAdd = 0.0f;
                    float fTLAdd = 0.0f;
                    string strCity = this.transform.parent.name;
                    // A level of 0 adds no bonus; any other level indexes the city's dtColor table
                    // for its multiple.
                    if (iCL != 0)
                        fCAdd = GameManager._Instance.m_valueConfig.dtColor[strCity][iCL].fMultiple;
                    if (iFL != 0)
                        fFLAdd = GameManager._Instance.m_valueConfig.dtColor[strCity][iFL].fMultiple;
                    if (iTL != 0)
                        fTLAdd = GameManager._Instance.m_valueConfig.dtColor[strCity][iTL].fMultiple;
                    if (plate.m_listFoods.Count != 0)
                    {
                        double dPrice = plate.m_listFoods[0].m_dUnitPrice;
                        // Example: unit price 10 with multiples 0.2, 0.1 and 0 gives 10 + 0.3 × 10
                        // = 13. Ceiling rounds fractions up, so 12.1 becomes 13. No m_fMulCoin
                        // multiplier is applied here, unlike ShowCustomerMoney.
                        dPrice += (fCAdd + fFLAdd + fTLAdd) * dPrice;

                        dPrice = System.Math.Ceiling(dPrice);
                        GameManager._Instance.m_ulTotalMoney += (ulong)dPrice;
                    }
                }
            }
        }
    }

    /// <summary>
    /// CityManager and the exit point are looked up as siblings of the parent city, so a customer
    /// must be spawned under its city. The COMPLETE listener is what moves most states forward.
    /// Child 2 is taken as the mouth point; TakeFromBelt uses child 0 as the hand.
    /// </summary>
    private void InitData()
    {
        m_cityManager = Comm.GetBrother(transform.parent, "CityManager").GetComponent<CityManager>();
        m_objExit = Comm.GetBrother(transform.parent, "exitPoint");
        m_iNeedPlateCount = Random.Range(2, 8);
        m_iNeedPlateCountOrigin = m_iNeedPlateCount;
        m_iEatCount = 0;
        m_agent = GetComponent<PolyNavAgent>();
        m_agent.maxSpeed = (float)_Speed;
        m_agent.mass = (float)_Speed;
        m_agent.accelerationRate = (float)_Speed;
        m_agent.decelerationRate = (float)_Speed;
        m_armature = GetComponentInChildren<UnityArmatureComponent>();
        m_armature.AddDBEventListener(EventObject.COMPLETE, OnAnimationEventHandler);
        m_objMouthPoint = transform.GetChild(2); 

        GameObject chefBlack = GameObject.Find(transform.parent.name + "/chefBlack/eye");
        GameObject chefWhite = GameObject.Find(transform.parent.name + "/chefWhite/eye");
        GameObject chefRed = GameObject.Find(transform.parent.name + "/chefRed/eye");
        // A chef whose eye object is missing leaves its field null.
        if (chefBlack != null)
            m_chefBlack = chefBlack.GetComponent<Chef>();
        if (chefWhite != null)
            m_chefWhite = chefWhite.GetComponent<Chef>();
        if (chefRed != null)
            m_chefRed = chefRed.GetComponent<Chef>();
    }

    /// <summary>
    /// Raises the coin by _CoinSpeed × deltaTime until it is 0.5 above the customer; at speed 4 and
    /// 60 frames per second that is about 0.067 per frame, or 8 frames.
    /// </summary>
    void MoveCoin()
    {
        if (m_bCanMoveCoin == true && m_objCoin != null)
        {
            m_objCoin.position = new Vector3(m_objCoin.position.x, 
                m_objCoin.position.y + Time.deltaTime * _CoinSpeed, m_objCoin.position.z);
            if (m_objCoin.position.y >= transform.position.y + 0.5f)
                m_bCanMoveCoin = false;
        }
    }

    /// <summary>
    /// Scans in list order for the first point with a plate waiting (m_bEmpty false) and no
    /// customer, claims it, and returns its child 0 as the walk target. TakeFromBelt relies on that
    /// target's parent being the FinishPoint. Returns null and sets the index to -1 when none
    /// qualifies.
    /// </summary>
    private Transform GetStandPoint()
    {
        List<Transform> list = m_cityManager.m_listFinishPoint;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].GetComponent<FinishPoint>().m_bEmpty == false
                && list[i].GetComponent<FinishPoint>().m_bHasCustomer == false
                )
            {
                m_iStandIndex = i;
                list[i].GetComponent<FinishPoint>().m_bHasCustomer = true;
                return list[i].GetChild(0);
            }
        }

        m_iStandIndex = -1;
        return null;
    }

    /// <summary>
    /// Makes one random pick per call with no scan, returning null if that chair is seated or still
    /// locked, so callers retry on later frames. The seated flag set here is cleared only when the
    /// customer reaches the exit.
    /// </summary>
    private Transform GetChairPoint()
    {
        List<Transform> list = m_cityManager.m_listChairPoint;
        int iRand = Random.Range(0, list.Count);

        if (list[iRand].GetComponent<Chair>().m_bSeated == false
            && list[iRand].GetComponent<Chair>().m_bUnlocked)
        {
            m_iChairIndex = iRand;
            list[iRand].GetComponent<Chair>().m_bSeated = true; //已经坐下
            return list[iRand];
        }
        return null;
    }

    private void GotoStandPoint()
    {
        if (m_objChairPoint != null)
            m_agent.SetDestination(m_objStandPoint.position);
    }

    private void GotoChairPoint()
    {
        m_agent.SetDestination(m_objChairPoint.position);
    }

    /// <summary>
    /// Finds the plate as a sibling named "plate(Clone)" of the FinishPoint. If none is there, the
    /// point is released and the customer restarts at BEV_ENTER while keeping its chair, so only a
    /// stand point is looked for again.
    /// </summary>
    private void TakeFromBelt()
    {
        m_objPlate = Comm.GetBrother(m_objStandPoint.parent, "plate(Clone)");
        if (m_objPlate == null)
        {
            //提供的食物不够
            if (m_iStandIndex != -1)
            {
                m_objStandPoint.parent.GetComponent<FinishPoint>().m_bEmpty = true;
                m_objStandPoint.parent.GetComponent<FinishPoint>().m_bHasCustomer = false;
                m_cityManager.m_listFinishPoint[m_iStandIndex].GetComponent<FinishPoint>().m_bEmpty = true;
                m_cityManager.m_listFinishPoint[m_iStandIndex].GetComponent<FinishPoint>().m_bHasCustomer = false;
                m_iStandIndex = -1;
                m_objStandPoint = null;
            }
            // The next stand point is a new trip, so its path must be issued again.
            m_bSetStandPoint = false;
            m_iCurrentBev = BEV_ENTER;
            return;
        }
        // The plate moves at 15 units per second toward child 0 of the customer and counts as
        // taken within 0.1.
        Transform tfMyHand = transform.GetChild(0);
        //手拿食物
        m_objPlate.position = Vector3.MoveTowards(m_objPlate.position, tfMyHand.position, Time.deltaTime * 15);
        if (Vector3.Distance(m_objPlate.position, tfMyHand.position) <= 0.1f)
        {
            // The plate name and chef are copied from the FinishPoint; the chef name is later used
            // to find the chef when pricing each item.
            m_objPlate.GetComponent<Plate>().m_strPlateName = m_objStandPoint.parent.GetComponent<FinishPoint>().m_strPlateName;
            m_objPlate.GetComponent<Plate>().m_strChef = m_objStandPoint.parent.GetComponent<FinishPoint>().m_strChef;
            m_iEatCount = 0;
            // Reparenting makes the plate follow the customer to the chair.
            m_objPlate.parent = transform;
            m_objStandPoint.parent.GetComponent<FinishPoint>().m_bEmpty = true;
            m_objStandPoint.parent.GetComponent<FinishPoint>().m_bHasCustomer = false;
            m_cityManager.m_listFinishPoint[m_iStandIndex].GetComponent<FinishPoint>().m_bEmpty = true;
            m_cityManager.m_listFinishPoint[m_iStandIndex].GetComponent<FinishPoint>().m_bHasCustomer = false;
            m_iStandIndex = -1;
            m_objStandPoint = null;
            //设置食物的排序  为了吃食物方便      
            m_objPlate.GetComponent<SpriteRenderer>().sortingOrder = 6;
            // The plate is drawn at 6 and its first four children at 7 so the food shows above it;
            // a child without a SpriteRenderer is skipped.
            for (int i=0; i < 4; i ++)
            {
                SpriteRenderer sr = m_objPlate.GetChild(i).GetComponent<SpriteRenderer>();
                if (sr != null)
                    sr.sortingOrder = 7;
            }
            m_iCurrentBev = BEV_TAKEPLATE;
        }
    }

    //看向目标
    private void LookAtTarget(Transform objTarget)
    {
        // Rotates only about z so local up points at the target. Example: a target straight to the
        // right gives SignedAngle −90. A null target leaves rotation unchanged.
        if (objTarget == null)
            return;

        Vector3 vec = objTarget.position - transform.position;
        vec.z = 0;
        float fAngle = Vector3.SignedAngle(Vector3.up, vec, Vector3.forward);
        transform.rotation = Quaternion.Euler(0, 0, fAngle);
    }

    //大于2.5m应该再次运行
    void OnDestinationReached()
    {
        // Called by PolyNavAgent on arrival; states not listed here ignore it.
        switch (m_iCurrentBev)
        {    
            case BEV_WALKTOSTANDPOINT:
                MyDistance = Vector2.Distance(transform.position, m_objStandPoint.position);
                // Farther than 2.5 keeps the state and clears the path guard, so Update issues the
                // same path again next frame.
                if (Vector2.Distance(transform.position, m_objStandPoint.position) > 2.5)//进行微调
                {
                    m_iCurrentBev = BEV_WALKTOSTANDPOINT;
                    m_bSetStandPoint = false;
                    return;
                }
                m_armature.animation.Stop();
                m_iCurrentBev = BEV_REACHEDSTANDPOINT;
                break;
            case BEV_WALKTOCHAIRWITHFOOD:
                m_bSetStandPoint = false;
                m_armature.animation.Stop();
                m_iCurrentBev = BEV_REACHEDCHAIRWITHFOOD;

                // A coin left at this chair by an earlier customer is removed on arrival.
                RemoveRemainMoney();
                break;
            case BEV_WALKTOCHAIR:
                m_bSetStandPoint = false;
                m_armature.animation.Stop();
                m_iCurrentBev = BEV_REACHEDCHAIR;
                RemoveRemainMoney();
                break;
            case BEV_LEAVE:  //当人走到外面让它消失
                // The only place a chair's seated flag is cleared.
                m_objChairPoint.GetComponent<Chair>().m_bSeated = false; //将椅子设置为没人坐
                m_cityManager.m_listCustomers.Remove(transform);
                Destroy(this.gameObject);
                break;
        }
    }

    /// <summary>
    /// Invoked one second after an item is finished; clearing the latch lets BEV_EAT start the next
    /// item.
    /// </summary>
    void SetEat()
    {
        m_bCanPlay_ANI_CHIFAN = false;
    }

    /// <summary>
    /// One handler receives every COMPLETE event of the armature and tells them apart by clip name;
    /// the checks are separate ifs, not an else chain.
    /// </summary>
    void OnAnimationEventHandler(string type, EventObject eventObject)
    {
        if (eventObject.animationState.name == ANI_NAPANZI)
        {
            m_iCurrentBev = BEV_WALKTOCHAIRWITHFOOD; //拿着盘子走到餐桌
        }

        if (eventObject.animationState.name == ANI_ZUOXIA)   //坐下后开始吃食物
        {         
            if (m_objPlate == null)
                m_iCurrentBev = BEV_CONTINUEEAT; //没有食物了
            else
            {
                // The plate drops to order 4 while eating, below the item raised to 8.
                m_objPlate.GetComponent<SpriteRenderer>().sortingOrder = 4;
                m_iCurrentBev = BEV_EAT; 
            }
        }

        if (eventObject.animationState.name == ANI_CHIFAN) //食物吃完了
        {
            if (m_tfFeeling != null)
                return;
            //determine if no plate still invoke in this event fun.
            if (m_objPlate == null)
            {
                //返回设置状态
                m_iCurrentBev = BEV_LEAVE;
                return;
            }
            // Example: with 3 foods, completions at counts 1 and 2 move to the next item, and
            // count 3 finishes the plate.
            m_iEatCount += 1;
            if (m_iEatCount < m_objPlate.GetComponent<Plate>().m_listFoods.Count) //多盘子
            {
                m_objCurrentFood = m_objPlate.GetChild(m_iEatCount);
                Invoke("SetEat", 1.0f);
            }
            else
            {
                // Destroy takes effect at the end of the frame, so the plate's position can still
                // be read below for the empty-plate animation.
                Destroy(m_objPlate.gameObject);

                //播放加载盘子的动画
                GameObject objPlatePrefab = Resources.Load<GameObject>("Prefabs/EPlate");
                m_objPlateAni = Instantiate(objPlatePrefab, m_objPlate.GetComponent<Transform>().position, Quaternion.identity);
                m_armPlate = m_objPlateAni.GetComponentInChildren<UnityArmatureComponent>();
                m_armPlate.AddDBEventListener(EventObject.COMPLETE, OnAniPlate);
                m_armPlate.animation.Play("newAnimation", 1);
                m_objPlate = null;
                // Example: starting at 3 plates, the third finished plate reaches 0, leaves a coin
                // at the chair and ends the visit; a start of 7 shows the Love popup first, whose
                // completion leaves a second later. Otherwise the customer waits in
                // BEV_CONTINUEEAT for the next plate.
                m_iNeedPlateCount -= 1;
                if (m_iNeedPlateCount <= 0)
                {
                    RemainMoney();
                    if (m_iNeedPlateCountOrigin >= 7)
                    {
                        if (m_tfFeeling == null)
                            m_tfFeeling = ShowFeeling(3); //喜欢                     
                    }
                    else
                    {
                        //返回设置状态
                        m_iCurrentBev = BEV_LEAVE;
                    }                 
                }
                else  //跳转
                    m_iCurrentBev = BEV_CONTINUEEAT;
            }
        }

        // The stand point was already claimed in BEV_CONTINUEEAT and the arrival at the chair
        // cleared m_bSetStandPoint, so BEV_WALKTOSTANDPOINT issues a fresh path.
        if (eventObject.animationState.name == ANI_QISHEN) //站起
        {
            m_iCurrentBev = BEV_WALKTOSTANDPOINT;
            m_bCanPlay_ANI_QISHEN = false;
        }
    }

    /// <summary>
    /// Moves the item at m_fFoodToMouthSpeed and hides it within 0.1 of the mouth; for example 0.75
    /// units at 1.5 per second takes 0.5 seconds.
    /// </summary>
    void MoveFoodToMouth()
    {
        if (m_objPlate == null)
            return;
        if (m_bCanMoveToMouth == true)
        {
            m_objCurrentFood.position = Vector3.MoveTowards(m_objCurrentFood.position, 
                m_objMouthPoint.position, Time.deltaTime * m_fFoodToMouthSpeed);
            if (Vector3.Distance(m_objCurrentFood.position, m_objMouthPoint.position) <= 0.1f)
            {
                m_objCurrentFood.gameObject.SetActive(false);
                m_bCanMoveToMouth = false;
            }
        }
    }

    //iType:1: angry 2:angryText 3:love
    Transform ShowFeeling(int iType)
    {
        // Types other than 3 send the customer away at once. The popup is placed 0.4 up and right,
        // parented to the customer and played twice. Returns null when the prefab does not load.
        if (iType != 3)
            m_iCurrentBev = BEV_LEAVE;
        string strName = "Prefabs/";       
        switch (iType)
        {
            case 1:
                strName += "Angry";
                break;
            case 2:
                strName += "AngryText";
                break;
            case 3:
                strName += "Love";
                break;
        }
        GameObject objPrefabsFeeling = Resources.Load<GameObject>(strName);
        if (objPrefabsFeeling == null)
        {
            Debug.Log("ShowFeeling:" + strName);
            return null;
        }
        Vector3 vec = new Vector3(transform.position.x + 0.4f, transform.position.y + 0.4f,
            transform.position.z);
        GameObject objFeeling = Instantiate(objPrefabsFeeling, vec, Quaternion.identity);
        if (objFeeling == null)
        {
            Debug.Log("ShowFeeling:objFeeling is null");
            return null;
        }
        objFeeling.transform.SetParent(transform);
        UnityArmatureComponent  tempAni = objFeeling.GetComponent<UnityArmatureComponent>();
        // Every handler waits one second and then calls SetLeave, so each popup ends the visit.
        if (iType == 1)
            tempAni.AddDBEventListener(EventObject.COMPLETE, OnEventAngry);
        if (iType == 2)
            tempAni.AddDBEventListener(EventObject.COMPLETE, OnEventAngryText);
        if (iType == 3)
            tempAni.AddDBEventListener(EventObject.COMPLETE, OnEventLove);
        if (tempAni == null)
        {
            Debug.Log("ShowFeeling:tempAni is null");
            return null;
        }
        tempAni.animation.Play("newAnimation", 2);
        return objFeeling.transform;
    }

    void SetLeave()
    {
        // The final step for every feeling popup: it sets BEV_LEAVE and removes the popup.
        m_iCurrentBev = BEV_LEAVE;
        if (m_tfFeeling != null)
        {
            Destroy(m_tfFeeling.gameObject);
        }
    }

    //主要逻辑处理客人逻辑结束
    void OnEventAngry(string type, EventObject eventObject)
    {
        Invoke("SetLeave", 1.0f);
    }
    void OnEventAngryText(string type, EventObject eventObject)
    {
        Invoke("SetLeave", 1.0f);
    }
    void OnEventLove(string type, EventObject eventObject)
    {
        Invoke("SetLeave", 1.0f);
    }

    //可能产生金币
    Transform ShowCustomerMoney()
    {
        // Returns null for an empty food list. Otherwise it prices item m_iEatCount with the chef
        // bonus, rounds up, multiplies by m_fMulCoin, credits the result and keeps it as m_dTip.
        if (m_objPlate.GetComponent<Plate>().m_listFoods.Count == 0)
            return null;
        Transform tfMoney = Instantiate(_CustomerMoney, transform.position, Quaternion.identity);
        tfMoney.SetParent(transform);
        double dPrice = m_objPlate.GetComponent<Plate>().m_listFoods[m_iEatCount].m_dUnitPrice;

        //检查染色
        string chefName = m_objPlate.GetComponent<Plate>().m_strChef;
        int iCL = GameObject.Find(transform.parent.name + "/" + chefName + "/eye").GetComponent<Chef>().m_iLevelColor;
        int iFL = GameObject.Find(transform.parent.name + "/" + chefName + "/eye").GetComponent<Chef>().m_iLevelFlavor;
        int iTL = GameObject.Find(transform.parent.name + "/" + chefName + "/eye").GetComponent<Chef>().m_iLevelTaste;
        float fCAdd = 0.0f;
        float fFLAdd = 0.0f;
        float fTLAdd = 0.0f;
        if (iCL != 0)
        {
            fCAdd = GameManager._Instance.m_valueConfig.dtColor[transform.parent.name][iCL].fMultiple;
        }
        if (iFL != 0)
        {
            fFLAdd = GameManager._Instance.m_valueConfig.dtColor[transform.parent.name][iFL].fMultiple;
        }
        if (iTL != 0)
        {
            fTLAdd = GameManager._Instance.m_valueConfig.dtColor[transform.parent.name][iTL].fMultiple;
        }
        // Same bonus rule as the background branch, from the diner's own city.
        dPrice += (fTLAdd + fFLAdd + fCAdd) * dPrice;

        // Example: price 5 with multiples summing 0.5 gives 7.5, rounded to 8; with m_fMulCoin 2,
        // 16 is credited while the label shows 8 plus the red x2 tag.
        dPrice = System.Math.Ceiling(dPrice);
        double dTemp = dPrice;
        dPrice = dPrice * GameManager._Instance.m_fMulCoin;

        // The ulong cast drops any fraction left by a non-integer multiplier.
        GameManager._Instance.m_ulTotalMoney += (ulong)dPrice;

        m_dTip = dPrice;

        //刷新
        string strCity = Camera.main.GetComponent<MainCamera>()._CurrentCityName;
        // An empty current city name falls back to "city1" for the upgrade refresh.
        if(strCity == "")
        {
            strCity = "city1";
        }
        GameObject objSeatContainer = GameObject.Find("SeatContainer");
        objSeatContainer.GetComponent<SeatContainer>().InitSeatUpgrade(strCity, true);
        GameObject objSpeedContainer = GameObject.Find("SpeedContainer");
        objSpeedContainer.GetComponent<SpeedContainer>().InitSpeedUpgrade(strCity, true);
        string strM = Comm.ConvertToUnit(dTemp);
        if (GameManager._Instance.m_fMulCoin != 1.0f)
        {
            strM += "<color=red><size=3.5> x2</size></color>";
        }
        tfMoney.GetChild(1).GetComponent<TextMeshPro>().text = strM;

        // The flag gates extra refreshes: the open skill panel of the chef in TempVal, the
        // food-upgrade dialog if present, and GameManager's upgrade checks.
        if (GameManager._Instance.m_bCanReflush)
        {
            GameObject objSkillchef = GameObject.Find("SinglePanelSkill");
            if (objSkillchef != null)
            {
                NewChefUp newChefUp = GameObject.Find(TempVal.m_objChef.transform.parent.parent.name 
                    + "/" + TempVal.m_objChef.transform.parent.name + "/armatureName").GetComponent<NewChefUp>();
                if (newChefUp != null)
                {
                    newChefUp.SetSkill();
                }
            }
            GameObject objDlgFoodUpgrade = GameObject.Find("DlgFoodUpgrade");
            if (objDlgFoodUpgrade != null)
            {               
                GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>().ReflushFoodUpgradeDlg(Camera.main.GetComponent<MainCamera>()._CurrentCityName);
            }
            GameManager._Instance.CheckForUp();
            GameManager._Instance.CheckFoodForAllChef();
        }
        return tfMoney;
    }

    void OnAniPlate(string type, EventObject eventObject)
    {
        // Removes the empty-plate animation object once its clip completes.
        Destroy(m_objPlateAni);
    }

    void RemainMoney()
    {
        // Leaves a coin at the claimed chair after the last plate; it needs a MainCanvas and a
        // claimed chair.
        GameObject objPanel = GameObject.FindGameObjectWithTag("MainCanvas");
        if (objPanel == null)
            return; 
        if (m_iChairIndex == -1)
            return;
        GameObject objPrefabsCoin = Resources.Load<GameObject>("Prefabs/Coin");
        if (objPrefabsCoin != null)
        {
            float fHeight = 0.0f;
            // Chair indices 0–3, 8–11, 16–19 and 24–27 get the coin 0.6 below the chair; every
            // other index gets it 0.6 above, at z −2.
            if (m_iChairIndex == 0 || m_iChairIndex == 8 || m_iChairIndex == 16 || m_iChairIndex == 24 ||
                m_iChairIndex == 1 || m_iChairIndex == 9 || m_iChairIndex == 17 || m_iChairIndex == 25 ||
                m_iChairIndex == 2 || m_iChairIndex == 10 || m_iChairIndex == 18 || m_iChairIndex == 26 ||
                m_iChairIndex == 3 || m_iChairIndex == 11 || m_iChairIndex == 19 || m_iChairIndex == 27)
                fHeight = -0.6f;
            else
                fHeight = 0.6f;
            Vector3 vec = m_cityManager.m_listChairPoint[m_iChairIndex].position;
            Vector3 vPos = new Vector3(vec.x, vec.y + fHeight, -2);
            // The coin is parented to the chair, which is where RemoveRemainMoney looks for it as
            // child 1.
            m_objRemainMoney = Instantiate(objPrefabsCoin, vPos, Quaternion.identity, m_cityManager.m_listChairPoint[m_iChairIndex]);
            m_objRemainMoney.name = "RemainMoney";
            m_objRemainMoney.GetComponent<Coin>().m_dTip = m_dTip;
        }
    }

    void RemoveRemainMoney()
    {
        // Treats the chair's child at index 1 as a left coin whenever the chair has more than one
        // child, destroys it and zeroes m_dTip.
        if (m_cityManager.m_listChairPoint[m_iChairIndex].childCount > 1)
        {
            Transform tfCoin = m_cityManager.m_listChairPoint[m_iChairIndex].GetChild(1);
            if (tfCoin != null)
            {
                m_dTip = 0;
                Destroy(tfCoin.gameObject);
            }
        }
    }


}
