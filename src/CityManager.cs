/*
 * Runs one city's restaurant from the CityManager object under the city's parent. At Awake it
 * gathers the sibling chairs (hidden at first), the conveyor-belt points and the born point. At
 * Start it rebuilds chefs, belt speed, chairs, plates and customers from GameManager's save, or
 * lays out defaults when there is none. Positions in the chair and finish-point lists are the
 * indexes that saved customers and Customer objects use, so the scene's child order must match the
 * save. Every two seconds Update sends one new customer to the first free unlocked chair, but only
 * while the city is unlocked and MainCamera names it as the current or next city.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class CityManager : MonoBehaviour
{
    /// <summary>
    /// Overwritten from the save in ResumeData. It gates customer spawning here, and ConveyorBelt
    /// reads it to decide whether to turn.
    /// </summary>
    public bool _bUnlocked;
    /// <summary>
    /// Seconds between spawn attempts in Update.
    /// </summary>
    float _ProduceSecond = 2f;

    [HideInInspector]
    public List<Transform> m_listChairPoint = new List<Transform>();

    [HideInInspector]
    public List<Transform> m_listFinishPoint = new List<Transform>();

    [HideInInspector]
    public List<Transform> m_listCustomers = new List<Transform>();

    /// <summary>
    /// Spawn position for new customers, taken from the sibling named "bornPoint".
    /// </summary>
    Transform m_objBornPoint;


    /// <summary>
    /// ResetChef fills these six fields. Exactly one of each colour pair (unlocked or locked) is
    /// shown after ResumeData.
    /// </summary>
    [HideInInspector]
    public GameObject m_objChefBlack;
    [HideInInspector]
    public GameObject m_objChefWhite;
    [HideInInspector]
    public GameObject m_objChefRed;
    [HideInInspector]
    public GameObject m_objLockedChefBlack;
    [HideInInspector]
    public GameObject m_objLockedChefWhite;
    [HideInInspector]
    public GameObject m_objLockedChefRed;
    [HideInInspector]
    public GameObject m_objUnlockCity;
    [HideInInspector]
    public GameObject m_objUnlockCityDis;

    private void Awake()
    {
        InitData();
    }

    // Start is called before the first frame update
    void Start()
    {
        // ResumeData runs before InitUnlockChair, so the eight fixed chairs below end up unlocked
        // even if the save says otherwise. ReflushChair runs last, so it sees the final flags.
        ResumeData();
        InitUnlockChair();
        ReflushChair();

        string strCurrentCityName = this.transform.parent.name;
        // city1 has no unlock prompt, so the lookup runs only for the other cities.
        if (strCurrentCityName != "city1")
        {
            m_objUnlockCity = GameObject.Find(strCurrentCityName + "/UnlockCity");
            m_objUnlockCityDis = GameObject.Find(strCurrentCityName + "/UnlockCityDis");
        }
    }

    
    /// <summary>
    /// Accumulates frame time until it reaches _ProduceSecond.
    /// </summary>
    float m_fTimeCount = 0f;
    void Update()
    {
        m_fTimeCount += Time.deltaTime;

        // The timer goes back to zero rather than subtracting the interval. Any overshoot is
        // dropped, so spawns come at most once per interval.
        if (m_fTimeCount >= _ProduceSecond)
        {
            m_fTimeCount = 0f;

            if(_bUnlocked)
            {
                // With no MainCanvas-tagged object present, no customers spawn, but the timer has
                // already been reset.
                if (GameObject.FindGameObjectWithTag("MainCanvas") == null)
                {
                    return;
                }

                MainCamera objMainCamera = Camera.main.GetComponent<MainCamera>();
                // Only the city the camera is on, or the one it is moving to, gets new customers.
                if (this.transform.parent.name == objMainCamera._CurrentCityName || this.transform.parent.name == objMainCamera._NextCityName)
                {
                    ProduceCustomer();
                }
            }
            
        }        
        
    }


    /// <summary>
    /// 初始化数据
    /// </summary>
    void InitData()
    {
        // GetBrother searches the parent's direct children, so these are siblings of this object.
        // It returns null when the name is absent. This must run before ResumeData, which indexes
        // these lists.
        m_objBornPoint = Comm.GetBrother(this.transform.parent, "bornPoint");
        InitChairPoint();
        InitFinishPoint();        
    }


    /// <summary>
    /// 生产路人
    /// </summary>
    void ProduceCustomer()
    {
        // Walks the chairs in list order and takes the first one that is unlocked and unseated.
        // The break means at most one customer per tick. Random.Range(1, 7) with ints excludes 7,
        // so the prefab is customer1 to customer6.
        for (int i = 0; i < m_listChairPoint.Count; i++)
        {
            if (!m_listChairPoint[i].GetComponent<Chair>().m_bSeated && m_listChairPoint[i].GetComponent<Chair>().m_bUnlocked)
            {
                //随机生成哪种外貌的路人
                int iPrefabsIndex = UnityEngine.Random.Range(1, 7);

                //生成路人
                GameObject objCustomer = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/customer" + iPrefabsIndex), m_objBornPoint.position, Quaternion.identity);

                double dSpeedAdd = 0;
                // Faster belts make customers faster: the bonus is (m_iSpeedIndex + 1) * 0.15. For
                // example, speed index 2 adds 0.45 to the prefab's _Speed.
                dSpeedAdd = (GameObject.Find(this.transform.parent.name + "/conveyor_belt").GetComponent<ConveyorBelt>().m_iSpeedIndex + 1) * 0.15f;
                objCustomer.GetComponent<Customer>()._Speed += dSpeedAdd;

                objCustomer.GetComponent<Customer>().m_objChairPoint = m_listChairPoint[i];
                objCustomer.GetComponent<Customer>().m_iChairIndex = i;
                // Marking the chair seated now keeps the next tick from sending a second customer
                // to it.
                m_listChairPoint[i].GetComponent<Chair>().m_bSeated = true;
                objCustomer.GetComponent<Customer>().m_iPrefabsIndex = iPrefabsIndex;
                objCustomer.transform.parent = this.transform.parent;

                m_listCustomers.Add(objCustomer.transform);

                break;
            }
        }
    }


    /// <summary>
    /// 刷新座位
    /// </summary>
    public void ReflushChair()
    {   
        // Only turns unlocked chairs on and never turns any off. Locked chairs stay hidden from
        // InitChairPoint. Being public, it can be called again after a chair is unlocked.
        for (int i = 0; i < m_listChairPoint.Count; i++)
        {
            if (m_listChairPoint[i].GetComponent<Chair>().m_bUnlocked)
            {
                m_listChairPoint[i].gameObject.SetActive(true);
            }                      
        }
    }


    /// <summary>
    /// 初始化解锁椅子
    /// </summary>
    void InitUnlockChair()
    {        
        for(int i = 0; i < m_listChairPoint.Count; i++)
        {
            // These eight list positions are the chairs open from the start. An index beyond the
            // list count is simply never reached.
            switch (i)
            {
                case 24:
                case 28:
                case 3:
                case 7:
                case 12:
                case 8:
                case 17:
                case 21:
                    m_listChairPoint[i].GetComponent<Chair>().m_bUnlocked = true;
                    break;
            }
        }
    }


    /// <summary>
    /// 初始化座位的位置
    /// </summary>
    void InitChairPoint()
    {
        // Enumerating a Transform yields its direct children in hierarchy order. Every chair
        // starts inactive until ReflushChair shows the unlocked ones.
        foreach (Transform tfGo in Comm.GetBrother(this.transform.parent, "chairs"))
        {
            m_listChairPoint.Add(tfGo);
            tfGo.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 初始化上菜点的位置
    /// </summary>
    void InitFinishPoint()
    {
        // Each direct child of the belt becomes a finish point. It is indexed by the same order
        // used for saved finish points and customers' stand indexes.
        foreach (Transform tfGo in Comm.GetBrother(this.transform.parent, "conveyor_belt"))
        {
            m_listFinishPoint.Add(tfGo);
        }
    }


    /// <summary>
    /// 重置厨师
    /// </summary>
    void ResetChef()
    {
        // GameObject.Find returns only active objects, so these six must be active in the scene
        // when this runs. Each is then hidden so the caller can show one per colour.
        m_objChefBlack = GameObject.Find(this.transform.parent.name + "/chefBlack");
        m_objChefWhite = GameObject.Find(this.transform.parent.name + "/chefWhite");
        m_objChefRed = GameObject.Find(this.transform.parent.name + "/chefRed");

        m_objLockedChefBlack = GameObject.Find(this.transform.parent.name + "/LockedChefBlack");
        m_objLockedChefWhite = GameObject.Find(this.transform.parent.name + "/LockedChefWhite");
        m_objLockedChefRed = GameObject.Find(this.transform.parent.name + "/LockedChefRed");


        m_objChefBlack.SetActive(false);
        m_objChefWhite.SetActive(false);
        m_objChefRed.SetActive(false);

        m_objLockedChefBlack.SetActive(false);
        m_objLockedChefWhite.SetActive(false);
        m_objLockedChefRed.SetActive(false);
    }

    /// <summary>
    /// 解锁厨师
    /// </summary>
    /// <param name="bEnable"></param>
    /// <param name="bInit">是否为初始化</param>
    void EnableLock(bool bEnable,bool bInit)
    {
        string strCurrentCityName;
        // During initialisation the city is this manager's own parent. Otherwise it is the
        // camera's current city.
        if (bInit)//如果是初始化
        {
            strCurrentCityName = this.transform.parent.name;
        }
        else
        {
            strCurrentCityName = GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName;
        }

        // Only the white and red locked chefs have a "lock" child handled here. A missing one is
        // skipped. bEnable switches their click colliders.
        GameObject objLock = GameObject.Find(strCurrentCityName + "/LockedChefWhite/lock");
        if (objLock != null)
        {
            objLock.GetComponent<BoxCollider2D>().enabled = bEnable;
        }

        GameObject objLock2 = GameObject.Find(strCurrentCityName + "/LockedChefRed/lock");
        if (objLock2 != null)
        {
            objLock2.GetComponent<BoxCollider2D>().enabled = bEnable;
        }
    }

    /// <summary>
    /// 恢复城市数据
    /// </summary>
    void ResumeData()
    {
        // With no save, city1 starts with the black chef unlocked and the other two locked. Every
        // other city starts with all three chefs locked and its unlock price shown.
        Save save = GameManager._Instance.m_save;
        if (save == null)
        {
            if (this.transform.parent.name == "city1")
            {                
                ResetChef();
                m_objChefBlack.SetActive(true);

                m_objChefBlack.GetComponentInChildren<Chef>()._Unlocked = true;
                m_objLockedChefRed.SetActive(true);
                m_objLockedChefWhite.SetActive(true);
            }
            else
            {
                ResetChef();
                m_objLockedChefBlack.SetActive(true);
                m_objLockedChefWhite.SetActive(true);
                m_objLockedChefRed.SetActive(true);
                // Called after the locked chefs are activated, because Find inside EnableLock only
                // sees active objects.
                EnableLock(false, true);

                // The city's price comes from config keyed by city name and is shortened by
                // ConvertToUnit, for example 25000 becomes "25k".
                double dCityPrice = GameObject.Find("GameManager").GetComponent<GameManager>().m_valueConfig.dtLockCity[this.transform.parent.name];
                GameObject.Find(this.transform.parent.name + "/UnlockCity/TxtPrice").GetComponent<TMPro.TextMeshPro>().text = Comm.ConvertToUnit(dCityPrice);
            }

            // Without a save, nothing below runs, so chairs keep their default flags and no
            // customers are restored.
            return;
        }

        if (save != null)
        {
            ArchiveCity archiveCity = null;
            // Finds the saved record whose name matches this city's parent.
            for (int x = 0; x < save.listCity.Count; x++)
            {
                if (this.transform.parent.name == save.listCity[x].strCityName)
                {
                    archiveCity = save.listCity[x];                    
                    break;
                }
            }

            _bUnlocked = archiveCity.bUnlocked;

            //解锁城市
            if (this.transform.parent.name != "city1")
            {
                // Once unlocked, the unlock button and its overlay are hidden.
                GameObject.Find(this.transform.parent.name + "/UnlockCity").SetActive(!_bUnlocked);
                GameObject.Find(this.transform.parent.name + "/UnlockCityDis").SetActive(!_bUnlocked);

                if (!_bUnlocked)
                {
                    double dCityPrice = GameObject.Find("GameManager").GetComponent<GameManager>().m_valueConfig.dtLockCity[this.transform.parent.name];
                    GameObject.Find(this.transform.parent.name + "/UnlockCity/TxtPrice").GetComponent<TMPro.TextMeshPro>().text = Comm.ConvertToUnit(dCityPrice);
                }
            }


            ResetChef();

            // city1's black chef is always unlocked, and this also writes that flag into the save
            // object.
            if (this.transform.parent.name == "city1")
            {
                archiveCity.chefBlack.bUnlocked = true;
            }


            //解锁厨师            
            if (archiveCity.chefBlack.bUnlocked)
            {
                m_objChefBlack.SetActive(true);
            }
            else
            {
                m_objLockedChefBlack.SetActive(true);
            }

            if (archiveCity.chefWhite.bUnlocked)
            {
                m_objChefWhite.SetActive(true);
            }
            else
            {
                m_objLockedChefWhite.SetActive(true);
            }

            if (archiveCity.chefRed.bUnlocked)
            {
                m_objChefRed.SetActive(true);
            }
            else
            {
                m_objLockedChefRed.SetActive(true);
            }



            //恢复输送带速度
            float fSpeed = GameManager._Instance.m_valueConfig.dtRotateSpeed[this.transform.parent.name][archiveCity.iSpeedIndex].fSpeed;
            // The belt speed is looked up by city name and saved speed index. A configured speed
            // of 0 becomes 10.
            if (fSpeed == 0)
            {
                fSpeed = 10;
            }            
            GameObject.Find(this.transform.parent.name + "/conveyor_belt").GetComponent<ConveyorBelt>()._Speed = fSpeed;
            // Restoring the index also restores the customer speed bonus used in ProduceCustomer.
            GameObject.Find(this.transform.parent.name + "/conveyor_belt").GetComponent<ConveyorBelt>().m_iSpeedIndex = archiveCity.iSpeedIndex;



            //恢复椅子
            List<ArchiveChair> listArchiveChairData = archiveCity.listChair;
            // Walks the scene's chairs and reads the saved chair at the same position, so both
            // lists are expected to line up.
            for (int i = 0; i < m_listChairPoint.Count; i++)
            {
                Chair chair = m_listChairPoint[i].GetComponent<Chair>();
                chair.m_bSeated = listArchiveChairData[i].bSeated;
                chair.m_bUnlocked = listArchiveChairData[i].bUnlocked;
            }


            //恢复集合点
            List<ArchiveFinishPoint> listArchiveFinishPointData = archiveCity.listFinishPoint;
            // Only as many finish points are restored as the save holds.
            for (int i = 0; i < listArchiveFinishPointData.Count; i++)
            {
                FinishPoint finishPoint = m_listFinishPoint[i].GetComponent<FinishPoint>();
                finishPoint.m_bEmpty = listArchiveFinishPointData[i].bEmpty;
                finishPoint.m_bHasCustomer = listArchiveFinishPointData[i].bHasCustomer;
                finishPoint.m_strPlateName = listArchiveFinishPointData[i].strPlateName;
                finishPoint.m_strChef = listArchiveFinishPointData[i].strChef;

                //恢复盘子
                if (!finishPoint.m_bEmpty)
                {
                    // The sprite is set on the loaded plate prefab before Instantiate, so the new
                    // plate is created with it.
                    Sprite imgPlate = Resources.Load<Sprite>("Images/Env/" + finishPoint.m_strPlateName);
                    GameObject objPlateTemp = Resources.Load<GameObject>("Prefabs/plate");
                    objPlateTemp.GetComponent<SpriteRenderer>().sprite = imgPlate;
                    GameObject objPlate = GameObject.Instantiate(objPlateTemp, finishPoint.gameObject.transform.position, Quaternion.identity);
                    objPlate.transform.parent = finishPoint.gameObject.transform;

                    // The plate prefab has four food slots as children 0 to 3, matching the four
                    // stored food ids.
                    Transform tfFood1 = objPlate.transform.GetChild(0);
                    Transform tfFood2 = objPlate.transform.GetChild(1);
                    Transform tfFood3 = objPlate.transform.GetChild(2);
                    Transform tfFood4 = objPlate.transform.GetChild(3);
                    List<Food> listFood = GameManager._Instance.m_listFoods;
                    Food imgFood1 = null;
                    Food imgFood2 = null;
                    Food imgFood3 = null;
                    Food imgFood4 = null;
                    int iOk = 0;
                    // Every food is compared with all four stored ids. Each match sets that slot's
                    // sprite and appends the food to Plate.m_listFoods, so the list follows the
                    // food list's order, not slot order. An id with no match leaves its slot
                    // untouched. iOk counts matches.
                    for (int y = 0; y < listFood.Count; y++)
                    {
                        if (listArchiveFinishPointData[i].iFoodId1 == listFood[y].m_iFoodId)
                        {
                            imgFood1 = listFood[y];
                            tfFood1.GetComponent<SpriteRenderer>().sprite = imgFood1.m_img;                            
                            objPlate.GetComponent<Plate>().m_listFoods.Add(imgFood1);
                            iOk++;
                        }

                        if (listArchiveFinishPointData[i].iFoodId2 == listFood[y].m_iFoodId)
                        {
                            imgFood2 = listFood[y];
                            tfFood2.GetComponent<SpriteRenderer>().sprite = imgFood2.m_img;                            
                            objPlate.GetComponent<Plate>().m_listFoods.Add(imgFood2);
                            iOk++;
                        }

                        if (listArchiveFinishPointData[i].iFoodId3 == listFood[y].m_iFoodId)
                        {
                            imgFood3 = listFood[y];
                            tfFood3.GetComponent<SpriteRenderer>().sprite = imgFood3.m_img;                            
                            objPlate.GetComponent<Plate>().m_listFoods.Add(imgFood3);
                            iOk++;
                        }

                        if (listArchiveFinishPointData[i].iFoodId4 == listFood[y].m_iFoodId)
                        {
                            imgFood4 = listFood[y];
                            tfFood4.GetComponent<SpriteRenderer>().sprite = imgFood4.m_img;                            
                            objPlate.GetComponent<Plate>().m_listFoods.Add(imgFood4);
                            iOk++;
                        }
                    }

                    // When exactly one stored id matched, the first slot is moved to the plate's
                    // centre.
                    if (iOk == 1)
                    {   
                        tfFood1.transform.position = objPlate.transform.position;
                    }
                }
            }


            //恢复路人
            List<ArchiveCustomer> listArchiveCustomerData = archiveCity.listCustomer;
            for (int i = 0; i < listArchiveCustomerData.Count; i++)
            {
                // Customers saved at BEV_REACHEDSTANDPOINT are not recreated; instead their chair is
                // freed and their finish point is set to not empty and without customer.
                if(listArchiveCustomerData[i].iCurrentBev != Customer.BEV_REACHEDSTANDPOINT)
                {
                    int iPrefabsIndex = listArchiveCustomerData[i].iPrefabsIndex;
                    GameObject objCustomerPrefabs = Resources.Load<GameObject>("Prefabs/customer" + iPrefabsIndex);

                    // Saved positions are 2D, so z is fixed at 0.
                    Vector3 vPosition = new Vector3((float)listArchiveCustomerData[i].dX, (float)listArchiveCustomerData[i].dY, 0);
                    GameObject objCustomer = GameObject.Instantiate(objCustomerPrefabs, vPosition, Quaternion.identity);
                    Customer customer = objCustomer.GetComponent<Customer>();
                    // Random.Range with int arguments returns 0 to 3. The eat time is rerolled,
                    // not restored.
                    customer.m_fEatTime = UnityEngine.Random.Range(0, 4);
                    customer.m_iPrefabsIndex = iPrefabsIndex;
                    customer.m_objChairPoint = m_listChairPoint[listArchiveCustomerData[i].iChairIndex];
                    customer.m_iChairIndex = listArchiveCustomerData[i].iChairIndex;
                    customer.m_iStandIndex = listArchiveCustomerData[i].iStandIndex;
                    // A stand index of -1 means the customer has no stand point.
                    if (listArchiveCustomerData[i].iStandIndex == -1)
                    {
                        customer.m_objStandPoint = null;
                    }
                    else
                    {
                        // A stand point is the first child of its finish point.
                        customer.m_objStandPoint = m_listFinishPoint[listArchiveCustomerData[i].iStandIndex].GetChild(0);
                    }

                    // The behaviour state and the animation permission flags are copied back as
                    // saved, so the customer resumes mid-routine.
                    customer.m_iCurrentBev = listArchiveCustomerData[i].iCurrentBev;
                    customer.m_bCanPlay_ANI_ZOULU = listArchiveCustomerData[i].bCanPlay_ANI_ZOULU;
                    customer.m_bCanPlay_ANI_ZUOXIA = listArchiveCustomerData[i].bCanPlay_ANI_ZUOXIA;
                    customer.m_bCanPlay_ANI_QISHEN = listArchiveCustomerData[i].bCanPlay_ANI_QISHEN;
                    customer.m_bCanPlay_ANI_NAPANZI = listArchiveCustomerData[i].bCanPlay_ANI_NAPANZI;
                    customer.m_bCanPlay_ANI_NAPANZIZOU = listArchiveCustomerData[i].bCanPlay_ANI_NAPANZIZOU;
                    customer.m_bCanPlay_ANI_CHIFAN = listArchiveCustomerData[i].bCanPlay_ANI_CHIFAN;
                    customer._Speed = listArchiveCustomerData[i].dSpeed;

                    int iEatCount = SceneParam.iAdCountdown;

                    // Only the z rotation is saved and restored.
                    objCustomer.transform.localEulerAngles = new Vector3(0, 0, (float)listArchiveCustomerData[i].dRotationZ);

                    //生成盘子            
                    if (listArchiveCustomerData[i].bHasPlate)
                    {
                        Sprite imgPlate = Resources.Load<Sprite>("Images/Env/" + listArchiveCustomerData[i].strPlateName);
                        GameObject objPlateTemp = Resources.Load<GameObject>("Prefabs/plate");
                        objPlateTemp.GetComponent<SpriteRenderer>().sprite = imgPlate;
                        // A carried plate is placed at the customer's first child and parented to
                        // the customer, so it moves with them.
                        GameObject objPlate = GameObject.Instantiate(objPlateTemp, objCustomer.transform.GetChild(0).transform.position, Quaternion.identity);
                        objPlate.transform.parent = objCustomer.transform;                        
                        customer.m_objPlate = objPlate.transform;
                        customer.m_objPlate.GetComponent<Plate>().m_strPlateName = listArchiveCustomerData[i].strPlateName;
                        customer.m_objPlate.GetComponent<Plate>().m_strChef = listArchiveCustomerData[i].strChef;

                        Transform tfFood1 = objPlate.transform.GetChild(0);
                        Transform tfFood2 = objPlate.transform.GetChild(1);
                        Transform tfFood3 = objPlate.transform.GetChild(2);
                        Transform tfFood4 = objPlate.transform.GetChild(3);
                        List<Food> listFood = GameManager._Instance.m_listFoods;
                        Food imgFood1 = null;
                        Food imgFood2 = null;
                        Food imgFood3 = null;
                        Food imgFood4 = null;
                        // Uses the same id matching as finish-point plates, but without the
                        // single-food recentring.
                        for (int y = 0; y < listFood.Count; y++)
                        {
                            if (listArchiveCustomerData[i].iFood1Id == listFood[y].m_iFoodId)
                            {
                                imgFood1 = listFood[y];
                                tfFood1.GetComponent<SpriteRenderer>().sprite = imgFood1.m_img;
                                objPlate.GetComponent<Plate>().m_listFoods.Add(imgFood1);
                            }

                            if (listArchiveCustomerData[i].iFood2Id == listFood[y].m_iFoodId)
                            {
                                imgFood2 = listFood[y];
                                tfFood2.GetComponent<SpriteRenderer>().sprite = imgFood2.m_img;
                                objPlate.GetComponent<Plate>().m_listFoods.Add(imgFood2);
                            }

                            if (listArchiveCustomerData[i].iFood3Id == listFood[y].m_iFoodId)
                            {
                                imgFood3 = listFood[y];
                                tfFood3.GetComponent<SpriteRenderer>().sprite = imgFood3.m_img;
                                objPlate.GetComponent<Plate>().m_listFoods.Add(imgFood3);
                            }

                            if (listArchiveCustomerData[i].iFood4Id == listFood[y].m_iFoodId)
                            {
                                imgFood4 = listFood[y];
                                tfFood4.GetComponent<SpriteRenderer>().sprite = imgFood4.m_img;
                                objPlate.GetComponent<Plate>().m_listFoods.Add(imgFood4);
                            }
                        }
                    }

                    // Restored customers join the city's hierarchy and this manager's list, the
                    // same as freshly spawned ones.
                    objCustomer.transform.parent = this.transform.parent;
                    m_listCustomers.Add(objCustomer.transform);
                }
                else
                {                    
                    m_listChairPoint[listArchiveCustomerData[i].iChairIndex].GetComponent<Chair>().m_bSeated = false;

                    m_listFinishPoint[listArchiveCustomerData[i].iStandIndex].GetComponent<FinishPoint>().m_bEmpty = false;
                    m_listFinishPoint[listArchiveCustomerData[i].iStandIndex].GetComponent<FinishPoint>().m_bHasCustomer = false;
                }
            }            
        }        
    }    
}
