using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DragonBones;
using TMPro;

public class UIManager : MonoBehaviour
{
    /// <summary>
    /// _MiniSpeedUp and _MiniChange are the two faces of the _Fat button. Update swaps which one is
    /// active each time _Fat reappears, and m_iMiniType records the one showing: 1 while
    /// _MiniSpeedUp is active, 0 while _MiniChange is. OnFatHead reads m_iMiniType to choose
    /// between the time-scale boost and the transformation mini-game.
    /// </summary>
    public GameObject _MiniSpeedUp;
    public GameObject _MiniChange;
    public GameObject _Guide;
    public GameObject _MainCanvas;
    /// <summary>
    /// _TouchLayer is switched off whenever a dialog, the guide or a mini-game takes over, and
    /// switched back on when it closes. Before switching it off, the handlers clear its m_bDown
    /// flag so the layer does not come back with m_bDown still set.
    /// </summary>
    public GameObject _TouchLayer;
    /// <summary>
    /// _DlgAdv, _DlgQuit, _DlgOfflineRewards, _DlgSetting, _DlgChefUnlocked and _DlgChefUpgrade are
    /// the dialogs that CanClick checks; while any of them is active, CanClick returns false.
    /// </summary>
    public GameObject _DlgAdv;
    public GameObject _DlgQuit;
    public GameObject _DlgOfflineRewards;
    /// <summary>
    /// _SeatContainer, _SpeedContainer and _FoodContainer each carry an Animator that InitData
    /// caches, and their open state is mirrored in m_bSeatShown, m_bSpeedShown and m_bFoodShown.
    /// </summary>
    public GameObject _SeatContainer;
    public GameObject _SpeedContainer;
    public GameObject _FoodContainer;   //菜品入口父容器
    public GameObject _DlgChefUpgrade;
    public GameObject _DlgChefUpgradeAniContainer;
    public GameObject _DlgFoodUpgrade;  
    /// <summary>
    /// _BtnLeft and _BtnRight are the page arrows of the chef-upgrade dialog. OnChefDlgLeft and
    /// OnChefDlgRight hide the arrow that would go past an end page, and OnChefMain shows both
    /// again.
    /// </summary>
    public GameObject _BtnLeft;
    public GameObject _BtnRight;
    public GameObject _DlgSetting;
    public GameObject _DlgChefUnlocked;
    /// <summary>
    /// OnOpenChefUnlocked shows this cover over the unlock button when the chef's price is more
    /// than the current money, and hides it when the price is affordable.
    /// </summary>
    public GameObject _BtnDisChefUnlocked;
    public GameObject _SinglePanelSkill;
    /// <summary>
    /// The forty-five button objects below follow one naming scheme. The first letter is the chef
    /// row, as InitChefUpgrade uses them: w for ChefWhite, b for ChefBlack, r for ChefRed. Next
    /// comes the skill (Color, Flavor, Taste), then the state (Upgrade, Unlocked, Locked, Finish,
    /// Disabled). ResetChefUpgradeBtns turns all of them off, and InitChefUpgrade turns on the ones
    /// each skill's level calls for.
    /// </summary>
    public GameObject _wColorBtnUpgrade;
    public GameObject _wColorBtnLocked;
    public GameObject _wColorBtnUnlocked;
    public GameObject _wColorBtnFinish;
    public GameObject _wColorBtnDisabled;
    public GameObject _wFlavorBtnUpgrade;
    public GameObject _wFlavorBtnUnlocked;
    public GameObject _wFlavorBtnLocked;
    public GameObject _wFlavorBtnFinish;
    public GameObject _wFlavorBtnDisabled;
    public GameObject _wTasteBtnUpgrade;
    public GameObject _wTasteBtnUnlocked;
    public GameObject _wTasteBtnLocked;
    public GameObject _wTasteBtnFinish;
    public GameObject _wTasteBtnDisabled;
    public GameObject _bColorBtnUpgrade;
    public GameObject _bColorBtnUnlocked;
    public GameObject _bColorBtnLocked;
    public GameObject _bColorBtnFinish;
    public GameObject _bColorBtnDisabled;
    public GameObject _bFlavorBtnUpgrade;
    public GameObject _bFlavorBtnUnlocked;
    public GameObject _bFlavorBtnLocked;
    public GameObject _bFlavorBtnFinish;
    public GameObject _bFlavorBtnDisabled;
    public GameObject _bTasteBtnUpgrade;
    public GameObject _bTasteBtnUnlocked;
    public GameObject _bTasteBtnLocked;
    public GameObject _bTasteBtnFinish;
    public GameObject _bTasteBtnDisabled;
    public GameObject _rColorBtnUpgrade;
    public GameObject _rColorBtnUnlocked;
    public GameObject _rColorBtnLocked;
    public GameObject _rColorBtnFinish;
    public GameObject _rColorBtnDisabled;
    public GameObject _rFlavorBtnUpgrade;
    public GameObject _rFlavorBtnUnlocked;
    public GameObject _rFlavorBtnLocked;
    public GameObject _rFlavorBtnFinish;
    public GameObject _rFlavorBtnDisabled;
    public GameObject _rTasteBtnUpgrade;
    public GameObject _rTasteBtnUnlocked;
    public GameObject _rTasteBtnLocked;
    public GameObject _rTasteBtnFinish;
    public GameObject _rTasteBtnDisabled;
    /// <summary>
    /// CountdownForCoin deactivates this object when the double-coin time runs out.
    /// </summary>
    public GameObject _MulCountdown;
    /// <summary>
    /// Update activates this timed button every 80 seconds of real time while m_bShowFat is false,
    /// and OnFatHead hides it again when it is clicked.
    /// </summary>
    public GameObject _Fat;

    /// <summary>
    /// m_objGameFat and m_objGameChange hold the instances spawned by ShowGameFat and
    /// ShowGameChange, which BeginMiniAfterAd triggers in alternation.
    /// </summary>
    [HideInInspector]
    public GameObject m_objGameFat;
    [HideInInspector]
    public GameObject m_objGameChange;
    [HideInInspector]
    public bool m_bSpeedShown;   //速度容器是否已显示
    [HideInInspector]
    public bool m_bSeatShown;    //座椅容器是否已显示
    [HideInInspector]
    public bool m_bFoodShown;    //菜品容器是否已展开
    /// <summary>
    /// InitData fetches the three container animators once. OnChefMain fetches m_aniChefUpgrade
    /// each time the chef dialog opens, because its object can only be found while the dialog is
    /// active.
    /// </summary>
    [HideInInspector]
    public Animator m_aniSeat;
    [HideInInspector]
    public Animator m_aniSpeed;
    [HideInInspector]
    public Animator m_aniFood;
    [HideInInspector]
    public Animator m_aniChefUpgrade;
    /// <summary>
    /// Chef references for the current city, reassigned on every ReflushFoodUpgradeDlg and
    /// InitChefUpgrade call. m_chefBlack is taken without a null test, while m_chefWhite and
    /// m_chefRed become null when the city has no such chef node. The upgrade handlers rely on the
    /// last refresh having filled them.
    /// </summary>
    private Chef m_chefRed;
    private Chef m_chefWhite;
    private Chef m_chefBlack;
    /// <summary>
    /// Page index of the chef-upgrade dialog, in the range 0 to 2, with 1 as the middle page.
    /// OnChefMain resets it to 1, and the left and right handlers move it by one step.
    /// </summary>
    private int m_iChefUpgradeIndex = 1;
    /// <summary>
    /// Copied from GameManager in Start. Its dtColor, dtFlavor, dtTaste and dtChef tables are
    /// dictionaries keyed by city name, each holding a per-level list of prices.
    /// </summary>
    private ValueConfig m_valueConfig;

    private MainCamera m_mainCamera;
    /// <summary>
    /// The belt and chair effect instances and their DragonBones armatures. Each new effect
    /// destroys the previous one first, so at most one of each exists, and the COMPLETE listeners
    /// OnAniBelt and OnAniChair destroy them when their animation ends.
    /// </summary>
    private GameObject m_objBeltAni;
    private UnityArmatureComponent m_armBelt;
    private GameObject m_objChairAni;
    private UnityArmatureComponent m_armChair;
    /// <summary>
    /// OnOpenChefUnlocked writes m_cityManager, m_ulPriceForUnlockChef and m_strWhichChef, and
    /// OnUnlockChef reads them. While m_cityManager is still null, OnUnlockChef only logs and
    /// closes the dialog.
    /// </summary>
    private CityManager m_cityManager;
    private ulong m_ulPriceForUnlockChef;
    private string m_strWhichChef;
    [HideInInspector]
    public bool m_bShowFat;

    /// <summary>
    /// Twelve overlay objects, four per chef row; ReflushFoodUpgradeDlg treats Chef1 as black,
    /// Chef2 as white and Chef3 as red. InitDisbar turns all of them on, and ReflushFoodUpgradeDlg
    /// turns a row's four off only when that chef can be shown as usable.
    /// </summary>
    public GameObject _Chef1Disbar1;
    public GameObject _Chef1Disbar2;
    public GameObject _Chef1Disbar3;
    public GameObject _Chef1Disbar4;
    public GameObject _Chef2Disbar1;
    public GameObject _Chef2Disbar2;
    public GameObject _Chef2Disbar3;
    public GameObject _Chef2Disbar4;
    public GameObject _Chef3Disbar1;
    public GameObject _Chef3Disbar2;
    public GameObject _Chef3Disbar3;
    public GameObject _Chef3Disbar4;


    /// <summary>
    /// Runs once at scene start. m_valueConfig must be copied first, and InitData must run before
    /// SetGuide, because guide steps 0 to 2 call OpenSpeedBtn, OpenSeatBtn or OpenFoodBtn, which
    /// use the animators InitData caches. ShowOfflineRewardsDlg runs before InitData, which is why
    /// the helpers it calls find Main Camera by name instead of using m_mainCamera.
    /// </summary>
    void Start()
    {
        m_valueConfig = GameManager._Instance.m_valueConfig;
        ShowOfflineRewardsDlg();
        InitData();
        
        #region multicoin
        
        // SceneParam.iAdCountdown carries the remaining double-coin seconds across scene loads. A
        // positive value resumes the boost with m_fMulCoin at 2. Zero or less leaves income at the
        // normal multiplier of 1 and puts the fixed label text on the countdown object.
        m_iCoinTime = SceneParam.iAdCountdown;
        if (m_iCoinTime <= 0)
        {
            GameManager._Instance.m_fMulCoin = 1;
            m_bCountdownForCoin = false;
            GameObject.FindGameObjectWithTag("MulCountdown").GetComponent<Text>().text = "双倍收益";
        }
        else
        {
            GameManager._Instance.m_fMulCoin = 2;
            m_bCountdownForCoin = true;
            // The seconds are split into a zero-padded mm:ss label. For example, 125 gives 125 /
            // 60 = 2 and 125 % 60 = 5, shown as 02:05.
            int iMinute = m_iCoinTime / 60;
            int iSecond = m_iCoinTime % 60;
            GameObject.FindGameObjectWithTag("MulCountdown").GetComponent<Text>().text = iMinute.ToString().PadLeft(2, '0') + ":" + iSecond.ToString().PadLeft(2, '0');
            // m_bEarnDouble also stops the left-ad reminder timer in Update, and makes
            // OnMultipleCoin ignore clicks while the boost runs.
            m_bEarnDouble = true;
        }
        #endregion

        GameManager._Instance.CheckForUp();

        #region guide
        // Re-applies the stored tutorial step. When m_iGuide is already past m_iTotalGuide,
        // SetGuide only hides the guide objects, restores the touch layer and returns.
        SetGuide(GameManager._Instance.m_iGuide);
        #endregion

        // Update reads m_aniLeftAd, and the reward animation reads m_tfTotalMoney and m_text.
        // Update does not touch them until the tutorial is finished, so caching them at the end of
        // Start is early enough.
        m_aniLeftAd = GameObject.Find("BtnLeftAd").GetComponent<Animator>();
        m_tfTotalMoney = GameObject.Find("Titlebar/TotalMoney").transform;
        m_text = m_tfTotalMoney.GetComponent<Text>();
        
        // The banner depends on m_jo, which InitData has just created. When m_jo is missing or no
        // banner is loaded, the error hint is shown instead.
        ShowBannerAd();
    }

    /// <summary>
    /// Remaining seconds of the double-coin boost. Start replaces the initializer with
    /// SceneParam.iAdCountdown, and MultipleCoinAfterAd sets it to 180.
    /// </summary>
    public int m_iCoinTime = 180;
    private bool m_bCountdownForCoin;
    private bool m_bShowDoubleCoin;
    private bool m_bEarnDouble;
    private bool m_bQuicken;
    /// <summary>
    /// BeginMiniAfterAd also handles the value 4, which OnClickWallet sets for the wallet coin
    /// reward.
    /// </summary>
    public int m_iAdType = -1;  //0-倍数收益 1-武功 2-变身 3-翻倍
    private int m_iMiniType;    //变身按钮类型 0-武功 1-加速
    /// <summary>
    /// BeginMiniAfterAd flips this between 0 and 1 after each transformation ad.
    /// </summary>
    private int m_iGameType;    //变身小游戏 0-翻杯 1-接食物

    private Animator m_aniLeftAd;
    private float m_fLessenSpeed = 6;   //爱心减小速率
    /// <summary>
    /// Speed at which the wallet reward flies toward the total-money text, in world units per
    /// second of unscaled time; see RewardMove.
    /// </summary>
    private float m_fMoveSpeed = 50;     //移动速率

    /// <summary>
    /// UI transform of the total-money text. RewardMove uses its position as the flight target, and
    /// AniTotalMoney pulses the Text on the same object.
    /// </summary>
    private UnityEngine.Transform m_tfTotalMoney;   //总金额文本

    private Text m_text;

    private Wallet m_wallet;

    /// <summary>
    /// Timers for Update. Each grows by Time.unscaledDeltaTime, so their periods are real seconds
    /// and are not halved when SpeedUpForAd sets Time.timeScale to 2.
    /// </summary>
    private float m_fTimeCount;
    private float m_tcFat;
    private float m_tcDoubleCoin;
    private float m_tcDoubleCoinHide;
    private double m_tcQuicken;
    private float m_tcLeftAd;
    private float m_tcWallet;
    public int m_iFoodPage;
    private GameObject m_objCanvas;
    /// <summary>
    /// m_bOpen is true when OnFatHead found a side container open; ShowVideoAdForMini then hides
    /// _MainCanvas itself after the one-second delay. m_bShowAd records whether the last
    /// ShowVideoAdForMini call started a video, which ProcessDouble uses to pick the payout.
    /// </summary>
    private bool m_bOpen;
    private bool m_bShowAd;
    /// <summary>
    /// OnFatHead, OnMultipleCoin and OnClickWallet set this to true when the player starts an ad
    /// flow.
    /// </summary>
    public bool m_bUserClick;
    /// <summary>
    /// Accumulates unscaled time for CountdownForCoin until a full second has passed.
    /// </summary>
    private float m_fOneSecond;

    /// <summary>
    /// Per-frame driver for the timed features. It runs the countdown, the reminder, the
    /// auto-close, the boost, _Fat, the reward, the wallet and the error-hint steps in that order,
    /// each against its own real-time counter.
    /// </summary>
    void Update()
    {
        // Everything below waits for the tutorial. While m_iGuide is below m_iTotalGuide none of
        // the timers advance, so the first _Fat appearance, for example, comes 80 seconds after
        // the guide ends, not after the scene loads.
        if (GameManager._Instance.m_iGuide < GameManager._Instance.m_iTotalGuide) return;

        // GameObject.FindGameObjectWithTag skips inactive objects. So while no active object
        // carries the MainCanvas tag, the rest of the frame is skipped and every timer below
        // pauses.
        if (GameObject.FindGameObjectWithTag("MainCanvas") == null) return;

        CountdownForCoin();

        #region mulcoin
        // Without the double-coin boost, the left ad button's reminder animation is switched on
        // every 60 seconds; StopLeftAdReminder switches it off.
        if (!m_bEarnDouble)
        {
            m_tcLeftAd += Time.unscaledDeltaTime;
            if (m_tcLeftAd >= 60)
            {
                m_tcLeftAd = 0;
                m_aniLeftAd.SetBool("bLeftAdReminder", true);
            }
        }
        #endregion

        // Side containers close by themselves after 5 seconds. The container toggles and the speed
        // and seat upgrades reset m_fTimeCount to 0, so a container closes 5 seconds after the
        // last of those actions, not after it first opened.
        m_fTimeCount += Time.unscaledDeltaTime;
        if (m_fTimeCount >= 5)
        {
            m_fTimeCount = 0;
            ResumeRightBtns();  //取消已点击按钮的状态
        }
        #region changeSpeed
        #region quicken
        // A boost started by SpeedUpForAd(false) lasts 50 real seconds. After that,
        // SpeedUpForAd(true) puts Time.timeScale back to 1 and clears m_bQuicken. m_tcQuicken is
        // reset only when a boost ends.
        if (m_bQuicken)
        {
            m_tcQuicken += Time.unscaledDeltaTime;
            if (m_tcQuicken >= 50)
            {
                m_tcQuicken = 0;
                SpeedUpForAd(true);
            }
        }
        #endregion
        #endregion

        #region fat
        // Every 80 real seconds the _Fat button is shown with the other variant. The two branches
        // swap sprites, the active child and m_iMiniType, so the speed-up and transformation
        // offers alternate, starting with _MiniSpeedUp because m_iMiniType begins at 0.
        if (!m_bShowFat)
        {
            m_tcFat += Time.unscaledDeltaTime;
            if (m_tcFat >= 80)
            {
                m_tcFat = 0;
                _Fat.SetActive(true);
                if (m_iMiniType == 0)
                {
                    GameObject.Find("FatHead/BigBg").GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Fat/bg2");
                    GameObject.Find("FatHead/ProgressCircle").GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Fat/border2");
                    _MiniChange.SetActive(false);
                    _MiniSpeedUp.SetActive(true);
                    m_iMiniType = 1;
                }
                else
                {
                    GameObject.Find("FatHead/BigBg").GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Fat/green");
                    GameObject.Find("FatHead/ProgressCircle").GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Fat/red");
                    _MiniSpeedUp.SetActive(false);
                    _MiniChange.SetActive(true);
                    m_iMiniType = 0;
                }
                GameObject.Find("ProgressCircle").GetComponent<ProgressCircle>().StartCountdown();
            }
        }
        #endregion

        #region AniReward
        AniReward();
        #endregion

        #region shakeWallet
        ShakeWallet();
        #endregion

        // Hides the ad error hint once it has been visible for 3 seconds.
        ShowErrorForAd();
    }

    /// <summary>
    /// Caches the components the handlers use. m_jo is the Android activity object through which
    /// every ad and exit call in this class goes, and each of those calls checks it for null first.
    /// m_wallet stays null when no object named Wallet is found.
    /// </summary>
    private void InitData()
    {
        m_aniSpeed = _SpeedContainer.GetComponent<Animator>();
        m_aniSeat = _SeatContainer.GetComponent<Animator>();
        m_aniFood = _FoodContainer.GetComponent<Animator>();
        m_mainCamera = Camera.main.GetComponent<MainCamera>();

        m_jc = new AndroidJavaClass("cn.ixtevan.cafeteria.UnityPlayerActivity");
        m_jo = m_jc.GetStatic<AndroidJavaObject>("currentActivity");

        GameObject objWallet = GameObject.Find("Wallet");
        if (objWallet != null)
        {
            m_wallet = objWallet.GetComponent<Wallet>();
        }
    }

    /// <summary>
    /// Calls Wallet.ShakeWallet once every 5 real seconds.
    /// </summary>
    private void ShakeWallet()
    {
        m_tcWallet += Time.unscaledDeltaTime;
        if (m_tcWallet >= 5)
        {
            m_tcWallet = 0;
            m_wallet.ShakeWallet();
        }    
    }

    /// <summary>
    /// 取消所有已点击按钮的状态
    /// </summary>
    private void ResumeRightBtns()
    {
        // Only open containers are touched, and each flag is cleared before it is passed to its
        // animator, so the flags and the animator bools stay equal. Update calls this after 5 idle
        // seconds, and SetGuide and OnFatHead call it to clear the side before they take over.
        if (m_bSpeedShown)
        {
            m_bSpeedShown = false;
            m_aniSpeed.SetBool("bShowSpeedContainer", m_bSpeedShown);
        }
        if (m_bSeatShown)
        {
            m_bSeatShown = false;
            m_aniSeat.SetBool("bShowSeatContainer", m_bSeatShown);
        }
        if (m_bFoodShown)
        {
            m_bFoodShown = false;
            m_aniFood.SetBool("bFoodShow", m_bFoodShown);
        }
    }

    /// <summary>
    /// 启用当前城市的厨师解锁按钮碰撞器
    /// </summary>
    /// <param name="bEnable"></param>
    void EnableLock(bool bEnable)
    {
        // Reads the city from the cached m_mainCamera. EnableChefLock does the same work but finds
        // Main Camera by name, so only EnableChefLock can be used before InitData. A lock object
        // the city does not have is skipped.
        string strCityName = m_mainCamera._CurrentCityName;
        GameObject objLockWhite = GameObject.Find(strCityName + "/LockedChefWhite/lock");
        if (objLockWhite != null) objLockWhite.GetComponent<BoxCollider2D>().enabled = bEnable;
        GameObject objLockRed = GameObject.Find(strCityName + "/LockedChefRed/lock");
        if (objLockRed != null) objLockRed.GetComponent<BoxCollider2D>().enabled = bEnable;
    }

    /// <summary>
    /// Switches the main scene's input on or off around a mini-game. EnableForMini(false) in
    /// OnFatHead is the counterpart of a later EnableForMini(true).
    /// </summary>
    public void EnableForMini(bool bEnable)
    {
        #region chef
        EnableChefLock(bEnable);
        EnableChefUp(bEnable);
        #endregion

        EnableLock(bEnable);

        #region port
        _TouchLayer.SetActive(bEnable);
        // m_bDown is cleared whichever way the switch goes, so the touch layer never resumes with
        // it still set.
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        #endregion

        #region music
        // Turning input back on restores the mute flags from SceneParam, where the settings
        // handlers store them. Turning it off mutes both. PlayMusic runs afterwards in either
        // case.
        if (bEnable)
        {
            m_mainCamera._bMuteMusic = SceneParam.bMuteMusic;
            m_mainCamera._bMuteSound = SceneParam.bMuteSound;
        }
        else
        {
            m_mainCamera._bMuteMusic = true;
            m_mainCamera._bMuteSound = true;
        }
        GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayMusic();
        #endregion

        #region obstacle
        // The current city must contain belt_obstacle and table1 to table4, each with a
        // PolygonCollider2D. If one is missing, Find returns null and the call throws before the
        // remaining colliders are set.
        GameObject.Find(m_mainCamera._CurrentCityName + "/belt_obstacle").GetComponent<PolygonCollider2D>().enabled = bEnable;
        GameObject.Find(m_mainCamera._CurrentCityName + "/table1").GetComponent<PolygonCollider2D>().enabled = bEnable;
        GameObject.Find(m_mainCamera._CurrentCityName + "/table2").GetComponent<PolygonCollider2D>().enabled = bEnable;
        GameObject.Find(m_mainCamera._CurrentCityName + "/table3").GetComponent<PolygonCollider2D>().enabled = bEnable;
        GameObject.Find(m_mainCamera._CurrentCityName + "/table4").GetComponent<PolygonCollider2D>().enabled = bEnable;
        #endregion
    }

    /// <summary>
    /// Opens the settings dialog and blocks the scene underneath by disabling the lock colliders,
    /// the chef colliders and the touch layer. OnCloseSetting undoes each of these and plays the
    /// close sound.
    /// </summary>
    public void OnOpenSetting()
    {
        EnableLock(false);
        EnableChefUp(false);
        _DlgSetting.SetActive(true);
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        _TouchLayer.SetActive(false);
        m_mainCamera.PlayDlgOpen();
    }

    public void OnCloseSetting()
    {
        EnableLock(true);
        EnableChefUp(true);
        _DlgSetting.SetActive(false);
        _TouchLayer.SetActive(true);
        m_mainCamera.PlayClose();
    }

    /// <summary>
    /// Pages the chef dialog left. The first test moves page 1 to page 2, and the second moves page
    /// 0 to page 1. Because the second test looks for 0, a page that has just become 2 does not
    /// move again. On page 2 nothing changes except the sound. From page 0, for example, the right
    /// animation flag is cleared, the index becomes 1 and the right arrow reappears.
    /// </summary>
    public void OnChefDlgLeft()
    {
        if (m_iChefUpgradeIndex == 1)
        {
            m_aniChefUpgrade.SetBool("bChefLeft", true);
            m_iChefUpgradeIndex++;
            _BtnLeft.SetActive(false);
        }
        if(m_iChefUpgradeIndex == 0)
        {
            m_aniChefUpgrade.SetBool("bChefRight", false);
            m_iChefUpgradeIndex++;
            _BtnRight.SetActive(true);
        }
        m_mainCamera.PlaySwitchChef();
    }

    /// <summary>
    /// Mirror of OnChefDlgLeft. Page 1 goes to 0 and hides the right arrow, page 2 goes to 1 and
    /// shows the left arrow, and page 0 stays where it is.
    /// </summary>
    public void OnChefDlgRight()
    {
        if (m_iChefUpgradeIndex == 1)
        {
            m_aniChefUpgrade.SetBool("bChefRight", true);
            m_iChefUpgradeIndex--;
            _BtnRight.SetActive(false);
        }
        if (m_iChefUpgradeIndex == 2)
        {
            m_aniChefUpgrade.SetBool("bChefLeft", false);
            m_iChefUpgradeIndex--;
            _BtnLeft.SetActive(true);
        }
        m_mainCamera.PlaySwitchChef();
    }

    /// <summary>
    /// 加速
    /// </summary>
    private void SpeedUpForCustomer()
    {
        double dSpeed = 0;

        string strCityName = Camera.main.GetComponent<MainCamera>()._CurrentCityName;
        dSpeed = (GameObject.Find(strCityName +"/conveyor_belt").GetComponent<ConveyorBelt>().m_iSpeedIndex + 1) * 0.15f ;
        double dDefaultSpeed = dSpeed;

        CityManager cityManager = GameObject.Find(strCityName + "/CityManager").GetComponent<CityManager>();
        for (int i = 0; i < cityManager.m_listCustomers.Count; i++)
        {
            // Resetting to the base value for each customer keeps the +3 from piling up across the
            // loop. Without it, the tenth customer would get the base plus 30 instead of the base
            // plus 3.
            dSpeed = dDefaultSpeed;
            PolyNavAgent polyNavAgent = cityManager.m_listCustomers[i].GetComponent<PolyNavAgent>();
            Customer customer = cityManager.m_listCustomers[i].GetComponent<Customer>();

            dSpeed += 3;

            customer._Speed = dSpeed;
            polyNavAgent.maxSpeed = (float)dSpeed;
            polyNavAgent.mass = (float)dSpeed;
            polyNavAgent.accelerationRate = (float)dSpeed;
            polyNavAgent.decelerationRate = (float)dSpeed;
  
        }
    }

    /// <summary>
    /// 加速
    /// </summary>
    public void OnSpeedUpgrade()
    {
        m_fTimeCount = 0;

        GameObject.Find("Canvas/SpeedContainer").GetComponent<SpeedContainer>().InitSpeedUpgrade(Camera.main.GetComponent<MainCamera>()._CurrentCityName,false);
        string strCityName = Camera.main.GetComponent<MainCamera>()._CurrentCityName + "/conveyor_belt";

        //移动摄像机位置
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, GameObject.Find(strCityName).transform.position.y, Camera.main.transform.position.z);
        GameObject objEBelt = Resources.Load<GameObject>("Prefabs/EBelt");
        string strEBeltPoint = m_mainCamera._CurrentCityName + "/conveyor_belt";
        //释放传送带特效
        if (m_objBeltAni != null) Destroy(m_objBeltAni);

        m_objBeltAni = Instantiate(objEBelt, GameObject.Find(strEBeltPoint).transform.position, Quaternion.identity);
        m_armBelt = m_objBeltAni.GetComponentInChildren<UnityArmatureComponent>();
        m_armBelt.AddDBEventListener(EventObject.COMPLETE, OnAniBelt);
        m_armBelt.animation.Play("newAnimation", 1);
        m_mainCamera.PlayBelt();
        GameManager._Instance.CheckForUp();
        SpeedUpForCustomer();
        // m_iGuide is incremented before the call, so SetGuide sees the next step. Once the
        // tutorial is over the counter keeps rising, and SetGuide only hides the guide objects.
        SetGuide(++GameManager._Instance.m_iGuide);
    }

    /// <summary>
    /// 加座椅
    /// </summary>
    public void OnSeatUpgrade()
    {
        m_fTimeCount = 0;
        CityManager cityManager = GameObject.Find(Camera.main.GetComponent<MainCamera>()._CurrentCityName
            + "/CityManager").GetComponent<CityManager>();

        List<int> listLockedIndex = new List<int>();
        for (int i = 0; i < cityManager.m_listChairPoint.Count; i++)
        {
            if (!cityManager.m_listChairPoint[i].GetComponent<Chair>().m_bUnlocked)
            {
                listLockedIndex.Add(i);
            }
        }
        if(listLockedIndex.Count > 0)
        {
            int iRand = Random.Range(0, listLockedIndex.Count);
            cityManager.m_listChairPoint[listLockedIndex[iRand]].GetComponent<Chair>().m_bUnlocked = true;

            //移动摄像机位置
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, cityManager.m_listChairPoint[listLockedIndex[iRand]].transform.position.y, Camera.main.transform.position.z);
            // The camera's y is clamped to the range -2 to 331, so a chair lower or higher than
            // that is approached only as far as the limit.
            if (Camera.main.transform.position.y < -2) Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, -2, Camera.main.transform.position.z);
            if (Camera.main.transform.position.y > 331) Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, 331, Camera.main.transform.position.z);

            GameObject.Find("Canvas/SeatContainer").GetComponent<SeatContainer>().InitSeatUpgrade(Camera.main.GetComponent<MainCamera>()._CurrentCityName, false);

            //释放座椅特效
            GameObject objEChair = Resources.Load<GameObject>("Prefabs/EChair");
            float fX = cityManager.m_listChairPoint[listLockedIndex[iRand]].transform.position.x;
            float fY = cityManager.m_listChairPoint[listLockedIndex[iRand]].transform.position.y;
            if (m_objChairAni != null) Destroy(m_objChairAni);
            m_objChairAni = Instantiate(objEChair, new Vector3(fX, fY, 0), cityManager.m_listChairPoint[listLockedIndex[iRand]].transform.rotation);
            m_armChair = m_objChairAni.GetComponentInChildren<UnityArmatureComponent>();
            m_armChair.AddDBEventListener(EventObject.COMPLETE, OnAniChair);
            // The effect plays once. When it completes, OnAniChair destroys it and calls
            // ReflushChair on the city's CityManager.
            m_armChair.animation.Stop(null);
            m_armChair.animation.Play("newAnimation", 1);
            m_mainCamera.PlayBo();
            GameManager._Instance.CheckForUp();
        }
        SetGuide(++GameManager._Instance.m_iGuide);
    }

    /// <summary>
    /// 关闭菜品升级面板
    /// </summary>
    public void OnDlgFoodUpgradeClose()
    {
        EnableLock(true);
        m_mainCamera.PlayClose();
        _DlgFoodUpgrade.SetActive(false);
        _TouchLayer.SetActive(true);
    }

    /// <summary>
    /// Starts with every row covered; ReflushFoodUpgradeDlg then uncovers the black row and any
    /// white or red row whose chef exists and is unlocked.
    /// </summary>
    private void InitDisbar()
    {
        _Chef1Disbar1.SetActive(true);
        _Chef1Disbar2.SetActive(true);
        _Chef1Disbar3.SetActive(true);
        _Chef1Disbar4.SetActive(true);
        _Chef2Disbar1.SetActive(true);
        _Chef2Disbar2.SetActive(true);
        _Chef2Disbar3.SetActive(true);
        _Chef2Disbar4.SetActive(true);
        _Chef3Disbar1.SetActive(true);
        _Chef3Disbar2.SetActive(true);
        _Chef3Disbar3.SetActive(true);
        _Chef3Disbar4.SetActive(true);
    }

    /// <summary>
    /// The dialog is activated before ReflushFoodUpgradeDlg because that method locates every row
    /// with GameObject.Find, which does not return inactive objects.
    /// </summary>
    public void OnDlgFoodUpgrade()
    {
        EnableLock(false);
        m_mainCamera.PlayDlgOpen();
        _DlgFoodUpgrade.SetActive(true);
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        _TouchLayer.SetActive(false);
        ReflushFoodUpgradeDlg(Camera.main.GetComponent<MainCamera>()._CurrentCityName);
        SetGuide(++GameManager._Instance.m_iGuide);
    }

    /// <summary>
    /// 菜品升级 解锁按钮
    /// </summary>
    public void OnFoodUpgradeUnLock(GameObject obj)
    {
        m_mainCamera.PlayUp();
        List<Food> listFoods = GameObject.Find("GameManager").GetComponent<GameManager>().m_listFoods;
        double dPrice = 0;
        // The empty default keeps unlock() callable when no row and bar name matches. In that case
        // dPrice also stays 0.
        System.Action unlock = delegate { };

        if (obj.transform.parent.parent.name == "ItemChef1")
        {
            if (obj.transform.parent.name == "ItemBar1")
            {
                // The level is set only once the price is paid, below.
                unlock = () => m_chefBlack.m_levelFood1 = 1;
                // The loop stops at the first matching id. If no id matches, the price stays 0.
                for (int i = 0; i < listFoods.Count; i++)
                {
                    if (m_chefBlack.m_food1.m_iFoodId == listFoods[i].m_iFoodId)
                    {
                        dPrice = listFoods[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
            }
            else if (obj.transform.parent.name == "ItemBar2")
            {
                unlock = () => m_chefBlack.m_levelFood2 = 1;
                for (int i = 0; i < listFoods.Count; i++)
                {
                    if (m_chefBlack.m_food2.m_iFoodId == listFoods[i].m_iFoodId)
                    {
                        dPrice = listFoods[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
            }
            else if (obj.transform.parent.name == "ItemBar3")
            {
                unlock = () => m_chefBlack.m_levelFood3 = 1;
                for (int i = 0; i < listFoods.Count; i++)
                {
                    if (m_chefBlack.m_food3.m_iFoodId == listFoods[i].m_iFoodId)
                    {
                        dPrice = listFoods[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
            }
            else if (obj.transform.parent.name == "ItemBar4")
            {
                unlock = () => m_chefBlack.m_levelFood4 = 1;
                for (int i = 0; i < listFoods.Count; i++)
                {
                    if (m_chefBlack.m_food4.m_iFoodId == listFoods[i].m_iFoodId)
                    {
                        dPrice = listFoods[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
            }
        }
        else if (obj.transform.parent.parent.name == "ItemChef2")
        {
            if (obj.transform.parent.name == "ItemBar1")
            {
                unlock = () => m_chefWhite.m_levelFood1 = 1;
                for (int i = 0; i < listFoods.Count; i++)
                {
                    if (m_chefWhite.m_food1.m_iFoodId == listFoods[i].m_iFoodId)
                    {
                        dPrice = listFoods[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
            }
            else if (obj.transform.parent.name == "ItemBar2")
            {
                unlock = () => m_chefWhite.m_levelFood2 = 1;
                for (int i = 0; i < listFoods.Count; i++)
                {
                    if (m_chefWhite.m_food2.m_iFoodId == listFoods[i].m_iFoodId)
                    {
                        dPrice = listFoods[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
            }
            else if (obj.transform.parent.name == "ItemBar3")
            {
                unlock = () => m_chefWhite.m_levelFood3 = 1;
                for (int i = 0; i < listFoods.Count; i++)
                {
                    if (m_chefWhite.m_food3.m_iFoodId == listFoods[i].m_iFoodId)
                    {
                        dPrice = listFoods[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
            }
            else if (obj.transform.parent.name == "ItemBar4")
            {
                unlock = () => m_chefWhite.m_levelFood4 = 1;
                for (int i = 0; i < listFoods.Count; i++)
                {
                    if (m_chefWhite.m_food4.m_iFoodId == listFoods[i].m_iFoodId)
                    {
                        dPrice = listFoods[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
            }
        }
        else if (obj.transform.parent.parent.name == "ItemChef3")
        {
            if (obj.transform.parent.name == "ItemBar1")
            {
                unlock = () => m_chefRed.m_levelFood1 = 1;
                for (int i = 0; i < listFoods.Count; i++)
                {
                    if (m_chefRed.m_food1.m_iFoodId == listFoods[i].m_iFoodId)
                    {
                        dPrice = listFoods[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
            }
            else if (obj.transform.parent.name == "ItemBar2")
            {
                unlock = () => m_chefRed.m_levelFood2 = 1;
                for (int i = 0; i < listFoods.Count; i++)
                {
                    if (m_chefRed.m_food2.m_iFoodId == listFoods[i].m_iFoodId)
                    {
                        dPrice = listFoods[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
            }
            else if (obj.transform.parent.name == "ItemBar3")
            {
                unlock = () => m_chefRed.m_levelFood3 = 1;
                for (int i = 0; i < listFoods.Count; i++)
                {
                    if (m_chefRed.m_food3.m_iFoodId == listFoods[i].m_iFoodId)
                    {
                        dPrice = listFoods[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
            }
            else if (obj.transform.parent.name == "ItemBar4")
            {
                unlock = () => m_chefRed.m_levelFood4 = 1;
                for (int i = 0; i < listFoods.Count; i++)
                {
                    if (m_chefRed.m_food4.m_iFoodId == listFoods[i].m_iFoodId)
                    {
                        dPrice = listFoods[i].m_dLevel1UnlockPrice;
                        break;
                    }
                }
            }
        }

        // The price is truncated to ulong for both the check and the charge, so a price of 1500.9
        // is compared and charged as 1500. When money is short, nothing changes and the dialog is
        // not refreshed.
        if (GameManager._Instance.m_ulTotalMoney < (ulong)dPrice)
        {
            return;
        }
        else
        {
            string strUnlockPrice = GameObject.Find(obj.transform.parent.parent.name + "/" + obj.transform.parent.name + "/Unlocked" + "/Price").GetComponent<Text>().text;
            GameManager._Instance.m_ulTotalMoney -= (ulong)dPrice;
            unlock();
            // The dialog is rebuilt after the level changes, so this bar moves from its unlock
            // state to its upgrade state and the next bar's prerequisite is evaluated again.
            ReflushFoodUpgradeDlg(Camera.main.GetComponent<MainCamera>()._CurrentCityName);
        }

    }

    /// <summary>
    /// Charges the price of the next level. A current level of 0..3 maps to the Level1..Level4
    /// price. At level 4 or above the price stays 0 and nothing is deducted. If money is short it
    /// returns false and charges nothing.
    /// </summary>
    private bool SubForFoodUp(Chef chef, int iFoodIndex)
    {
        double dPrice = 0;
        // Callers in this class pass only 1 to 4, and each inner switch covers levels 0 to 3.
        switch (iFoodIndex)
        {
            case 1:
                switch (chef.m_levelFood1)
                {
                    case 0:
                        dPrice = chef.m_food1.m_dLevel1UnlockPrice;
                        break;
                    case 1:
                        dPrice = chef.m_food1.m_dLevel2UnlockPrice;
                        break;
                    case 2:
                        dPrice = chef.m_food1.m_dLevel3UnlockPrice;
                        break;
                    case 3:
                        dPrice = chef.m_food1.m_dLevel4UnlockPrice;
                        break;
                }
                break;
            case 2:
                switch (chef.m_levelFood2)
                {
                    case 0:
                        dPrice = chef.m_food2.m_dLevel1UnlockPrice;
                        break;
                    case 1:
                        dPrice = chef.m_food2.m_dLevel2UnlockPrice;
                        break;
                    case 2:
                        dPrice = chef.m_food2.m_dLevel3UnlockPrice;
                        break;
                    case 3:
                        dPrice = chef.m_food2.m_dLevel4UnlockPrice;
                        break;
                }
                break;
            case 3:
                switch (chef.m_levelFood3)
                {
                    case 0:
                        dPrice = chef.m_food3.m_dLevel1UnlockPrice;
                        break;
                    case 1:
                        dPrice = chef.m_food3.m_dLevel2UnlockPrice;
                        break;
                    case 2:
                        dPrice = chef.m_food3.m_dLevel3UnlockPrice;
                        break;
                    case 3:
                        dPrice = chef.m_food3.m_dLevel4UnlockPrice;
                        break;
                }
                break;
            case 4:
                switch (chef.m_levelFood4)
                {
                    case 0:
                        dPrice = chef.m_food4.m_dLevel1UnlockPrice;
                        break;
                    case 1:
                        dPrice = chef.m_food4.m_dLevel2UnlockPrice;
                        break;
                    case 2:
                        dPrice = chef.m_food4.m_dLevel3UnlockPrice;
                        break;
                    case 3:
                        dPrice = chef.m_food4.m_dLevel4UnlockPrice;
                        break;
                }
                break;
        }

        // The same truncated ulong is used for the comparison and the subtraction, so money cannot
        // wrap below zero here. For example, money of 2000 and a price of 2000.7 compare as 2000
        // against 2000, so 2000 is charged and 0 remains.
        if (GameManager._Instance.m_ulTotalMoney < (ulong)dPrice)
        {
            return false;
        }
        GameManager._Instance.m_ulTotalMoney -= (ulong)dPrice;
        return true;
    }

    /// <summary>
    /// 菜品升级 升级按钮
    /// </summary>
    public void OnFoodUpgradeUp(GameObject obj)
    {
        m_mainCamera.PlayUp();
        if (obj.transform.parent.parent.name == "ItemChef1")
        {
            if (obj.transform.parent.name == "ItemBar1")
            {
                if (SubForFoodUp(m_chefBlack, 1))
                    m_chefBlack.m_levelFood1++;
            }
            else if (obj.transform.parent.name == "ItemBar2")
            {
                if (SubForFoodUp(m_chefBlack, 2))
                    m_chefBlack.m_levelFood2++;
            }
            else if (obj.transform.parent.name == "ItemBar3")
            {
                if (SubForFoodUp(m_chefBlack, 3))
                    m_chefBlack.m_levelFood3++;
            }
            else if (obj.transform.parent.name == "ItemBar4")
            {
                if (SubForFoodUp(m_chefBlack, 4))
                    m_chefBlack.m_levelFood4++;
            }
        }
        else if (obj.transform.parent.parent.name == "ItemChef2")
        {
            if (obj.transform.parent.name == "ItemBar1")
            {
                if (SubForFoodUp(m_chefWhite, 1))
                    m_chefWhite.m_levelFood1++;
            }
            else if (obj.transform.parent.name == "ItemBar2")
            {
                if (SubForFoodUp(m_chefWhite, 2))
                    m_chefWhite.m_levelFood2++;
            }
            else if (obj.transform.parent.name == "ItemBar3")
            {
                if (SubForFoodUp(m_chefWhite, 3))
                    m_chefWhite.m_levelFood3++;
            }
            else if (obj.transform.parent.name == "ItemBar4")
            {
                if (SubForFoodUp(m_chefWhite, 4))
                    m_chefWhite.m_levelFood4++;
            }
        }
        else if (obj.transform.parent.parent.name == "ItemChef3")
        {
            if (obj.transform.parent.name == "ItemBar1")
            {
                if (SubForFoodUp(m_chefRed, 1))
                    m_chefRed.m_levelFood1++;
            }
            else if (obj.transform.parent.name == "ItemBar2")
            {
                if (SubForFoodUp(m_chefRed, 2))
                    m_chefRed.m_levelFood2++;
            }
            else if (obj.transform.parent.name == "ItemBar3")
            {
                if (SubForFoodUp(m_chefRed, 3))
                    m_chefRed.m_levelFood3++;
            }
            else if (obj.transform.parent.name == "ItemBar4")
            {
                if (SubForFoodUp(m_chefRed, 4))
                    m_chefRed.m_levelFood4++;
            }
        }
        ReflushFoodUpgradeDlg(Camera.main.GetComponent<MainCamera>()._CurrentCityName); //刷新菜品升级面板
        // Every press also advances the tutorial counter, as the other upgrade handlers do.
        SetGuide(++GameManager._Instance.m_iGuide);
    }

    /// <summary>
    /// Hides all five state objects of all twelve bars (rows 1 to 3, bars 1 to 4). It relies on
    /// GameObject.Find, so the food dialog must be active when this runs.
    /// </summary>
    private void ResetFoodBtns()
    {
        for (int i = 1; i < 4; i++)
        {
            for (int j = 1; j < 5; j++)
            {
                GameObject.Find("ItemChef" + i + "/ItemBar" + j + "/Finish").SetActive(false);
                GameObject.Find("ItemChef" + i + "/ItemBar" + j + "/Up").SetActive(false);
                GameObject.Find("ItemChef" + i + "/ItemBar" + j + "/Locked").SetActive(false);
                GameObject.Find("ItemChef" + i + "/ItemBar" + j + "/Unlocked").SetActive(false);
                GameObject.Find("ItemChef" + i + "/ItemBar" + j + "/Disabled").SetActive(false);
            }
        }
    }

    /// <summary>
    /// Rebuilds the food dialog for one city. It resolves the three chefs, covers rows without a
    /// usable chef and hides every state object. Then, for each row, it shows at most one of
    /// Locked, Unlocked, Up or Finish per bar, plus Disabled when the price exceeds the money, and
    /// writes prices, images, names and an x-level count.
    /// </summary>
    public void ReflushFoodUpgradeDlg(string strCityName)
    {
        InitDisbar();
        //获取厨师
        m_chefBlack = GameObject.Find(strCityName + "/chefBlack/eye").GetComponent<Chef>();
        GameObject objChefWhite = GameObject.Find(strCityName + "/chefWhite/eye");
        GameObject objChefRed = GameObject.Find(strCityName + "/chefRed/eye");

        // The black row is uncovered without checking _Unlocked. The white and red rows below are
        // uncovered only when their chef is unlocked.
        if (m_chefBlack != null)
        {
            _Chef1Disbar1.SetActive(false);
            _Chef1Disbar2.SetActive(false);
            _Chef1Disbar3.SetActive(false);
            _Chef1Disbar4.SetActive(false);
        }

        if (objChefWhite != null)
        {
            // A chef that the city lacks leaves its field null, as the rows below expect.
            m_chefWhite = objChefWhite.GetComponent<Chef>();
            // A white chef that exists but is locked keeps its overlays on. Its row below is still
            // filled from its data, because m_chefWhite is not null.
            if (m_chefWhite._Unlocked)
            {
                _Chef2Disbar1.SetActive(false);
                _Chef2Disbar2.SetActive(false);
                _Chef2Disbar3.SetActive(false);
                _Chef2Disbar4.SetActive(false);
            }
        }
        else
        {
            m_chefWhite = null;
            _Chef2Disbar1.SetActive(true);
            _Chef2Disbar2.SetActive(true);
            _Chef2Disbar3.SetActive(true);
            _Chef2Disbar4.SetActive(true);
        }

        if (objChefRed != null)
        {
            m_chefRed = objChefRed.GetComponent<Chef>();
            if (m_chefRed._Unlocked)
            {
                _Chef3Disbar1.SetActive(false);
                _Chef3Disbar2.SetActive(false);
                _Chef3Disbar3.SetActive(false);
                _Chef3Disbar4.SetActive(false);
            }
        }
        else
        {
            m_chefRed = null;
            _Chef3Disbar1.SetActive(true);
            _Chef3Disbar2.SetActive(true);
            _Chef3Disbar3.SetActive(true);
            _Chef3Disbar4.SetActive(true);
        }

        ResetFoodBtns(); //禁用所有按钮
        // Row index i maps to the chefs in the same order as the overlays: 1 black, 2 white, 3
        // red.
        for (int i = 1; i < 4; i++)
        {
            // Levels start at 0 for the black row. A missing white or red chef sets -1, which
            // matches no case below, so that row shows no state object and its counts read x-1.
            int iLevelFood1 = 0, iLevelFood2 = 0, iLevelFood3 = 0, iLevelFood4 = 0;
            if (i == 1)
            {
                iLevelFood1 = m_chefBlack.m_levelFood1;
                iLevelFood2 = m_chefBlack.m_levelFood2;
                iLevelFood3 = m_chefBlack.m_levelFood3;
                iLevelFood4 = m_chefBlack.m_levelFood4;

                GameObject.Find("ItemChef" + i + "/ItemBar1" + "/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefBlack.m_food1.m_dUnitPrice);
                GameObject.Find("ItemChef" + i + "/ItemBar2" + "/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefBlack.m_food2.m_dUnitPrice);
                GameObject.Find("ItemChef" + i + "/ItemBar3" + "/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefBlack.m_food3.m_dUnitPrice);
                GameObject.Find("ItemChef" + i + "/ItemBar4" + "/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefBlack.m_food4.m_dUnitPrice);

                GameObject.Find("ItemChef" + i + "/ItemBar1" + "/FoodImg").GetComponent<Image>().sprite = m_chefBlack.m_food1.m_imgUp;
                GameObject.Find("ItemChef" + i + "/ItemBar2" + "/FoodImg").GetComponent<Image>().sprite = m_chefBlack.m_food2.m_imgUp;
                GameObject.Find("ItemChef" + i + "/ItemBar3" + "/FoodImg").GetComponent<Image>().sprite = m_chefBlack.m_food3.m_imgUp;
                GameObject.Find("ItemChef" + i + "/ItemBar4" + "/FoodImg").GetComponent<Image>().sprite = m_chefBlack.m_food4.m_imgUp;

                // Each food image is scaled to 0.6 of its size inside the bar.
                GameObject.Find("ItemChef" + i + "/ItemBar1" + "/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
                GameObject.Find("ItemChef" + i + "/ItemBar2" + "/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
                GameObject.Find("ItemChef" + i + "/ItemBar3" + "/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
                GameObject.Find("ItemChef" + i + "/ItemBar4" + "/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);

                GameObject.Find("ItemChef" + i + "/ItemBar1" + "/FoodName").GetComponent<Text>().text = m_chefBlack.m_food1.m_strFoodName_EN;
                GameObject.Find("ItemChef" + i + "/ItemBar2" + "/FoodName").GetComponent<Text>().text = m_chefBlack.m_food2.m_strFoodName_EN;
                GameObject.Find("ItemChef" + i + "/ItemBar3" + "/FoodName").GetComponent<Text>().text = m_chefBlack.m_food3.m_strFoodName_EN;
                GameObject.Find("ItemChef" + i + "/ItemBar4" + "/FoodName").GetComponent<Text>().text = m_chefBlack.m_food4.m_strFoodName_EN;
            }
            else if (i == 2)
            {
                if (m_chefWhite == null)
                {
                    iLevelFood1 = -1;
                    iLevelFood2 = -1;
                    iLevelFood3 = -1;
                    iLevelFood4 = -1;
                }
                else
                {
                    iLevelFood1 = m_chefWhite.m_levelFood1;
                    iLevelFood2 = m_chefWhite.m_levelFood2;
                    iLevelFood3 = m_chefWhite.m_levelFood3;
                    iLevelFood4 = m_chefWhite.m_levelFood4;

                    GameObject.Find("ItemChef" + i + "/ItemBar1" + "/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefWhite.m_food1.m_dUnitPrice);
                    GameObject.Find("ItemChef" + i + "/ItemBar2" + "/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefWhite.m_food2.m_dUnitPrice);
                    GameObject.Find("ItemChef" + i + "/ItemBar3" + "/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefWhite.m_food3.m_dUnitPrice);
                    GameObject.Find("ItemChef" + i + "/ItemBar4" + "/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefWhite.m_food4.m_dUnitPrice);

                    GameObject.Find("ItemChef" + i + "/ItemBar1" + "/FoodImg").GetComponent<Image>().sprite = m_chefWhite.m_food1.m_imgUp;
                    GameObject.Find("ItemChef" + i + "/ItemBar2" + "/FoodImg").GetComponent<Image>().sprite = m_chefWhite.m_food2.m_imgUp;
                    GameObject.Find("ItemChef" + i + "/ItemBar3" + "/FoodImg").GetComponent<Image>().sprite = m_chefWhite.m_food3.m_imgUp;
                    GameObject.Find("ItemChef" + i + "/ItemBar4" + "/FoodImg").GetComponent<Image>().sprite = m_chefWhite.m_food4.m_imgUp;

                    GameObject.Find("ItemChef" + i + "/ItemBar1" + "/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
                    GameObject.Find("ItemChef" + i + "/ItemBar2" + "/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
                    GameObject.Find("ItemChef" + i + "/ItemBar3" + "/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
                    GameObject.Find("ItemChef" + i + "/ItemBar4" + "/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);

                    GameObject.Find("ItemChef" + i + "/ItemBar1" + "/FoodName").GetComponent<Text>().text = m_chefWhite.m_food1.m_strFoodName_EN;
                    GameObject.Find("ItemChef" + i + "/ItemBar2" + "/FoodName").GetComponent<Text>().text = m_chefWhite.m_food2.m_strFoodName_EN;
                    GameObject.Find("ItemChef" + i + "/ItemBar3" + "/FoodName").GetComponent<Text>().text = m_chefWhite.m_food3.m_strFoodName_EN;
                    GameObject.Find("ItemChef" + i + "/ItemBar4" + "/FoodName").GetComponent<Text>().text = m_chefWhite.m_food4.m_strFoodName_EN;

                }
            }
            else if( i == 3)
            {
                if (m_chefRed == null)
                {
                    iLevelFood1 = -1;
                    iLevelFood2 = -1;
                    iLevelFood3 = -1;
                    iLevelFood4 = -1;
                }
                else
                {
                    iLevelFood1 = m_chefRed.m_levelFood1;
                    iLevelFood2 = m_chefRed.m_levelFood2;
                    iLevelFood3 = m_chefRed.m_levelFood3;
                    iLevelFood4 = m_chefRed.m_levelFood4;

                    GameObject.Find("ItemChef" + i + "/ItemBar1" + "/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefRed.m_food1.m_dUnitPrice);
                    GameObject.Find("ItemChef" + i + "/ItemBar2" + "/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefRed.m_food2.m_dUnitPrice);
                    GameObject.Find("ItemChef" + i + "/ItemBar3" + "/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefRed.m_food3.m_dUnitPrice);
                    GameObject.Find("ItemChef" + i + "/ItemBar4" + "/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(m_chefRed.m_food4.m_dUnitPrice);

                    GameObject.Find("ItemChef" + i + "/ItemBar1" + "/FoodImg").GetComponent<Image>().sprite = m_chefRed.m_food1.m_imgUp;
                    GameObject.Find("ItemChef" + i + "/ItemBar2" + "/FoodImg").GetComponent<Image>().sprite = m_chefRed.m_food2.m_imgUp;
                    GameObject.Find("ItemChef" + i + "/ItemBar3" + "/FoodImg").GetComponent<Image>().sprite = m_chefRed.m_food3.m_imgUp;
                    GameObject.Find("ItemChef" + i + "/ItemBar4" + "/FoodImg").GetComponent<Image>().sprite = m_chefRed.m_food4.m_imgUp;

                    GameObject.Find("ItemChef" + i + "/ItemBar1" + "/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
                    GameObject.Find("ItemChef" + i + "/ItemBar2" + "/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
                    GameObject.Find("ItemChef" + i + "/ItemBar3" + "/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
                    GameObject.Find("ItemChef" + i + "/ItemBar4" + "/FoodImg").GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);

                    GameObject.Find("ItemChef" + i + "/ItemBar1" + "/FoodName").GetComponent<Text>().text = m_chefRed.m_food1.m_strFoodName_EN;
                    GameObject.Find("ItemChef" + i + "/ItemBar2" + "/FoodName").GetComponent<Text>().text = m_chefRed.m_food2.m_strFoodName_EN;
                    GameObject.Find("ItemChef" + i + "/ItemBar3" + "/FoodName").GetComponent<Text>().text = m_chefRed.m_food3.m_strFoodName_EN;
                    GameObject.Find("ItemChef" + i + "/ItemBar4" + "/FoodName").GetComponent<Text>().text = m_chefRed.m_food4.m_strFoodName_EN;

                }
            }
           
            //第一个按钮
            switch (iLevelFood1)
            {
                // The first bar has no prerequisite. Level 0 shows Locked, and levels 1 to 3 show
                // Up with the next level's unlock price, so level 1 shows Level2UnlockPrice and so
                // on. Level 4 shows Finish.
                case 0:
                    GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Locked").SetActive(true);
                    break;
                case 1:
                    GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Up").SetActive(true);
                    if(i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food1.m_dLevel2UnlockPrice);
                        // The double price is compared with the ulong money converted to double.
                        // For example, a price of 5000 against money of 4999 activates Disabled on
                        // top of Up.
                        if (m_chefBlack.m_food1.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food1.m_dLevel2UnlockPrice);
                        if (m_chefWhite.m_food1.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food1.m_dLevel2UnlockPrice);
                        if (m_chefRed.m_food1.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Disabled").SetActive(true);
                    }
                    break;
                case 2:
                    GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Up").SetActive(true);
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food1.m_dLevel3UnlockPrice);
                        if (m_chefBlack.m_food1.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food1.m_dLevel3UnlockPrice);
                        if (m_chefWhite.m_food1.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food1.m_dLevel3UnlockPrice);
                        if (m_chefRed.m_food1.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Disabled").SetActive(true);
                    }
                    break;
                case 3:
                    GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Up").SetActive(true);
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food1.m_dLevel4UnlockPrice);
                        if (m_chefBlack.m_food1.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food1.m_dLevel4UnlockPrice);
                        if (m_chefWhite.m_food1.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food1.m_dLevel4UnlockPrice);
                        if (m_chefRed.m_food1.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Disabled").SetActive(true);
                    }
                    break;
                case 4:
                    GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Finish").SetActive(true);
                    break;
            }

            //第二个按钮
            switch (iLevelFood2)
            {
                // For bars 2 to 4, level 0 depends on the bar before: Unlocked appears only when
                // that bar is at level 4, and Locked otherwise. Bar 1 at level 4 with bar 2 at
                // level 0 shows bar 2 as Unlocked. Bar 2 at level 3 with bar 3 at level 0 shows
                // bar 3 as Locked.
                case 0:
                    //前面的按钮达到最高级
                    if (iLevelFood1 == 4)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Unlocked").SetActive(true);    //开启解锁
                    }
                    else
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Locked").SetActive(true); //禁用解锁
                    }
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food2.m_dLevel1UnlockPrice);
                        if (m_chefBlack.m_food2.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food2.m_dLevel1UnlockPrice);
                        if (m_chefWhite.m_food2.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food2.m_dLevel1UnlockPrice);
                        if (m_chefRed.m_food2.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Disabled").SetActive(true);
                    }
                    break;
                case 1:
                    // Levels 1 to 3 of bars 2 to 4 follow the same Up and Disabled rules as the
                    // first bar.
                    GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Up").SetActive(true);
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food2.m_dLevel2UnlockPrice);
                        if (m_chefBlack.m_food2.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food2.m_dLevel2UnlockPrice);
                        if (m_chefWhite.m_food2.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food2.m_dLevel2UnlockPrice);
                        if (m_chefRed.m_food2.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Disabled").SetActive(true);
                    }
                    break;
                case 2:
                    GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Up").SetActive(true);
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food2.m_dLevel3UnlockPrice);
                        if (m_chefBlack.m_food2.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food2.m_dLevel3UnlockPrice);
                        if (m_chefWhite.m_food2.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food2.m_dLevel3UnlockPrice);
                        if (m_chefRed.m_food2.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Disabled").SetActive(true);
                    }
                    break;
                case 3:
                    GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Up").SetActive(true);
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food2.m_dLevel4UnlockPrice);
                        if (m_chefBlack.m_food2.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food2.m_dLevel4UnlockPrice);
                        if (m_chefWhite.m_food2.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food2.m_dLevel4UnlockPrice);
                        if (m_chefRed.m_food2.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Disabled").SetActive(true);
                    }
                    break;
                case 4:
                    GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Finish").SetActive(true);
                    break;
            }

            //第三个按钮
            switch (iLevelFood3)
            {
                // Bar 3's level-0 state depends on bar 2 reaching level 4.
                case 0:
                    //前面的按钮达到最高级
                    if (iLevelFood2 == 4)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Unlocked").SetActive(true);    //开启解锁
                    }
                    else
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Locked").SetActive(true); //禁用解锁
                    }
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food3.m_dLevel1UnlockPrice);
                        if (m_chefBlack.m_food3.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food3.m_dLevel1UnlockPrice);
                        if (m_chefWhite.m_food3.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food3.m_dLevel1UnlockPrice);
                        if (m_chefRed.m_food3.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Disabled").SetActive(true);
                    }
                    break;
                case 1:
                    GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Up").SetActive(true);
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food3.m_dLevel2UnlockPrice);
                        if (m_chefBlack.m_food3.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food3.m_dLevel2UnlockPrice);
                        if (m_chefWhite.m_food3.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food3.m_dLevel2UnlockPrice);
                        if (m_chefRed.m_food3.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Disabled").SetActive(true);
                    }
                    break;
                case 2:
                    GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Up").SetActive(true);
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food3.m_dLevel3UnlockPrice);
                        if (m_chefBlack.m_food3.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food3.m_dLevel3UnlockPrice);
                        if (m_chefWhite.m_food3.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food3.m_dLevel3UnlockPrice);
                        if (m_chefRed.m_food3.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Disabled").SetActive(true);
                    }
                    break;
                case 3:
                    GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Up").SetActive(true);
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food3.m_dLevel4UnlockPrice);
                        if (m_chefBlack.m_food3.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food3.m_dLevel4UnlockPrice);
                        if (m_chefWhite.m_food3.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food3.m_dLevel4UnlockPrice);
                        if (m_chefRed.m_food3.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Disabled").SetActive(true);
                    }
                    break;
                case 4:
                    GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Finish").SetActive(true);
                    break;
            }

            //第四个按钮
            switch (iLevelFood4)
            {
                // Bar 4's level-0 state depends on bar 3 reaching level 4.
                case 0:
                    //前面的按钮达到最高级
                    if (iLevelFood3 == 4)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Unlocked").SetActive(true);    //开启解锁
                    }
                    else
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Locked").SetActive(true); //禁用解锁
                    }
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food4.m_dLevel1UnlockPrice);
                        if (m_chefBlack.m_food4.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food4.m_dLevel1UnlockPrice);
                        if (m_chefWhite.m_food4.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Unlocked/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food4.m_dLevel1UnlockPrice);
                        if (m_chefRed.m_food4.m_dLevel1UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Disabled").SetActive(true);
                    }
                    break;
                case 1:
                    GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Up").SetActive(true);
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food4.m_dLevel2UnlockPrice);
                        if (m_chefBlack.m_food4.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food4.m_dLevel2UnlockPrice);
                        if (m_chefWhite.m_food4.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food4.m_dLevel2UnlockPrice);
                        if (m_chefRed.m_food4.m_dLevel2UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Disabled").SetActive(true);
                    }
                    break;
                case 2:
                    GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Up").SetActive(true);
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food4.m_dLevel3UnlockPrice);
                        if (m_chefBlack.m_food4.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food4.m_dLevel3UnlockPrice);
                        if (m_chefWhite.m_food4.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food4.m_dLevel3UnlockPrice);
                        if (m_chefRed.m_food4.m_dLevel3UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Disabled").SetActive(true);
                    }
                    break;
                case 3:
                    GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Up").SetActive(true);
                    if (i == 1)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefBlack.m_food4.m_dLevel4UnlockPrice);
                        if (m_chefBlack.m_food4.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Disabled").SetActive(true);
                    }
                    else if (i == 2)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefWhite.m_food4.m_dLevel4UnlockPrice);
                        if (m_chefWhite.m_food4.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Disabled").SetActive(true);
                    }
                    else if (i == 3)
                    {
                        GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Up/Price").GetComponent<Text>().text = Comm.ConvertToUnit(m_chefRed.m_food4.m_dLevel4UnlockPrice);
                        if (m_chefRed.m_food4.m_dLevel4UnlockPrice > GameManager._Instance.m_ulTotalMoney) GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Disabled").SetActive(true);
                    }
                    break;
                case 4:
                    GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Finish").SetActive(true);
                    break;
            }

            // The count shows the raw level, such as x3, or x-1 for a row without a chef.
            GameObject.Find("ItemChef" + i + "/ItemBar1" + "/Number").GetComponent<Text>().text = "x" + iLevelFood1;
            GameObject.Find("ItemChef" + i + "/ItemBar2" + "/Number").GetComponent<Text>().text = "x" + iLevelFood2;
            GameObject.Find("ItemChef" + i + "/ItemBar3" + "/Number").GetComponent<Text>().text = "x" + iLevelFood3;
            GameObject.Find("ItemChef" + i + "/ItemBar4" + "/Number").GetComponent<Text>().text = "x" + iLevelFood4;

            // CheckFoodForAllChef is called inside the row loop, so it runs three times per
            // refresh.
            GameManager._Instance.CheckFoodForAllChef();
        }
    }

    /// <summary>
    /// Undoes OnChefMain: the lock colliders and the touch layer return and the dialog closes.
    /// </summary>
    public void OnDlgChefUpgradeClose()
    {
        EnableLock(true);
        m_mainCamera.PlayClose();
        _DlgChefUpgrade.SetActive(false);
        _TouchLayer.SetActive(true);
    }

    /// <summary>
    /// Opens the chef-upgrade dialog on the middle page with both arrows visible. The animator is
    /// looked up after activation because GameObject.Find cannot see it while the dialog is
    /// inactive. InitChefUpgrade is called with bSelf set to true.
    /// </summary>
    public void OnChefMain()
    {
        EnableLock(false);
        m_mainCamera.PlayDlgOpen();
        _DlgChefUpgrade.SetActive(true);
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        _TouchLayer.SetActive(false);
        _BtnRight.SetActive(true);
        _BtnLeft.SetActive(true);
        m_iChefUpgradeIndex = 1;
        m_aniChefUpgrade = GameObject.Find("Canvas/DlgChefUpgrade/AniContainer/ChefContainer").GetComponent<Animator>();
        InitChefUpgrade(Camera.main.GetComponent<MainCamera>()._CurrentCityName, true);
    }

    /// <summary>
    /// Clears the chef dialog to a neutral state: all nine sliders go to 0 with 0% labels, and all
    /// forty-five button objects go off. Its path lookups need the dialog to be active.
    /// </summary>
    private void ResetChefUpgradeBtns()
    {
        string[] strChefs = { "ChefBlack", "ChefWhite", "ChefRed" };
        string[] strSkills = { "Color", "Flavor", "Taste" };
        for (int i = 0; i < strChefs.Length; i++)
        {
            string strPath = "DlgChefUpgrade/AniContainer/ChefContainer/" + strChefs[i] + "/";
            for (int j = 0; j < strSkills.Length; j++)
            {
                string strPath1 = strPath + strSkills[j] + "/";

                GameObject.Find(strPath1 + "Slider").GetComponent<Slider>().value = 0;
                GameObject.Find(strPath1 + "TxtVal").GetComponent<Text>().text = "0%";
            }

        }

        _wColorBtnUpgrade.SetActive(false);
        _wColorBtnUnlocked.SetActive(false);
        _wColorBtnLocked.SetActive(false);
        _wColorBtnFinish.SetActive(false);
        _wColorBtnDisabled.SetActive(false);
        _wFlavorBtnUpgrade.SetActive(false);
        _wFlavorBtnUnlocked.SetActive(false);
        _wFlavorBtnLocked.SetActive(false);
        _wFlavorBtnFinish.SetActive(false);
        _wFlavorBtnDisabled.SetActive(false);
        _wTasteBtnUpgrade.SetActive(false);
        _wTasteBtnUnlocked.SetActive(false);
        _wTasteBtnLocked.SetActive(false);
        _wTasteBtnFinish.SetActive(false);
        _wTasteBtnDisabled.SetActive(false);

        _bColorBtnUpgrade.SetActive(false);
        _bColorBtnUnlocked.SetActive(false);
        _bColorBtnLocked.SetActive(false);
        _bColorBtnFinish.SetActive(false);
        _bColorBtnDisabled.SetActive(false);
        _bFlavorBtnUpgrade.SetActive(false);
        _bFlavorBtnUnlocked.SetActive(false);
        _bFlavorBtnLocked.SetActive(false);
        _bFlavorBtnFinish.SetActive(false);
        _bFlavorBtnDisabled.SetActive(false);
        _bTasteBtnUpgrade.SetActive(false);
        _bTasteBtnUnlocked.SetActive(false);
        _bTasteBtnLocked.SetActive(false);
        _bTasteBtnFinish.SetActive(false);
        _bTasteBtnDisabled.SetActive(false);

        _rColorBtnUpgrade.SetActive(false);
        _rColorBtnUnlocked.SetActive(false);
        _rColorBtnLocked.SetActive(false);
        _rColorBtnFinish.SetActive(false);
        _rColorBtnDisabled.SetActive(false);
        _rFlavorBtnUpgrade.SetActive(false);
        _rFlavorBtnUnlocked.SetActive(false);
        _rFlavorBtnLocked.SetActive(false);
        _rFlavorBtnFinish.SetActive(false);
        _rFlavorBtnDisabled.SetActive(false);
        _rTasteBtnUpgrade.SetActive(false);
        _rTasteBtnUnlocked.SetActive(false);
        _rTasteBtnLocked.SetActive(false);
        _rTasteBtnFinish.SetActive(false);
        _rTasteBtnDisabled.SetActive(false);

    }

    /// <summary>
    /// 厨师升级 升级按钮
    /// </summary>
    /// <param name="obj"></param>
    public void OnChefUpgradeBtn(GameObject obj)
    {
        m_mainCamera.PlayUp();
        string strParentName = obj.transform.parent.parent.name;
        string strName = obj.transform.parent.name;
        if(strParentName == "ChefBlack")
        {
            if (strName == "Color")
            {
                m_chefBlack.m_iLevelColor++;
            }
            if (strName == "Flavor")
            {
                m_chefBlack.m_iLevelFlavor++;
            }
            if (strName == "Taste")
            {
                m_chefBlack.m_iLevelTaste++;
            }
        }
        else if (strParentName == "ChefWhite")
        {
            if (strName == "Color")
            {
                m_chefWhite.m_iLevelColor++;
            }
            if (strName == "Flavor")
            {
                m_chefWhite.m_iLevelFlavor++;
            }
            if (strName == "Taste")
            {
                m_chefWhite.m_iLevelTaste++;
            }
        }
        else if (strParentName == "ChefRed")
        {
            if (strName == "Color")
            {
                m_chefRed.m_iLevelColor++;
            }
            if (strName == "Flavor")
            {
                m_chefRed.m_iLevelFlavor++;
            }
            if (strName == "Taste")
            {
                m_chefRed.m_iLevelTaste++;
            }
        }
        InitChefUpgrade(Camera.main.GetComponent<MainCamera>()._CurrentCityName, false);
    }

    /// <summary>
    /// Rebuilds the chef dialog for a city. After clearing it, each chef and skill gets a slider at
    /// level × 10 and the button objects that the price at that level calls for. Prices come from
    /// the city's entries in the config tables, indexed by the current level, so a city missing
    /// from a table, or a level past the end of its list, throws.
    /// </summary>
    public void InitChefUpgrade(string strCityName, bool bSelf)
    {
        ResetChefUpgradeBtns();

        //获取厨师
        m_chefBlack = GameObject.Find(strCityName + "/chefBlack/eye").GetComponent<Chef>();
        GameObject objChefWhite = GameObject.Find(strCityName + "/chefWhite/eye");
        GameObject objChefRed = GameObject.Find(strCityName + "/chefRed/eye");
        if (objChefWhite != null)
        {
            m_chefWhite = objChefWhite.GetComponent<Chef>();
        }
        else
        {
            m_chefWhite = null;
            _wColorBtnLocked.SetActive(true);
            _wFlavorBtnLocked.SetActive(true);
            _wTasteBtnLocked.SetActive(true);
        }

        if (objChefRed != null)
        {
            m_chefRed = objChefRed.GetComponent<Chef>();
        }
        else
        {
            m_chefRed = null;
            _rColorBtnLocked.SetActive(true);
            _rFlavorBtnLocked.SetActive(true);
            _rTasteBtnLocked.SetActive(true);
        }
        // Levels of missing chefs stay 0. Those rows take the null branch below and never index
        // the lists with these values.
        int iBlackColor = m_chefBlack.m_iLevelColor;
        int iBlackFlavor = m_chefBlack.m_iLevelFlavor;
        int iBlackTaste = m_chefBlack.m_iLevelTaste;

        int iWhiteColor = 0;
        int iWhiteFlavor = 0;
        int iWhiteTaste = 0;
        if(m_chefWhite != null)
        {
            iWhiteColor = m_chefWhite.m_iLevelColor;
            iWhiteFlavor = m_chefWhite.m_iLevelFlavor;
            iWhiteTaste = m_chefWhite.m_iLevelTaste;
        }

        int iRedColor = 0;
        int iRedFlavor = 0;
        int iRedTaste = 0;
        if(m_chefRed != null)
        {
            iRedColor = m_chefRed.m_iLevelColor;
            iRedFlavor = m_chefRed.m_iLevelFlavor;
            iRedTaste = m_chefRed.m_iLevelTaste;
        }

        // Each list maps a level to the price of the next step. An entry whose ulPrice is 0 is
        // treated as the top, showing Finish instead of Upgrade.
        List<ItemCFT> listColor = m_valueConfig.dtColor[strCityName];
        List<ItemCFT> listFlavor = m_valueConfig.dtFlavor[strCityName];
        List<ItemCFT> listTaste = m_valueConfig.dtTaste[strCityName];

        string[] strChefs = { "ChefBlack", "ChefWhite", "ChefRed" };
        string[] strSkills = { "Color", "Flavor", "Taste" };
        // The outer index picks the chef (0 black, 1 white, 2 red), and the inner one picks the
        // skill (0 Color, 1 Flavor, 2 Taste). Each of the nine pairs runs one of the blocks below.
        for (int i = 0; i < strChefs.Length; i++)
        {
            string strPath = "DlgChefUpgrade/AniContainer/ChefContainer/" + strChefs[i] + "/";
           for(int j = 0; j < strSkills.Length; j++)
            {
                string strPath1 = strPath + strSkills[j] + "/";
                if(i == 0)
                {
                    //是否已解锁
                    if (!m_chefBlack._Unlocked) 
                    {
                        _bColorBtnLocked.SetActive(true);
                        _bFlavorBtnLocked.SetActive(true);
                        _bTasteBtnLocked.SetActive(true);
                    }
                    else
                    {
                        if (j == 0)
                        {
                            // At level 0 the Unlocked button is shown with the level-0 price. The
                            // Finish-or-Upgrade choice below still runs, so a level-0 skill whose
                            // price is nonzero shows both Unlocked and Upgrade.
                            if (iBlackColor == 0)
                            {
                                _bColorBtnUnlocked.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listColor[iBlackColor].ulPrice);
                            }

                            // The slider and label use ten points per level: level 3 gives a value
                            // of 30 and the text 30%.
                            GameObject.Find(strPath1 + "Slider").GetComponent<Slider>().value = iBlackColor * 10;
                            GameObject.Find(strPath1 + "TxtVal").GetComponent<Text>().text = iBlackColor * 10 + "%";

                            if (listColor[iBlackColor].ulPrice == 0)
                            {
                                _bColorBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _bColorBtnUpgrade.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listColor[iBlackColor].ulPrice);
                            }

                            // Disabled appears on top when the price exceeds the money. For a
                            // Finish entry the price is 0, so Disabled never appears there.
                            if (listColor[iBlackColor].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _bColorBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf) GameManager._Instance.m_ulTotalMoney -= listColor[iBlackColor].ulPrice;

                            }

                        }

                        // Flavor follows the same steps as Color, using listFlavor and the Flavor
                        // buttons.
                        if (j == 1)
                        {
                            if (iBlackFlavor == 0)
                            {
                                _bFlavorBtnUnlocked.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listFlavor[iBlackFlavor].ulPrice);
                            }
                            GameObject.Find(strPath1 + "Slider").GetComponent<Slider>().value = iBlackFlavor * 10;
                            GameObject.Find(strPath1 + "TxtVal").GetComponent<Text>().text = iBlackFlavor * 10 + "%";
                            if (listFlavor[iBlackFlavor].ulPrice == 0)
                            {
                                _bFlavorBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _bFlavorBtnUpgrade.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listFlavor[iBlackFlavor].ulPrice);
                            }

                            if (listFlavor[iBlackFlavor].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _bFlavorBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf) GameManager._Instance.m_ulTotalMoney -= listFlavor[iBlackFlavor].ulPrice;
                            }
                        }

                        // Taste follows the same steps, using listTaste and the Taste buttons.
                        if (j == 2)
                        {
                            if (iBlackTaste == 0)
                            {
                                _bTasteBtnUnlocked.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listTaste[iBlackTaste].ulPrice);
                            }
                            GameObject.Find(strPath1 + "Slider").GetComponent<Slider>().value = iBlackTaste * 10;
                            GameObject.Find(strPath1 + "TxtVal").GetComponent<Text>().text = iBlackTaste * 10 + "%";
                            if (listTaste[iBlackTaste].ulPrice == 0)
                            {
                                _bTasteBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _bTasteBtnUpgrade.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listTaste[iBlackTaste].ulPrice);
                            }

                            if (listTaste[iBlackTaste].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _bTasteBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf) GameManager._Instance.m_ulTotalMoney -= listTaste[iBlackTaste].ulPrice;
                            }
                        }
                    }
                }

                if(i == 1)
                {
                    //是否已解锁
                    if (m_chefWhite == null)
                    {
                        _wColorBtnLocked.SetActive(true);
                        _wFlavorBtnLocked.SetActive(true);
                        _wTasteBtnLocked.SetActive(true);
                    }
                    else
                    {
                     
                        // Same steps as for the black chef, using the white chef's levels and the
                        // _w button objects.
                        if (j == 0)
                        {
                            if (iWhiteColor == 0)
                            {
                                _wColorBtnUnlocked.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listColor[iWhiteColor].ulPrice);
                            }

                            GameObject.Find(strPath1 + "Slider").GetComponent<Slider>().value = iWhiteColor * 10;
                            GameObject.Find(strPath1 + "TxtVal").GetComponent<Text>().text = iWhiteColor * 10 + "%";

                            if (listColor[iWhiteColor].ulPrice == 0)
                            {
                                _wColorBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _wColorBtnUpgrade.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listColor[iWhiteColor].ulPrice);
                            }

                            if (listColor[iWhiteColor].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _wColorBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf) GameManager._Instance.m_ulTotalMoney -= listColor[iWhiteColor].ulPrice;

                            }
                        }

                        if (j == 1)
                        {
                            if (iWhiteFlavor == 0)
                            {
                                _wFlavorBtnUnlocked.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listFlavor[iWhiteFlavor].ulPrice);
                            }
               
                            GameObject.Find(strPath1 + "Slider").GetComponent<Slider>().value = iWhiteFlavor * 10;
                            GameObject.Find(strPath1 + "TxtVal").GetComponent<Text>().text = iWhiteFlavor * 10 + "%";
                            if (listFlavor[iWhiteFlavor].ulPrice == 0)
                            {
                                _wFlavorBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _wFlavorBtnUpgrade.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listFlavor[iWhiteFlavor].ulPrice);
                            }

                            if (listFlavor[iWhiteFlavor].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _wFlavorBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf) GameManager._Instance.m_ulTotalMoney -= listFlavor[iWhiteFlavor].ulPrice;
                            }
                        }

                        if (j == 2)
                        {
                            if (iWhiteTaste == 0)
                            {
                                _wTasteBtnUnlocked.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listTaste[iWhiteTaste].ulPrice);
                            }
                            GameObject.Find(strPath1 + "Slider").GetComponent<Slider>().value = iWhiteTaste * 10;
                            GameObject.Find(strPath1 + "TxtVal").GetComponent<Text>().text = iWhiteTaste * 10 + "%";
                            if (listTaste[iWhiteTaste].ulPrice == 0)
                            {
                                _wTasteBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _wTasteBtnUpgrade.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listTaste[iWhiteTaste].ulPrice);
                            }

                            if (listTaste[iWhiteTaste].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _wTasteBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf) GameManager._Instance.m_ulTotalMoney -= listTaste[iWhiteTaste].ulPrice;
                            }
                        }
                    }
                }

                if (i == 2)
                {

                    if (m_chefRed == null)
                    {
                        _rColorBtnLocked.SetActive(true);
                        _rFlavorBtnLocked.SetActive(true);
                        _rTasteBtnLocked.SetActive(true);
                    }
                    else
                    {
                   
                        // Same steps again for the red chef, using the _r button objects.
                        if (j == 0)
                        {
                            if (iRedColor == 0)
                            {
                                _rColorBtnUnlocked.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listColor[iRedColor].ulPrice);
                            }

                            GameObject.Find(strPath1 + "Slider").GetComponent<Slider>().value = iRedColor * 10;
                            GameObject.Find(strPath1 + "TxtVal").GetComponent<Text>().text = iRedColor * 10 + "%";

                            if (listColor[iRedColor].ulPrice == 0)
                            {
                                _rColorBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _rColorBtnUpgrade.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listColor[iRedColor].ulPrice);
                            }

                            if (listColor[iRedColor].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _rColorBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf) GameManager._Instance.m_ulTotalMoney -= listColor[iRedColor].ulPrice;

                            }

                        }

                        if (j == 1)
                        {
                            if (iRedFlavor == 0)
                            {
                                _rFlavorBtnUnlocked.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listFlavor[iRedFlavor].ulPrice);
                            }
                            GameObject.Find(strPath1 + "Slider").GetComponent<Slider>().value = iRedFlavor * 10;
                            GameObject.Find(strPath1 + "TxtVal").GetComponent<Text>().text = iRedFlavor * 10 + "%";

                            if (listFlavor[iRedFlavor].ulPrice == 0)
                            {
                                _rFlavorBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _rFlavorBtnUpgrade.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listFlavor[iRedFlavor].ulPrice);
                            }

                            if (listFlavor[iRedFlavor].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _rFlavorBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf) GameManager._Instance.m_ulTotalMoney -= listFlavor[iRedFlavor].ulPrice;
                            }
                        }

                        if (j == 2)
                        {
                            if (iRedTaste == 0)
                            {
                                _rTasteBtnUnlocked.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUnlocked/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listTaste[iRedTaste].ulPrice);
                            }
                            GameObject.Find(strPath1 + "Slider").GetComponent<Slider>().value = iRedTaste * 10;
                            GameObject.Find(strPath1 + "TxtVal").GetComponent<Text>().text = iRedTaste * 10 + "%";

                            if (listTaste[iRedTaste].ulPrice == 0)
                            {
                                _rTasteBtnFinish.SetActive(true);
                            }
                            else
                            {
                                _rTasteBtnUpgrade.SetActive(true);
                                GameObject.Find(strPath1 + "BtnUpgrade/TxtPrice").GetComponent<Text>().text = Comm.ConvertToUnit(listTaste[iRedTaste].ulPrice);
                            }

                            if (listTaste[iRedTaste].ulPrice > GameManager._Instance.m_ulTotalMoney)
                            {
                                _rTasteBtnDisabled.SetActive(true);
                            }
                            else
                            {
                                if (!bSelf)
                                {
                                    GameManager._Instance.m_ulTotalMoney -= listTaste[iRedTaste].ulPrice;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    #region upgradeContainer
    /// <summary>
    /// Toggles the speed container. Resetting m_fTimeCount gives 5 more seconds before Update
    /// closes all containers.
    /// </summary>
    public void OnUpgradeSpeedContainer()
    {
        m_mainCamera.PlayDlgOpen();
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        m_fTimeCount = 0;

        // The branch just flips the flag, and the animator bool is then set from it, so repeated
        // clicks alternate between open and closed.
        if (!m_bSpeedShown)
        {
            m_bSpeedShown = true;
        }
        else
        {
            m_bSpeedShown = false;
        }
        m_aniSpeed.SetBool("bShowSpeedContainer", m_bSpeedShown);
    }

    /// <summary>
    /// Same toggle for the seat container, with the same 5-second reset.
    /// </summary>
    public void OnUpgradeSeatContainer()
    {
        m_mainCamera.PlayDlgOpen();
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        m_fTimeCount = 0;

        if (!m_bSeatShown)
        {
            m_bSeatShown = true;
        }
        else
        {
            m_bSeatShown = false;
        }

        m_aniSeat.SetBool("bShowSeatContainer", m_bSeatShown);
    }

    /// <summary>
    /// Same toggle for the food container, with the same 5-second reset.
    /// </summary>
    public void OnUpgradeFoodContainer()
    {
        m_mainCamera.PlayDlgOpen();
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        m_fTimeCount = 0;

        if (!m_bFoodShown)
        {
            m_bFoodShown = true;
        }
        else
        {
            m_bFoodShown = false;
        }
        m_aniFood.SetBool("bFoodShow", m_bFoodShown);
    }

    #endregion

    /// <summary>
    /// 启用当前城市的厨师点击碰撞区域
    /// </summary>
    /// <param name="bEnable"></param>
    public void EnableChefUp(bool bEnable)
    {
        // Finds Main Camera by object name rather than using m_mainCamera, so it also works before
        // InitData, as ShowOfflineRewardsDlg needs when called from Start. Chefs the city lacks
        // are skipped.
        string strCityName = GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName;
        GameObject enableBlack = GameObject.Find(strCityName + "/chefBlack/armatureName");
        if (enableBlack != null) enableBlack.GetComponent<BoxCollider2D>().enabled = bEnable;
        GameObject enableWhite = GameObject.Find(strCityName + "/chefWhite/armatureName");
        if (enableWhite != null) enableWhite.GetComponent<BoxCollider2D>().enabled = bEnable;
        GameObject enableRed = GameObject.Find(strCityName + "/chefRed/armatureName");
        if (enableRed != null) enableRed.GetComponent<BoxCollider2D>().enabled = bEnable;
    }

    /// <summary>
    /// 启用当前城市的厨师解锁按钮碰撞器
    /// </summary>
    /// <param name="bEnable"></param>
    public void EnableChefLock(bool bEnable)
    {
        // Same name lookup as EnableChefUp, applied to the white and red lock colliders.
        string strCityName = GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName;
        GameObject objLockWhite = GameObject.Find(strCityName + "/LockedChefWhite/lock");
        if (objLockWhite != null) objLockWhite.GetComponent<BoxCollider2D>().enabled = bEnable;
        GameObject objLockRed = GameObject.Find(strCityName + "/LockedChefRed/lock");
        if (objLockRed != null) objLockRed.GetComponent<BoxCollider2D>().enabled = bEnable;
    }

    /// <summary>
    /// Pays the offline reward at the normal rate and unblocks the scene that ShowOfflineRewardsDlg
    /// blocked. The reward is rounded up before the cast, so 1234.2 becomes 1235.
    /// </summary>
    public void OnDlgOfflineRewardsClose()
    {
        m_mainCamera.PlayClose();
        double dOfflineRewards = System.Math.Ceiling(GameManager._Instance.GetOfflineRewards());
        GameManager._Instance.m_ulTotalMoney += (ulong)dOfflineRewards;
        EnableChefLock(true);
        EnableChefUp(true);
        _DlgOfflineRewards.SetActive(false);
        _TouchLayer.SetActive(true);

    }

    /// <summary>
    /// 显示离线奖励面板
    /// </summary>
    void ShowOfflineRewardsDlg()
    {
        // The dialog appears only when the rounded reward is nonzero and the tutorial is over,
        // with m_iGuide strictly greater than m_iTotalGuide. Otherwise the scene stays unblocked
        // and nothing is paid here.
        double dOfflineRewards = System.Math.Ceiling(GameManager._Instance.GetOfflineRewards());
        if (dOfflineRewards != 0 && GameManager._Instance.m_iGuide > GameManager._Instance.m_iTotalGuide)
        {
            _TouchLayer.SetActive(false);
            EnableChefUp(false);
            EnableChefLock(false);
            _DlgOfflineRewards.SetActive(true);
            GameObject.Find("Canvas/DlgOfflineRewards/BgOfflineRewards/Container/TxtValue").GetComponent<Text>().text = Comm.ConvertToUnit(dOfflineRewards);
            GameObject.Find("Main Camera").GetComponent<MainCamera>().PlayCoin();
        }
    }

    /// <summary>
    /// Shows or hides the quit dialog, and sets the touch layer and the chef and lock colliders to
    /// the opposite state, so they are off while the dialog is up.
    /// </summary>
    public void ShowQuitDlg(bool bShow)
    {
        _DlgQuit.SetActive(bShow);
        if (bShow)
        {
            _TouchLayer.SetActive(false);
            EnableChefUp(false);
            EnableChefLock(false);
        }
        else
        {
            _TouchLayer.SetActive(true);
            EnableChefUp(true);
            EnableChefLock(true);
        }
    }

    /// <summary>
    /// Calls the static onExit method through the activity object, then hides the dialog. Without
    /// m_jo it only logs and leaves the dialog open.
    /// </summary>
    public void OnQuit()
    {
        if (m_jo == null)
        {
            print("m_jo is null");
            return;
        }
        m_jo.CallStatic("onExit");

        ShowQuitDlg(false);
    }

    public void OnCancelQuit()
    {
        ShowQuitDlg(false);
    }


    /// <summary>
    /// The four audio handlers write the same value to MainCamera and to SceneParam. Both are
    /// needed: EnableForMini(true) restores the camera flags from SceneParam after a mini-game, and
    /// the static SceneParam keeps the value across scene loads.
    /// </summary>
    public void OnOpenMusic()
    {
        Camera.main.GetComponent<MainCamera>()._bMuteMusic = true;
        SceneParam.bMuteMusic = true;
        // The settings buttons are refreshed and PlayMusic is called after the flags change.
        GameObject.Find("Canvas/DlgSetting").GetComponent<Setting>().SetBtns();
        GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayMusic();
    }

    public void OnCloseMusic()
    {
        Camera.main.GetComponent<MainCamera>()._bMuteMusic = false;
        SceneParam.bMuteMusic = false;
        GameObject.Find("Canvas/DlgSetting").GetComponent<Setting>().SetBtns();
        GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayMusic();
    }

    public void OnOpenSound()
    {
        Camera.main.GetComponent<MainCamera>()._bMuteSound = true;
        SceneParam.bMuteSound = true;
        GameObject.Find("Canvas/DlgSetting").GetComponent<Setting>().SetBtns();
        GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayMusic();
    }

    public void OnCloseSound()
    {
        Camera.main.GetComponent<MainCamera>()._bMuteSound = false;
        SceneParam.bMuteSound = false;
        GameObject.Find("Canvas/DlgSetting").GetComponent<Setting>().SetBtns();
        GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayMusic();
    }

    /// <summary>
    /// COMPLETE listener added in OnSpeedUpgrade. It removes the belt effect once its single play
    /// ends.
    /// </summary>
    void OnAniBelt(string type, EventObject eventObject)
    {
        Destroy(m_objBeltAni);
    }

    /// <summary>
    /// COMPLETE listener added in OnSeatUpgrade. After removing the effect, it has the current
    /// city's CityManager refresh its chairs.
    /// </summary>
    void OnAniChair(string type, EventObject eventObject)
    {
        Destroy(m_objChairAni);
        GameObject.Find(Camera.main.GetComponent<MainCamera>()._CurrentCityName + "/CityManager").GetComponent<CityManager>().ReflushChair();
    }

    /// <summary>
    /// Opens the chef-unlock dialog for the clicked lock. The lock's parent (LockedChefWhite or
    /// LockedChefRed) picks the chef, and its grandparent's name is the city key into dtChef, where
    /// entry 0 is the white chef's price and entry 1 the red chef's.
    /// </summary>
    public void OnOpenChefUnlocked(GameObject obj)
    {
        m_mainCamera.PlayDlgOpen();
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        _TouchLayer.SetActive(false);
        _DlgChefUnlocked.SetActive(true);
        EnableChefUp(false);
        EnableChefLock(false);

        ulong ulPrice = 0;


        // 显示对应城市对应颜色厨师解锁的价格
        // 判断当前解锁的是哪个城市的第几个厨师
        if (obj.transform.parent.name == "LockedChefWhite")
        {
            ulPrice = m_valueConfig.dtChef[obj.transform.parent.parent.name][0].ulPrice;
            m_strWhichChef = "white";
        }
        if (obj.transform.parent.name == "LockedChefRed")
        {
            ulPrice = m_valueConfig.dtChef[obj.transform.parent.parent.name][1].ulPrice;
            m_strWhichChef = "red";
        }
        GameObject.Find("Canvas/DlgChefUnlocked/Box/TxtPrice").GetComponent<Text>().text = "$" + Comm.ConvertToUnit(ulPrice);
        // When the price is affordable, the city manager and the price are stored for OnUnlockChef
        // and the disabled cover is hidden. Otherwise the cover stays over the button.
        if (ulPrice <= GameManager._Instance.m_ulTotalMoney)
        {
            _BtnDisChefUnlocked.SetActive(false);
            m_cityManager = GameObject.Find(obj.transform.parent.parent.name + "/CityManager").GetComponent<CityManager>();   //获取对应城市的出入口管理脚本
            m_ulPriceForUnlockChef = ulPrice;
        }
        else
        {
            _BtnDisChefUnlocked.SetActive(true);
        }
    }

    /// <summary>
    /// 解锁厨师
    /// </summary>
    public void OnUnlockChef()
    {
        if (m_cityManager != null)
        {
            m_mainCamera.PlayChefup();
            if (GameManager._Instance.m_ulTotalMoney < m_ulPriceForUnlockChef)
            {
                return;
            }
            GameManager._Instance.m_ulTotalMoney -= m_ulPriceForUnlockChef;
            // Revealing swaps the locked placeholder for the chef object and sets _Unlocked on its
            // Chef, which ReflushFoodUpgradeDlg reads to uncover that chef's row.
            if (m_strWhichChef == "white")
            {
                m_cityManager.m_objLockedChefWhite.SetActive(false);
                m_cityManager.m_objChefWhite.SetActive(true);
                m_cityManager.m_objChefWhite.GetComponentInChildren<Chef>()._Unlocked = true;
            }
            if (m_strWhichChef == "red")
            {
                m_cityManager.m_objLockedChefRed.SetActive(false);
                m_cityManager.m_objChefRed.SetActive(true);
                m_cityManager.m_objChefRed.GetComponentInChildren<Chef>()._Unlocked = true;
            }
        }
        else
        {
            print("Get citymanager error");
        }
        OnCloseChefUnlocked();
    }

    /// <summary>
    /// Reverses the blocking from OnOpenChefUnlocked: the touch layer goes on, the dialog goes off,
    /// and the chef and lock colliders go on.
    /// </summary>
    public void OnCloseChefUnlocked()
    {
        m_mainCamera.PlayClose();
        _TouchLayer.SetActive(true);
        _DlgChefUnlocked.SetActive(false);
        EnableChefUp(true);
        EnableChefLock(true);
    }

    /// <summary>
    /// Closes the single-chef skill panel. The chef is taken from TempVal.m_objChef, and its
    /// NewChefUp sits on the sibling armatureName node, found as grandparent/parent/armatureName.
    /// After ResetSkill(true) the static reference is cleared and the scene is unblocked, with the
    /// touch layer's m_bCanMove and m_bDown cleared.
    /// </summary>
    public void OnCloseNewChefUp()
    {
        m_mainCamera.PlayClose();
        NewChefUp chefUp = GameObject.Find(TempVal.m_objChef.transform.parent.parent.name + "/" + TempVal.m_objChef.transform.parent.name + "/" + "armatureName").GetComponent<NewChefUp>();
        // If that node has no NewChefUp, the method logs and returns, leaving the panel open and
        // the scene blocked.
        if(chefUp == null)
        {
            Debug.Log("error:OnCloseNewChefUp chefUp is null");
            
            return;
        }
        chefUp.ResetSkill(true);
        _SinglePanelSkill.SetActive(false);
        TempVal.m_objChef = null;
        EnableChefUp(true);
        EnableChefLock(true);
        _TouchLayer.SetActive(true);
        _TouchLayer.GetComponent<TouchLayer>().m_bCanMove = false;
        _TouchLayer.GetComponent<TouchLayer>().m_bDown = false;
        GameManager._Instance.CheckForUp();
    }

    /// <summary>
    /// 向左翻页
    /// </summary>
    public void OnClickLeft()
    {
        m_mainCamera.PlaySwitchChef();
        GameObject.Find("DlgNewChefUp/AniContainer").GetComponent<Animator>().SetBool("bSwitchFood", true);
    }

    public void OnClickRight()
    {
        m_mainCamera.PlaySwitchChef();
        GameObject.Find("DlgNewChefUp/AniContainer").GetComponent<Animator>().SetBool("bSwitchFood", false);
    }

    /// <summary>
    /// Buys one skill level for the chef in TempVal.m_objChef. The price is the city's config entry
    /// at the chef's current level; for example, Color at level 2 with a price of 8000 and money of
    /// 10000 leaves 2000 and level 3. When money is short it returns before SetSkill, so the panel
    /// is not refreshed.
    /// </summary>
    public void OnClickNewChefUp(GameObject obj)
    {
        m_mainCamera.PlayUp();
        Chef chef = TempVal.m_objChef.GetComponent<Chef>();
        NewChefUp chefUp = GameObject.Find(TempVal.m_objChef.transform.parent.parent.name + "/" + TempVal.m_objChef.transform.parent.name + "/" + "armatureName").GetComponent<NewChefUp>();
        if(chef == null || chefUp == null)
        {
            Debug.Log("OnClickNewChefUp:chef or chefUp is null");
            
            return;
        }

        string strName = obj.transform.parent.name;
        // The three name tests are separate ifs, but a button has only one parent, so at most one
        // of them runs.
        if (strName == "ItemColor")
        {
            // Here GameManager is looked up by object name on each access, while most other
            // handlers use GameManager._Instance.
            if (GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney < m_valueConfig.dtColor[GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName][chef.m_iLevelColor].ulPrice)
            {
                return;
            }
            GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney -= m_valueConfig.dtColor[GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName][chef.m_iLevelColor].ulPrice;
            chef.m_iLevelColor++;

        }
        if (strName == "ItemFlavor")
        {
            if (GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney < m_valueConfig.dtFlavor[GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName][chef.m_iLevelFlavor].ulPrice)
            {
                return;
            }
            GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney -= m_valueConfig.dtFlavor[GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName][chef.m_iLevelFlavor].ulPrice;
            chef.m_iLevelFlavor++;
        }
        if (strName == "ItemTaste")
        {
            if (GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney < m_valueConfig.dtTaste[GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName][chef.m_iLevelTaste].ulPrice)
            {
                return;
            }
            GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney -= m_valueConfig.dtTaste[GameObject.Find("Main Camera").GetComponent<MainCamera>()._CurrentCityName][chef.m_iLevelTaste].ulPrice;
            chef.m_iLevelTaste++;
        }
        
        chefUp.SetSkill();
        return;
    }

    /// <summary>
    /// Buys one food level for the chef in TempVal.m_objChef, using the same level-to-price mapping
    /// as SubForFoodUp: level 0 costs Level1UnlockPrice, up to level 3 costing Level4UnlockPrice,
    /// and level 4 or above costs 0. The price is truncated to ulong for the check and the charge.
    /// SetFood refreshes the panel only after a successful purchase.
    /// </summary>
    public void OnClickNewFoodUp(GameObject obj)
    {
        m_mainCamera.PlayUp();
        Chef chef = TempVal.m_objChef.GetComponent<Chef>();
        NewChefUp chefUp = GameObject.Find(TempVal.m_objChef.transform.parent.parent.name + "/" + TempVal.m_objChef.transform.parent.name + "/" + "armatureName").GetComponent<NewChefUp>();
        if(chef == null || chefUp == null)
        {
            Debug.Log("OnClickNewFoodUp:chef or chefUp is null");
           
            return;
        }
        string strName = obj.transform.parent.name;
        if (strName == "ItemBar1")
        {
            double dPrice = 0;
            switch (chef.m_levelFood1)
            {
                case 0:
                    dPrice = chef.m_food1.m_dLevel1UnlockPrice;
                    break;
                case 1:
                    dPrice = chef.m_food1.m_dLevel2UnlockPrice;
                    break;
                case 2:
                    dPrice = chef.m_food1.m_dLevel3UnlockPrice;
                    break;
                case 3:
                    dPrice = chef.m_food1.m_dLevel4UnlockPrice;
                    break;
            }
            if (GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney < (ulong)dPrice)
            {
                return;
            }
            GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney -= (ulong)dPrice;
            chef.m_levelFood1++;
        }
        // Bars 2 to 4 repeat the same block with their own level field and food.
        if (strName == "ItemBar2")
        {
            double dPrice = 0;
            switch (chef.m_levelFood2)
            {
                case 0:
                    dPrice = chef.m_food2.m_dLevel1UnlockPrice;
                    break;
                case 1:
                    dPrice = chef.m_food2.m_dLevel2UnlockPrice;
                    break;
                case 2:
                    dPrice = chef.m_food2.m_dLevel3UnlockPrice;
                    break;
                case 3:
                    dPrice = chef.m_food2.m_dLevel4UnlockPrice;
                    break;
            }
            if (GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney < (ulong)dPrice)
            {
                return;
            }
            GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney -= (ulong)dPrice;
            chef.m_levelFood2++;
        }
        if (strName == "ItemBar3")
        {
            double dPrice = 0;
            switch (chef.m_levelFood3)
            {
                case 0:
                    dPrice = chef.m_food3.m_dLevel1UnlockPrice;
                    break;
                case 1:
                    dPrice = chef.m_food3.m_dLevel2UnlockPrice;
                    break;
                case 2:
                    dPrice = chef.m_food3.m_dLevel3UnlockPrice;
                    break;
                case 3:
                    dPrice = chef.m_food3.m_dLevel4UnlockPrice;
                    break;
            }
            if (GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney < (ulong)dPrice)
            {
                return;
            }
            GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney -= (ulong)dPrice;
            chef.m_levelFood3++;
        }
        if (strName == "ItemBar4")
        {
            double dPrice = 0;
            switch (chef.m_levelFood4)
            {
                case 0:
                    dPrice = chef.m_food4.m_dLevel1UnlockPrice;
                    break;
                case 1:
                    dPrice = chef.m_food4.m_dLevel2UnlockPrice;
                    break;
                case 2:
                    dPrice = chef.m_food4.m_dLevel3UnlockPrice;
                    break;
                case 3:
                    dPrice = chef.m_food4.m_dLevel4UnlockPrice;
                    break;
            }
            if (GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney < (ulong)dPrice)
            {
                return;
            }
            GameObject.Find("GameManager").GetComponent<GameManager>().m_ulTotalMoney -= (ulong)dPrice;
            chef.m_levelFood4++;
        }
        chefUp.SetFood();
        return;
    }

    /// <summary>
    /// Grants what the last ad was for, according to m_iAdType. Value 0 starts the double-coin
    /// countdown, 1 the time-scale boost, 2 a mini-game, 3 the doubled offline reward, and 4 a
    /// wallet coin reward.
    /// </summary>
    public void BeginMiniAfterAd()
    {
        //倍数收益后
        if (m_iAdType == 0)
        {
            MultipleCoinAfterAd();
        }
        //武功后
        if (m_iAdType == 1)
        {
            SpeedUpForAd(false);
        }
        //变身后
        if (m_iAdType == 2)
        {
            // Delayed by 0.1 s before the transformation prefab is spawned; the cup-shuffle and
            // food-catch rounds take turns.
            Invoke(m_iGameType == 0 ? "ShowGameChange" : "ShowGameFat", 0.1f);
            m_iGameType = 1 - m_iGameType;
        }
        //翻倍
        if (m_iAdType == 3)
        {
            ProcessDouble();
        }
        //金币奖励
        if (m_iAdType == 4)
        {
            // A new wallet reward is created only when none is still on screen, so a second grant
            // during the animation is dropped.
            if (m_objReward == null)
            {
                CreateAniReward();
            }
        }
    }

    /// <summary>
    /// Android bridge objects created in InitData; m_jo is the current activity.
    /// </summary>
    AndroidJavaClass m_jc;
    AndroidJavaObject m_jo;
    
    /// <summary>
    /// 点击变身按钮
    /// </summary>
    public void OnFatHead()
    {
        // Both offers need a loaded video. Without one, the error hint is shown and the _Fat
        // button stays visible.
        if (m_jo == null)
        {
            print("m_jo is null");
            return;
        }

        //加载失败
        if (!m_jo.Call<bool>("IsVideoAdLoaded"))
        {
            SetErrorForAd();
            return;
        }

        m_bUserClick = true;
        m_bOpen = false;
        // m_iMiniType 1 is the speed-up face: the ad is shown at once, and BeginMiniAfterAd later
        // calls SpeedUpForAd(false).
        if (m_iMiniType == 1)
        {
            m_iAdType = 1;
            _Fat.SetActive(false);
            m_bOpen = false;
            ShowVideoAdForMini();
        }
        else if (m_iMiniType == 0)
        {
            // The transformation face first freezes the main scene. EnableForMini turns input and
            // colliders off and mutes the sound, the touch-layer flags are reset, the data is
            // saved and SceneParam.ulMiniTotalPrice is zeroed. m_bShowFat pauses the _Fat timer.
            m_iAdType = 2;
            m_bShowFat = true;
            _Fat.SetActive(false);
            EnableForMini(false);
            TouchLayer touchLayer = _TouchLayer.GetComponent<TouchLayer>();
            touchLayer.m_fTimeCount = 0;
            touchLayer.m_bCanMove = false;
            touchLayer.m_bDown = false;
            touchLayer.m_bCanChangeName = true;
            GameObject.Find("GameManager").GetComponent<GameManager>().SaveData(false);
            SceneParam.ulMiniTotalPrice = 0;
            bool bOpen = false;
            // When a side container is open, it is closed first and the ad waits one second, with
            // m_bOpen telling ShowVideoAdForMini to hide the main canvas at that point. With
            // nothing open, the canvas is hidden immediately.
            if (m_bSeatShown == true || m_bSpeedShown == true || m_bFoodShown == true) bOpen = true;
            m_bOpen = bOpen;
            ResumeRightBtns();  //取消右侧按钮状态       
            if (bOpen)
            {
                Invoke("ShowVideoAdForMini", 1);
            }
            else
            {
                _MainCanvas.SetActive(false);
                ShowVideoAdForMini();
            }
        }
    }

    /// <summary>
    /// Returns true only when a video was loaded and ShowVideoAd was called, and mirrors the result
    /// in m_bShowAd. Calls made through Invoke discard the return value.
    /// </summary>
    bool ShowVideoAdForMini()
    {
        if (m_jo == null)
        {
            SetErrorForAd();
            print("m_jo is null");
            return false;
        }

        // This is the deferred canvas hiding for the delayed path in OnFatHead. OnMultipleCoin and
        // OnDouble set m_bOpen to false before calling.
        if (m_bOpen) _MainCanvas.SetActive(false);

        m_bShowAd = false;
        if (m_jo.Call<bool>("IsVideoAdLoaded"))
        {   
            m_jo.Call("ShowVideoAd");
            m_bShowAd = true;
            return true;
        }
        else
        {
            m_bShowAd = false;
            return false;
        }
    }

    /// <summary>
    /// Spawns the GameChange prefab centred on the camera at z = -5 and keeps the instance in
    /// m_objGameChange. If the prefab is not found, nothing is spawned.
    /// </summary>
    private void ShowGameChange()
    {
        GameObject objGameChange = Resources.Load<GameObject>("Prefabs/GameChange");
        if (objGameChange != null)
        {
            Vector3 vPos = GameObject.FindGameObjectWithTag("MainCamera").transform.position;
            m_objGameChange = Instantiate(objGameChange, new Vector3(vPos.x, vPos.y, -5), Quaternion.identity);
        }
    }

    /// <summary>
    /// Same as ShowGameChange, for the GameFat prefab and m_objGameFat.
    /// </summary>
    private void ShowGameFat()
    {
        GameObject objGameFat = Resources.Load<GameObject>("Prefabs/GameFat");
        if (objGameFat != null)
        {
            Vector3 vPos = GameObject.FindGameObjectWithTag("MainCamera").transform.position;
            m_objGameFat = Instantiate(objGameFat, new Vector3(vPos.x, vPos.y, -5), Quaternion.identity);
        }
    }

    /// <summary>
    /// true ends the boost (time scale 1), and false starts it (time scale 2). Update ends a
    /// started boost after 50 real seconds; because its timers use unscaled time, that is 50
    /// seconds of wall-clock time, which is about 100 seconds of game time.
    /// </summary>
    void SpeedUpForAd(bool bResume)
    {
        if (bResume)
        {
            m_bQuicken = false;
            Time.timeScale = 1;
        }
        else
        {
            m_bQuicken = true;
            Time.timeScale = 2;
        }
    }

    /// <summary>
    /// 看完广告后，可获得倍数收益
    /// </summary>
    public void MultipleCoinAfterAd()
    {
        m_bEarnDouble = true;
        GameManager._Instance.m_fMulCoin = 2;
        m_bCountdownForCoin = true;
        m_iCoinTime = 3 * 60;   
        SceneParam.iAdCountdown = m_iCoinTime;
        int iMinute = m_iCoinTime / 60;
        int iSecond = m_iCoinTime % 60;
        GameObject.FindGameObjectWithTag("MulCountdown").GetComponent<Text>().text = iMinute.ToString().PadLeft(2, '0') + ":" + iSecond.ToString().PadLeft(2, '0');
    }

    /// <summary>
    /// 点击倍数收益按钮
    /// </summary>
    public void OnMultipleCoin()
    {
        // Clicks are ignored while a boost is already running.
        if (m_bEarnDouble) return;
        m_bUserClick = true;
        m_iAdType = 0;
        m_bOpen = false;
        if (!ShowVideoAdForMini())
        {
            SetErrorForAd();
            return;
        }
    }

    /// <summary>
    /// 倍数收益倒计时，并执行脚本里对应操作
    /// </summary>
    public void CountdownForCoin()
    {
        if (m_bCountdownForCoin)
        {
            m_fOneSecond += Time.unscaledDeltaTime;
            if (m_fOneSecond >= 1)
            {
                m_fOneSecond = 0;
                m_iCoinTime--;
                // The clamp keeps the label at 00:00 rather than showing a negative time.
                if (m_iCoinTime < 0) m_iCoinTime = 0;
                int iMinute = m_iCoinTime / 60;
                int iSecond = m_iCoinTime % 60;
                GameObject objCountdown = GameObject.FindGameObjectWithTag("MulCountdown");
                if (objCountdown != null) objCountdown.GetComponent<Text>().text = iMinute.ToString().PadLeft(2, '0') + ":" + iSecond.ToString().PadLeft(2, '0');
                SceneParam.iAdCountdown = m_iCoinTime;
                // At zero, the multiplier returns to 1, the countdown flags and reminder counters
                // reset, and the label goes back to its fixed text. Clearing m_bEarnDouble lets
                // OnMultipleCoin be used again.
                if (m_iCoinTime <= 0)
                {
                    GameManager._Instance.m_fMulCoin = 1;
                    _MulCountdown.SetActive(false);
                    SceneParam.iAdCountdown = m_iCoinTime;
                    m_bCountdownForCoin = false;
                    m_bEarnDouble = false;
                    m_tcDoubleCoin = 0;
                    m_tcDoubleCoinHide = 0;
                    GameObject.FindGameObjectWithTag("MulCountdown").GetComponent<Text>().text = "双倍收益";
                }
            }
        }
    }

    /// <summary>
    /// Same as OnDlgOfflineRewardsClose: the reward is paid once, rounded up, and the scene is
    /// unblocked.
    /// </summary>
    public void OnNormal()
    {
        m_mainCamera.PlayClose();
        double dOfflineRewards = System.Math.Ceiling(GameManager._Instance.GetOfflineRewards());
        GameManager._Instance.m_ulTotalMoney += (ulong)dOfflineRewards;
        EnableChefLock(true);
        EnableChefUp(true);
        _DlgOfflineRewards.SetActive(false);
        _TouchLayer.SetActive(true);
    }

    /// <summary>
    /// 加载并显示激励视频
    /// </summary>
    void LoadAdForDouble()
    {
        if(!ShowVideoAdForMini())
        {
            SetErrorForAd();
            return;
        }


    }

    /// <summary>
    /// Pays the offline reward, doubled when the last ShowVideoAdForMini call started a video. The
    /// value is rounded up, cast, then doubled, so 1234.2 becomes 1235 and 2470 is added.
    /// </summary>
    void ProcessDouble()
    {
        m_mainCamera.PlayClose();
        double dOfflineRewards = System.Math.Ceiling(GameManager._Instance.GetOfflineRewards());
      
        if (m_bShowAd)
        {
            GameManager._Instance.m_ulTotalMoney += (ulong)dOfflineRewards * 2;
        }
        else
        {
            GameManager._Instance.m_ulTotalMoney += (ulong)dOfflineRewards;
        }

        EnableChefLock(true);
        EnableChefUp(true);
        _DlgOfflineRewards.SetActive(false);
        _TouchLayer.SetActive(true);
        return;
    }
    
    /// <summary>
    /// Requests the ad for the doubled offline reward. If no video is ready, LoadAdForDouble
    /// retries once after 3 seconds.
    /// </summary>
    public void OnDouble()
    {
        m_iAdType = 3;
        m_bOpen = false;
        if (!ShowVideoAdForMini())
        {
            Invoke("LoadAdForDouble", 3);
        }
    }

    /// <summary>
    /// 打开速度容器
    /// </summary>
    public void OpenSpeedBtn(bool bOpen)
    {
        m_bSpeedShown = bOpen;
        m_aniSpeed.SetBool("bShowSpeedContainer", bOpen);
    }

    /// <summary>
    /// 打开座椅容器
    /// </summary>
    public void OpenSeatBtn(bool bOpen)
    {
        m_bSeatShown = bOpen;
        m_aniSeat.SetBool("bShowSeatContainer", bOpen);
    }

    /// <summary>
    /// 打开菜谱容器
    /// </summary>
    public void OpenFoodBtn(bool bOpen)
    {
        m_bFoodShown = bOpen;
        m_aniFood.SetBool("bFoodShow", bOpen);
    }

    /// <summary>
    /// Guide objects. SetGuide shows _DisGuide while it sets up a step, and DisDisGuide hides it.
    /// _GuideDialog carries the hint text, and m_guideFocus is the image SetGuide picks for
    /// SetCircle to highlight.
    /// </summary>
    public GameObject _DisGuide;
    public GameObject _GuideDialogText;
    public GameObject _GuideDialog;
    public Image _ImgSpeed;
    public Image _ImgSeat;
    public Image _ImgFood;
    public Image m_guideFocus;

    /// <summary>
    /// Applies a tutorial step. Past the last step, it hides the guide objects and re-enables the
    /// touch layer unless the food dialog is active. Otherwise it closes the side containers,
    /// disables touch and picks the focus image for the step.
    /// </summary>
    public void SetGuide(int iGuide)
    {
        if(iGuide > GameManager._Instance.m_iTotalGuide)
        {
            _DisGuide.SetActive(false);
            _GuideDialog.SetActive(false);
            GameManager._Instance._DisGuideForMain.SetActive(false);
            // GameObject.Find only sees active objects, so this returns null whenever the food
            // dialog is inactive.
            if (GameObject.Find("DlgFoodUpgrade") == null) _TouchLayer.SetActive(true);
            return;
        }

        _GuideDialog.SetActive(false);
        _Guide.SetActive(false);
        ResumeRightBtns();  //取消右侧按钮状态       
        
        _DisGuide.SetActive(true);
        _TouchLayer.SetActive(false);

        // Steps 0 to 2 open the container whose button they highlight. Step 6 advances m_iGuide by
        // itself and hides the guide objects.
        switch (iGuide)
        {
            case 0:
                m_guideFocus = _ImgSpeed;
                OpenSpeedBtn(true);
                break;
            case 1:
                m_guideFocus = _ImgSeat;
                OpenSeatBtn(true);
                break;
            case 2:
                m_guideFocus = GameObject.Find("FoodContainer/BtnUnlock").GetComponent<Image>();
                OpenFoodBtn(true);
                break;
            case 3:
                m_guideFocus = _ImgFood;
                break;
            case 4:
                m_guideFocus = GameObject.Find("DlgFoodUpgrade/ImgRight").GetComponent<Image>();
                break;
            case 5:
                m_guideFocus = GameObject.Find("DlgFoodUpgrade/ImgLeft").GetComponent<Image>();
                break;
            case 6:
                GameManager._Instance.m_iGuide++;
                _DisGuide.SetActive(false);
                _GuideDialog.SetActive(false);
                GameManager._Instance._DisGuideForMain.SetActive(false);
                break;
        }

        // Steps 0 to 2 wait one second before SetCircle runs, and later steps run it at once.
        // SetCircle reads GameManager._Instance.m_iGuide, which equals iGuide for the callers
        // here, because each passes the counter's current value.
        if(iGuide < GameManager._Instance.m_iTotalGuide)
        {
            if (iGuide == 0 || iGuide == 1 || iGuide == 2)
            {
                Invoke("SetCircle", 1);
            }
            else
            {
                SetCircle();
            }
        }
        
    }

    /// <summary>
    /// Shows the hint and the highlight for the current step. The dialog is placed 300 units left
    /// of and 200 above the focused element, except at step 5, where it goes 320 right of and 180
    /// above the left arrow.
    /// </summary>
    private void SetCircle()
    {
        _Guide.SetActive(true);
        string strText = "";
        Vector3 vPos = Vector3.zero;
        _GuideDialog.SetActive(true);
        switch (GameManager._Instance.m_iGuide)
        {
            case 0:
                strText = "点击升级速度";
                vPos = new Vector3(_ImgSpeed.transform.position.x -300, _ImgSpeed.transform.position.y + 200, _ImgSpeed.transform.position.z);
                break;
            case 1:
                strText = "点击添加座位";
                vPos = new Vector3(_ImgSeat.transform.position.x - 300 , _ImgSeat.transform.position.y + 200, _ImgSeat.transform.position.z);
                break;
            case 2:
                strText = "点击解锁菜品";
                GameObject objUnlock = GameObject.Find("FoodContainer/BtnUnlock");
                vPos = new Vector3(objUnlock.transform.position.x - 300 , objUnlock.transform.position.y + 200, objUnlock.transform.position.z);
                break;
            case 3:
                strText = "点击解锁、升级菜品";
                vPos = new Vector3(_ImgFood.transform.position.x - 300 , _ImgFood.transform.position.y + 200, _ImgSeat.transform.position.z);
                break;
            case 4:
                strText = "点击向右翻页";
                GameObject rightArrow = GameObject.Find("DlgFoodUpgrade/ImgRight");
                vPos = new Vector3(rightArrow.transform.position.x - 300, rightArrow.transform.position.y + 200, rightArrow.transform.position.z);
                break;
            case 5:
                // Step 5 turns the dialog 180 degrees about y to mirror it, and turns its text
                // back the same way so it still reads normally. Each run of this case adds another
                // 180 degrees.
                GameObject.Find("GuideDialog").GetComponent<RectTransform>().Rotate(new Vector3(0, 180, 0));
                GameObject.Find("GuideDialog/Text").GetComponent<RectTransform>().Rotate(new Vector3(0, 180, 0));
                strText = "点击向左翻页";
                GameObject leftArrow = GameObject.Find("DlgFoodUpgrade/ImgLeft");
                vPos = new Vector3(leftArrow.transform.position.x + 320, leftArrow.transform.position.y+ 180 , leftArrow.transform.position.z);
                break;
        }
        _GuideDialogText.GetComponent<Text>().text = strText;
        _GuideDialog.transform.position = vPos;
        // The highlight is handed to CircleShaderController, and only then is the _DisGuide cover
        // removed.
        _Guide.GetComponent<CircleShaderController>().SetGuideFocus(m_guideFocus);
        DisDisGuide();
    }

    /// <summary>
    /// Hides the cover that SetGuide showed. For steps 0 to 2, the cover stays up during the
    /// one-second Invoke before SetCircle.
    /// </summary>
    private void DisDisGuide()
    {
        _DisGuide.SetActive(false);
    }

    /// <summary>
    /// 关闭左侧广告提示功能
    /// </summary>
    public void StopLeftAdReminder()
    {
        m_aniLeftAd.SetBool("bLeftAdReminder", false);
    }

    /// <summary>
    /// Requests the ad for the wallet coin reward (type 4). Without a loaded video, the error hint
    /// is shown.
    /// </summary>
    public void OnClickWallet()
    {
        m_bUserClick = true;
        m_iAdType = 4;
        if (!ShowVideoAdForMini())
        {
            SetErrorForAd();
            return;
        }
    }

    /// <summary>
    /// Wallet reward state. m_dTip is the amount, the three flags run the enlarge, shrink and move
    /// stages, and textMesh caches the reward's TextMeshPro.
    /// </summary>
    private double m_dTip;
    private GameObject m_objReward;
    private bool m_bRewardEnlarge;
    private bool m_bRewardLessen;
    private bool m_bRewardMove;
    private TextMeshPro textMesh;

    /// <summary>
    /// Creates the flying wallet reward. The amount is the square of the unlocked city count times
    /// a random integer from 1000 to 5999, since the int overload of Random.Range excludes its
    /// maximum. With 3 cities and a roll of 2500, the amount is 9 × 2500 = 22500.
    /// </summary>
    private void CreateAniReward()
    {
        m_dTip = SceneParam.iUnlockCityNumber * SceneParam.iUnlockCityNumber * Random.Range(1000, 6000);
        GameObject objRes = Resources.Load<GameObject>("Prefabs/WalletReward");
        if (objRes)
        {
            Vector3 vPos = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, -6);
            m_objReward = Instantiate(objRes, vPos, Quaternion.identity);
            if (m_objReward)
            {
                m_objReward.GetComponentInChildren<TextMeshPro>().text = "<size=10>+</size>" + Comm.ConvertToUnit(m_dTip);

                // Setting m_bRewardEnlarge starts the animation chain that AniReward advances each
                // frame.
                m_bRewardEnlarge = true;
            }
            else
            {
                print("m_objReward is null");
            }
        }
        else
        {
            print("objRes is null");
        }
    }

    /// <summary>
    /// 奖励扩大
    /// </summary>
    private void RewardEnlarge()
    {
        // Grows the text by 3 points per frame, not per second, until it reaches 15. It then waits
        // one second before SetToTotal starts the move and shrink stages. A text starting at 6
        // would take three frames: 9, 12, 15.
        if (m_bRewardEnlarge)
        {
            // The !textMesh test uses Unity's overloaded null check. After an earlier reward
            // object has been destroyed, the cached component counts as missing, so the new
            // reward's text is fetched.
            if (!textMesh) textMesh = m_objReward.GetComponentInChildren<TextMeshPro>();
            textMesh.fontSize += 3;
            if (textMesh.fontSize >= 15)
            {
                m_bRewardEnlarge = false;
                Invoke("SetToTotal", 1);
            }
        }
    }

    private void SetToTotal()
    {
        m_bRewardMove = true;
        m_bRewardLessen = true;
    }

    /// <summary>
    /// 奖励减小
    /// </summary>
    private void RewardLessen()
    {
        if (m_bRewardLessen)
        {
            if (!m_objReward)
            {
                print("m_objReward is null");
                return;
            }
            if (!textMesh) textMesh = m_objReward.GetComponentInChildren<TextMeshPro>();
            // Shrinks the text by 3 points per frame while the reward flies, stopping at 8 or
            // below; from 15 the steps are 12, 9, 6.
            textMesh.fontSize -= 3;
            if (textMesh.fontSize <= 8)
            {
                m_bRewardLessen = false;
            }
        }
    }

    /// <summary>
    /// 奖励移动
    /// </summary>
    private void RewardMove()
    {
        if (m_bRewardMove)
        {
            // The target is the total-money text's position passed through ScreenToWorldPoint, so
            // it is treated as a screen point. Each frame the reward moves m_fMoveSpeed × unscaled
            // delta along the normalized direction. Within 2 units it is destroyed, the tip sound
            // plays and the total-money pulse starts.
            m_objReward.transform.Translate((Camera.main.ScreenToWorldPoint(m_tfTotalMoney.position) - m_objReward.transform.position).normalized * Time.unscaledDeltaTime * m_fMoveSpeed);
            if (Vector3.Distance(Camera.main.ScreenToWorldPoint(m_tfTotalMoney.position), m_objReward.transform.position) <= 2.0f)
            {
                m_bRewardMove = false;
                m_bCanAni = true;
                if(m_objReward) Destroy(m_objReward);
                Camera.main.GetComponent<MainCamera>().PlayTip();
            }
        }
    }

    private bool m_bCanAni;
    private bool m_bResume;
    /// <summary>
    /// 总金额文本闪烁变化
    /// </summary>
    private void AniTotalMoney()
    {
        // Pulses the total-money text. It shrinks by 5 per frame until it is 15 or less, then
        // grows by 5 until it reaches 30, where it is pinned to 30. The reward is added to the
        // money and shown only at the end of the pulse.
        if (m_bCanAni)
        {
            if (m_bResume)
            {
                m_text.fontSize += 5;
                if(m_text.fontSize >= 30)
                {
                    m_text.fontSize = 30;
                    m_bCanAni = false;
                    GameManager._Instance.m_ulTotalMoney += (ulong)m_dTip;
                    GameManager._Instance.ShowTotalMoney();
                }
            }
            else
            {
                m_text.fontSize -= 5;
                if (m_text.fontSize <= 15) m_bResume = true;
            }
        }
    }

    /// <summary>
    /// Each stage is guarded by its own flag, so calling all four every frame advances only the
    /// stages currently switched on.
    /// </summary>
    void AniReward()
    {
        RewardEnlarge();
        RewardLessen();
        RewardMove();
        AniTotalMoney();
    }

    float m_tcError;
    private bool m_bCanShowErrorForAd;
    public GameObject _ErrorForAd;

    /// <summary>
    /// Runs every frame from Update and hides the hint 3 real seconds after SetErrorForAd last
    /// reset the timer.
    /// </summary>
    void ShowErrorForAd()
    {
        m_tcError += Time.unscaledDeltaTime;
        if(m_tcError >= 3)
        {
            m_tcError = 0;
            m_bCanShowErrorForAd = false;
            _ErrorForAd.SetActive(false);
        }
    }

    /// <summary>
    /// Showing the hint restarts its 3-second timer, so repeated failures keep it visible.
    /// </summary>
    void SetErrorForAd()
    {
        _ErrorForAd.SetActive(true);
        m_bCanShowErrorForAd = true;
        m_tcError = 0;
    }

    /// <summary>
    /// Shows the banner through the activity object when one is loaded. Otherwise the error hint
    /// appears.
    /// </summary>
    void ShowBannerAd()
    {
        if (m_jo == null)
        {
            SetErrorForAd();
            print("m_jo is null");
            return;
        }
        if (m_jo.Call<bool>("IsBannerAdLoaded") == false)
        {
            SetErrorForAd();
            return;
        }
        m_jo.Call("ShowBannerAd");
    }

    /// <summary>
    /// Reports whether scene clicks should be handled. It returns false while any of the listed
    /// dialogs is active by its own flag (activeSelf), whatever the state of its parents.
    /// </summary>
    public bool CanClick()
    {
        if(_DlgSetting.activeSelf || _DlgOfflineRewards.activeSelf||
            _DlgQuit.activeSelf || _DlgChefUnlocked.activeSelf ||
            _DlgChefUpgrade.activeSelf || _DlgQuit.activeSelf || _DlgAdv.activeSelf)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
}
