/*
 * Builds a fixed catalogue of 120 Food entries when the object is constructed. The entries fall
 * into ten regions of twelve, and each region holds three groups of four. For every entry the
 * constructor computes a base number p as the entry's value times its group's multiplier, loads
 * two sprites through Resources.Load, and passes the Food constructor an id, an empty string, a
 * name, both sprites, the value and four multiples of p. Entries are appended in id order from 1
 * to 120, so m_listFoods is complete as soon as new FoodStore() returns. The multiplier is one
 * local variable reused by all groups, so the order of its assignments and uses decides every
 * price.
 */
using System.Collections.Generic;
using UnityEngine;
 /// <summary>
 /// A plain class rather than a MonoBehaviour, so it is created with new and does all its work in
 /// the constructor, with no Unity lifecycle callback and no lazy loading. m_listFoods is public
 /// and HideInInspector keeps it out of the Inspector. Callers read and may change it directly, and
 /// nothing here re-sorts or validates it afterwards.
 /// </summary>
 public class FoodStore
{
    //菜譜列表

    [HideInInspector]
    public List<Food> m_listFoods = new List<Food>();

    /// <summary>
    /// Fills m_listFoods one region at a time. Each region first declares twelve local values.
    /// Then, for each of its three groups, it sets product價格時間倍數 and, for each of the four entries,
    /// sets product價格 to value × multiplier just before the Add. Resources.Load is part of the
    /// Unity API, so construction has to happen where Unity calls are allowed, on the main thread.
    /// It performs 240 synchronous loads, and building a second instance repeats all of them.
    /// </summary>
    public FoodStore()
    {
        #region 城市1
        //城市1菜譜
        double 食物a=9;
        // Region 1: these four values, with 食物a above, feed ids 1 to 4, and the eight below feed
        // ids 5 to 12. Across the region the values cover 1 to 12, the same range as the ids but
        // in a different order.
        double 食物b=10;
        double 食物c=11;
        double 食物d=12;

        // 食物1 to 食物4 feed ids 5 to 8 and 食物5 to 食物8 feed ids 9 to 12. Here the number in each name
        // matches its value, which is not true in most later regions.
        double 食物1=1;
        double 食物2=2;
        double 食物3=3;
        double 食物4=4;

        double 食物5=5;
        double 食物6=6;
        double 食物7=7;
        double 食物8=8;


        // The 0 is overwritten before every Add below, so this starting value never reaches a
        // Food.
        double product價格 = 0;

        // One multiplier is shared by all 120 entries. A group sets it once and every following
        // entry reuses it until the next assignment, so moving an entry across a group boundary,
        // or dropping an assignment, silently changes that entry's prices.
        double product價格時間倍數 = 320;
        // Worked example for id 1: 9 × 320 = 2880.
        product價格 = 食物a * product價格時間倍數;
        // The first entry of every group passes 0 and then p, 2p, 3p after its value, while the
        // other three entries pass p, 2p, 3p, 4p. This call receives 9, 0, 2880, 5760, 8640.
        // Sprite paths are relative to a Resources folder and carry no extension. If no asset
        // matches a path, Resources.Load returns null instead of throwing, so a misspelt path only
        // shows up later as a missing image.
        m_listFoods.Add(new Food(1, "", "香酥鸡肉卷", Resources.Load<Sprite>("Images/City1/Env/Chicken_roll1"), Resources.Load<Sprite>("Images/City1/UpFoods/dish9"),
            食物a,0, product價格, product價格 * 2, product價格 * 3));

        product價格時間倍數 = 320;
        product價格 = 食物b * product價格時間倍數;
        // Id 2 uses the non-zero pattern: p = 10 × 320 = 3200, giving 3200, 6400, 9600, 12800
        // after the value 10.
        m_listFoods.Add(new Food(2, "", "蔬菜鸡肉卷", Resources.Load<Sprite>("Images/City1/Env/Chicken_roll2"), Resources.Load<Sprite>("Images/City1/UpFoods/dish10"),
            食物b,product價格, product價格 * 2, product價格 * 3,product價格 * 4));
        product價格時間倍數 = 320;
        
        product價格 = 食物c * product價格時間倍數;
        // Id 3: 11 × 320 = 3520, so the four numbers are 3520, 7040, 10560, 14080.
        m_listFoods.Add(new Food(3, "", "起司鸡肉卷"    , Resources.Load<Sprite>("Images/City1/Env/Chicken_roll3"), Resources.Load<Sprite>("Images/City1/UpFoods/dish11"),
           食物c,product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        product價格時間倍數 = 320;
        product價格 = 食物d * product價格時間倍數;
        // Id 4 closes the first group with 12 × 320 = 3840, whose 4p is 15360.
        m_listFoods.Add(new Food(4, "", "蛋皮鸡肉卷",Resources.Load<Sprite>("Images/City1/Env/Chicken_roll4"), Resources.Load<Sprite>("Images/City1/UpFoods/dish12"),
            食物d, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        // The second group of region 1 drops to 80, below the 320 above. Region 1 runs 320, 80,
        // 160 across its groups, while regions 2 to 10 follow 80n, 640n and 1280n for region n.
        product價格時間倍數 = 80;
        // Id 5: 1 × 80 = 80, so it gets 0, 80, 160, 240, the smallest non-zero p in the whole
        // list.
        product價格 = 食物1 * product價格時間倍數;
        m_listFoods.Add(new Food(5, "", "脆鸡堡", Resources.Load<Sprite>("Images/City1/Env/hamburger1"), Resources.Load<Sprite>("Images/City1/UpFoods/dish1"),
            食物1,0, product價格, product價格 * 2, product價格 * 3));
        
        // No new multiplier here: 2 × 80 = 160 relies on the 80 set for id 5.
        product價格 = 食物2 * product價格時間倍數;
        m_listFoods.Add(new Food(6, "", "培根鸡蛋堡", Resources.Load<Sprite>("Images/City1/Env/hamburger2"), Resources.Load<Sprite>("Images/City1/UpFoods/dish2"),
           食物2, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物3 * product價格時間倍數;
        m_listFoods.Add(new Food(7, "", "芝士牛肉堡", Resources.Load<Sprite>("Images/City1/Env/hamburger3"), Resources.Load<Sprite>("Images/City1/UpFoods/dish3"),
           食物3, product價格, product價格 * 2, product價格 * 3, product價格 * 4));

        // Setting 80 again leaves the value unchanged. Id 8 gets 4 × 80 = 320, giving 320, 640,
        // 960, 1280.
        product價格時間倍數 = 80;
        product價格 = 食物4 * product價格時間倍數;
        m_listFoods.Add(new Food(8, "", "虾堡", Resources.Load<Sprite>("Images/City1/Env/hamburger4"), Resources.Load<Sprite>("Images/City1/UpFoods/dish4"),
           食物4,product價格, product價格 * 2, product價格 * 3,product價格 * 4));

        // Third group of region 1 at 160. Values 5 to 8 give p from 800 up to 1280.
        product價格時間倍數 = 160;
        product價格 = 食物5 * product價格時間倍數;
        // Id 9 starts its group with 0, then 800, 1600, 2400.
        m_listFoods.Add(new Food(9, "", "纽约街头热狗", Resources.Load<Sprite>("Images/City1/Env/hotdog1"), Resources.Load<Sprite>("Images/City1/UpFoods/dish5"),
            食物5,0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物6 * product價格時間倍數;
        m_listFoods.Add(new Food(10, "", "田园时蔬热狗", Resources.Load<Sprite>("Images/City1/Env/hotdog2"), Resources.Load<Sprite>("Images/City1/UpFoods/dish6"),
           食物6,product價格, product價格 * 2, product價格 * 3,product價格 * 4));
        
        product價格 = 食物7 * product價格時間倍數;
        m_listFoods.Add(new Food(11, "", "玉米面热狗", Resources.Load<Sprite>("Images/City1/Env/hotdog3"), Resources.Load<Sprite>("Images/City1/UpFoods/dish7"),
          食物7,product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物8 * product價格時間倍數;
        // Last entry of region 1: 8 × 160 = 1280, so its largest number, 4p, is 5120.
        m_listFoods.Add(new Food(12, "", "芝加哥热狗", Resources.Load<Sprite>("Images/City1/Env/hotdog4"), Resources.Load<Sprite>("Images/City1/UpFoods/dish8"),
           食物8, product價格, product價格 * 2, product價格 * 3, product價格 * 4));

        #endregion

        #region 城市2

        //城市2菜譜
        double 食物9 = 21;
        // Region 2 covers values 13 to 24, but the names no longer track their values. 食物9 to 食物12
        // hold 21 to 24 and feed ids 13 to 16.
        double 食物10 = 22;
        double 食物11 = 23;
        double 食物12 = 24;

        // 食物17 to 食物20 hold 13 to 16 and feed ids 17 to 20. The number in a name is only a label,
        // so when editing a value go by the literal, not the name.
        double 食物17 = 13;
        double 食物18 = 14;
        double 食物19 = 15;
        double 食物20 = 16;

        // 食物13 to 食物16 hold 17 to 20 and feed ids 21 to 24, the last group of the region.
        double 食物13 = 17;
        double 食物14 = 18;
        double 食物15 = 19;
        double 食物16 = 20;

       // From region 2 on, the three multipliers are 80n, 640n and 1280n for region n, which here
       // gives 160, 1280 and 2560.
       product價格時間倍數 = 160;
        product價格 = 食物9 * product價格時間倍數;
        // Id 13: 21 × 160 = 3360, so 0, 3360, 6720, 10080.
        m_listFoods.Add(new Food(13, "", "培根秋葵"    , Resources.Load<Sprite>("Images/City2/Env/Bacon1"), Resources.Load<Sprite>("Images/City2/UpFoods/dish9"),
            食物9, 0, product價格, product價格 * 2, product價格 * 3));
        
        // Id 14: 22 × 160 = 3520, giving 3520, 7040, 10560, 14080.
        product價格 = 食物10 * product價格時間倍數;
        m_listFoods.Add(new Food(14, "", "烤培根", Resources.Load<Sprite>("Images/City2/Env/Bacon2"), Resources.Load<Sprite>("Images/City2/UpFoods/dish10"),
           食物10,product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物11 * product價格時間倍數;
        m_listFoods.Add(new Food(15, "", "培根金针菇", Resources.Load<Sprite>("Images/City2/Env/Bacon3"), Resources.Load<Sprite>("Images/City2/UpFoods/dish11"),
            食物11, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物12 * product價格時間倍數;
        m_listFoods.Add(new Food(16, "", "培根串串", Resources.Load<Sprite>("Images/City2/Env/Bacon4"), Resources.Load<Sprite>("Images/City2/UpFoods/dish12"),
            食物12, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        // The multiplier grows eightfold from 160 to 1280. Id 17's p of 13 × 1280 = 16640 is more
        // than four times id 16's p of 24 × 160 = 3840, even though its value is lower.
        product價格時間倍數 = 1280;
        product價格 = 食物17 * product價格時間倍數;
        // First entry of the group, so it passes 0 and then 16640, 33280, 49920.
        m_listFoods.Add(new Food(17, "", "奶酪", Resources.Load<Sprite>("Images/City2/Env/cheese1"), Resources.Load<Sprite>("Images/City2/UpFoods/dish1"),
           食物17, 0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物18 * product價格時間倍數;
        m_listFoods.Add(new Food(18, "", "奶酪慕斯", Resources.Load<Sprite>("Images/City2/Env/cheese2"), Resources.Load<Sprite>("Images/City2/UpFoods/dish2"),
            食物18, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物19 * product價格時間倍數;
        m_listFoods.Add(new Food(19, "", "奶酪蛋糕", Resources.Load<Sprite>("Images/City2/Env/cheese3"), Resources.Load<Sprite>("Images/City2/UpFoods/dish3"),
            食物19, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物20 * product價格時間倍數;
        m_listFoods.Add(new Food(20, "", "奶酪条", Resources.Load<Sprite>("Images/City2/Env/cheese4"), Resources.Load<Sprite>("Images/City2/UpFoods/dish4"),
            食物20, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        // 2560 is twice the previous group's multiplier. Id 21 gives 17 × 2560 = 43520.
        product價格時間倍數 = 2560;
        product價格 = 食物13 * product價格時間倍數;
        m_listFoods.Add(new Food(21, "", "蔬菜三明治", Resources.Load<Sprite>("Images/City2/Env/Sandwich1"), Resources.Load<Sprite>("Images/City2/UpFoods/dish5"),
           食物13,0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物14 * product價格時間倍數;
        m_listFoods.Add(new Food(22, "", "鸡蛋三明治", Resources.Load<Sprite>("Images/City2/Env/Sandwich2"), Resources.Load<Sprite>("Images/City2/UpFoods/dish6"),
            食物14, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物15 * product價格時間倍數;
        m_listFoods.Add(new Food(23, "", "牛肉三明治", Resources.Load<Sprite>("Images/City2/Env/Sandwich3"), Resources.Load<Sprite>("Images/City2/UpFoods/dish7"),
          食物15, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物16 * product價格時間倍數;
        // Id 24 ends region 2 with 20 × 2560 = 51200, so its 4p is 204800.
        m_listFoods.Add(new Food(24, "", "沙拉三明治", Resources.Load<Sprite>("Images/City2/Env/Sandwich4"), Resources.Load<Sprite>("Images/City2/UpFoods/dish8"),
           食物16, product價格, product價格 * 2, product價格 * 3, product價格 * 4));

        #endregion

        #region 城市3
        //城市3菜譜
        double 食物21 = 25;
        // Region 3 covers 25 to 36. 食物21 to 食物24 hold 25 to 28 and feed ids 25 to 28.
        double 食物22 = 26;
        double 食物23 = 27;
        double 食物24 = 28;

        // 食物29 to 食物32 hold 33 to 36 but feed ids 29 to 32, so the middle ids of the region get
        // its top values.
        double 食物29 = 33;
        double 食物30 = 34;
        double 食物31 = 35;
        double 食物32 = 36;

        // 食物25 to 食物28 hold 29 to 32 and feed ids 33 to 36.
        double 食物25 = 29;
        double 食物26 = 30;
        double 食物27 = 31;
        double 食物28 = 32;

        // 240 = 80 × 3. Id 25: 25 × 240 = 6000, so 0, 6000, 12000, 18000.
        product價格時間倍數 = 240;
        product價格 = 食物21 * product價格時間倍數;
        m_listFoods.Add(new Food(25, "", "玉米味水饺"  , Resources.Load<Sprite>("Images/City3/Env/Dumplings1"), Resources.Load<Sprite>("Images/City3/UpFoods/dish1"),
            食物21, 0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物22 * product價格時間倍數;
        m_listFoods.Add(new Food(26, "", "紫薯味水饺", Resources.Load<Sprite>("Images/City3/Env/Dumplings2"), Resources.Load<Sprite>("Images/City3/UpFoods/dish2"),
           食物22,product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物23 * product價格時間倍數;
        m_listFoods.Add(new Food(27, "", "蔬菜味水饺"  , Resources.Load<Sprite>("Images/City3/Env/Dumplings3"), Resources.Load<Sprite>("Images/City3/UpFoods/dish3"),
            食物23,product價格, product價格 * 2, product價格 * 3,product價格 * 4));
        
        product價格 = 食物24 * product價格時間倍數;
        m_listFoods.Add(new Food(28, "", "原味水饺"    , Resources.Load<Sprite>("Images/City3/Env/Dumplings4"), Resources.Load<Sprite>("Images/City3/UpFoods/dish4"),
            食物24, product價格, product價格 * 2, product價格 * 3, product價格 * 4));

        // 1920 = 640 × 3. Id 29: 33 × 1920 = 63360.
        product價格時間倍數 = 1920;
        product價格 = 食物29 * product價格時間倍數;
        // These paths contain spaces. The spaces are part of the string Resources.Load looks up,
        // so the asset's name has to contain them too.
        m_listFoods.Add(new Food(29, "", "紫薯味汤圆" , Resources.Load<Sprite>("Images/City3/Env/Glutinous Rice Balls1"), Resources.Load<Sprite>("Images/City3/UpFoods/dish5"),
            食物29, 0, product價格, product價格 * 2,product價格 * 3));
        
        product價格 = 食物30 * product價格時間倍數;
        m_listFoods.Add(new Food(30, "", "原味汤圆"    , Resources.Load<Sprite>("Images/City3/Env/Glutinous Rice Balls2"), Resources.Load<Sprite>("Images/City3/UpFoods/dish6"),
            食物30, product價格, product價格 * 2,product價格 * 3,product價格 * 4));
        
        product價格 = 食物31 * product價格時間倍數;
        m_listFoods.Add(new Food(31, "", "草莓味汤圆" , Resources.Load<Sprite>("Images/City3/Env/Glutinous Rice Balls3"), Resources.Load<Sprite>("Images/City3/UpFoods/dish7"),
            食物31, product價格, product價格 * 2,product價格 * 3,product價格 * 4));
        
        product價格 = 食物32 * product價格時間倍數;
        m_listFoods.Add(new Food(32, "", "芒果味汤圆" , Resources.Load<Sprite>("Images/City3/Env/Glutinous Rice Balls4"), Resources.Load<Sprite>("Images/City3/UpFoods/dish8"),
            食物32, product價格, product價格 * 2, product價格 * 3, product價格 * 4));

        // 3840 = 1280 × 3. Id 33: 29 × 3840 = 111360.
        product價格時間倍數 = 3840;
        product價格 = 食物25 * product價格時間倍數;
        m_listFoods.Add(new Food(33, "", "方形粽子"    , Resources.Load<Sprite>("Images/City3/Env/zongzi1"), Resources.Load<Sprite>("Images/City3/UpFoods/dish9"),
            食物25,0, product價格, product價格 * 2,  product價格 * 3));

        product價格 = 食物26 * product價格時間倍數;
        m_listFoods.Add(new Food(34, "", "红豆粽子"    , Resources.Load<Sprite>("Images/City3/Env/zongzi2"), Resources.Load<Sprite>("Images/City3/UpFoods/dish10"),
            食物26,product價格, product價格 * 2, product價格 * 3, product價格 * 4));

        product價格 = 食物27 * product價格時間倍數;
        m_listFoods.Add(new Food(35, "", "原味粽子"    , Resources.Load<Sprite>("Images/City3/Env/zongzi3"), Resources.Load<Sprite>("Images/City3/UpFoods/dish11"),
            食物27, product價格, product價格 * 2, product價格 * 3, product價格 * 4));

        product價格 = 食物28 * product價格時間倍數;
        // Id 36: 32 × 3840 = 122880, whose 4p is 491520.
        m_listFoods.Add(new Food(36, "", "手握粽子"    , Resources.Load<Sprite>("Images/City3/Env/zongzi4"), Resources.Load<Sprite>("Images/City3/UpFoods/dish12"),
            食物28, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        #endregion

        #region 城市4
        //城市4菜譜
        double 食物33 = 45;
        // Region 4 covers 37 to 48. 食物33 to 食物36 hold 45 to 48 and feed ids 37 to 40.
        double 食物34 = 46;
        double 食物35 = 47;
        double 食物36 = 48;

        // 食物41 to 食物44 hold 37 to 40 and feed ids 41 to 44.
        double 食物41 = 37;
        double 食物42 = 38;
        double 食物43 = 39;
        double 食物44 = 40;

        // 食物37 to 食物40 hold 41 to 44 and feed ids 45 to 48.
        double 食物37 = 41;
        double 食物38 = 42;
        double 食物39 = 43;
        double 食物40 = 44;

        // 320 = 80 × 4. Id 37: 45 × 320 = 14400, so 0, 14400, 28800, 43200.
        product價格時間倍數 = 320;
        product價格 = 食物33 * product價格時間倍數;
        m_listFoods.Add(new Food(37, "", "奇异果奶油可丽饼", Resources.Load<Sprite>("Images/City4/Env/crepe1"), Resources.Load<Sprite>("Images/City4/UpFoods/dish9"),
            食物33,0, product價格, product價格 * 2,product價格 * 3));
        
        product價格 = 食物34 * product價格時間倍數;
        m_listFoods.Add(new Food(38, "", "草莓芒果可丽饼", Resources.Load<Sprite>("Images/City4/Env/crepe2"), Resources.Load<Sprite>("Images/City4/UpFoods/dish10"),
            食物34, product價格, product價格 * 2,product價格 * 3,product價格 * 4));
        
        product價格 = 食物35 * product價格時間倍數;
        m_listFoods.Add(new Food(39, "", "香蕉巧克力可丽饼", Resources.Load<Sprite>("Images/City4/Env/crepe3"), Resources.Load<Sprite>("Images/City4/UpFoods/dish11"),
            食物35,product價格, product價格 * 2,product價格 * 3,product價格 * 4));
        
        product價格 = 食物36 * product價格時間倍數;
        m_listFoods.Add(new Food(40, "", "缤纷水果可丽饼", Resources.Load<Sprite>("Images/City4/Env/crepe4"), Resources.Load<Sprite>("Images/City4/UpFoods/dish12"),
            食物36, product價格, product價格 * 2,product價格 * 3,product價格 * 4));
        
        // 2560 = 640 × 4. Id 41: 37 × 2560 = 94720.
        product價格時間倍數 = 2560;
        product價格 = 食物41 * product價格時間倍數;
        m_listFoods.Add(new Food(41, "", "柠檬马卡龙", Resources.Load<Sprite>("Images/City4/Env/macaron1"), Resources.Load<Sprite>("Images/City4/UpFoods/dish1"),
           食物41,0, product價格, product價格 * 2,product價格 * 3));
        
        product價格 = 食物42 * product價格時間倍數;
        m_listFoods.Add(new Food(42, "", "蓝莓马卡龙", Resources.Load<Sprite>("Images/City4/Env/macaron2"), Resources.Load<Sprite>("Images/City4/UpFoods/dish2"),
            食物42, product價格, product價格 * 2,product價格 * 3, product價格 * 4));
        
        product價格 = 食物43 * product價格時間倍數;
        m_listFoods.Add(new Food(43, "", "覆盆子马卡龙", Resources.Load<Sprite>("Images/City4/Env/macaron3"), Resources.Load<Sprite>("Images/City4/UpFoods/dish3"),
            食物43, product價格, product價格 * 2,product價格 * 3,product價格 * 4));
        
        product價格 = 食物44 * product價格時間倍數;
        m_listFoods.Add(new Food(44, "", "巧克力马卡龙", Resources.Load<Sprite>("Images/City4/Env/macaron4"), Resources.Load<Sprite>("Images/City4/UpFoods/dish4"),
            食物44, product價格, product價格 * 2, product價格 * 3,product價格 * 4));

        // 5120 = 1280 × 4. Id 45: 41 × 5120 = 209920.
        product價格時間倍數 = 5120;
        product價格 = 食物37 * product價格時間倍數;
        m_listFoods.Add(new Food(45, "", "奶油泡芙", Resources.Load<Sprite>("Images/City4/Env/puff1"), Resources.Load<Sprite>("Images/City4/UpFoods/dish5"),
            食物37,0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物38 * product價格時間倍數;
        m_listFoods.Add(new Food(46, "", "抹茶泡芙", Resources.Load<Sprite>("Images/City4/Env/puff2"), Resources.Load<Sprite>("Images/City4/UpFoods/dish6"),
            食物38,product價格, product價格 * 2, product價格 * 3,product價格 * 4));
        
        product價格 = 食物39 * product價格時間倍數;
        m_listFoods.Add(new Food(47, "", "车轮泡芙", Resources.Load<Sprite>("Images/City4/Env/puff3"), Resources.Load<Sprite>("Images/City4/UpFoods/dish7"),
            食物39,product價格, product價格 * 2,product價格 * 3,product價格 * 4));
        
        product價格 = 食物40 * product價格時間倍數;
        // Id 48: 44 × 5120 = 225280, whose 4p is 901120.
        m_listFoods.Add(new Food(48, "", "闪电泡芙", Resources.Load<Sprite>("Images/City4/Env/puff4"), Resources.Load<Sprite>("Images/City4/UpFoods/dish8"),
          食物40, product價格, product價格 * 2, product價格 * 3,product價格 * 4));

        #endregion

        #region 城市5
        //城市5菜譜
        double 食物45 = 53;
        // Region 5 covers 49 to 60. 食物45 to 食物48 hold 53 to 56 and feed ids 49 to 52.
        double 食物46 = 54;
        double 食物47 = 55;
        double 食物48 = 56;

        // 食物53 to 食物56 hold 57 to 60 and feed ids 53 to 56.
        double 食物53 = 57;
        double 食物54 = 58;
        double 食物55 = 59;
        double 食物56 = 60;

        // 食物49 to 食物52 hold 49 to 52 and feed ids 57 to 60.
        double 食物49 = 49;
        double 食物50 = 50;
        double 食物51 = 51;
        double 食物52 = 52;

        // 400 = 80 × 5. Id 49: 53 × 400 = 21200.
        product價格時間倍數 = 400;
        product價格 = 食物45 * product價格時間倍數;
        m_listFoods.Add(new Food(49, "", "蟹棒饭团", Resources.Load<Sprite>("Images/City5/Env/Rice and vegetable roll1"), Resources.Load<Sprite>("Images/City5/UpFoods/dish5"),
           食物45,0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物46 * product價格時間倍數;
        m_listFoods.Add(new Food(50, "", "海苔饭团", Resources.Load<Sprite>("Images/City5/Env/Rice and vegetable roll2"), Resources.Load<Sprite>("Images/City5/UpFoods/dish6"),
            食物46,product價格, product價格 * 2,product價格 * 3, product價格 * 4));
        
        product價格 = 食物47 * product價格時間倍數;
        m_listFoods.Add(new Food(51, "", "紫菜饭团", Resources.Load<Sprite>("Images/City5/Env/Rice and vegetable roll3"), Resources.Load<Sprite>("Images/City5/UpFoods/dish7"),
            食物47,product價格, product價格 * 2,product價格 * 3, product價格 * 4));
        
        product價格 = 食物48 * product價格時間倍數;
        m_listFoods.Add(new Food(52, "", "肉松饭团", Resources.Load<Sprite>("Images/City5/Env/Rice and vegetable roll4"), Resources.Load<Sprite>("Images/City5/UpFoods/dish8"),
            食物48,product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        // 3200 = 640 × 5. Id 53: 57 × 3200 = 182400.
        product價格時間倍數 = 3200;
        product價格 = 食物53 * product價格時間倍數;
        m_listFoods.Add(new Food(53, "", "三文鱼刺身", Resources.Load<Sprite>("Images/City5/Env/Sashimi1"), Resources.Load<Sprite>("Images/City5/UpFoods/dish9"),
            食物53,0, product價格, product價格 * 2,product價格 * 3));
        
        product價格 = 食物54 * product價格時間倍數;
        m_listFoods.Add(new Food(54, "", "生鱼刺身", Resources.Load<Sprite>("Images/City5/Env/Sashimi2"), Resources.Load<Sprite>("Images/City5/UpFoods/dish10"),
           食物54,product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物55 * product價格時間倍數;
        m_listFoods.Add(new Food(55, "", "金枪鱼刺身", Resources.Load<Sprite>("Images/City5/Env/Sashimi3"), Resources.Load<Sprite>("Images/City5/UpFoods/dish11"),
            食物55,product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物56 * product價格時間倍數;
        m_listFoods.Add(new Food(56, "", "北极贝刺身", Resources.Load<Sprite>("Images/City5/Env/Sashimi4"), Resources.Load<Sprite>("Images/City5/UpFoods/dish12"),
           食物56,product價格, product價格 * 2, product價格 * 3, product價格 * 4));

        // 6400 = 1280 × 5. Id 57: 49 × 6400 = 313600.
        product價格時間倍數 = 6400;
        product價格 = 食物49 * product價格時間倍數;
        m_listFoods.Add(new Food(57, "", "金枪鱼寿司", Resources.Load<Sprite>("Images/City5/Env/Sushi1"), Resources.Load<Sprite>("Images/City5/UpFoods/dish1"),
            食物49,0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物50 * product價格時間倍數;
        m_listFoods.Add(new Food(58, "", "三文鱼寿司", Resources.Load<Sprite>("Images/City5/Env/Sushi2"), Resources.Load<Sprite>("Images/City5/UpFoods/dish2"),
            食物50,product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物51 * product價格時間倍數;
        m_listFoods.Add(new Food(59, "", "鸡蛋寿司", Resources.Load<Sprite>("Images/City5/Env/Sushi3"), Resources.Load<Sprite>("Images/City5/UpFoods/dish3"),
            食物51, product價格, product價格 * 2,product價格 * 3,product價格 * 4));
        
        product價格 = 食物52 * product價格時間倍數;
        // Id 60: 52 × 6400 = 332800, whose 4p is 1331200.
        m_listFoods.Add(new Food(60, "", "北极贝寿司", Resources.Load<Sprite>("Images/City5/Env/Sushi4"), Resources.Load<Sprite>("Images/City5/UpFoods/dish4"),
           食物52, product價格, product價格 * 2, product價格 * 3, product價格 * 4));

        #endregion

        #region 城市6
        //城市6菜譜
        double 食物57 = 69;
        // Region 6 covers 61 to 72. 食物57 to 食物60 hold 69 to 72 and feed ids 61 to 64.
        double 食物58 = 70;
        double 食物59 = 71;
        double 食物60 = 72;

        // 食物65 to 食物68 hold 65 to 68 and feed ids 65 to 68, so names, values and ids agree for
        // this group.
        double 食物65 = 65;
        double 食物66 = 66;
        double 食物67 = 67;
        double 食物68 = 68;

        // 食物69 to 食物72 hold 61 to 64 and feed ids 69 to 72.
        double 食物69 = 61;
        double 食物70 = 62;
        double 食物71 = 63;
        double 食物72 = 64;

        // 480 = 80 × 6. Id 61: 69 × 480 = 33120.
        product價格時間倍數 = 480;
        product價格 = 食物57 * product價格時間倍數;
        m_listFoods.Add(new Food(61, "", "猪肉烧麦"        , Resources.Load<Sprite>("Images/City6/Env/dumpling1"), Resources.Load<Sprite>("Images/City6/UpFoods/dish9"),
            食物57,0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物58 * product價格時間倍數;
        m_listFoods.Add(new Food(62, "", "蔬菜烧麦"        , Resources.Load<Sprite>("Images/City6/Env/dumpling2"), Resources.Load<Sprite>("Images/City6/UpFoods/dish10"),
            食物58, product價格, product價格 * 2,product價格 * 3,product價格 * 4));
        
        product價格 = 食物59 * product價格時間倍數;
        m_listFoods.Add(new Food(63, "", "蛋黄烧麦"        , Resources.Load<Sprite>("Images/City6/Env/dumpling3"), Resources.Load<Sprite>("Images/City6/UpFoods/dish11"),
            食物59, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物60 * product價格時間倍數;
        m_listFoods.Add(new Food(64, "", "虾仁烧麦"        , Resources.Load<Sprite>("Images/City6/Env/dumpling4"), Resources.Load<Sprite>("Images/City6/UpFoods/dish12"),
            食物60, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        // 3840 = 640 × 6. Id 65: 65 × 3840 = 249600.
        product價格時間倍數 = 3840;
        product價格 = 食物65 * product價格時間倍數;
        m_listFoods.Add(new Food(65, "", "冰淇淋鸡蛋仔"    , Resources.Load<Sprite>("Images/City6/Env/eggs1"), Resources.Load<Sprite>("Images/City6/UpFoods/dish5"),
            食物65,0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物66 * product價格時間倍數;
        m_listFoods.Add(new Food(66, "", "葡萄鸡蛋仔"      , Resources.Load<Sprite>("Images/City6/Env/eggs2"), Resources.Load<Sprite>("Images/City6/UpFoods/dish6"),
            食物66, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物67 * product價格時間倍數;
        m_listFoods.Add(new Food(67, "", "草莓鸡蛋仔"      , Resources.Load<Sprite>("Images/City6/Env/eggs3"), Resources.Load<Sprite>("Images/City6/UpFoods/dish7"),
            食物67, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物68 * product價格時間倍數;
        m_listFoods.Add(new Food(68, "", "抹茶鸡蛋仔"      , Resources.Load<Sprite>("Images/City6/Env/eggs4"), Resources.Load<Sprite>("Images/City6/UpFoods/dish8"),
            食物68, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        // 7680 = 1280 × 6. Id 69: 61 × 7680 = 468480.
        product價格時間倍數 = 7680;
        product價格 = 食物69 * product價格時間倍數;
        m_listFoods.Add(new Food(69, "", "烤肠煲仔饭"      , Resources.Load<Sprite>("Images/City6/Env/Soup rice1"), Resources.Load<Sprite>("Images/City6/UpFoods/dish1"),
            食物69,0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物70 * product價格時間倍數;
        m_listFoods.Add(new Food(70, "", "腊肠煲仔饭"      , Resources.Load<Sprite>("Images/City6/Env/Soup rice2"), Resources.Load<Sprite>("Images/City6/UpFoods/dish2"),
            食物70, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物71 * product價格時間倍數;
        m_listFoods.Add(new Food(71, "", "鸡蛋煲仔饭"      , Resources.Load<Sprite>("Images/City6/Env/Soup rice3"), Resources.Load<Sprite>("Images/City6/UpFoods/dish3"),
            食物71, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物72 * product價格時間倍數;
        // Id 72: 64 × 7680 = 491520, whose 4p is 1966080.
        m_listFoods.Add(new Food(72, "", "红烧肉煲仔饭"    , Resources.Load<Sprite>("Images/City6/Env/Soup rice4"), Resources.Load<Sprite>("Images/City6/UpFoods/dish4"),
            食物72, product價格, product價格 * 2, product價格 * 3, product價格 * 4));

        #endregion

        #region 城市7
        //城市7菜譜
        double 食物73 = 81;
        // Region 7 covers 73 to 84. 食物73 to 食物76 hold 81 to 84 and feed ids 73 to 76.
        double 食物74 = 82;
        double 食物75 = 83;
        double 食物76 = 84;

        // 食物81 to 食物84 hold 77 to 80 and feed ids 81 to 84.
        double 食物81 = 77;
        double 食物82 = 78;
        double 食物83 = 79;
        double 食物84 = 80;

        // 食物77 to 食物80 hold 73 to 76 and feed ids 77 to 80.
        double 食物77 = 73;
        double 食物78 = 74;
        double 食物79 = 75;
        double 食物80 = 76;

        // 560 = 80 × 7. Id 73: 81 × 560 = 45360.
        product價格時間倍數 = 560;
        product價格 = 食物73 * product價格時間倍數;
        m_listFoods.Add(new Food(73, "", "巧克力冰淇淋",Resources.Load<Sprite>("Images/City7/Env/Ice cream1"), Resources.Load<Sprite>("Images/City7/UpFoods/dish1"),
            食物73,0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物74 * product價格時間倍數;
        m_listFoods.Add(new Food(74, "", "香草冰淇淋", Resources.Load<Sprite>("Images/City7/Env/Ice cream2"), Resources.Load<Sprite>("Images/City7/UpFoods/dish2"),
            食物74, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物75 * product價格時間倍數;
        m_listFoods.Add(new Food(75, "", "草莓冰淇淋", Resources.Load<Sprite>("Images/City7/Env/Ice cream3"), Resources.Load<Sprite>("Images/City7/UpFoods/dish3"),
            食物75, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物76 * product價格時間倍數;
        m_listFoods.Add(new Food(76, "", "提拉米苏冰淇淋", Resources.Load<Sprite>("Images/City7/Env/Ice cream4"), Resources.Load<Sprite>("Images/City7/UpFoods/dish4"),
            食物76, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        // 4480 = 640 × 7. Id 77: 73 × 4480 = 327040.
        product價格時間倍數 = 4480;
        product價格 = 食物77 * product價格時間倍數;
        m_listFoods.Add(new Food(77, "", "芝士香肠披萨", Resources.Load<Sprite>("Images/City7/Env/Pizza1"), Resources.Load<Sprite>("Images/City7/UpFoods/dish9"),
            食物77,0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物78 * product價格時間倍數;
        m_listFoods.Add(new Food(78, "", "水果披萨" ,Resources.Load<Sprite>("Images/City7/Env/Pizza2"), Resources.Load<Sprite>("Images/City7/UpFoods/dish10"),
            食物78, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物79 * product價格時間倍數;
        m_listFoods.Add(new Food(79, "", "蔬菜披萨", Resources.Load<Sprite>("Images/City7/Env/Pizza3"), Resources.Load<Sprite>("Images/City7/UpFoods/dish11"),
            食物79, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物80 * product價格時間倍數;
        m_listFoods.Add(new Food(80, "", "海鲜披萨", Resources.Load<Sprite>("Images/City7/Env/Pizza4"), Resources.Load<Sprite>("Images/City7/UpFoods/dish12"),
            食物80, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        // 8960 = 1280 × 7. Id 81: 77 × 8960 = 689920.
        product價格時間倍數 = 8960;
        product價格 = 食物81 * product價格時間倍數;
        m_listFoods.Add(new Food(81, "", "水果味提拉米苏", Resources.Load<Sprite>("Images/City7/Env/Tiramisu1"), Resources.Load<Sprite>("Images/City7/UpFoods/dish4"),
            食物81,0, product價格, product價格 * 2, product價格 * 3));
       
        product價格 = 食物82 * product價格時間倍數;
        m_listFoods.Add(new Food(82, "", "巧克力味提拉米苏", Resources.Load<Sprite>("Images/City7/Env/Tiramisu2"), Resources.Load<Sprite>("Images/City7/UpFoods/dish5"),
            食物82, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物83 * product價格時間倍數;
        m_listFoods.Add(new Food(83, "", "原味提拉米苏", Resources.Load<Sprite>("Images/City7/Env/Tiramisu3"), Resources.Load<Sprite>("Images/City7/UpFoods/dish6"),
            食物83, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物84 * product價格時間倍數;
        m_listFoods.Add(new Food(84, "", "抹茶味提拉米苏", Resources.Load<Sprite>("Images/City7/Env/Tiramisu4"), Resources.Load<Sprite>("Images/City7/UpFoods/dish7"),
            食物84, product價格, product價格 * 2, product價格 * 3, product價格 * 4));

        #endregion

        #region 城市8
        //城市8菜譜
        double 食物89 = 89;
        // Region 8 covers 85 to 96. 食物89 to 食物92 hold 89 to 92 but feed ids 85 to 88.
        double 食物90 = 90;
        double 食物91 = 91;
        double 食物92 = 92;

        // 食物97 to 食物100 hold 93 to 96 and feed ids 89 to 92.
        double 食物97 = 93;
        double 食物98 = 94;
        double 食物99 = 95;
        double 食物100 = 96;

        // 食物101 to 食物104 hold 85 to 88 and feed ids 93 to 96.
        double 食物101 = 85;
        double 食物102 = 86;
        double 食物103 = 87;
        double 食物104 = 88;


        // 640 = 80 × 8. Id 85: 89 × 640 = 56960.
        product價格時間倍數 = 640;
        product價格 = 食物89 * product價格時間倍數;
        m_listFoods.Add(new Food(85, "", "番茄", Resources.Load<Sprite>("Images/City8/Env/pie face1"), Resources.Load<Sprite>("Images/City8/UpFoods/dish5"),
            食物89,0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物90 * product價格時間倍數;
        m_listFoods.Add(new Food(86, "", "水蜜桃", Resources.Load<Sprite>("Images/City8/Env/pie face2"), Resources.Load<Sprite>("Images/City8/UpFoods/dish6"),
            食物90, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物91 * product價格時間倍數;
        m_listFoods.Add(new Food(87, "", "巧克力", Resources.Load<Sprite>("Images/City8/Env/pie face3"), Resources.Load<Sprite>("Images/City8/UpFoods/dish7"),
            食物91, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物92 * product價格時間倍數;
        m_listFoods.Add(new Food(88, "", "奶油", Resources.Load<Sprite>("Images/City8/Env/pie face4"), Resources.Load<Sprite>("Images/City8/UpFoods/dish8"),
            食物92, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        // 5120 = 640 × 8.
        product價格時間倍數 = 5120;
        // Only this entry in its group multiplies by an extra 2: 93 × 5120 × 2 = 952320. Id 89
        // therefore gets 0, 952320, 1904640, 2856960, above id 90, whose p is 94 × 5120 = 481280.
        product價格 = 食物97 * product價格時間倍數 * 2;
        m_listFoods.Add(new Food(89, "", "烤生蚝", Resources.Load<Sprite>("Images/City8/Env/Raw oysters1"), Resources.Load<Sprite>("Images/City8/UpFoods/dish9"),
            食物97,0, product價格, product價格 * 2, product價格 * 3));
        
        // No extra factor from here to the end of the group, so p goes back to value × 5120.
        product價格 = 食物98 * product價格時間倍數;
        m_listFoods.Add(new Food(90, "", "蒜蓉生蚝", Resources.Load<Sprite>("Images/City8/Env/Raw oysters2"), Resources.Load<Sprite>("Images/City8/UpFoods/dish10"),
            食物98, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物99 * product價格時間倍數;
        m_listFoods.Add(new Food(91, "", "焗生蚝", Resources.Load<Sprite>("Images/City8/Env/Raw oysters3"), Resources.Load<Sprite>("Images/City8/UpFoods/dish11"),
            食物99, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物100 * product價格時間倍數;
        m_listFoods.Add(new Food(92, "", "蒸生蚝", Resources.Load<Sprite>("Images/City8/Env/Raw oysters4"), Resources.Load<Sprite>("Images/City8/UpFoods/dish12"),
            食物100, product價格, product價格 * 2, product價格 * 3, product價格 * 4));

        // 10240 = 1280 × 8. Id 93: 85 × 10240 = 870400.
        product價格時間倍數 = 10240;
        product價格 = 食物101 * product價格時間倍數;
        m_listFoods.Add(new Food(93, "", "三文鱼", Resources.Load<Sprite>("Images/City8/Env/seafood1"), Resources.Load<Sprite>("Images/City8/UpFoods/dish1"),
            食物101,0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物102 * product價格時間倍數;
        m_listFoods.Add(new Food(94, "", "扇贝", Resources.Load<Sprite>("Images/City8/Env/seafood2"), Resources.Load<Sprite>("Images/City8/UpFoods/dish2"),
            食物102, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物103 * product價格時間倍數;
        m_listFoods.Add(new Food(95, "", "虾", Resources.Load<Sprite>("Images/City8/Env/seafood3"), Resources.Load<Sprite>("Images/City8/UpFoods/dish3"),
            食物103, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物104 * product價格時間倍數;
        m_listFoods.Add(new Food(96, "", "螃蟹", Resources.Load<Sprite>("Images/City8/Env/seafood4"), Resources.Load<Sprite>("Images/City8/UpFoods/dish4"),
            食物104, product價格, product價格 * 2, product價格 * 3, product價格 * 4));

        #endregion

        #region 城市9
        //城市9菜譜
        double 食物105 = 97;
        // Region 9 covers 97 to 108, and in this region every value equals its entry's id. 食物105
        // to 食物108 hold 97 to 100 for ids 97 to 100.
        double 食物106 = 98;
        double 食物107 = 99;
        double 食物108 = 100;

        // 食物113 to 食物116 hold 101 to 104 for ids 101 to 104.
        double 食物113 = 101;
        double 食物114 = 102;
        double 食物115 = 103;
        double 食物116 = 104;

        // 食物117 to 食物120 hold 105 to 108 for ids 105 to 108.
        double 食物117 = 105;
        double 食物118 = 106;
        double 食物119 = 107;
        double 食物120 = 108;


        // 720 = 80 × 9. Id 97: 97 × 720 = 69840.
        product價格時間倍數 = 720;
        product價格 = 食物105 * product價格時間倍數;
        m_listFoods.Add(new Food(97, "", "蔬菜石锅拌饭", Resources.Load<Sprite>("Images/City9/Env/bibimbap1"), Resources.Load<Sprite>("Images/City9/UpFoods/dish1"),
            食物105,0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物106 * product價格時間倍數;
        m_listFoods.Add(new Food(98, "", "鸡蛋石锅拌饭", Resources.Load<Sprite>("Images/City9/Env/bibimbap2"), Resources.Load<Sprite>("Images/City9/UpFoods/dish2"),
           食物106, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物107 * product價格時間倍數;
        m_listFoods.Add(new Food(99, "", "奥尔良石锅拌饭", Resources.Load<Sprite>("Images/City9/Env/bibimbap3"), Resources.Load<Sprite>("Images/City9/UpFoods/dish3"),
            食物107, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
       
        product價格 = 食物108 * product價格時間倍數;
        m_listFoods.Add(new Food(100, "", "咖喱石锅拌饭", Resources.Load<Sprite>("Images/City9/Env/bibimbap4"), Resources.Load<Sprite>("Images/City9/UpFoods/dish4"),
            食物108, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        // 5760 = 640 × 9. Id 101: 101 × 5760 = 581760.
        product價格時間倍數 = 5760;
        product價格 = 食物113 * product價格時間倍數;
        m_listFoods.Add(new Food(101, "", "辣炒年糕", Resources.Load<Sprite>("Images/City9/Env/Fried rice cakes1"), Resources.Load<Sprite>("Images/City9/UpFoods/dish9"),
            食物113,0, product價格, product價格 * 2, product價格 * 3));
        
        product價格 = 食物114 * product價格時間倍數;
        m_listFoods.Add(new Food(102, "", "芝士年糕", Resources.Load<Sprite>("Images/City9/Env/Fried rice cakes2"), Resources.Load<Sprite>("Images/City9/UpFoods/dish10"),
            食物114, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物115 * product價格時間倍數;
        m_listFoods.Add(new Food(103, "", "酱炒年糕", Resources.Load<Sprite>("Images/City9/Env/Fried rice cakes3"), Resources.Load<Sprite>("Images/City9/UpFoods/dish11"),
            食物115, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        product價格 = 食物116 * product價格時間倍數;
        m_listFoods.Add(new Food(104, "", "番茄年糕", Resources.Load<Sprite>("Images/City9/Env/Fried rice cakes4"), Resources.Load<Sprite>("Images/City9/UpFoods/dish12"),
            食物116, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        // 11520 = 1280 × 9. Id 105: 105 × 11520 = 1209600.
        product價格時間倍數 = 11520;
        product價格 = 食物117 * product價格時間倍數;
        m_listFoods.Add(new Food(105, "", "原味炸鸡", Resources.Load<Sprite>("Images/City9/Env/The Fried chicken1"), Resources.Load<Sprite>("Images/City9/UpFoods/dish5"),
            食物117,0, product價格, product價格 * 2, product價格 * 3));
        
        // This entry adds a factor of 2: 106 × 11520 × 2 = 2442240.
        product價格 = 食物118 * product價格時間倍數 * 2;
        m_listFoods.Add(new Food(106, "", "沙拉炸鸡", Resources.Load<Sprite>("Images/City9/Env/The Fried chicken2"), Resources.Load<Sprite>("Images/City9/UpFoods/dish6"),
            食物118,product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        // This entry adds a factor of 3: 107 × 11520 × 3 = 3697920.
        product價格 = 食物119 * product價格時間倍數 * 3;
        m_listFoods.Add(new Food(107, "", "番茄炸鸡", Resources.Load<Sprite>("Images/City9/Env/The Fried chicken3"), Resources.Load<Sprite>("Images/City9/UpFoods/dish7"),
            食物119, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        // This entry adds a factor of 4: 108 × 11520 × 4 = 4976640. Its 4p of 19906560 is the
        // largest number in the list, and a double holds integers of this size exactly.
        product價格 = 食物120 * product價格時間倍數 * 4;
        m_listFoods.Add(new Food(108, "", "孜然炸鸡", Resources.Load<Sprite>("Images/City9/Env/The Fried chicken4"), Resources.Load<Sprite>("Images/City9/UpFoods/dish8"),
            食物120, product價格, product價格 * 2, product價格 * 3, product價格 * 4));

        #endregion

        #region 城市10
        //城市10菜譜
        double 食物133 = 113;
        // Region 10 covers 109 to 120. 食物133 to 食物136 hold 113 to 116 and feed the last group, ids
        // 117 to 120.
        double 食物134 = 114;
        double 食物135 = 115;
        double 食物136 = 116;

        // 食物121 to 食物124 hold 109 to 112 and feed ids 109 to 112.
        double 食物121 = 109;
        double 食物122 = 110;
        double 食物123 = 111;
        double 食物124 = 112;

        // 食物129 to 食物132 hold 117 to 120 and feed ids 113 to 116.
        double 食物129 = 117;
        double 食物130 = 118;
        double 食物131 = 119;
        double 食物132 = 120;


        // 800 = 80 × 10. Id 109: 109 × 800 = 87200.
        product價格時間倍數 = 800;
        product價格 = 食物121 * product價格時間倍數;
        m_listFoods.Add(new Food(109, "", "猪扒", Resources.Load<Sprite>("Images/City10/Env/barbecue1"), Resources.Load<Sprite>("Images/City10/UpFoods/dish1"),
            食物121,0, product價格, product價格*2, product價格*3));
        
        product價格 = 食物122 * product價格時間倍數;
        m_listFoods.Add(new Food(110, "", "牛排", Resources.Load<Sprite>("Images/City10/Env/barbecue2"), Resources.Load<Sprite>("Images/City10/UpFoods/dish2"),
            食物122, product價格, product價格*2,product價格*3, product價格*4));
        
        product價格 = 食物123 * product價格時間倍數;
        m_listFoods.Add(new Food(111, "", "羊排", Resources.Load<Sprite>("Images/City10/Env/barbecue3"), Resources.Load<Sprite>("Images/City10/UpFoods/dish3"),
            食物123,product價格, product價格*2,product價格*3,product價格*4));
        
        product價格 = 食物124 * product價格時間倍數;
        m_listFoods.Add(new Food(112, "", "猪排", Resources.Load<Sprite>("Images/City10/Env/barbecue4"), Resources.Load<Sprite>("Images/City10/UpFoods/dish4"),
            食物124, product價格, product價格*2,product價格*3,product價格*4));
        
        // 6400 = 640 × 10. Id 113: 117 × 6400 = 748800.
        product價格時間倍數 = 6400;
        product價格 = 食物129 * product價格時間倍數;
        m_listFoods.Add(new Food(113, "", "原味面包", Resources.Load<Sprite>("Images/City10/Env/bread1"), Resources.Load<Sprite>("Images/City10/UpFoods/dish9"),
            食物129,0, product價格, product價格 * 2,product價格 * 3));
        
        product價格 = 食物130 * product價格時間倍數;
        m_listFoods.Add(new Food(114, "", "牛角包", Resources.Load<Sprite>("Images/City10/Env/bread2"), Resources.Load<Sprite>("Images/City10/UpFoods/dish10"),
            食物130,product價格, product價格 * 2,product價格 * 3,product價格 * 4));
        
        product價格 = 食物131 * product價格時間倍數;
        m_listFoods.Add(new Food(115, "", "面包片", Resources.Load<Sprite>("Images/City10/Env/bread3"), Resources.Load<Sprite>("Images/City10/UpFoods/dish11"),
            食物131,product價格, product價格 * 2,product價格 * 3,product價格 * 4));
        
        product價格 = 食物132 * product價格時間倍數;
        m_listFoods.Add(new Food(116, "", "巧克力面包", Resources.Load<Sprite>("Images/City10/Env/bread4"), Resources.Load<Sprite>("Images/City10/UpFoods/dish12"),
            食物132, product價格, product價格 * 2, product價格 * 3, product價格 * 4));
        
        // 12800 = 1280 × 10. Id 117: 113 × 12800 = 1446400.
        product價格時間倍數 = 12800;
        product價格 = 食物133 * product價格時間倍數;
        m_listFoods.Add(new Food(117, "", "草莓木薯", Resources.Load<Sprite>("Images/City10/Env/cassava1"), Resources.Load<Sprite>("Images/City10/UpFoods/dish5"),
            食物133,0, product價格, product價格*2,product價格*3));
        
        product價格 = 食物134 * product價格時間倍數;
        m_listFoods.Add(new Food(118, "", "奶油木薯", Resources.Load<Sprite>("Images/City10/Env/cassava2"), Resources.Load<Sprite>("Images/City10/UpFoods/dish6"),
            食物134, product價格, product價格*2,product價格*3, product價格*4));
        
        product價格 = 食物135 * product價格時間倍數;
        m_listFoods.Add(new Food(119, "", "巧克力木薯", Resources.Load<Sprite>("Images/City10/Env/cassava3"), Resources.Load<Sprite>("Images/City10/UpFoods/dish7"),
            食物135, product價格, product價格*2,product價格*3,product價格*4));
        
        product價格 = 食物136 * product價格時間倍數;
        // Final Add: id 120 with 116 × 12800 = 1484800. Afterwards the list holds 120 entries with
        // ids 1 to 120 in order, so as built the entry with id k sits at index k − 1.
        m_listFoods.Add(new Food(120, "", "香蕉木薯", Resources.Load<Sprite>("Images/City10/Env/cassava4"), Resources.Load<Sprite>("Images/City10/UpFoods/dish8"),
            食物136, product價格, product價格*2,product價格*3,product價格*4));

        #endregion
    }
}
