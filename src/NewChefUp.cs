/*
 * Opens and fills the upgrade panel for one chef when its object is clicked. Once the guide
 * counter has reached its total, a press and release at the same screen point activates the panel,
 * looks up its UI elements by hierarchy path and fills it. SetSkill reads the chef's color, flavor
 * and taste levels and shows one button state per row, priced from GameManager's value tables.
 * SetFood then fills four food rows, which open strictly one after another. SetSkill must run
 * before SetFood, because it stores the chef object in TempVal.m_objChef, which SetFood reads. The
 * city and chef are taken from the names of this object's grandparent and parent.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity sends OnMouseDown and OnMouseUp only when this object has a collider, so the component
/// needs one to react to clicks.
/// </summary>
public class NewChefUp : MonoBehaviour 
{
    #region Variables
    /// <summary>
    /// The upgrade panel that ShowDlg activates. Start fills it from UIManager, and it is hidden
    /// from the Inspector.
    /// </summary>
    [HideInInspector]
    public GameObject _SinglePanelSkill;

    /// <summary>
    /// Name of this object's grandparent. It is the first key into the dtColor, dtFlavor and
    /// dtTaste tables and the first segment of the eye lookup path.
    /// </summary>
    private string m_strCity;
    /// <summary>
    /// Name of this object's parent. It selects the chef photo and forms the second segment of the
    /// eye lookup path.
    /// </summary>
    private string m_strChef;

    /// <summary>
    /// Chef component found on the eye object in SetSkill. It holds the color, flavor and taste
    /// levels that drive the skill rows.
    /// </summary>
    private Chef m_chef;
    /// <summary>
    /// Found by name in InitData. SetSkill and SetFood read m_ulTotalMoney and m_valueConfig from
    /// it.
    /// </summary>
    private GameManager m_gameManager;

    //skill container
    private GameObject m_Photo;
    private GameObject m_Name;

    /// <summary>
    /// Each of the three skill rows (color, flavor, taste) has the same set of elements. These are
    /// an upgrade button with its price label, a slider with a percentage label, an unlock button
    /// with its price label, a finish button, a locked button and a disabled overlay.
    /// </summary>
    private GameObject m_colorBtnUpgrade;
    private GameObject m_colorTxtPriceUp;

    private GameObject m_colorSlider;
    private GameObject m_colorTxtVal;

    private GameObject m_colorBtnUnlocked;
    private GameObject m_colorTxtPriceUnlock;

    private GameObject m_colorBtnFinish;

    private GameObject m_colorBtnLocked;

    private GameObject m_colorBtnDisabled;

    private GameObject m_flavorBtnUpgrade;
    private GameObject m_flavorTxtPriceUp;

    private GameObject m_flavorSlider;
    private GameObject m_flavorTxtVal;

    private GameObject m_flavorBtnUnlocked;
    private GameObject m_flavorTxtPriceUnlock;

    private GameObject m_flavorBtnFinish;

    private GameObject m_flavorBtnLocked;

    private GameObject m_flavorBtnDisabled;

    private GameObject m_tasteBtnUpgrade;
    private GameObject m_tasteTxtPriceUp;

    private GameObject m_tasteSlider;
    private GameObject m_tasteTxtVal;

    private GameObject m_tasteBtnUnlocked;
    private GameObject m_tasteTxtPriceUnlock;

    private GameObject m_tasteBtnFinish;

    private GameObject m_tasteBtnLocked;

    private GameObject m_tasteBtnDisabled;

    //food
    private GameObject m_itemBar1;
    private GameObject m_itemBar2;
    private GameObject m_itemBar3;
    private GameObject m_itemBar4;

    /// <summary>
    /// Each food row keeps the same twelve references. The last one, the DisBar, lies directly
    /// under PanelFood rather than inside its ItemBar.
    /// </summary>
    private GameObject m_item1FoodImg;
    private GameObject m_item1FoodName;
    private GameObject m_item1BtnLocked;
    private GameObject m_item1TxtPrice;
    private GameObject m_item1Number;
    private GameObject m_item1BtnUnlocked;
    private GameObject m_item1TxtPriceUnlocked;
    private GameObject m_item1BtnUp;
    private GameObject m_item1TxtPriceUp;
    private GameObject m_item1BtnFinish;
    private GameObject m_item1BtnDis;
    private GameObject m_item1DisBar1;

    private GameObject m_item2FoodImg;
    private GameObject m_item2FoodName;
    private GameObject m_item2BtnLocked;
    private GameObject m_item2TxtPrice;
    private GameObject m_item2Number;
    private GameObject m_item2BtnUnlocked;
    private GameObject m_item2TxtPriceUnlocked;
    private GameObject m_item2BtnUp;
    private GameObject m_item2TxtPriceUp;
    private GameObject m_item2BtnFinish;
    private GameObject m_item2BtnDis;
    private GameObject m_item2DisBar2;

    private GameObject m_item3FoodImg;
    private GameObject m_item3FoodName;
    private GameObject m_item3BtnLocked;
    private GameObject m_item3TxtPrice;
    private GameObject m_item3Number;
    private GameObject m_item3BtnUnlocked;
    private GameObject m_item3TxtPriceUnlocked;
    private GameObject m_item3BtnUp;
    private GameObject m_item3TxtPriceUp;
    private GameObject m_item3BtnFinish;
    private GameObject m_item3BtnDis;
    private GameObject m_item3DisBar3;

    private GameObject m_item4FoodImg;
    private GameObject m_item4FoodName;
    private GameObject m_item4BtnLocked;
    private GameObject m_item4TxtPrice;
    private GameObject m_item4Number;
    private GameObject m_item4BtnUnlocked;
    private GameObject m_item4TxtPriceUnlocked;
    private GameObject m_item4BtnUp;
    private GameObject m_item4TxtPriceUp;
    private GameObject m_item4BtnFinish;
    private GameObject m_item4BtnDis;
    private GameObject m_item4DisBar4;
    #endregion

    [HideInInspector]
    public bool m_bRight;

    /// <summary>
    /// Pointer position recorded on press. OnMouseUp compares it with the release position to tell
    /// a click from a drag.
    /// </summary>
    Vector3 m_vt3Pos;

    void Start () 
    {
        // ShowDlg relies on this reference to activate the panel, since GameObject.Find cannot
        // return an object while it is inactive.
        _SinglePanelSkill = GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>()._SinglePanelSkill;
    }
    void Update () 
    {       
    }

    //SelectChef
    public void OnMouseDown()
    {
        // While m_iGuide is below m_iTotalGuide, presses on the chef are ignored and no position
        // is recorded.
        if(GameManager._Instance.m_iGuide < GameManager._Instance.m_iTotalGuide)
        {
            return;
        }
        // A press is also ignored when UIManager reports that clicks are not currently allowed.
        if(!GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>().CanClick())
        {
            return;
        }
        m_vt3Pos = Input.mousePosition;
    }
    public void OnMouseUp()
    {
        // The same guide check as on press, so no release can open the panel before the guide
        // count is reached.
        if(GameManager._Instance.m_iGuide < GameManager._Instance.m_iTotalGuide)
        {
            return;
        }
        // Input.mousePosition is in pixels, so the 0.2 limit means the release must land on
        // essentially the same point. For example, a press at (100, 200) and a release at (101,
        // 200) are 1 apart, and the panel stays closed.
        if(Vector3.Distance(Input.mousePosition, m_vt3Pos) < 0.2f)
        {
            GameObject.Find("UIManager").GetComponent<UIManager>()._TouchLayer.SetActive(false);
            ShowDlg();
        }
    }

    /// <summary>
    /// Must run after the panel is active. Every lookup in InitSkill and InitFood uses
    /// GameObject.Find, which ignores inactive objects.
    /// </summary>
    void InitData()
    {
        // Found first, because SetSkill and SetFood read money and price tables through this
        // reference.
        m_gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        InitSkill();
        InitFood();
    }

    void InitFood()
    {
        // The references are looked up again each time the panel opens. Each path must resolve to
        // an active object at that moment, or the field becomes null and later SetActive calls on
        // it throw.
        m_itemBar1 = GameObject.Find("PanelFood/ItemBar1");
        m_itemBar2 = GameObject.Find("PanelFood/ItemBar2");
        m_itemBar3 = GameObject.Find("PanelFood/ItemBar3");
        m_itemBar4 = GameObject.Find("PanelFood/ItemBar4");

        //1
        string strName = "PanelFood/ItemBar1";
        m_item1FoodImg = GameObject.Find(strName + "/FoodImg");
        m_item1FoodName = GameObject.Find(strName + "/FoodName");

        m_item1BtnLocked = GameObject.Find(strName + "/BtnLocked");
        // The row-level price label, filled with the food's unit price. It is separate from the
        // price label nested inside BtnUnlocked below.
        m_item1TxtPrice = GameObject.Find(strName + "/TxtPrice");

        m_item1Number = GameObject.Find(strName + "/Number");

        m_item1BtnUnlocked = GameObject.Find(strName + "/BtnUnlocked");
        // The price label inside the unlock button, which shows the cost of reaching level 1.
        m_item1TxtPriceUnlocked = GameObject.Find(strName + "/BtnUnlocked/TxtPrice");

        m_item1BtnUp = GameObject.Find(strName + "/BtnUp");
        // The price label inside the upgrade button, which shows the cost of the next food level.
        m_item1TxtPriceUp = GameObject.Find(strName + "/BtnUp/TxtPrice");

        m_item1BtnFinish = GameObject.Find(strName + "/BtnFinish");
        m_item1BtnDis = GameObject.Find(strName + "/BtnDis");

        // Lock bar for row 1, found directly under PanelFood rather than under ItemBar1.
        m_item1DisBar1 = GameObject.Find("PanelFood/DisBar1");

        //2
        strName = "PanelFood/ItemBar2";
        m_item2FoodImg = GameObject.Find(strName + "/FoodImg");
        m_item2FoodName = GameObject.Find(strName + "/FoodName");

        m_item2BtnLocked = GameObject.Find(strName + "/BtnLocked");
        m_item2TxtPrice = GameObject.Find(strName + "/TxtPrice");

        m_item2Number = GameObject.Find(strName + "/Number");

        m_item2BtnUnlocked = GameObject.Find(strName + "/BtnUnlocked");
        m_item2TxtPriceUnlocked = GameObject.Find(strName + "/BtnUnlocked/TxtPrice");

        m_item2BtnUp = GameObject.Find(strName + "/BtnUp");
        m_item2TxtPriceUp = GameObject.Find(strName + "/BtnUp/TxtPrice");

        m_item2BtnFinish = GameObject.Find(strName + "/BtnFinish");
        m_item2BtnDis = GameObject.Find(strName + "/BtnDis");

        m_item2DisBar2 = GameObject.Find("PanelFood/DisBar2");

        //3
        strName = "PanelFood/ItemBar3";
        m_item3FoodImg = GameObject.Find(strName + "/FoodImg");
        m_item3FoodName = GameObject.Find(strName + "/FoodName");

        m_item3BtnLocked = GameObject.Find(strName + "/BtnLocked");
        m_item3TxtPrice = GameObject.Find(strName + "/TxtPrice");

        m_item3Number = GameObject.Find(strName + "/Number");

        m_item3BtnUnlocked = GameObject.Find(strName + "/BtnUnlocked");
        m_item3TxtPriceUnlocked = GameObject.Find(strName + "/BtnUnlocked/TxtPrice");

        m_item3BtnUp = GameObject.Find(strName + "/BtnUp");
        m_item3TxtPriceUp = GameObject.Find(strName + "/BtnUp/TxtPrice");

        m_item3BtnFinish = GameObject.Find(strName + "/BtnFinish");
        m_item3BtnDis = GameObject.Find(strName + "/BtnDis");

        m_item3DisBar3 = GameObject.Find("PanelFood/DisBar3");

        //4
        strName = "PanelFood/ItemBar4";
        m_item4FoodImg = GameObject.Find(strName + "/FoodImg");
        m_item4FoodName = GameObject.Find(strName + "/FoodName");

        m_item4BtnLocked = GameObject.Find(strName + "/BtnLocked");
        m_item4TxtPrice = GameObject.Find(strName + "/TxtPrice");

        m_item4Number = GameObject.Find(strName + "/Number");

        m_item4BtnUnlocked = GameObject.Find(strName + "/BtnUnlocked");
        m_item4TxtPriceUnlocked = GameObject.Find(strName + "/BtnUnlocked/TxtPrice");

        m_item4BtnUp = GameObject.Find(strName + "/BtnUp");
        m_item4TxtPriceUp = GameObject.Find(strName + "/BtnUp/TxtPrice");

        m_item4BtnFinish = GameObject.Find(strName + "/BtnFinish");
        m_item4BtnDis = GameObject.Find(strName + "/BtnDis");

        m_item4DisBar4 = GameObject.Find("PanelFood/DisBar4");
    }

    /// <summary>
    /// Sets every button, the row price label and the lock bar of all four rows to bShow. Image,
    /// name and count labels are left alone. SetFood calls this with false and then turns back on
    /// only the elements that apply.
    /// </summary>
    public void ResetFood(bool bShow)
    {
        //1
        m_item1BtnLocked.SetActive(bShow);
        m_item1TxtPrice.SetActive(bShow);

        m_item1BtnUnlocked.SetActive(bShow);

        m_item1BtnUp.SetActive(bShow);

        m_item1BtnFinish.SetActive(bShow);
        m_item1BtnDis.SetActive(bShow);

        m_item1DisBar1.SetActive(bShow);
        //2
        m_item2BtnLocked.SetActive(bShow);
        m_item2TxtPrice.SetActive(bShow);

        m_item2BtnUnlocked.SetActive(bShow);

        m_item2BtnUp.SetActive(bShow);

        m_item2BtnFinish.SetActive(bShow);
        m_item2BtnDis.SetActive(bShow);

        m_item2DisBar2.SetActive(bShow);

        //3
        m_item3BtnLocked.SetActive(bShow);
        m_item3TxtPrice.SetActive(bShow);

        m_item3BtnUnlocked.SetActive(bShow);

        m_item3BtnUp.SetActive(bShow);

        m_item3BtnFinish.SetActive(bShow);
        m_item3BtnDis.SetActive(bShow);

        m_item3DisBar3.SetActive(bShow);

        //4
        m_item4BtnLocked.SetActive(bShow);
        m_item4TxtPrice.SetActive(bShow);

        m_item4BtnUnlocked.SetActive(bShow);

        m_item4BtnUp.SetActive(bShow);

        m_item4BtnFinish.SetActive(bShow);
        m_item4BtnDis.SetActive(bShow);

        m_item4DisBar4.SetActive(bShow);
    }

    void InitSkill()
    {
        // Expects the hierarchy city/chef/this object. Both names are read at each open, so moving
        // the object under another parent changes which tables and eye are used.
        m_strCity = transform.parent.parent.name;
        m_strChef = transform.parent.name;

        // Photo gets a sprite in SetSkill. Name is looked up here, but no shown method writes to
        // it.
        m_Photo = GameObject.Find("SinglePanelSkill/PanelSkillContainer/Photo");
        m_Name = GameObject.Find("SinglePanelSkill/PanelSkillContainer/Name");

        //color
        string strColor = "SinglePanelSkill/PanelSkillContainer/ItemColor";
        // Every ItemColor path must find an active object, as with the food rows.
        m_colorBtnUpgrade = GameObject.Find(strColor + "/BtnUpgrade");
        m_colorTxtPriceUp = GameObject.Find(strColor + "/BtnUpgrade/TxtPrice");

        m_colorSlider = GameObject.Find(strColor + "/Slider");
        m_colorTxtVal = GameObject.Find(strColor + "/TxtVal");

        m_colorBtnUnlocked = GameObject.Find(strColor + "/BtnUnlocked");
        m_colorTxtPriceUnlock = GameObject.Find(strColor+ "/BtnUnlocked/TxtPrice");

        m_colorBtnFinish = GameObject.Find(strColor + "/BtnFinish");

        m_colorBtnLocked = GameObject.Find(strColor + "/BtnLocked");

        m_colorBtnDisabled = GameObject.Find(strColor + "/BtnDisabled");

        //flavor
        string strFlavor = "SinglePanelSkill/PanelSkillContainer/ItemFlavor";
        m_flavorBtnUpgrade = GameObject.Find(strFlavor + "/BtnUpgrade");
        m_flavorTxtPriceUp = GameObject.Find(strFlavor + "/BtnUpgrade/TxtPrice");

        m_flavorSlider = GameObject.Find(strFlavor + "/Slider");
        m_flavorTxtVal = GameObject.Find(strFlavor + "/TxtVal");

        m_flavorBtnUnlocked = GameObject.Find(strFlavor + "/BtnUnlocked");
        m_flavorTxtPriceUnlock = GameObject.Find(strFlavor + "/BtnUnlocked/TxtPrice");

        m_flavorBtnFinish = GameObject.Find(strFlavor + "/BtnFinish");

        m_flavorBtnLocked = GameObject.Find(strFlavor + "/BtnLocked");

        m_flavorBtnDisabled = GameObject.Find(strFlavor + "/BtnDisabled");

        //taste
        string strTaste = "SinglePanelSkill/PanelSkillContainer/ItemTaste";
        m_tasteBtnUpgrade = GameObject.Find(strTaste + "/BtnUpgrade");
        m_tasteTxtPriceUp = GameObject.Find(strTaste + "/BtnUpgrade/TxtPrice");

        m_tasteSlider = GameObject.Find(strTaste + "/Slider");
        m_tasteTxtVal = GameObject.Find(strTaste + "/TxtVal");

        m_tasteBtnUnlocked = GameObject.Find(strTaste + "/BtnUnlocked");
        m_tasteTxtPriceUnlock = GameObject.Find(strTaste + "/BtnUnlocked/TxtPrice");

        m_tasteBtnFinish = GameObject.Find(strTaste + "/BtnFinish");

        m_tasteBtnLocked = GameObject.Find(strTaste + "/BtnLocked");

        m_tasteBtnDisabled = GameObject.Find(strTaste + "/BtnDisabled");
    }
    /// <summary>
    /// Buttons follow bShow. Sliders and percentage labels are reset to 0 whatever bShow is, so a
    /// row with no chef shows 0%.
    /// </summary>
    public void ResetSkill(bool bShow)
    {
        m_colorBtnUpgrade.SetActive(bShow);
        m_colorSlider.GetComponent<Slider>().value = 0f;
        m_colorTxtVal.GetComponent<Text>().text = "0%";

        m_colorBtnUnlocked.SetActive(bShow);

        m_colorBtnFinish.SetActive(bShow);

        m_colorBtnLocked.SetActive(bShow);

        m_colorBtnDisabled.SetActive(bShow);

        m_flavorBtnUpgrade.SetActive(bShow);
        m_flavorSlider.GetComponent<Slider>().value = 0f;
        m_flavorTxtVal.GetComponent<Text>().text = "0%";

        m_flavorBtnUnlocked.SetActive(bShow);

        m_flavorBtnFinish.SetActive(bShow);

        m_flavorBtnLocked.SetActive(bShow);

        m_flavorBtnDisabled.SetActive(bShow);

        m_tasteBtnUpgrade.SetActive(bShow);
        m_tasteSlider.GetComponent<Slider>().value = 0f;
        m_tasteTxtVal.GetComponent<Text>().text = "0%";

        m_tasteBtnUnlocked.SetActive(bShow);

        m_tasteBtnFinish.SetActive(bShow);

        m_tasteBtnLocked.SetActive(bShow);

        m_tasteBtnDisabled.SetActive(bShow);
    }
    /// <summary>
    /// Clears all three skill rows, sets the photo, finds the chef and shows one state per row from
    /// its level. The state is unlock at level 0, finish at level 10 and upgrade from 1 to 9, with
    /// a disabled overlay when money is short.
    /// </summary>
    public void SetSkill()
    {
        // Hiding everything first lets the branches below turn on just the buttons that apply, so
        // states from an earlier chef do not remain visible.
        ResetSkill(false);
        string strPath = "Images/Upgrade/ChefUpgrade/";

        // chefWhite maps to chef1, chefRed to chef2 and chefBlack to chef3. Any other name leaves
        // the folder path unchanged.
        if(m_strChef == "chefBlack")
        {
            strPath += "chef3";
        }
        if(m_strChef == "chefWhite")
        {
            strPath += "chef1";
        }
        if(m_strChef == "chefRed")
        {
            strPath += "chef2";
        }

        m_Photo.GetComponent<Image>().sprite = Resources.Load<Sprite>(strPath);

        // The eye object sits under the same city/chef path and carries the Chef component with
        // the levels.
        GameObject objEye = GameObject.Find(m_strCity + "/" + m_strChef + "/eye");

        if(objEye != null)
        {
            m_chef = objEye.GetComponent<Chef>();

            // Stored for SetFood, which reads the Chef component and the parent name through this
            // object.
            TempVal.m_objChef = objEye;
        }

        // With no Chef, only the color locked button shows. The flavor and taste rows stay as
        // ResetSkill left them, and the method returns before any price lookup.
        if(m_chef == null)
        {
            m_colorBtnLocked.SetActive(true);
            return;
        }

        //color
        ulong ulPrice = m_gameManager.m_valueConfig.dtColor[m_strCity][m_chef.m_iLevelColor].ulPrice;

        // The price is read at the current level index before this branch runs, so dtColor[city]
        // needs an entry for every level from 0 to 10. That includes 10, where only the finish
        // button shows. For example, with a price of 500 and a total of 300, the disabled overlay
        // appears over the unlock or upgrade button.
        if(m_chef.m_iLevelColor == 0)
        {
            m_colorBtnUnlocked.SetActive(true);
            m_colorTxtPriceUnlock.GetComponent<Text>().text = Comm.ConvertToUnit(ulPrice);
            if( ulPrice > m_gameManager.m_ulTotalMoney)
            {
                m_colorBtnDisabled.SetActive(true);
            }
        }
        else if(m_chef.m_iLevelColor == 10)
        {
            m_colorBtnFinish.SetActive(true);
        }
        else
        {
            m_colorBtnUpgrade.SetActive(true);
            m_colorTxtPriceUp.GetComponent<Text>().text = Comm.ConvertToUnit(ulPrice);
            if( ulPrice > m_gameManager.m_ulTotalMoney)
            {
                m_colorBtnDisabled.SetActive(true);
            }
        }

        // The level times ten gives both the label and the slider value. Level 3 gives "30%" and a
        // slider value of 30, and level 10 gives "100%".
        m_colorTxtVal.GetComponent<Text>().text = m_chef.m_iLevelColor * 10 + "%";
        m_colorSlider.GetComponent<Slider>().value = m_chef.m_iLevelColor * 10;


        //flavor
        ulPrice = m_gameManager.m_valueConfig.dtFlavor[m_strCity][m_chef.m_iLevelFlavor].ulPrice;

        // Same rules as the color row, using dtFlavor and m_iLevelFlavor. Level 0 shows unlock, 10
        // shows finish and anything else shows upgrade.
        if(m_chef.m_iLevelFlavor == 0)
        {
            m_flavorBtnUnlocked.SetActive(true);
            m_flavorTxtPriceUnlock.GetComponent<Text>().text = Comm.ConvertToUnit(ulPrice);
            if( ulPrice > m_gameManager.m_ulTotalMoney)
            {
                m_flavorBtnDisabled.SetActive(true);
            }
        }
        else if(m_chef.m_iLevelFlavor == 10)
        {
            m_flavorBtnFinish.SetActive(true);
        }
        else
        {
            m_flavorBtnUpgrade.SetActive(true);
            m_flavorTxtPriceUp.GetComponent<Text>().text = Comm.ConvertToUnit(ulPrice);
            if( ulPrice > m_gameManager.m_ulTotalMoney)
            {
                m_flavorBtnDisabled.SetActive(true);
            }
        }

        m_flavorTxtVal.GetComponent<Text>().text = m_chef.m_iLevelFlavor * 10 + "%";
        m_flavorSlider.GetComponent<Slider>().value = m_chef.m_iLevelFlavor * 10;

        //taste
        ulPrice = m_gameManager.m_valueConfig.dtTaste[m_strCity][m_chef.m_iLevelTaste].ulPrice;

        // Same rules again, using dtTaste and m_iLevelTaste, and again indexing the table before
        // the level is checked.
        if(m_chef.m_iLevelTaste == 0)
        {
            m_tasteBtnUnlocked.SetActive(true);
            m_tasteTxtPriceUnlock.GetComponent<Text>().text = Comm.ConvertToUnit(ulPrice);
            if( ulPrice > m_gameManager.m_ulTotalMoney)
            {
                m_tasteBtnDisabled.SetActive(true);
            }
        }
        else if(m_chef.m_iLevelTaste == 10)
        {
            m_tasteBtnFinish.SetActive(true);
        }
        else
        {
            m_tasteBtnUpgrade.SetActive(true);
            m_tasteTxtPriceUp.GetComponent<Text>().text = Comm.ConvertToUnit(ulPrice);
            if( ulPrice > m_gameManager.m_ulTotalMoney)
            {
                m_tasteBtnDisabled.SetActive(true);
            }
        }

        m_tasteTxtVal.GetComponent<Text>().text = m_chef.m_iLevelTaste * 10 + "%";
        m_tasteSlider.GetComponent<Slider>().value = m_chef.m_iLevelTaste * 10;
    }

    /// <summary>
    /// Fills the four food rows of the chef stored in TempVal.m_objChef. It sets row colours,
    /// images, names, unit prices and counts, then decides which row can be bought next. A row
    /// opens only after every row before it has reached level 4.
    /// </summary>
    public void SetFood()
    {
        ResetFood(false);
        string strItemBarPath = "";
        string strDisBarPath = "";
        // The eye's parent is the chef object, so this name matches m_strChef. It picks green for
        // chefBlack, yellow for chefWhite and red for chefRed.
        if(TempVal.m_objChef.transform.parent.name == "chefBlack")
        {
            strDisBarPath = "Images/Upgrade/FoodUpgrade/lock_green";
            strItemBarPath = "Images/Upgrade/FoodUpgrade/background_green";
        }
        if(TempVal.m_objChef.transform.parent.name == "chefWhite")
        {
            strDisBarPath = "Images/Upgrade/FoodUpgrade/lock_yellow";
            strItemBarPath = "Images/Upgrade/FoodUpgrade/background_yellow";
        }
        if(TempVal.m_objChef.transform.parent.name == "chefRed")
        {
            strDisBarPath = "Images/Upgrade/FoodUpgrade/lock_red";
            strItemBarPath = "Images/Upgrade/FoodUpgrade/background_red";
        }
        // All four lock bars and all four row backgrounds share one sprite each, so the rows
        // differ only by food.
        m_item1DisBar1.GetComponent<Image>().sprite = Resources.Load<Sprite>(strDisBarPath);
        m_item2DisBar2.GetComponent<Image>().sprite = Resources.Load<Sprite>(strDisBarPath);
        m_item3DisBar3.GetComponent<Image>().sprite = Resources.Load<Sprite>(strDisBarPath);
        m_item4DisBar4.GetComponent<Image>().sprite = Resources.Load<Sprite>(strDisBarPath);

        m_itemBar1.GetComponent<Image>().sprite = Resources.Load<Sprite>(strItemBarPath);
        m_itemBar2.GetComponent<Image>().sprite = Resources.Load<Sprite>(strItemBarPath);
        m_itemBar3.GetComponent<Image>().sprite = Resources.Load<Sprite>(strItemBarPath);
        m_itemBar4.GetComponent<Image>().sprite = Resources.Load<Sprite>(strItemBarPath);

        // Relies on SetSkill having stored the eye object. Its Chef component supplies m_food1 to
        // m_food4 and their levels.
        Chef chef = TempVal.m_objChef.GetComponent<Chef>();

        //food1
        m_item1FoodImg.GetComponent<Image>().sprite = chef.m_food1.m_imgUp;
        // The food image is shrunk to 60% in x and y, and z stays at 1.
        m_item1FoodImg.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
        m_item1FoodName.GetComponent<Text>().text = chef.m_food1.m_strFoodName_EN;
        // The row price label shows the food's unit price through Comm.ConvertToUnit. The row
        // label is hidden by ResetFood and nothing shown turns it back on.
        m_item1TxtPrice.GetComponent<Text>().text = Comm.ConvertToUnit(chef.m_food1.m_dUnitPrice);
        // The count label shows the food level with an "x" prefix. For example, level 2 shows
        // "x2".
        m_item1Number.GetComponent<Text>().text = "x" + chef.m_levelFood1;
        //food2
        m_item2FoodImg.GetComponent<Image>().sprite = chef.m_food2.m_imgUp;
        m_item2FoodImg.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
        m_item2FoodName.GetComponent<Text>().text = chef.m_food2.m_strFoodName_EN;
        m_item2TxtPrice.GetComponent<Text>().text = Comm.ConvertToUnit(chef.m_food2.m_dUnitPrice);
        m_item2Number.GetComponent<Text>().text = "x" + chef.m_levelFood2;
        //food3
        m_item3FoodImg.GetComponent<Image>().sprite = chef.m_food3.m_imgUp;
        m_item3FoodImg.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
        m_item3FoodName.GetComponent<Text>().text = chef.m_food3.m_strFoodName_EN;
        m_item3TxtPrice.GetComponent<Text>().text = Comm.ConvertToUnit(chef.m_food3.m_dUnitPrice);
        m_item3Number.GetComponent<Text>().text = "x" + chef.m_levelFood3;
        //food4
        m_item4FoodImg.GetComponent<Image>().sprite = chef.m_food4.m_imgUp;
        m_item4FoodImg.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1);
        m_item4FoodName.GetComponent<Text>().text = chef.m_food4.m_strFoodName_EN;
        m_item4TxtPrice.GetComponent<Text>().text = Comm.ConvertToUnit(chef.m_food4.m_dUnitPrice);
        m_item4Number.GetComponent<Text>().text = "x" + chef.m_levelFood4;

        //food upgrade level
        if(TempVal.m_objChef == null)
        {
            m_item1DisBar1.SetActive(true);
            m_item2DisBar2.SetActive(true);
            m_item3DisBar3.SetActive(true);
            m_item4DisBar4.SetActive(true);

            return;
        }

        // Rows open in order. For example, with levels 4, 2, 0 and 0, row 1 shows finish, row 2
        // shows upgrade at the level 3 price, and rows 3 and 4 show locked.
        if(chef.m_levelFood1 < 4)
        {
            m_item2BtnLocked.SetActive(true);
            m_item3BtnLocked.SetActive(true);
            m_item4BtnLocked.SetActive(true);

            // Level 0 means the food is not bought yet, so the unlock button shows.
            if(chef.m_levelFood1 == 0)
            {
                m_item1BtnUnlocked.SetActive(true);
                double price = 0;
                // The price is for the next level, so level n reads the Level(n+1) unlock price.
                // Here level is 0, so it is always the level 1 unlock price. Any level outside 0
                // to 3 would leave the price at 0.
                switch(chef.m_levelFood1)
                {
                    case 0:
                        price = chef.m_food1.m_dLevel1UnlockPrice;
                        break;
                    case 1:
                        price = chef.m_food1.m_dLevel2UnlockPrice;
                        break;
                    case 2:
                        price = chef.m_food1.m_dLevel3UnlockPrice;
                        break;
                    case 3:
                        price = chef.m_food1.m_dLevel4UnlockPrice;
                        break;
                }
                m_item1TxtPriceUnlocked.GetComponent<Text>().text = Comm.ConvertToUnit(price);

                // m_ulTotalMoney is converted to double for this comparison. A price above the
                // total shows the disabled overlay on top of the button.
                if(price > m_gameManager.m_ulTotalMoney)
                {
                    m_item1BtnDis.SetActive(true);
                }
            }
            else
            {
                // Levels 1 to 3 show the upgrade button. For example, level 2 reads the level 3
                // unlock price.
                m_item1BtnUp.SetActive(true);
                double price = 0;
                switch(chef.m_levelFood1)
                {
                    case 0:
                        price = chef.m_food1.m_dLevel1UnlockPrice;
                        break;
                    case 1:
                        price = chef.m_food1.m_dLevel2UnlockPrice;
                        break;
                    case 2:
                        price = chef.m_food1.m_dLevel3UnlockPrice;
                        break;
                    case 3:
                        price = chef.m_food1.m_dLevel4UnlockPrice;
                        break;
                }
                m_item1TxtPriceUp.GetComponent<Text>().text = Comm.ConvertToUnit(price);

                if(price > m_gameManager.m_ulTotalMoney)
                {
                    m_item1BtnDis.SetActive(true);
                }
            }
        }
        else
        {
            // Only a level of exactly 4 shows finish. A higher level shows no button for this row,
            // but the next row is still processed.
            if(chef.m_levelFood1 == 4)
            {
                m_item1BtnFinish.SetActive(true);

            }
            // Row 2 follows the same pattern, with only rows 3 and 4 shown locked while it is
            // below 4.
            if(chef.m_levelFood2 < 4)
            {
                m_item3BtnLocked.SetActive(true);
                m_item4BtnLocked.SetActive(true);

                if(chef.m_levelFood2 == 0)
                {
                    // Level 0 for food 2, so the switch below resolves to the level 1 unlock
                    // price.
                    m_item2BtnUnlocked.SetActive(true);
                    double price = 0;
                    switch(chef.m_levelFood2)
                    {
                        case 0:
                            price = chef.m_food2.m_dLevel1UnlockPrice;
                            break;
                        case 1:
                            price = chef.m_food2.m_dLevel2UnlockPrice;
                            break;
                        case 2:
                            price = chef.m_food2.m_dLevel3UnlockPrice;
                            break;
                        case 3:
                            price = chef.m_food2.m_dLevel4UnlockPrice;
                            break;
                    }
                    m_item2TxtPriceUnlocked.GetComponent<Text>().text = Comm.ConvertToUnit(price);

                    if(price > m_gameManager.m_ulTotalMoney)
                    {
                        m_item2BtnDis.SetActive(true);
                    }
                }
                else
                {
                    // Levels 1 to 3 for food 2 show the upgrade button with the next level's
                    // price.
                    m_item2BtnUp.SetActive(true);
                    double price = 0;
                    switch(chef.m_levelFood2)
                    {
                        case 0:
                            price = chef.m_food2.m_dLevel1UnlockPrice;
                            break;
                        case 1:
                            price = chef.m_food2.m_dLevel2UnlockPrice;
                            break;
                        case 2:
                            price = chef.m_food2.m_dLevel3UnlockPrice;
                            break;
                        case 3:
                            price = chef.m_food2.m_dLevel4UnlockPrice;
                            break;
                    }
                    m_item2TxtPriceUp.GetComponent<Text>().text = Comm.ConvertToUnit(price);

                    if(price > m_gameManager.m_ulTotalMoney)
                    {
                        m_item2BtnDis.SetActive(true);
                    }
                }
            }
            else
            {
                if(chef.m_levelFood2 == 4)
                {
                    m_item2BtnFinish.SetActive(true);
                }
                // Row 3 is reached only when rows 1 and 2 are both at 4 or higher. While row 3 is
                // below 4, only row 4 is shown locked.
                if(chef.m_levelFood3 < 4)
                {
                    m_item4BtnLocked.SetActive(true);

                    if(chef.m_levelFood3 == 0)
                    {
                        // Level 0 for food 3 shows the unlock button at the level 1 unlock price.
                        m_item3BtnUnlocked.SetActive(true);

                        double price = 0;
                        switch(chef.m_levelFood3)
                        {
                            case 0:
                                price = chef.m_food3.m_dLevel1UnlockPrice;
                                break;
                            case 1:
                                price = chef.m_food3.m_dLevel2UnlockPrice;
                                break;
                            case 2:
                                price = chef.m_food3.m_dLevel3UnlockPrice;
                                break;
                            case 3:
                                price = chef.m_food3.m_dLevel4UnlockPrice;
                                break;
                        }
                        m_item3TxtPriceUnlocked.GetComponent<Text>().text = Comm.ConvertToUnit(price);

                        if(price > m_gameManager.m_ulTotalMoney)
                        {
                            m_item3BtnDis.SetActive(true);
                        }
                    }
                    else
                    {
                        // Levels 1 to 3 for food 3 show the upgrade button with the next level's
                        // price.
                        m_item3BtnUp.SetActive(true);
                        double price = 0;
                        switch(chef.m_levelFood3)
                        {
                            case 0:
                                price = chef.m_food3.m_dLevel1UnlockPrice;
                                break;
                            case 1:
                                price = chef.m_food3.m_dLevel2UnlockPrice;
                                break;
                            case 2:
                                price = chef.m_food3.m_dLevel3UnlockPrice;
                                break;
                            case 3:
                                price = chef.m_food3.m_dLevel4UnlockPrice;
                                break;
                        }
                        m_item3TxtPriceUp.GetComponent<Text>().text = Comm.ConvertToUnit(price);

                        if(price > m_gameManager.m_ulTotalMoney)
                        {
                            m_item3BtnDis.SetActive(true);
                        }
                    }
                }
                else
                {
                    if(chef.m_levelFood3 == 4)
                    {
                        m_item3BtnFinish.SetActive(true);
                    }
                    // Row 4 has no later row to lock. It shows unlock at level 0, finish at 4 and
                    // upgrade otherwise.
                    if(chef.m_levelFood4 == 0)
                    {
                        m_item4BtnUnlocked.SetActive(true);

                        double price = 0;
                        switch(chef.m_levelFood4)
                        {
                            case 0:
                                price = chef.m_food4.m_dLevel1UnlockPrice;
                                break;
                            case 1:
                                price = chef.m_food4.m_dLevel2UnlockPrice;
                                break;
                            case 2:
                                price = chef.m_food4.m_dLevel3UnlockPrice;
                                break;
                            case 3:
                                price = chef.m_food4.m_dLevel4UnlockPrice;
                                break;
                        }
                        m_item4TxtPriceUnlocked.GetComponent<Text>().text = Comm.ConvertToUnit(price);

                        if(price > m_gameManager.m_ulTotalMoney)
                        {
                            m_item4BtnDis.SetActive(true);
                        }
                    }
                    else
                    {
                        // Unlike rows 1 to 3, any level other than 0 and 4 shows the upgrade
                        // button here. A level above 4 would fall outside the switch, leaving a
                        // price of 0.
                        if(chef.m_levelFood4 == 4)
                        {
                            m_item4BtnFinish.SetActive(true);
                        }
                        else
                        {
                            // Row 4 is the only one here whose upgrade branch sits beside finish,
                            // because nothing follows it.
                            m_item4BtnUp.SetActive(true);
                            double price = 0;
                            switch(chef.m_levelFood4)
                            {
                                case 0:
                                    price = chef.m_food4.m_dLevel1UnlockPrice;
                                    break;
                                case 1:
                                    price = chef.m_food4.m_dLevel2UnlockPrice;
                                    break;
                                case 2:
                                    price = chef.m_food4.m_dLevel3UnlockPrice;
                                    break;
                                case 3:
                                    price = chef.m_food4.m_dLevel4UnlockPrice;
                                    break;
                            }
                            m_item4TxtPriceUp.GetComponent<Text>().text = Comm.ConvertToUnit(price);

                            if(price > m_gameManager.m_ulTotalMoney)
                            {
                                m_item4BtnDis.SetActive(true);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The order of steps matters. The panel is activated, then its elements are found, then
    /// SetSkill stores the chef for SetFood, and finally GameManager.CheckChef is called.
    /// </summary>
    void ShowDlg()
    {
        // Calls PlayDlgOpen on the MainCamera component of the object named "Main Camera".
        GameObject.Find("Main Camera").GetComponent<MainCamera>().PlayDlgOpen();
        // Activated before InitData, because the GameObject.Find lookups cannot see elements under
        // an inactive panel.
        _SinglePanelSkill.SetActive(true);
        InitData();

        UIManager scriptUIManager = GameObject.Find("UIManager").GetComponent<UIManager>();
        scriptUIManager.EnableChefLock(false);
        scriptUIManager.EnableChefUp(false);
        // The touch layer is also hidden in OnMouseUp. Hiding it again here covers any other
        // caller of ShowDlg inside this class.
        scriptUIManager._TouchLayer.SetActive(false);

        // SetSkill must come first, because SetFood reads TempVal.m_objChef, which SetSkill
        // assigns.
        SetSkill();
        SetFood();

        // Runs after both sections are filled and receives the city name together with the Chef
        // found in SetSkill.
        GameManager._Instance.CheckChef(m_strCity, m_chef);
    }
}
