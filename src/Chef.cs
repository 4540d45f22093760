/*
 * Runs one chef station: on a timer it builds a plate and slides it onto a free conveyor finish
 * point. Start calls InitData, which finds the make point, restores levels from the save, picks
 * this chef's four foods by _ChefId and spawns a warning marker. OnTriggerEnter2D claims an empty,
 * unclaimed finish point. Update's timer then sets m_bTimeReach. While both flags hold, MakePlate
 * creates the plate once and MoveToBelt steps it each frame. On arrival the plate is handed to the
 * FinishPoint and m_objPlate, m_objFinishPoint and both flags are cleared for the next cycle.
 */
using System.Collections.Generic;
using DragonBones;
using UnityEngine;
using Transform = UnityEngine.Transform;
//厨师
public class Chef:MonoBehaviour
{
    //厨师是否解锁
    public bool _Unlocked;
    //ID1是厨师红
    //ID2是厨师白
    //ID3是厨师黑
    public int _ChefId;
    //每个厨师都有时间完成自己制作的菜
    public float _NeedTime;
    //厨师把做好的菜传送到菜品传送带
    public float _ToBeltSpeed;
    //厨师是否可以传送菜品
    bool m_bCanMoveToBelt;
    /// <summary>
    /// Spawn position for new plates, resolved once in InitData by the name makePoint relative to
    /// the parent.
    /// </summary>
    Transform m_objMakePoint;
    Transform m_objPlate;
    /// <summary>
    /// Sprite name picked in MakePlate and copied to the finish point when the plate arrives.
    /// </summary>
    private string m_strPlateName;
    //计时计数
    float m_fTimeCount;
    //是否达到时间
    bool m_bTimeReach;
    //菜品传送带配餐口
    Transform m_objFinishPoint;
    //最大能重复加的菜
    [HideInInspector]
    public int m_levelFood1 = 1;
    //最大能加的菜
    [HideInInspector]
    public Food m_food1;
    /// <summary>
    /// m_food1 to m_food4 are resolved from the global food list in InitCanDoFood; they stay null
    /// if _ChefId has no mapping.
    /// </summary>
    [HideInInspector]
    public Food m_food2;
    [HideInInspector]
    public Food m_food3;
    [HideInInspector]
    public Food m_food4;
    //菜品的四个放置点   
    private Transform m_FoodPos1;
    /// <summary>
    /// The four slot transforms are looked up again on each new plate in InitFood, so they always
    /// refer to the plate being built.
    /// </summary>
    private Transform m_FoodPos2;
    private Transform m_FoodPos3;
    private Transform m_FoodPos4;
    //最大能加得菜
    [HideInInspector]
    public int m_levelFood2;
    //最大能加的菜
    [HideInInspector]
    public int m_levelFood3;
    //最大能加的菜
    [HideInInspector]
    public int m_levelFood4;


    //口感等额外属性(升级后会显示在菜品上)
    public int m_iLevelColor;
    /// <summary>
    /// Restored from the save in ResumeData alongside the food levels.
    /// </summary>
    public int m_iLevelFlavor;
    public int m_iLevelTaste;

    //制作菜品动画
    private GameObject m_objMakeFoodAni;
    /// <summary>
    /// Armature of the current make-food animation; MoveToBelt plays it on arrival and its COMPLETE
    /// event destroys the object.
    /// </summary>
    private UnityArmatureComponent m_armMakeFood;

    //厨师旁边的提示
    [HideInInspector]
    public GameObject m_objWarning;

    // Start is called before the first frame update
    void Start()
    {
        InitData();
    }

    // Update is called once per frame
    void Update()
    {
        //时间计数
        m_fTimeCount += Time.deltaTime;
        // Example: with _NeedTime 3 and deltaTime 0.02 the flag is set after 150 frames. The
        // counter restarts here, not on delivery, so time spent moving a plate counts towards the
        // next one.
        if (m_fTimeCount >= _NeedTime)
        {
            m_fTimeCount = 0;
            m_bTimeReach = true;
        }
        //如果传送带终点可用，时间也达到，制作菜品
        if (m_bCanMoveToBelt && m_bTimeReach)
        {
            // Called every frame while both flags hold; MakePlate builds the plate only on the
            // first call and afterwards just keeps it moving.
            MakePlate();
        }
    }

    private void InitData()
    {
        // The make point must be found before any plate is made, since MakePlate spawns at its
        // position.
        m_objMakePoint = Comm.GetBrother(transform.parent, "makePoint");
        // ResumeData runs here so the food levels are loaded before InitFood reads them when the
        // first plate is built.
        ResumeData();
        InitCanDoFood();
        InitWarning();
    }

    private void InitWarning()
    {
        // The marker is parented to the chef's parent so it moves with the station. It is offset
        // by (1, 0.3, -2) locally, doubled in size and drawn at sorting order 12.
        m_objWarning = Instantiate(Resources.Load<GameObject>("Prefabs/ChefWarning"), transform.parent.position,
            Quaternion.identity,transform.parent);
        m_objWarning.transform.localPosition += new Vector3(1f, 0.3f, -2);
        m_objWarning.transform.localScale = new Vector3(2f, 2f, 1);
        m_objWarning.GetComponent<SpriteRenderer>().sortingOrder = 12;
    }

    //制作菜品
    void MakePlate()
    {
        //如果菜品不存在
        if (m_objPlate == null)
        {
            //根据厨师设置盘子图片
            string imgname = "";
            // Plate colour follows the parent name: chefBlack gives plate_green, chefRed gives
            // plate_red, and any other name, chefWhite included, gives plate_yellow.
            Sprite img = null;
            if (transform.parent.name == "chefBlack")
                imgname = "plate_green";
            else if (transform.parent.name == "chefRed")
                imgname = "plate_red";
            else
                imgname = "plate_yellow";
            img = Resources.Load<Sprite>("Images/Env/" + imgname);

            GameObject objPlate = Resources.Load<GameObject>("Prefabs/plate");
            // The sprite is set on the loaded prefab itself, so the instance created on the next
            // line starts with this colour.
            objPlate.GetComponent<SpriteRenderer>().sprite = img;

            // The plate is created without a parent and keeps its world position until it reaches
            // the finish point.
            m_objPlate = Instantiate(objPlate, m_objMakePoint.position, Quaternion.identity).transform;

            //菜品设置数据
            m_objPlate.GetComponent<Plate>().m_strChef = transform.parent.name;
            m_strPlateName = imgname;
            //菜品图片像
            InitFood(m_objPlate);
            //显示制作菜品动画
            GameObject objMakeFood = Resources.Load<GameObject>("Prefabs/EMakeFood");
            m_objMakeFoodAni = Instantiate(objMakeFood, m_objPlate.position, Quaternion.identity);
            m_armMakeFood = m_objMakeFoodAni.GetComponentInChildren<UnityArmatureComponent>();
            //动画转向传送带
            Vector3 dir = m_objFinishPoint.position - m_objMakeFoodAni.transform.position;
            dir.z = 0;
            float angle = Vector3.SignedAngle(Vector3.up, dir, Vector3.forward);
            Quaternion q = Quaternion.Euler(0,0,angle);
            //制作完成回调
            m_armMakeFood.AddDBEventListener(EventObject.COMPLETE, OnAniMakeFood);
            m_objMakeFoodAni.transform.rotation = q;

            //是否在当前城市
            MainCamera mainCamera = GameObject.Find("Main Camera").GetComponent<MainCamera>();
            // The sound plays only when the grandparent (the city) is the camera's current city,
            // so chefs in other cities stay silent.
            if (transform.parent.parent.name == mainCamera._CurrentCityName)
            {
                //播放制作菜品音效
                mainCamera.PlayMakeFood();
            }
        }
        //不管菜品是否存在都需要移动菜品到点餐口
        MoveToBelt();
    }
    //菜品移动到传送带，前端显示
    void MoveToBelt()
    {
        // Each frame moves at most deltaTime * _ToBeltSpeed; with speed 5 and deltaTime 0.02 that
        // is 0.1 units.
        m_objPlate.position = Vector3.MoveTowards(m_objPlate.position, m_objFinishPoint.position,
            Time.deltaTime * _ToBeltSpeed);
        // Within 0.2 units the plate snaps exactly onto the finish point instead of creeping the
        // last distance.
        if (Vector3.Distance(m_objPlate.position, m_objFinishPoint.position) <= 0.2f)
        {
            // Reparenting keeps the plate attached to the finish point after this chef lets go of
            // it.
            m_objPlate.parent = m_objFinishPoint;
            m_objPlate.position = m_objFinishPoint.position;
            //修改点餐口属性，提示哪个厨师的哪个类型的菜，背后继续播放传送带动画
            m_objFinishPoint.GetComponent<FinishPoint>().m_bEmpty = false;
            m_objFinishPoint.GetComponent<FinishPoint>().m_bClaimed = false;
            m_objFinishPoint.GetComponent<FinishPoint>().m_strPlateName = m_strPlateName;
            m_objFinishPoint.GetComponent<FinishPoint>().m_strChef = transform.parent.name;
            //动画结束后显示菜品
            m_armMakeFood.animation.Play("newAnimation", 1);
            // All four resets are needed. Clearing m_objFinishPoint lets the trigger claim a new
            // point, and clearing m_objPlate makes the next MakePlate build a fresh plate.
            // Clearing the flags stops Update calling MakePlate until both conditions hold again.
            m_bCanMoveToBelt = false;
            //需要重新计算和等待时间
            m_bTimeReach = false;
            m_objFinishPoint = null;
            m_objPlate = null;
        }
    }

    //菜品传送带碰撞
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Only objects named finishPoint count. A point is taken only if it is empty and unclaimed
        // and this chef holds none, and claiming it blocks other chefs from taking it too.
        if (collision.name == "finishPoint")
        {
            //只有在终点没有菜品的时候，才能往上面放，滞留在那里的菜品取走之后下一个才可以放菜
            if ( collision.GetComponent<FinishPoint>().m_bEmpty && !collision.GetComponent<FinishPoint>().m_bClaimed && m_objFinishPoint == null)
            {
                m_objFinishPoint = collision.transform;
                collision.GetComponent<FinishPoint>().m_bClaimed = true;
                m_bCanMoveToBelt = true;
            }
        }
    }
    //厨师可以制作的菜
    void InitCanDoFood()
    {
        // Every entry is checked against this chef's four ids, and the last matching entry wins if
        // ids repeat.
        List<Food> foods = GameManager._Instance.m_listFoods;
        int foodId1 = 0;
        int foodId2 = 0;
        int foodId3 = 0;
        int foodId4 = 0;
        for (int i = 0; i < foods.Count; i++)
        {
            //一个厨师可以制作四种类型的菜（遵循相同的规律对应的菜库编号）
            //比如厨师3（黑厨师，对应的菜是1）
            switch (_ChefId)
        {
            case 1:
                foodId1 = 5;
                foodId2 = 6;
                foodId3 = 7;
                foodId4 = 8;
                break;
            case 2:
                foodId1 = 9;
                foodId2 = 10;
                foodId3 = 11;
                foodId4 = 12;
                break;
            case 3:
                foodId1 = 1;
                foodId2 = 2;
                foodId3 = 3;
                foodId4 = 4;
                break;
            case 4:
                foodId1 = 17;
                foodId2 = 18;
                foodId3 = 19;
                foodId4 = 20;
                break;
            case 5:
                foodId1 = 21;
                foodId2 = 22;
                foodId3 = 23;
                foodId4 = 24;
                    break;
                case 6:
                    foodId1 = 13;
                    foodId2 = 14;
                    foodId3 = 15;
                    foodId4 = 16;
                    break;
                case 7:
                    foodId1 = 25;
                    foodId2 = 26;
                    foodId3 = 27;
                    foodId4 = 28;
                    break;
                case 8:
                    foodId1 = 33;
                    foodId2 = 34;
                    foodId3 = 35;
                    foodId4 = 36;
                    break;
                case 9:
                    foodId1 = 29;
                    foodId2 = 30;
                    foodId3 = 31;
                    foodId4 = 32;
                    break;
                case 10:
                    foodId1 = 41;
                    foodId2 = 42;
                    foodId3 = 43;
                    foodId4 = 44;
                    break;
                case 11:
                    foodId1 = 45;
                    foodId2 = 46;
                    foodId3 = 47;
                    foodId4 = 48;
                    break;
                case 12:
                    foodId1 = 37;
                    foodId2 = 38;
                    foodId3 = 39;
                    foodId4 = 40;
                    break;
                case 13:
                    foodId1 = 57;
                    foodId2 = 58;
                    foodId3 = 59;
                    foodId4 = 60;
                    break;
                case 14:
                    foodId1 = 49;
                    foodId2 = 50;
                    foodId3 = 51;
                    foodId4 = 52;
                    break;
                case 15:
                    foodId1 = 53;
                    foodId2 = 54;
                    foodId3 = 55;
                    foodId4 = 56;
                    break;
                case 16:
                    foodId1 = 69;
                    foodId2 = 70;
                    foodId3 = 71;
                    foodId4 = 72;
                    break;
                case 17:
                    foodId1 = 65;
                    foodId2 = 66;
                    foodId3 = 67;
                    foodId4 = 68;
                    break;
                case 18:
                    foodId1 = 61;
                    foodId2 = 62;
                    foodId3 = 63;
                    foodId4 = 64;
                    break;
                case 19:
                    foodId1 = 77;
                    foodId2 = 78;
                    foodId3 = 79;
                    foodId4 = 80;
                    break;
                case 20:
                    foodId1 = 81;
                    foodId2 = 82;
                    foodId3 = 83;
                    foodId4 = 84;
                    break;
                case 21:
                    foodId1 = 73;
                    foodId2 = 74;
                    foodId3 = 75;
                    foodId4 = 76;
                    break;
                case 22:
                    foodId1 = 93;
                    foodId2 = 94;
                    foodId3 = 95;
                    foodId4 = 96;
                    break;
                case 23:
                    foodId1 = 85;
                    foodId2 = 86;
                    foodId3 = 87;
                    foodId4 = 88;
                    break;
                case 24:
                    foodId1 = 89;
                    foodId2 = 90;
                    foodId3 = 91;
                    foodId4 = 92;
                    break;
                case 25:
                    foodId1 = 97;
                    foodId2 = 98;
                    foodId3 = 99;
                    foodId4 = 100;
                    break;
                case 26:
                    foodId1 = 101;
                    foodId2 = 102;
                    foodId3 = 103;
                    foodId4 = 104;
                    break;
                case 27:
                    foodId1 = 105;
                    foodId2 = 106;
                    foodId3 = 107;
                    foodId4 = 108;
                    break;
                case 28:
                    foodId1 = 109;
                    foodId2 = 110;
                    foodId3 = 111;
                    foodId4 = 112;
                    break;
                case 29:
                    foodId1 = 117;
                    foodId2 = 118;
                    foodId3 = 119;
                    foodId4 = 120;
                    break;
                case 30:
                    foodId1 = 113;
                    foodId2 = 114;
                    foodId3 = 115;
                    foodId4 = 116;
                    break;
                }
        // An id outside 1 to 30 leaves all four ids at zero, so nothing is assigned and m_food1 to
        // m_food4 stay null.
        if (foodId1 != 0 && foodId2 !=0 && foodId3 != 0 && foodId4 != 0)
        {
                if (foods[i].m_iFoodId == foodId1)
                {
                    m_food1 = foods[i];
                }
                if (foods[i].m_iFoodId == foodId2)
                {
                    m_food2 = foods[i];
                }
                if (foods[i].m_iFoodId == foodId3)
                {
                    m_food3 = foods[i];
                }
                if (foods[i].m_iFoodId == foodId4)
                {
                    m_food4 = foods[i];
                }
            }
         }
    }
    //初始菜品图片
    void InitFood(Transform plate)
    {
        //先找到四个图片所在位置
        m_FoodPos1 = Comm.GetBrother(plate, "point1");
        m_FoodPos2 = Comm.GetBrother(plate, "point2");
        m_FoodPos3 = Comm.GetBrother(plate, "point3");
        m_FoodPos4 = Comm.GetBrother(plate, "point4");
        //当前配置的菜的数量
        List<Food> foods = plate.GetComponent<Plate>().m_listFoods;
        int foodCount = 0;
        //实际解锁菜的数量
        for (int i = 0; i < m_levelFood4; i++)
        {
            if (i == 0)
            {
                m_FoodPos1.GetComponent<SpriteRenderer>().sprite = m_food4.m_img;
            }
            if (i == 1)
            {
                m_FoodPos2.GetComponent<SpriteRenderer>().sprite = m_food4.m_img;
            }
            if (i == 2)
            {
                m_FoodPos3.GetComponent<SpriteRenderer>().sprite = m_food4.m_img;
            }
            if (i == 3)
            {
                m_FoodPos4.GetComponent<SpriteRenderer>().sprite = m_food4.m_img;
            }

            foodCount++;
            foods.Add(m_food4);
        }


        //实际解锁菜的数量
        for (int i = foodCount; i < m_levelFood3; i++)
        {
            if (i == 0)
            {
                m_FoodPos1.GetComponent<SpriteRenderer>().sprite = m_food3.m_img;
            }
            if (i == 1)
            {
                m_FoodPos2.GetComponent<SpriteRenderer>().sprite = m_food3.m_img;
            }
            if (i == 2)
            {
                m_FoodPos3.GetComponent<SpriteRenderer>().sprite = m_food3.m_img;
            }
            if (i == 3)
            {
                m_FoodPos4.GetComponent<SpriteRenderer>().sprite = m_food3.m_img;
            }
            // In the later loops, once four foods are counted the loop stops before adding more.
            if (foodCount >= 4)
            {
                break;
            }

            foodCount++;
            foods.Add(m_food3);
        }
        for (int i = foodCount; i < m_levelFood2; i++)
        {
            //解锁了菜
            if (i == 0)
            {
                m_FoodPos1.GetComponent<SpriteRenderer>().sprite = m_food2.m_img;
            }
            if (i == 1)
            {
                m_FoodPos2.GetComponent<SpriteRenderer>().sprite = m_food2.m_img;
            }
            if (i == 2)
            {
                m_FoodPos3.GetComponent<SpriteRenderer>().sprite = m_food2.m_img;
            }
            if (i == 3)
            {  
                m_FoodPos4.GetComponent<SpriteRenderer>().sprite = m_food2.m_img;
            }
            if (foodCount >= 4)
            {
                break;
            }
            foodCount++;
            foods.Add(m_food2);
        }
        for (int i = foodCount; i < m_levelFood1; i++)
        {
            //解锁了菜
            if (i == 0)
            {
                m_FoodPos1.GetComponent<SpriteRenderer>().sprite = m_food1.m_img;
            }
            if (i == 1)
            {
                m_FoodPos2.GetComponent<SpriteRenderer>().sprite = m_food1.m_img;
            }
            if (i == 2)
            {
                m_FoodPos3.GetComponent<SpriteRenderer>().sprite = m_food1.m_img;
            }
            if (i == 3)
            {
                m_FoodPos4.GetComponent<SpriteRenderer>().sprite = m_food1.m_img;
            }
            if (foodCount >= 4)
            {
                break;
            }

            foodCount++;
            foods.Add(m_food1);
        }
        // A single food is moved to the plate's centre instead of staying in the first slot.
        if (foodCount == 1)
        {
            m_FoodPos1.transform.position = plate.position;
        }
    }

    void ResumeData()
    {
        // With no save loaded, the fields keep their inspector or default values (m_levelFood1
        // starts at 1).
        Save data = GameManager._Instance.m_save;
        if (data != null)
        {
            ArchiveChef chef = null;
            for (int i = 0; i < data.listCity.Count; i++)
            {
                // The city is matched by the grandparent name, and the record by the parent name.
                // A city that matches but whose parent name is none of the three does not end the
                // search, so chef can stay null.
                if (transform.parent.parent.name == data.listCity[i].strCityName)
                {
                    if (transform.parent.name == "chefRed")
                    {
                        chef = data.listCity[i].chefRed;
                        break;
                    }
                    else if (transform.parent.name == "chefBlack")
                    {
                        chef = data.listCity[i].chefBlack;
                        break;
                    }
                    else if (transform.parent.name == "chefWhite") 
                    {
                        chef = data.listCity[i].chefWhite;
                        break;
                    }
                }
            }
            if (chef != null)
            {
                // Only the unlock flag and the levels are restored; _ChefId and _NeedTime keep
                // their component values.
                _Unlocked = chef.bUnlocked;
                m_levelFood1 = chef.iLevelFood1;
                m_levelFood2 = chef.iLevelFood2;
                m_levelFood3 = chef.iLevelFood3;
                m_levelFood4 = chef.iLevelFood4;

                m_iLevelTaste = chef.iLevelTaste;
                m_iLevelFlavor = chef.iLevelFlavor;
                m_iLevelColor = chef.iLevelColor;
            }
            else
            {
                print("没有找到厨师");
            }
        }
    }
    //动画播放完成
    private void OnAniMakeFood(string type, EventObject eventObject)
    {
        Destroy(m_objMakeFoodAni);
    }
}
