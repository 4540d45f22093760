/*
 * Keeps the main scene's shared state: in Awake it restores money, mute flags, tutorial step and
 * unlocked-city count from the save, falling back to a backup file, or starts a new game. Start
 * then builds city prefabs 3 to 10 over about a minute. Update refreshes the money label each
 * second, saves to the main file every 20 s and to the backup every 40 s once city10 exists,
 * because building the archive looks up all ten cities by name. Offline and background time become
 * coins, using a saved Unix timestamp and pause/focus callbacks that share one pair of flags. The
 * remaining methods turn upgrade hint icons on or off by comparing m_ulTotalMoney with prices from
 * ValueConfig and each Chef.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using LitJson;
using UnityEngine.UI;

// 声明游戏管理类
public class GameManager : MonoBehaviour
{
    // 传送带提示图标
    public GameObject _SpeedWarning;
    // 座位提示图标
    public GameObject _SeatWaring;
    // 小三角图标
    public GameObject _FoodWaring;
    // 引导箭头
    public GameObject _DisGuideForMain;
    // 静态方式获取游戏管理组件
    [HideInInspector]
    public static GameManager _Instance;
    // 存档对象
    [HideInInspector]
    public Save m_save;
    // 临时计时变量
    private int m_iMiddleTime;
    // 食物数据列表(用于读取食物配置文件)
    [HideInInspector]
    public List<Food> m_listFoods;
    // UI管理组件
    private UIManager m_uiManager;
    // 玩家当前总收入
    public ulong m_ulTotalMoney;
    // 离线奖励时间戳
    private double m_dOfflineTimestamp;
    // 数值配置实例
    [HideInInspector]
    public ValueConfig m_valueConfig;
    // 解锁城市数量
    public int m_iUnlockCityNumber;
    // 进入后台时间
    private double m_dBgSeconds;
    // 是否从后台进来
    private bool m_bFromBg;
    // 走后台进来处理方法的标志位
    private bool m_bProcessed;
    // 新手引导步骤
    public int m_iGuide;
    // 新手引导完成步骤
    public int m_iTotalGuide = 6;
    // 额外收入倍数
    [HideInInspector]
    public float m_fMulCoin = 1f;
    // 初始金币
    private ulong m_ulInitMoney = 10000UL;
    // 计时器
    private float fTimeCount;
    // 自动存档计时器
    private float m_tcSave;
    // 备份存档计时器
    private float m_tcSave2;
    // 多余刷新计时器
    private float m_tcReflush;
    // 可以刷新
    public bool m_bCanReflush = true;
    // 当前解锁城市数
    private int m_iCityIndex = 5;

    // 游戏开始
    void Awake()
    {
        //初始化静态组件
        _Instance = this;
        //初始化数值配置
        m_valueConfig = new ValueConfig();
        //初始化食物数据(暂时没用到)
        this.m_listFoods = new FoodStore().m_listFoods;

        //恢复玩家基础数据
        this.ResumeBaseData();
    }

    // 游戏开始生成城市
    void Start()
    {
        //获得UI管理组件
        this.m_uiManager = GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>();

        // 生成第三到第四个城市
        Invoke("StartLoad", 0.5f);

        // 生成剩下的城市
        Invoke("LoadForInterval", 10f);
    }

    // 生成三四城市
    void StartLoad()
    {
        // 依次生成城市
        for (int i = 3; i <= 4; i++)
        {
            // StartLoad runs once, 0.5 s after Start, and builds only city3 and city4; cities are
            // found and named by the "city" + index pattern that the other methods here also rely
            // on.
            string strCityName = "city" + i;
            // The name check skips a city that is already in the scene, so no duplicate is
            // created.
            if (GameObject.Find(strCityName) == null)
            {
                // Cities are stacked vertically at y = (i - 1) * 35.14 + 6.56, so city3 sits at
                // 76.84 and city4 at 111.98; all three spawn paths in this class use the same
                // formula.
                GameObject cityObj = Instantiate(Resources.Load<GameObject>("CityPrefabs/" + strCityName), new Vector3(-0.15f, (i - 1) * 35.14f + 6.56f, 0), Quaternion.identity);
                // Renaming drops Unity's "(Clone)" suffix, so later GameObject.Find paths such as
                // "city3/CityManager" resolve.
                cityObj.name = strCityName;
            }
        }
    }

    // 设置延迟生成城市
    void LoadForInterval()
    {
        // m_iCityIndex starts at 5, so calls spaced 10 s apart build city5 through city10, the
        // first one 10 s after Start.
        string strCityName = "city" + m_iCityIndex;
        if (GameObject.Find(strCityName) == null)
        {
            GameObject cityObj = Instantiate(Resources.Load<GameObject>("CityPrefabs/" + strCityName), new Vector3(-0.15f, (m_iCityIndex - 1) * 35.14f + 6.56f, 0), Quaternion.identity);
            cityObj.name = strCityName;
        }
        // The index advances even when the city already existed, for example after
        // LoadScenesImmediately built it, so the chain never stalls on a city that is present.
        m_iCityIndex++;
        // After city10 is handled the index is 11, and the chain stops without rescheduling
        // itself.
        if (m_iCityIndex > 10)
        {
            return;
        }
        Invoke("LoadForInterval", 10f);
    }
    
    // 按需生成城市
    public void LoadScenesImmediately(bool bAll, int iCity)
    {
        // Once city10 exists the method returns at once, in either mode.
        if (GameObject.Find("city10") != null)
        {
            return;
        }

        //生成05-10城市
        if (bAll)
        {
            // bAll builds every missing city from 5 to 10 in a single frame; cities 3 and 4 are
            // not touched here.
            for (int i = 5; i <= 10; i++)
            {
                string strCityName = "city" + i;
                if (GameObject.Find(strCityName) == null)
                {
                    GameObject cityObj = Instantiate(Resources.Load<GameObject>("CityPrefabs/" + strCityName), new Vector3(-0.15f, (i - 1) * 35.14f + 6.56f, 0), Quaternion.identity);
                    cityObj.name = strCityName;
                }
            }
        }
        // 如果该城市未生成，生成该城市
        else
        {
            // Otherwise only the requested index is built; iCity feeds both the prefab path and
            // the y formula, so iCity 7 gives y = 6 * 35.14 + 6.56 = 217.4.
            string strCityName = "city" + iCity;
            if (GameObject.Find(strCityName) == null)
            {
                GameObject cityObj = Instantiate(Resources.Load<GameObject>("CityPrefabs/" + strCityName), new Vector3(-0.15f, (iCity - 1) * 35.14f + 6.56f, 0), Quaternion.identity);
                cityObj.name = strCityName;
            }
        }
    }

    // Update 是游戏循环函数,在此处处理游戏逻辑
    void Update()
    {
        // m_bCanReflush is true only on the one frame where the accumulated time first passes 1 s,
        // and false again on the next frame; because the flag is public, it can be polled to
        // throttle work to about once per second.
        m_tcReflush += Time.deltaTime;
        if (m_tcReflush > 1f)
        {
            m_tcReflush = 0f;
            m_bCanReflush = true;
        }
        else
        {
            m_bCanReflush = false;
        }

        // The money label is refreshed at most once per second, not every frame.
        fTimeCount += Time.deltaTime;
        if (fTimeCount >= 1f)
        {
            ShowTotalMoney();
            fTimeCount = 0f;
        }

        //检测安卓返回键
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // 已完成新手引导，所有城市加载完
            if (m_iGuide > m_iTotalGuide)
            {
                // All remaining cities are built before saving because GetArchiveData looks up
                // every city from 1 to 10 by name.
                LoadScenesImmediately(true, 0);
                //存档
                SaveData(false);
                //生成退出对话框
                m_uiManager.ShowQuitDlg(true);
            }
        }

        //自动存档
        m_tcSave += Time.deltaTime;
        // The 20 s timer resets even when the save is skipped because MainCanvas or city10 is
        // missing, so the next attempt waits another full 20 s.
        if (m_tcSave > 20f)
        {
            m_tcSave = 0f;
            if (GameObject.FindGameObjectWithTag("MainCanvas") != null)
            {
                // Saving waits for city10 because building the archive needs all ten cities in the
                // scene.
                if (GameObject.Find("city10") != null)
                {
                    SaveData(false);
                }
            }
        }

        //备份存档
        m_tcSave2 += Time.deltaTime;
        // The backup goes to Comm.SavePath2 every 40 s; LoadData falls back to it when the main
        // file is unfinished. This save needs city10 but not MainCanvas.
        if (m_tcSave2 > 40f)
        {
            m_tcSave2 = 0f;
            if (GameObject.Find("city10") != null)
            {
                SaveData(true);
            }
        }
    }

    //设置金币UI显示
    public void ShowTotalMoney()
    {
        // Without the main canvas the TotalMoney label may not exist, so the update is skipped.
        if (GameObject.FindGameObjectWithTag("MainCanvas") == null) return;
        string total = Comm.ConvertToUnit(m_ulTotalMoney);
        GameObject.Find("TotalMoney").GetComponent<Text>().text = total;
    }

    // 获取存档数据对象
    Save GetArchiveData()
    {
        //创建存档对象
        Save archiveSave = new Save();

        //赋值总金币
        archiveSave.strTotalMoney = this.m_ulTotalMoney.ToString();

        //获取离线时间戳
        archiveSave.dOfflineTimestamp = (System.DateTime.Now.ToUniversalTime() - new System.DateTime(1970, 1, 1)).TotalSeconds;

        //设置声音信息
        archiveSave.bMuteMusic = SceneParam.bMuteMusic;
        archiveSave.bMuteSound = SceneParam.bMuteSound;
        archiveSave.iAdCountdown = SceneParam.iAdCountdown;

        //设置新手指引步骤
        archiveSave.iGuide = m_iGuide;

        // 各厨师相对城市的路径
        string[] strArchiveChef = { "/chefRed/eye", "/chefBlack/eye", "/chefWhite/eye" };

        // 循环存档校验
        for (int i = 1; i <= 10; i++)
        {
            //创建城市存档对象
            ArchiveCity city = new ArchiveCity();

            //当前城市名称
            string strCityName = "city" + i;
            // Every city gets three chef records, and the index x is the position in
            // strArchiveChef.
            for (int x = 0; x < strArchiveChef.Length; x++)
            {
                //创建厨师存档对象
                ArchiveChef chef = new ArchiveChef();
                GameObject goChef = GameObject.Find(strCityName + strArchiveChef[x]);
                // A chef object that cannot be found is stored as locked, with first-food level 1
                // and every other level 0; its dNeedTime and iChefId keep their defaults.
                if (goChef == null)
                {
                    chef.bUnlocked = false;
                    chef.iLevelFood1 = 1;
                    chef.iLevelFood2 = 0;
                    chef.iLevelFood3 = 0;
                    chef.iLevelFood4 = 0;
                    chef.iLevelColor = 0;
                    chef.iLevelFlavor = 0;
                    chef.iLevelTaste = 0;
                }
                else
                {
                    // For a chef that is found, the unlock state, need time, id and all seven
                    // levels are copied from the live Chef component.
                    Chef cChef = goChef.GetComponent<Chef>();
                    chef.bUnlocked = cChef._Unlocked;
                    chef.dNeedTime = cChef._NeedTime;
                    chef.iChefId = cChef._ChefId;
                    chef.iLevelFood1 = cChef.m_levelFood1;
                    chef.iLevelFood2 = cChef.m_levelFood2;
                    chef.iLevelFood3 = cChef.m_levelFood3;
                    chef.iLevelFood4 = cChef.m_levelFood4;
                    chef.iLevelColor = cChef.m_iLevelColor;
                    chef.iLevelFlavor = cChef.m_iLevelFlavor;
                    chef.iLevelTaste = cChef.m_iLevelTaste;
                }
                // x picks the slot: 0 goes to chefRed, 1 to chefBlack and 2 to chefWhite, so the
                // order of strArchiveChef must stay in step with this chain.
                if (x == 0)
                {
                    city.chefRed = chef;
                }
                else if (x == 1)
                {
                    city.chefBlack = chef;
                }
                else if (x == 2)
                {
                    city.chefWhite = chef;
                }
            }
            // CityManager supplies the chair, finish-point and customer transforms saved below.
            CityManager cityManager = GameObject.Find(strCityName + "/CityManager").GetComponent<CityManager>();

            //设置座位存档数据
            List<Transform> listChairs = cityManager.m_listChairPoint;
            // Each chair keeps only whether it is occupied and whether it is unlocked, in the
            // order of m_listChairPoint.
            for (int j = 0; j < listChairs.Count; j++)
            {
                // 获取每个座位基本信息
                Chair objChair = listChairs[j].GetComponent<Chair>();

                // 添加到列表中
                ArchiveChair chair = new ArchiveChair();
                chair.bSeated = objChair.m_bSeated;
                chair.bUnlocked = objChair.m_bUnlocked;
                city.listChair.Add(chair);
            }

            //设置备菜台存档数据
            List<Transform> listStand = cityManager.m_listFinishPoint;
            for (int j = 0; j < listStand.Count; j++)
            {
                // 获取备菜台对象
                FinishPoint finishPoint = listStand[j].GetComponent<FinishPoint>();

                //创建备菜台存档对象
                ArchiveFinishPoint standSaveObject = new ArchiveFinishPoint();
                standSaveObject.bEmpty = finishPoint.m_bEmpty;
                standSaveObject.bHasCustomer = finishPoint.m_bHasCustomer;
                standSaveObject.strPlateName = finishPoint.m_strPlateName;
                standSaveObject.strChef = finishPoint.m_strChef;
                // Food ids are recorded only for a non-empty point with exactly two children,
                // reading the Plate on child index 1; in any other case the id fields keep their
                // defaults.
                if (!finishPoint.m_bEmpty)
                {
                    if (finishPoint.gameObject.transform.childCount == 2)
                    {
                        List<Food> listFoods = finishPoint.gameObject.transform.GetChild(1).GetComponent<Plate>().m_listFoods;
                        // At most four foods are stored, in iFoodId1 to iFoodId4; a fifth or later
                        // entry is ignored, and a shorter list leaves the remaining fields at
                        // their defaults.
                        for (int x = 0; x < listFoods.Count; x++)
                        {
                            if (x == 0)
                            {
                                standSaveObject.iFoodId1 = listFoods[x].m_iFoodId;
                            }
                            else if (x == 1)
                            {
                                standSaveObject.iFoodId2 = listFoods[x].m_iFoodId;
                            }
                            else if (x == 2)
                            {
                                standSaveObject.iFoodId3 = listFoods[x].m_iFoodId;
                            }
                            else if (x == 3)
                            {
                                standSaveObject.iFoodId4 = listFoods[x].m_iFoodId;
                            }
                        }
                    }
                }
                city.listFinishPoint.Add(standSaveObject);
            }

            //设置客户存档数据
            List<Transform> listCustomer = cityManager.m_listCustomers;
            for (int j = 0; j < listCustomer.Count; j++)
            {
                //获取客户对象
                Customer customer = listCustomer[j].GetComponent<Customer>();

                //创建客户存档对象
                ArchiveCustomer customerArchiveSave = new ArchiveCustomer();

                // 预存储客户位置信息
                customerArchiveSave.dX = listCustomer[j].position.x;
                // Only x and y of the world position are kept.
                customerArchiveSave.dY = listCustomer[j].position.y;

                //预存储是否有菜
                if (customer.m_objPlate != null)
                {
                    // A customer holding a plate saves the plate's name, its chef and up to four
                    // food ids, with the same four-slot rule as the finish points.
                    customerArchiveSave.bHasPlate = true;
                    customerArchiveSave.strPlateName = customer.m_objPlate.GetComponent<Plate>().m_strPlateName;
                    customerArchiveSave.strChef = customer.m_objPlate.GetComponent<Plate>().m_strChef;
                    List<Food> listFoods = customer.m_objPlate.GetComponent<Plate>().m_listFoods;
                    for (int x = 0; x < listFoods.Count; x++)
                    {
                        if (x == 0)
                        {
                            customerArchiveSave.iFood1Id = listFoods[x].m_iFoodId;
                        }
                        else if (x == 1)
                        {
                            customerArchiveSave.iFood2Id = listFoods[x].m_iFoodId;
                        }
                        else if (x == 2)
                        {
                            customerArchiveSave.iFood3Id = listFoods[x].m_iFoodId;
                        }
                        else if (x == 3)
                        {
                            customerArchiveSave.iFood4Id = listFoods[x].m_iFoodId;
                        }
                    }
                }
                else
                {
                    customerArchiveSave.bHasPlate = false;
                }

                // 存储预制体的index
                customerArchiveSave.iPrefabsIndex = customer.m_iPrefabsIndex;

                // 存储顾客占的座位号
                customerArchiveSave.iChairIndex = customer.m_iChairIndex;

                // 存储顾客占的备菜台号
                customerArchiveSave.iStandIndex = customer.m_iStandIndex;

                // 存储顾客手中的饮料id
                customerArchiveSave.iCurrentBev = customer.m_iCurrentBev;

                // 存储顾客动画播放标记
                customerArchiveSave.bCanPlay_ANI_ZOULU = false;
                // Every animation flag is saved as false, whatever the customer is currently
                // playing.
                customerArchiveSave.bCanPlay_ANI_ZUOXIA = false;
                customerArchiveSave.bCanPlay_ANI_QISHEN = false;
                customerArchiveSave.bCanPlay_ANI_NAPANZI = false;
                customerArchiveSave.bCanPlay_ANI_NAPANZIZOU = false;
                customerArchiveSave.bCanPlay_ANI_CHIFAN = false;

                //设置当前Z轴旋转角度
                customerArchiveSave.dRotationZ = customer.transform.localEulerAngles.z;

                //设置当前速度
                customerArchiveSave.dSpeed = customer._Speed;

                //将客户存档数据添加到列表
                city.listCustomer.Add(customerArchiveSave);
            }

            // 存储城市名称
            city.strCityName = strCityName;

            // 存储城市传送带运行速度
            city.dSpeed = GameObject.Find(strCityName + "/conveyor_belt").GetComponent<ConveyorBelt>()._Speed;
            // Both the speed and the speed index come from the city's conveyor_belt child.
            city.iSpeedIndex = GameObject.Find(strCityName + "/conveyor_belt").GetComponent<ConveyorBelt>().m_iSpeedIndex;

            // 存储城市的解锁情况
            city.bUnlocked = GameObject.Find(strCityName + "/CityManager").GetComponent<CityManager>()._bUnlocked;

            // 成功对象赋值
            archiveSave.bSaveFinish = true;

            // 将这个城市存档对象添加到游戏存档对象列表
            archiveSave.listCity.Add(city);
        }

        // bSaveFinish is set inside the loop and this is the only return, so a returned archive
        // has it true; LoadData treats a file without it as unfinished.
        return archiveSave;
    }

    // 存储玩家数据
    public void SaveData(bool bBak)
    {
        // Both files get the same JSON layout; only the path differs.
        string savePath = Comm.SavePath;

        // 换个路径存备份
        if (bBak)
        {
            savePath = Comm.SavePath2;
        }

        // StreamWriter(path) overwrites any existing file instead of appending to it.
        StreamWriter stream = new StreamWriter(savePath);
        string content = JsonMapper.ToJson(this.GetArchiveData());
        stream.Write(content);
        stream.Close();
    }

    // 读取玩家数据
    public Save LoadData()
    {
        // A finished main save is returned; otherwise the backup is returned if it exists, parses
        // and has bSaveFinish set. Every other case gives null, which ResumeBaseData treats as a
        // new game.
        if (File.Exists(Comm.SavePath))
        {
            StreamReader stream = new StreamReader(Comm.SavePath);
            string content = stream.ReadToEnd();
            // A file cut short by a crash during the write is empty or does not parse; it counts as
            // unfinished.
            Save save;
            // A JSON null literal yields null, which is replaced by an empty Save, so it goes
            // through the same bSaveFinish check as a damaged file.
            try { save = JsonMapper.ToObject<Save>(content) ?? new Save(); } catch (JsonException) { save = new Save(); }
            stream.Close();
            if (save != null)
            {
                // The backup is consulted only when the main file lacks bSaveFinish or is cut short;
                // when the main file is absent, null is returned without checking the backup.
                if (!save.bSaveFinish)
                {
                    // 提示备份存档
                    Debug.Log("存档1损坏");
                    if (File.Exists(Comm.SavePath2))
                    {
                        StreamReader stream2 = new StreamReader(Comm.SavePath2);
                        string content2 = stream2.ReadToEnd();
                        Save save2;
                        // Unlike the main file, a backup that does not parse or yields null leads
                        // straight to a null result.
                        try { save2 = JsonMapper.ToObject<Save>(content2); } catch (JsonException) { save2 = null; }
                        stream2.Close();
                        if (save2 != null)
                        {
                            if (!save2.bSaveFinish)
                            {
                                Debug.Log("备用存档损坏");
                                return null;
                            }
                            else
                            {
                                return save2;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return save;
                }
            }
        }
        return null;
    }

    // 读取玩家总收入和存档时间
    private void ResumeBaseData()
    {
        // 读取存档文件
        Save save = this.LoadData();

        // 赋值临时存档对象
        this.m_save = save;
        // With a save, the values come from it; without one, a new game starts with m_ulInitMoney
        // coins (10000), city1 as the camera target and sound on.
        if (save != null)
        {
            //设置总收入
            this.m_ulTotalMoney = ulong.Parse(save.strTotalMoney);

            //设置离线奖励时间
            this.m_dOfflineTimestamp = save.dOfflineTimestamp;

            // 相机开关音
            Camera.main.GetComponent<MainCamera>()._bMuteSound = save.bMuteSound;
            // The mute flags are written both to the camera's MainCamera component and to the
            // static SceneParam, which GetArchiveData reads back when saving.
            Camera.main.GetComponent<MainCamera>()._bMuteMusic = save.bMuteMusic;

            // 广告类开关音
            SceneParam.bMuteMusic = save.bMuteMusic;
            SceneParam.bMuteSound = save.bMuteSound;

            // 存储广告计时器
            SceneParam.iAdCountdown = save.iAdCountdown - m_iMiddleTime;

            // 恢复新手引导步骤
            m_iGuide = save.iGuide;
            // A tutorial left at step 3, 4 or 5 restarts from step 2, so a saved 4 becomes 2;
            // steps 0 to 2, and m_iTotalGuide or higher, are kept.
            if (m_iGuide >= 3 && m_iGuide < m_iTotalGuide)
            {
                m_iGuide = 2;
            }

            // 小箭头是否出现
            if (m_iGuide < m_iTotalGuide)
            {
                // The guide arrow stays visible until the step reaches m_iTotalGuide.
                _DisGuideForMain.SetActive(true);
            }
            else
            {
                _DisGuideForMain.SetActive(false);
            }

            // 计算解锁城市数
            for (int i = 0; i < save.listCity.Count; i++)
            {
                // The count adds to the field's current value, which is zero on this call from
                // Awake, so the result is the number of cities saved as unlocked.
                if (save.listCity[i].bUnlocked)
                {
                    m_iUnlockCityNumber++;
                }
            }

            // 存储解锁城市数量
            SceneParam.iUnlockCityNumber = m_iUnlockCityNumber;
        }
        else
        {
            //设置玩家初始资金
            this.m_ulTotalMoney = this.m_ulInitMoney;

            // 设置相机中心城市
            Camera.main.GetComponent<MainCamera>()._CurrentCityName = "city1";

            // 相机开关音
            Camera.main.GetComponent<MainCamera>()._bMuteSound = false;
            Camera.main.GetComponent<MainCamera>()._bMuteMusic = false;

            // 广告类开关音
            SceneParam.bMuteMusic = false;
            SceneParam.bMuteSound = false;

            //  存储广告计时器
            SceneParam.iAdCountdown = 0;

            // 新手引导从头开始
            m_iGuide = 0;
            // A new game shows the arrow and counts city1 as unlocked, so rewards scaled by
            // m_iUnlockCityNumber do not start at zero.
            _DisGuideForMain.SetActive(true);

            // 新游戏已解锁第一个城市
            m_iUnlockCityNumber = 1;
            SceneParam.iUnlockCityNumber = m_iUnlockCityNumber;
        }
    }

    /// <summary>
    /// Returns offline earnings scaled by the number of unlocked cities. When returning from
    /// another scene, it instead adds SceneParam.ulMiniTotalPrice to the money directly and returns
    /// 0.
    /// </summary>
    public double GetOfflineRewards()
    {
        double time = 0;// 离线时间

        // 如果是从场景回来
        if (SceneParam.bFromScene)
        {
            time = 0;
            m_ulTotalMoney += SceneParam.ulMiniTotalPrice;
        }
        else
        {
            // Both the current time and the saved timestamp are seconds since the Unix epoch,
            // matching how GetArchiveData stamps the save.
            System.TimeSpan ts = System.DateTime.Now.ToUniversalTime() - new System.DateTime(1970, 1, 1);
            // 如果不是第一次加载游戏
            if (this.m_dOfflineTimestamp != 0)
            {
                time = ts.TotalSeconds - this.m_dOfflineTimestamp;

                // 存储计时器
                m_iMiddleTime = (int)time;

                // 超过二十四小时，额外收入
                if (m_iMiddleTime > 86400)
                {
                    // Only whole days count for the bonus: under 10 days adds 10000 per day, 10 or
                    // more adds 1000 per day. For example, 172900 s gives day 2, so time becomes
                    // 192900.
                    int day = (int)(time / 86400);
                    if (day < 10)
                    {
                        time += day * 10000;
                    }
                    else
                    {
                        time += day * 1000;
                    }
                }
            }
            else
            {
                // A zero timestamp means no save was resumed, so nothing is earned.
                time = 0;
            }
            // The seconds, plus any bonus, are multiplied by 10 per unlocked city; 192900 with 3
            // cities gives 5787000. The value is returned, not added to m_ulTotalMoney.
            time *= 10 * m_iUnlockCityNumber;
        }

        return time;
    }

    /// <summary>
    /// Leaving records the Unix time and arms the flags; returning pays coins once for the time
    /// away. OnApplicationFocus uses the same fields, and m_bProcessed stops whichever return
    /// callback fires second from paying again.
    /// </summary>
    private void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            m_dBgSeconds = (System.DateTime.Now.ToUniversalTime() - new System.DateTime(1970, 1, 1)).TotalSeconds;
            m_bFromBg = true;
            m_bProcessed = false;
        }
        else
        {
            if (m_bFromBg && !m_bProcessed)
            {
                m_bProcessed = true;
                double time = (System.DateTime.Now.ToUniversalTime() - new System.DateTime(1970, 1, 1)).TotalSeconds - m_dBgSeconds;
                if (time > 0)
                {
                    // Coins equal seconds × unlocked cities × GetExtraMoney(), truncated to ulong;
                    // 30 s, 2 cities and 5.0 of plated food give 300, and nothing is paid when no
                    // customer holds a plate. The same whole seconds are taken off
                    // UIManager.m_iCoinTime.
                    this.m_ulTotalMoney += (ulong)(time * this.m_iUnlockCityNumber * GetExtraMoney());
                    GameObject.Find("UIManager").GetComponent<UIManager>().m_iCoinTime -= (int)time;
                }
            }
        }
    }

    /// <summary>
    /// Follows the same record-and-credit steps as OnApplicationPause, driven by focus changes
    /// instead.
    /// </summary>
    private void OnApplicationFocus(bool focus)
    {
        if (!focus)
        {
            m_dBgSeconds = (System.DateTime.Now.ToUniversalTime() - new System.DateTime(1970, 1, 1)).TotalSeconds;
            m_bFromBg = true;
            m_bProcessed = false;
        }
        else
        {
            if (m_bFromBg && !m_bProcessed)
            {
                m_bProcessed = true;
                double time = (System.DateTime.Now.ToUniversalTime() - new System.DateTime(1970, 1, 1)).TotalSeconds - m_dBgSeconds;
                if (time > 0)
                {
                    this.m_ulTotalMoney += (ulong)(time * this.m_iUnlockCityNumber * m_iUnlockCityNumber * GetExtraMoney());
                    GameObject.Find("UIManager").GetComponent<UIManager>().m_iCoinTime -= (int)time;
                }
            }
        }
    }

    /// <summary>
    /// Sums the unit prices of every food on every plate held by a customer in the cities that are
    /// loaded; cities not yet built are skipped, and the result is 0 when no one holds a plate.
    /// </summary>
    public double GetExtraMoney()
    {
        double extraMoney = 0;
        for (int i = 1; i <= 10; i++)
        {
            GameObject objCity = GameObject.Find("city" + i + "/CityManager");
            if (objCity != null)
            {
                List<Transform> listCustomers = objCity.GetComponent<CityManager>().m_listCustomers;
                for (int x = 0; x < listCustomers.Count; x++)
                {
                    // GetComponentInChildren also finds a Customer on the customer transform
                    // itself.
                    Transform objPlate = listCustomers[x].GetComponentInChildren<Customer>().m_objPlate;
                    if (objPlate != null)
                    {
                        Plate plate = objPlate.GetComponent<Plate>();
                        for (int y = 0; y < plate.m_listFoods.Count; y++)
                        {
                            extraMoney += plate.m_listFoods[y].m_dUnitPrice;
                        }
                    }
                }
            }
        }
        return extraMoney;
    }

    /// <summary>
    /// Refreshes the seat and conveyor hint icons, then each chef's own warning in the city the
    /// camera is centred on; a chef missing from the scene is left untouched.
    /// </summary>
    public void CheckForUp()
    {
        //判断左上角图标是否可提示座位
        CheckSeat();
        //判断左上角图标是否可提示传送带
        CheckSpeed();

        string strCity = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<MainCamera>()._CurrentCityName;

        GameObject objChef = GameObject.Find(strCity + "/chefBlack/eye");
        if (objChef != null)
        {
            Chef chef = objChef.GetComponent<Chef>();
            if (this.CheckChef(strCity, chef))
            {
                chef.m_objWarning.SetActive(true);
            }
            else
            {
                chef.m_objWarning.SetActive(false);
            }
        }

        objChef = GameObject.Find(strCity + "/chefWhite/eye");
        if (objChef != null)
        {
            Chef chef = objChef.GetComponent<Chef>();
            if (this.CheckChef(strCity, chef))
            {
                chef.m_objWarning.SetActive(true);
            }
            else
            {
                chef.m_objWarning.SetActive(false);
            }
        }

        objChef = GameObject.Find(strCity + "/chefRed/eye");
        if (objChef != null)
        {
            Chef chef = objChef.GetComponent<Chef>();
            if (this.CheckChef(strCity, chef))
            {
                chef.m_objWarning.SetActive(true);
            }
            else
            {
                chef.m_objWarning.SetActive(false);
            }
        }
    }

    // 判断传送带
    private void CheckSpeed()
    {
        // The warning shows only when there is no SpeedContainerDis object and neither BtnFinish
        // nor BtnDisabled exists under SpeedContainer; every other case hides it.
        if (GameObject.Find("SpeedContainerDis") == null)
        {
            if (GameObject.Find("SpeedContainer/BtnFinish") != null)
            {
                this._SpeedWarning.SetActive(false);
                return;
            }
            else if (GameObject.Find("SpeedContainer/BtnDisabled") == null)
            {
                this._SpeedWarning.SetActive(true);
                return;
            }
            else
            {
                this._SpeedWarning.SetActive(false);
            }
        }
        else
        {
            this._SpeedWarning.SetActive(false);
        }
    }

    // 判断座位
    private void CheckSeat()
    {
        // Same rule as CheckSpeed, applied to the SeatContainerDis and SeatContainer objects and
        // the seat icon.
        if (GameObject.Find("SeatContainerDis") == null)
        {
            if (GameObject.Find("SeatContainer/BtnFinish") != null)
            {
                this._SeatWaring.SetActive(false);
                return;
            }
            else if (GameObject.Find("SeatContainer/BtnDisabled") == null)
            {
                this._SeatWaring.SetActive(true);
                return;
            }
            else
            {
                this._SeatWaring.SetActive(false);
            }
        }
        else
        {
            this._SeatWaring.SetActive(false);
        }
    }

    /// <summary>
    /// Reports whether a colour, flavour or taste upgrade is affordable; a chef with all three at
    /// 10 or more returns false before any table lookup.
    /// </summary>
    public bool CheckChef(string strCity, Chef chef)
    {
        int iColor = chef.m_iLevelColor;
        int iFlavor = chef.m_iLevelFlavor;
        int iTaste = chef.m_iLevelTaste;
        if (iColor >= 10 && iFlavor >= 10 && iTaste >= 10)
        {
            return false;
        }

        // Each table is indexed by city name and then by the chef's current level; the first price
        // not above m_ulTotalMoney returns true, checked in the order colour, flavour, taste.
        if (iColor < 10 || iFlavor < 10 || iTaste < 10)
        {
            // 如果颜色能升级
            if (this.m_valueConfig.dtColor[strCity][iColor].ulPrice <= this.m_ulTotalMoney)
            {
                return true;
            }
            // 如果口味能升级
            if (this.m_valueConfig.dtFlavor[strCity][iFlavor].ulPrice <= this.m_ulTotalMoney)
            {
                return true;
            }
            // 如果味道能升级
            if (this.m_valueConfig.dtTaste[strCity][iTaste].ulPrice <= this.m_ulTotalMoney)
            {
                return true;
            }
        }

        return false;
    }

    // 判断食物图标
    public void CheckFoodForAllChef()
    {
        // 当前3厨师中是否有可升级的食材
        bool bHasButNotFull = false;

        // 当前3厨师所有食材数量之和
        int sum = 0;

        //设置食物按钮翻页起始页
        m_uiManager.m_iFoodPage = 0;

        // 检测当前厨师
        string strCity = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<MainCamera>()._CurrentCityName;

        // 先判断黑色厨师
        GameObject objChef = GameObject.Find(strCity + "/chefBlack/eye");
        // Chefs are checked black, white, red, and each one with an affordable food overwrites
        // m_iFoodPage with 0, 1 or 2, so the page ends on the last such chef; if black and red
        // both qualify, the page is 2.
        if (objChef != null)
        {
            Chef chef = objChef.GetComponent<Chef>();
            if (this.CheckFood(strCity, chef))
            {
                this._FoodWaring.SetActive(true);
                m_uiManager.m_iFoodPage = 0;
                bHasButNotFull = true;
            }
            // All four food levels of each chef present are added to the total, whether or not
            // they can be upgraded.
            sum += chef.m_levelFood1 + chef.m_levelFood2 + chef.m_levelFood3 + chef.m_levelFood4;
        }

        // 判断第二个白色厨师
        objChef = GameObject.Find(strCity + "/chefWhite/eye");
        if (objChef != null)
        {
            Chef chef = objChef.GetComponent<Chef>();
            if (this.CheckFood(strCity, chef))
            {
                this._FoodWaring.SetActive(true);
                m_uiManager.m_iFoodPage = 1;
                bHasButNotFull = true;
            }
            sum += chef.m_levelFood1 + chef.m_levelFood2 + chef.m_levelFood3 + chef.m_levelFood4;
        }

        // 判断第三个红色厨师
        objChef = GameObject.Find(strCity + "/chefRed/eye");
        if (objChef != null)
        {
            Chef chef = objChef.GetComponent<Chef>();
            if (this.CheckFood(strCity, chef))
            {
                this._FoodWaring.SetActive(true);
                m_uiManager.m_iFoodPage = 2;
                bHasButNotFull = true;
            }
            sum += chef.m_levelFood1 + chef.m_levelFood2 + chef.m_levelFood3 + chef.m_levelFood4;
        }

        // The label shows the summed levels over 48, for example 6/48 for a single chef at levels
        // 4, 2, 0, 0.
        GameObject.Find("FoodContainer/TxtVal").GetComponent<Text>().text = sum + "/48";

        // 如果当前3个厨师没有能升级食物的，食物图标提示消失
        if (!bHasButNotFull)
        {
            // The icon is turned on as soon as any chef qualifies and is cleared only here, when
            // none does.
            this._FoodWaring.SetActive(false);
        }
    }

    // 判断食材是否能升级
    private bool CheckFood(string strCity, Chef chef)
    {
        // 获取当前厨师4个食物的级数
        int food1 = chef.m_levelFood1;
        int food2 = chef.m_levelFood2;
        int food3 = chef.m_levelFood3;
        int food4 = chef.m_levelFood4;

        double needMoney = 0;

        // Levels 0 to 3 select the unlock price of the next level, so level 1 needs
        // m_dLevel2UnlockPrice; level 4 or above gives -1, which marks the food as maxed.
        switch (food1)
        {
            case 0:
                needMoney = chef.m_food1.m_dLevel1UnlockPrice;
                break;
            case 1:
                needMoney = chef.m_food1.m_dLevel2UnlockPrice;
                break;
            case 2:
                needMoney = chef.m_food1.m_dLevel3UnlockPrice;
                break;
            case 3:
                needMoney = chef.m_food1.m_dLevel4UnlockPrice;
                break;
            default:
                needMoney = -1;
                break;
        }

        // -1 must be excluded explicitly because it is below any amount of money; for the
        // comparison the ulong money is widened to double.
        if (needMoney <= m_ulTotalMoney && needMoney != -1)
        {
            return true;
        }

        // Foods are checked strictly in order: if food1 is below level 4 and not affordable, the
        // chef reports false without looking at food2.
        if (food1 < 4)
        {
            return false;
        }

        needMoney = 0;
        switch (food2)
        {
            case 0:
                needMoney = chef.m_food2.m_dLevel1UnlockPrice;
                break;
            case 1:
                needMoney = chef.m_food2.m_dLevel2UnlockPrice;
                break;
            case 2:
                needMoney = chef.m_food2.m_dLevel3UnlockPrice;
                break;
            case 3:
                needMoney = chef.m_food2.m_dLevel4UnlockPrice;
                break;
            default:
                needMoney = -1;
                break;
        }

        if (needMoney <= m_ulTotalMoney && needMoney != -1)
        {
            return true;
        }

        // In the same way, food3 is reached only when food2 is at level 4 or above.
        if (food2 < 4)
        {
            return false;
        }

        needMoney = 0;
        switch (food3)
        {
            case 0:
                needMoney = chef.m_food3.m_dLevel1UnlockPrice;
                break;
            case 1:
                needMoney = chef.m_food3.m_dLevel2UnlockPrice;
                break;
            case 2:
                needMoney = chef.m_food3.m_dLevel3UnlockPrice;
                break;
            case 3:
                needMoney = chef.m_food3.m_dLevel4UnlockPrice;
                break;
            default:
                needMoney = -1;
                break;
        }

        if (needMoney <= m_ulTotalMoney && needMoney != -1)
        {
            return true;
        }

        if (food3 < 4)
        {
            return false;
        }

        needMoney = 0;
        switch (food4)
        {
            case 0:
                needMoney = chef.m_food4.m_dLevel1UnlockPrice;
                break;
            case 1:
                needMoney = chef.m_food4.m_dLevel2UnlockPrice;
                break;
            case 2:
                needMoney = chef.m_food4.m_dLevel3UnlockPrice;
                break;
            case 3:
                needMoney = chef.m_food4.m_dLevel4UnlockPrice;
                break;
            default:
                needMoney = -1;
                break;
        }

        if (needMoney <= m_ulTotalMoney && needMoney != -1)
        {
            return true;
        }

        // Reached when food4 is maxed or too expensive, as with all four foods at level 4.
        return false;
    }
}
