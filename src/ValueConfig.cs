/*
 * Builds, once per instance, a fixed set of lookup tables keyed by the strings "city1" to
 * "city10", plus a positional list of ten display names. The tables hold chef entries,
 * rotate-speed steps, chair values, colour, flavour and taste steps, and unlock values. The
 * constructor runs eight private Init methods. Each one fills one group of private per-city lists
 * and then registers each list in a public dictionary under its city key, so the dictionaries hold
 * references to those same list objects. Nothing is computed at lookup time: every value is a
 * literal or an element of the mul array, and callers read the public fields once construction has
 * finished.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A plain class with no base type, so it is created with new. Each instance builds and owns its
/// own copy of every table, and two instances never share lists.
/// </summary>
public class ValueConfig
{
    /// <summary>
    /// Ten display names in insertion order, filled by InitCityName. Unlike the dictionaries, this
    /// list has no "cityN" key, so a caller reaches a name only by index 0 to 9, and index 10 or
    /// above throws ArgumentOutOfRangeException. The list is public and mutable, so any holder of
    /// the instance can add, remove or reorder names.
    /// </summary>
    public List<string> listCityName = new List<string>();
    /// <summary>
    /// Maps "city2" to "city10" to a double; there is no "city1" entry. The indexer throws
    /// KeyNotFoundException for "city1", while TryGetValue and ContainsKey report it as absent. The
    /// nine values rise strictly from 3110400 to 1255046400, and each one is a whole number stored
    /// as double.
    /// </summary>
    public Dictionary<string, double> dtLockCity = new Dictionary<string, double>();
    /// <summary>
    /// Each city key maps to a two-element list built in InitChefValue. Index 0 is always the
    /// "chefWhite" entry and index 1 the "chefRed" entry, and in all ten cities the number paired
    /// with "chefRed" is the larger of the two. Any code that picks a chef by position depends on
    /// this insertion order.
    /// </summary>
    public Dictionary<string, List<ItemChef>> dtChef =
        new Dictionary<string, List<ItemChef>>();
    /// <summary>
    /// Each of the ten city keys maps to an 11-entry ItemCFT list. In every city the first
    /// constructor argument strictly grows with the index, and the second is mul[i] for entry i.
    /// Reading index 11 or beyond throws, because every list stops at index 10.
    /// </summary>
    public Dictionary<string, List<ItemCFT>> dtColor =
        new Dictionary<string, List<ItemCFT>>();
    /// <summary>
    /// Same shape as dtColor, and InitFlavorValue writes the same numbers city by city. The entries
    /// are constructed separately, so an edit made through one table does not appear in the other.
    /// </summary>
    public Dictionary<string, List<ItemCFT>> dtFlavor =
        new Dictionary<string, List<ItemCFT>>();
    /// <summary>
    /// A third table with dtColor's shape and numbers, filled by InitTasteValue from its own
    /// city*_taste lists.
    /// </summary>
    public Dictionary<string, List<ItemCFT>> dtTaste =
        new Dictionary<string, List<ItemCFT>>();
    /// <summary>
    /// Each city maps to 19 ItemRotateSpeed steps. The first constructor argument runs from 1 to 10
    /// in steps of 0.5, so step i carries 1 + 0.5 × i. The third argument follows one sequence from
    /// 10 to 25 that is identical in all ten cities. Only the second argument differs between
    /// cities, and it is 0 in the final step.
    /// </summary>
    public Dictionary<string, List<ItemRotateSpeed>> dtRotateSpeed =
        new Dictionary<string, List<ItemRotateSpeed>>();
    /// <summary>
    /// Each city maps to 25 ulong values whose last element is 0. The values before it come from a
    /// per-city base times a triangular number, as traced in InitChairValue.
    /// </summary>
    public Dictionary<string, List<ulong>> dtChair =
        new Dictionary<string, List<ulong>>();

    /// <summary>
    /// Backing lists for city1, one per table. They are private, but after construction the
    /// matching dictionary entries point at these same list objects, so an edit made through
    /// dtColor["city1"] or dtChair["city1"] changes them too. For city1, the colour, flavour and
    /// taste lists use a base of 100, and the rotate-speed and chair lists use 120.
    /// </summary>
    List<ItemCFT>           city1_color                     = new List<ItemCFT>();
    List<ItemCFT>           city1_flavor                    = new List<ItemCFT>();
    List<ItemCFT>           city1_taste                     = new List<ItemCFT>();
    List<ItemRotateSpeed>   city1_rotateSpeedValue          = new List<ItemRotateSpeed>();
    List<ulong>             city1_chairValue                = new List<ulong>();
    List<ItemChef>          city1_chefValue                 = new List<ItemChef>();

    /// <summary>
    /// city2's lists. The Init methods fill colour, flavour and taste from a base of 4800, rotate
    /// speed from 4800 and chairs from 9600, then register each list under "city2".
    /// </summary>
    List<ItemCFT>           city2_color                     = new List<ItemCFT>();
    List<ItemCFT>           city2_flavor                    = new List<ItemCFT>();
    List<ItemCFT>           city2_taste                     = new List<ItemCFT>();
    List<ItemRotateSpeed>   city2_rotateSpeedValue          = new List<ItemRotateSpeed>();
    List<ulong>             city2_chairValue                = new List<ulong>();
    List<ItemChef>          city2_chefValue                 = new List<ItemChef>();

    /// <summary>
    /// city3's lists: base 16200 for colour, flavour and taste, 10800 for rotate speed and 32400
    /// for chairs.
    /// </summary>
    List<ItemCFT>           city3_color                     = new List<ItemCFT>();
    List<ItemCFT>           city3_flavor                    = new List<ItemCFT>();
    List<ItemCFT>           city3_taste                     = new List<ItemCFT>();
    List<ItemRotateSpeed>   city3_rotateSpeedValue          = new List<ItemRotateSpeed>();
    List<ulong>             city3_chairValue                = new List<ulong>();
    List<ItemChef>          city3_chefValue                 = new List<ItemChef>();

    /// <summary>
    /// city4's lists: base 38400 for colour, flavour and taste, 19200 for rotate speed and 76800
    /// for chairs.
    /// </summary>
    List<ItemCFT>           city4_color                     = new List<ItemCFT>();
    List<ItemCFT>           city4_flavor                    = new List<ItemCFT>();
    List<ItemCFT>           city4_taste                     = new List<ItemCFT>();
    List<ItemRotateSpeed>   city4_rotateSpeedValue          = new List<ItemRotateSpeed>();
    List<ulong>             city4_chairValue                = new List<ulong>();
    List<ItemChef>          city4_chefValue                 = new List<ItemChef>();

    /// <summary>
    /// city5's lists: base 75000 for colour, flavour and taste, 30000 for rotate speed and 150000
    /// for chairs.
    /// </summary>
    List<ItemCFT>           city5_color                     = new List<ItemCFT>();
    List<ItemCFT>           city5_flavor                    = new List<ItemCFT>();
    List<ItemCFT>           city5_taste                     = new List<ItemCFT>();
    List<ItemRotateSpeed>   city5_rotateSpeedValue          = new List<ItemRotateSpeed>();
    List<ulong>             city5_chairValue                = new List<ulong>();
    List<ItemChef>          city5_chefValue                 = new List<ItemChef>();

    /// <summary>
    /// city6's lists: base 129600 for colour, flavour and taste, 43200 for rotate speed and 259200
    /// for chairs.
    /// </summary>
    List<ItemCFT>           city6_color                     = new List<ItemCFT>();
    List<ItemCFT>           city6_flavor                    = new List<ItemCFT>();
    List<ItemCFT>           city6_taste                     = new List<ItemCFT>();
    List<ItemRotateSpeed>   city6_rotateSpeedValue          = new List<ItemRotateSpeed>();
    List<ulong>             city6_chairValue                = new List<ulong>();
    List<ItemChef>          city6_chefValue                 = new List<ItemChef>();

    /// <summary>
    /// city7's lists: base 205800 for colour, flavour and taste, 58800 for rotate speed and 411600
    /// for chairs.
    /// </summary>
    List<ItemCFT>           city7_color                     = new List<ItemCFT>();
    List<ItemCFT>           city7_flavor                    = new List<ItemCFT>();
    List<ItemCFT>           city7_taste                     = new List<ItemCFT>();
    List<ItemRotateSpeed>   city7_rotateSpeedValue          = new List<ItemRotateSpeed>();
    List<ulong>             city7_chairValue                = new List<ulong>();
    List<ItemChef>          city7_chefValue                 = new List<ItemChef>();

    /// <summary>
    /// city8's lists: base 307200 for colour, flavour and taste, 76800 for rotate speed and 614400
    /// for chairs.
    /// </summary>
    List<ItemCFT>           city8_color                     = new List<ItemCFT>();
    List<ItemCFT>           city8_flavor                    = new List<ItemCFT>();
    List<ItemCFT>           city8_taste                     = new List<ItemCFT>();
    List<ItemRotateSpeed>   city8_rotateSpeedValue          = new List<ItemRotateSpeed>();
    List<ulong>             city8_chairValue                = new List<ulong>();
    List<ItemChef>          city8_chefValue                 = new List<ItemChef>();

    /// <summary>
    /// city9's lists: base 437400 for colour, flavour and taste, 97200 for rotate speed and 874800
    /// for chairs.
    /// </summary>
    List<ItemCFT>           city9_color                     = new List<ItemCFT>();
    List<ItemCFT>           city9_flavor                    = new List<ItemCFT>();
    List<ItemCFT>           city9_taste                     = new List<ItemCFT>();
    List<ItemRotateSpeed>   city9_rotateSpeedValue          = new List<ItemRotateSpeed>();
    List<ulong>             city9_chairValue                = new List<ulong>();
    List<ItemChef>          city9_chefValue                 = new List<ItemChef>();

    /// <summary>
    /// city10's lists: base 600000 for colour, flavour and taste, and 120000 for both rotate speed
    /// and chairs.
    /// </summary>
    List<ItemCFT>           city10_color                    = new List<ItemCFT>();
    List<ItemCFT>           city10_flavor                   = new List<ItemCFT>();
    List<ItemCFT>           city10_taste                    = new List<ItemCFT>();
    List<ItemRotateSpeed>   city10_rotateSpeedValue         = new List<ItemRotateSpeed>();
    List<ulong>             city10_chairValue               = new List<ulong>();
    List<ItemChef>          city10_chefValue                = new List<ItemChef>();


    /// <summary>
    /// Second argument for the ItemCFT entries: entry i of each colour, flavour or taste list gets
    /// mul[i]. The array has 11 elements, matching the 11 entries per list. It runs 1 to 10 and
    /// then jumps to 20, so the last entry gets 20 rather than 11. As a field initializer it is set
    /// before the constructor body runs, and the three ItemCFT Init methods depend on that.
    /// </summary>
    float[] mul = new float[] { 1f, 2f, 3f, 4f, 5f, 6f, 7f, 8f, 9f, 10f, 20f };


    /// <summary>
    /// All tables are complete when the constructor returns; there is no lazy loading and no reset.
    /// Each Init method adds keys with Dictionary.Add, which throws ArgumentException for a key
    /// already present. Calling any Init method a second time on the same instance would therefore
    /// throw, after it had already appended duplicate entries to the first city's list.
    /// </summary>
    public ValueConfig()
    {
        // The eight calls write disjoint fields and read nothing but mul, so reordering them does
        // not change any table.
        InitRotateSpeedValue();
        InitChairValue();
        InitColorValue();
        InitFlavorValue();
        InitTasteValue();
        InitCityName();
        InitChefValue();
        InitLockCity();
    }

    /// <summary>
    /// Appends ten names in a fixed order. The list has no keys, so a name's position is all that
    /// ties it to anything else. Inserting a name anywhere but the end shifts every later name to a
    /// new index for any index-based reader.
    /// </summary>
    void InitCityName()
    {
        listCityName.Add("佳斯特尔");
        listCityName.Add("唯客多");
        listCityName.Add("石板街");
        listCityName.Add("恬嬉");
        listCityName.Add("和桃美屋");
        listCityName.Add("铜锣湾");
        listCityName.Add("威尼斯小镇");
        listCityName.Add("情人港");
        listCityName.Add("江南好味");
        // The tenth name sits at index 9, the last valid index; Count is 10 after this call.
        listCityName.Add("拉蒂娜");
    }

    /// <summary>
    /// Adds nine entries, starting at city2, whose values rise from one city to the next. For
    /// example, city3's 18662400 is six times city2's 3110400. city10's 1255046400 is the largest
    /// and stays below int.MaxValue (2147483647), although it is stored as double.
    /// </summary>
    void InitLockCity()
    {
        // The int literal widens implicitly to double when added, so the stored value is exactly
        // 3110400.0.
        dtLockCity.Add("city2", 3110400);
        dtLockCity.Add("city3", 18662400);
        dtLockCity.Add("city4", 55987200);
        dtLockCity.Add("city5", 124416000);
        dtLockCity.Add("city6", 233280000);
        dtLockCity.Add("city7", 388800000);
        dtLockCity.Add("city8", 692582400);
        dtLockCity.Add("city9", 891648000);
        dtLockCity.Add("city10", 1255046400);
    }

    /// <summary>
    /// Gives every city exactly two ItemChef entries, added as "chefWhite" then "chefRed", so index
    /// 0 and index 1 mean the same in all ten lists. The numbers differ per city. city1 pairs 640
    /// with 5120, eight times as much, and city10 pairs 301600000 with 1206784000.
    /// </summary>
    void InitChefValue()
    {
        city1_chefValue.Add(new ItemChef("chefWhite", 640));
        city1_chefValue.Add(new ItemChef("chefRed", 5120));
        // The dictionary keeps a reference to city1_chefValue rather than a copy. The two entries
        // above are therefore visible through dtChef["city1"], and a later change through either
        // reference shows in both.
        dtChef.Add("city1", city1_chefValue);
        city2_chefValue.Add(new ItemChef("chefWhite", 89600));
        city2_chefValue.Add(new ItemChef("chefRed", 409600));
        dtChef.Add("city2", city2_chefValue);
        city3_chefValue.Add(new ItemChef("chefWhite", 422400));
        city3_chefValue.Add(new ItemChef("chefRed", 1766400));
        dtChef.Add("city3", city3_chefValue);
        city4_chefValue.Add(new ItemChef("chefWhite", 1408000));
        city4_chefValue.Add(new ItemChef("chefRed", 5785600));
        dtChef.Add("city4", city4_chefValue);
        city5_chefValue.Add(new ItemChef("chefWhite", 3984000));
        city5_chefValue.Add(new ItemChef("chefRed", 17216000));
        dtChef.Add("city5", city5_chefValue);
        city6_chefValue.Add(new ItemChef("chefWhite", 614400));
        city6_chefValue.Add(new ItemChef("chefRed", 42470400));
        dtChef.Add("city6", city6_chefValue);
        city7_chefValue.Add(new ItemChef("chefWhite", 25558400));
        city7_chefValue.Add(new ItemChef("chefRed", 102502400));
        dtChef.Add("city7", city7_chefValue);
        city8_chefValue.Add(new ItemChef("chefWhite", 59622400));
        city8_chefValue.Add(new ItemChef("chefRed", 238796800));
        dtChef.Add("city8", city8_chefValue);
        city9_chefValue.Add(new ItemChef("chefWhite", 135676800));
        city9_chefValue.Add(new ItemChef("chefRed", 543052800));
        dtChef.Add("city9", city9_chefValue);
        // city10 holds the largest pair of the ten cities; as in every other city, the "chefRed"
        // number is the larger one.
        city10_chefValue.Add(new ItemChef("chefWhite", 301600000));
        city10_chefValue.Add(new ItemChef("chefRed", 1206784000));
        dtChef.Add("city10", city10_chefValue);
    }

    /// <summary>
    /// Builds the same 19-step ladder for every city and changes only the second argument. Step i
    /// (0 to 17) has first argument 1 + 0.5 × i and second argument base × (i + 1)(i + 2) / 2, a
    /// triangular number times a per-city base. Step 18 has first argument 10 and second argument
    /// 0. The base is 120 for city1 and 1200 × N² for cityN with N from 2 to 10; for city3 that
    /// gives 1200 × 9 = 10800.
    /// </summary>
    void InitRotateSpeedValue()
    {
        // Step 0: with base 120 the second argument is 120 × 1 = 120, and the third argument opens
        // the shared sequence at 10.
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(1, 120, 10));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(1.5f, 360, 11));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(2, 720, 12));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(2.5f, 1200, 13));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(3, 1800, 14));
        // Step 5 is where the third argument jumps by 1.5, from 14 to 15.5. From here to step 12
        // it rises by 0.5 per step, then by 1 per step up to 25. The second argument is 120 × 21 =
        // 2520.
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(3.5f, 2520, 15.5f));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(4, 3360, 16));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(4.5f, 4320, 16.5f));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(5, 5400, 17));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(5.5f, 6600, 17.5f));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(6, 7920, 18));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(6.5f, 9360, 18.5f));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(7, 10920, 19));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(7.5f, 12600, 20));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(8, 14400, 21));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(8.5f, 16320, 22));
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(9, 18360, 23));
        // Last step with a non-zero second argument: 120 × (18 × 19 / 2) = 120 × 171 = 20520.
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(9.5f, 20520, 24));
        // The final step in every city has first argument 10, second argument 0 and third argument
        // 25. It is the only step whose second argument is 0, so it is identifiable by position 18
        // or by that 0.
        city1_rotateSpeedValue.Add(new ItemRotateSpeed(10, 0, 25));
        dtRotateSpeed.Add("city1", city1_rotateSpeedValue);


        // Base 4800 = 1200 × 2². Step 1 is 4800 × 3 = 14400, and step 17 is 4800 × 171 = 820800.
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(1, 4800, 10));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(1.5f, 14400, 11));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(2, 28800, 12));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(2.5f, 48000, 13));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(3, 72000, 14));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(3.5f, 100800, 15.5f));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(4, 134400, 16));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(4.5f, 172800, 16.5f));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(5, 216000, 17));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(5.5f, 264000, 17.5f));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(6, 316800, 18));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(6.5f, 374400, 18.5f));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(7, 436800, 19));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(7.5f, 504000, 20));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(8, 576000, 21));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(8.5f, 652800, 22));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(9, 734400, 23));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(9.5f, 820800, 24));
        city2_rotateSpeedValue.Add(new ItemRotateSpeed(10, 0, 25));
        dtRotateSpeed.Add("city2", city2_rotateSpeedValue);


        // Base 10800 = 1200 × 3²; step 4 is 10800 × 15 = 162000.
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(1, 10800, 10));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(1.5f, 32400, 11));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(2, 64800, 12));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(2.5f, 108000, 13));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(3, 162000, 14));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(3.5f, 226800, 15.5f));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(4, 302400, 16));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(4.5f, 388800, 16.5f));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(5, 486000, 17));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(5.5f, 594000, 17.5f));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(6, 712800, 18));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(6.5f, 842400, 18.5f));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(7, 982800, 19));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(7.5f, 1134000, 20));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(8, 1296000, 21));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(8.5f, 1468800, 22));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(9, 1652400, 23));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(9.5f, 1846800, 24));
        city3_rotateSpeedValue.Add(new ItemRotateSpeed(10, 0, 25));
        dtRotateSpeed.Add("city3", city3_rotateSpeedValue);


        // Base 19200 = 1200 × 4²; step 9 is 19200 × 55 = 1056000.
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(1, 19200, 10));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(1.5f, 57600, 11));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(2, 115200, 12));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(2.5f, 192000, 13));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(3, 288000, 14));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(3.5f, 403200, 15.5f));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(4, 537600, 16));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(4.5f, 691200, 16.5f));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(5, 864000, 17));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(5.5f, 1056000, 17.5f));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(6, 1267200, 18));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(6.5f, 1497600, 18.5f));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(7, 1747200, 19));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(7.5f, 2016000, 20));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(8, 2304000, 21));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(8.5f, 2611200, 22));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(9, 2937600, 23));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(9.5f, 3283200, 24));
        city4_rotateSpeedValue.Add(new ItemRotateSpeed(10, 0, 25));
        dtRotateSpeed.Add("city4", city4_rotateSpeedValue);


        // Base 30000 = 1200 × 5²; step 6 is 30000 × 28 = 840000.
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(1, 30000, 10));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(1.5f, 90000, 11));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(2, 180000, 12));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(2.5f, 300000, 13));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(3, 450000, 14));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(3.5f, 630000, 15.5f));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(4, 840000, 16));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(4.5f, 1080000, 16.5f));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(5, 1350000, 17));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(5.5f, 1650000, 17.5f));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(6, 1980000, 18));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(6.5f, 2340000, 18.5f));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(7, 2730000, 19));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(7.5f, 3150000, 20));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(8, 3600000, 21));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(8.5f, 4080000, 22));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(9, 4590000, 23));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(9.5f, 5130000, 24));
        city5_rotateSpeedValue.Add(new ItemRotateSpeed(10, 0, 25));
        dtRotateSpeed.Add("city5", city5_rotateSpeedValue);


        // Base 43200 = 1200 × 6²; step 13 is 43200 × 105 = 4536000.
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(1, 43200, 10));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(1.5f, 129600, 11));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(2, 259200, 12));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(2.5f, 432000, 13));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(3, 648000, 14));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(3.5f, 907200, 15.5f));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(4, 1209600, 16));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(4.5f, 1555200, 16.5f));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(5, 1944000, 17));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(5.5f, 2376000, 17.5f));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(6, 2851200, 18));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(6.5f, 3369600, 18.5f));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(7, 3931200, 19));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(7.5f, 4536000, 20));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(8, 5184000, 21));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(8.5f, 5875200, 22));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(9, 6609600, 23));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(9.5f, 7387200, 24));
        city6_rotateSpeedValue.Add(new ItemRotateSpeed(10, 0, 25));
        dtRotateSpeed.Add("city6", city6_rotateSpeedValue);


        // Base 58800 = 1200 × 7²; step 8 is 58800 × 45 = 2646000.
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(1, 58800, 10));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(1.5f, 176400, 11));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(2, 352800, 12));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(2.5f, 588000, 13));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(3, 882000, 14));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(3.5f, 1234800, 15.5f));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(4, 1646400, 16));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(4.5f, 2116800, 16.5f));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(5, 2646000, 17));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(5.5f, 3234000, 17.5f));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(6, 3880800, 18));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(6.5f, 4586400, 18.5f));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(7, 5350800, 19));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(7.5f, 6174000, 20));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(8, 7056000, 21));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(8.5f, 7996800, 22));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(9, 8996400, 23));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(9.5f, 10054800, 24));
        city7_rotateSpeedValue.Add(new ItemRotateSpeed(10, 0, 25));
        dtRotateSpeed.Add("city7", city7_rotateSpeedValue);


        // Base 76800 = 1200 × 8²; step 15 is 76800 × 136 = 10444800.
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(1, 76800, 10));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(1.5f, 230400, 11));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(2, 460800, 12));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(2.5f, 768000, 13));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(3, 1152000, 14));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(3.5f, 1612800, 15.5f));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(4, 2150400, 16));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(4.5f, 2764800, 16.5f));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(5, 3456000, 17));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(5.5f, 4224000, 17.5f));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(6, 5068800, 18));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(6.5f, 5990400, 18.5f));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(7, 6988800, 19));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(7.5f, 8064000, 20));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(8, 9216000, 21));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(8.5f, 10444800, 22));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(9, 11750400, 23));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(9.5f, 13132800, 24));
        city8_rotateSpeedValue.Add(new ItemRotateSpeed(10, 0, 25));
        dtRotateSpeed.Add("city8", city8_rotateSpeedValue);


        // Base 97200 = 1200 × 9²; step 11 is 97200 × 78 = 7581600.
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(1, 97200, 10));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(1.5f, 291600, 11));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(2, 583200, 12));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(2.5f, 972000, 13));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(3, 1458000, 14));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(3.5f, 2041200, 15.5f));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(4, 2721600, 16));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(4.5f, 3499200, 16.5f));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(5, 4374000, 17));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(5.5f, 5346000, 17.5f));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(6, 6415200, 18));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(6.5f, 7581600, 18.5f));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(7, 8845200, 19));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(7.5f, 10206000, 20));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(8, 11664000, 21));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(8.5f, 13219200, 22));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(9, 14871600, 23));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(9.5f, 16621200, 24));
        city9_rotateSpeedValue.Add(new ItemRotateSpeed(10, 0, 25));
        dtRotateSpeed.Add("city9", city9_rotateSpeedValue);


        // Base 120000 = 1200 × 10², a thousand times city1's 120, so each non-zero second argument
        // here is 1000 times city1's. Step 17 is 120000 × 171 = 20520000, the largest rotate-speed
        // value in any city.
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(1, 120000, 10));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(1.5f, 360000, 11));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(2, 720000, 12));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(2.5f, 1200000, 13));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(3, 1800000, 14));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(3.5f, 2520000, 15.5f));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(4, 3360000, 16));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(4.5f, 4320000, 16.5f));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(5, 5400000, 17));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(5.5f, 6600000, 17.5f));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(6, 7920000, 18));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(6.5f, 9360000, 18.5f));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(7, 10920000, 19));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(7.5f, 12600000, 20));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(8, 14400000, 21));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(8.5f, 16320000, 22));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(9, 18360000, 23));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(9.5f, 20520000, 24));
        city10_rotateSpeedValue.Add(new ItemRotateSpeed(10, 0, 25));
        dtRotateSpeed.Add("city10", city10_rotateSpeedValue);
    }

    /// <summary>
    /// Each city gets 25 ulong values: 24 city-specific ones and a closing 0. For index i from 0 to
    /// 22, every city's value equals base × (i + 1)(i + 2) / 2, the same triangular ladder as the
    /// rotate speeds but longer. The bases are 120 for city1, 1200 × N³ for cityN with N from 2 to
    /// 9 (9600 for city2), and 120000 for city10.
    /// </summary>
    void InitChairValue()
    {
        // city1 index 0 is 120 × 1. Its first 18 values repeat city1's rotate-speed second
        // arguments exactly, from 120 up to 20520, and index 23 is 120 × 300 = 36000.
        city1_chairValue.Add(120);
        city1_chairValue.Add(360);
        city1_chairValue.Add(720);
        city1_chairValue.Add(1200);
        city1_chairValue.Add(1800);
        city1_chairValue.Add(2520);
        city1_chairValue.Add(3360);
        city1_chairValue.Add(4320);
        city1_chairValue.Add(5400);
        city1_chairValue.Add(6600);
        city1_chairValue.Add(7920);
        city1_chairValue.Add(9360);
        city1_chairValue.Add(10920);
        city1_chairValue.Add(12600);
        city1_chairValue.Add(14400);
        city1_chairValue.Add(16320);
        city1_chairValue.Add(18360);
        city1_chairValue.Add(20520);
        city1_chairValue.Add(22800);
        city1_chairValue.Add(25200);
        city1_chairValue.Add(27720);
        city1_chairValue.Add(30360);
        city1_chairValue.Add(33120);
        city1_chairValue.Add(36000);
        // Every chair list ends in 0 at index 24. List<ulong>.Add accepts the int literals here
        // through an implicit constant conversion to ulong, which compiles only because each
        // literal is non-negative.
        city1_chairValue.Add(0);
        dtChair.Add("city1", city1_chairValue);


        // Base 9600 = 1200 × 2³. Index 2 is 9600 × 6 = 57600, and index 23 is 9600 × 300 =
        // 2880000.
        city2_chairValue.Add(9600);
        city2_chairValue.Add(28800);
        city2_chairValue.Add(57600);
        city2_chairValue.Add(96000);
        city2_chairValue.Add(144000);
        city2_chairValue.Add(201600);
        city2_chairValue.Add(268800);
        city2_chairValue.Add(345600);
        city2_chairValue.Add(432000);
        city2_chairValue.Add(528000);
        city2_chairValue.Add(633600);
        city2_chairValue.Add(748800);
        city2_chairValue.Add(873600);
        city2_chairValue.Add(1008000);
        city2_chairValue.Add(1152000);
        city2_chairValue.Add(1305600);
        city2_chairValue.Add(1468800);
        city2_chairValue.Add(1641600);
        city2_chairValue.Add(1824000);
        city2_chairValue.Add(2016000);
        city2_chairValue.Add(2217600);
        city2_chairValue.Add(2428800);
        city2_chairValue.Add(2649600);
        city2_chairValue.Add(2880000);
        city2_chairValue.Add(0);
        dtChair.Add("city2", city2_chairValue);


        // Base 32400 = 1200 × 3³; index 5 is 32400 × 21 = 680400.
        city3_chairValue.Add(32400);
        city3_chairValue.Add(97200);
        city3_chairValue.Add(194400);
        city3_chairValue.Add(324000);
        city3_chairValue.Add(486000);
        city3_chairValue.Add(680400);
        city3_chairValue.Add(907200);
        city3_chairValue.Add(1166400);
        city3_chairValue.Add(1458000);
        city3_chairValue.Add(1782000);
        city3_chairValue.Add(2138400);
        city3_chairValue.Add(2527200);
        city3_chairValue.Add(2948400);
        city3_chairValue.Add(3402000);
        city3_chairValue.Add(3888000);
        city3_chairValue.Add(4406400);
        city3_chairValue.Add(4957200);
        city3_chairValue.Add(5540400);
        city3_chairValue.Add(6156000);
        city3_chairValue.Add(6804000);
        city3_chairValue.Add(7484400);
        city3_chairValue.Add(8197200);
        city3_chairValue.Add(8942400);
        city3_chairValue.Add(9720000);
        city3_chairValue.Add(0);
        dtChair.Add("city3", city3_chairValue);


        // Base 76800 = 1200 × 4³, the same number as city8's rotate-speed base; index 10 is 76800
        // × 66 = 5068800.
        city4_chairValue.Add(76800);
        city4_chairValue.Add(230400);
        city4_chairValue.Add(460800);
        city4_chairValue.Add(768000);
        city4_chairValue.Add(1152000);
        city4_chairValue.Add(1612800);
        city4_chairValue.Add(2150400);
        city4_chairValue.Add(2764800);
        city4_chairValue.Add(3456000);
        city4_chairValue.Add(4224000);
        city4_chairValue.Add(5068800);
        city4_chairValue.Add(5990400);
        city4_chairValue.Add(6988800);
        city4_chairValue.Add(8064000);
        city4_chairValue.Add(9216000);
        city4_chairValue.Add(10444800);
        city4_chairValue.Add(11750400);
        city4_chairValue.Add(13132800);
        city4_chairValue.Add(14592000);
        city4_chairValue.Add(16128000);
        city4_chairValue.Add(17740800);
        city4_chairValue.Add(19430400);
        city4_chairValue.Add(21196800);
        city4_chairValue.Add(23040000);
        city4_chairValue.Add(0);
        dtChair.Add("city4", city4_chairValue);


        // Base 150000 = 1200 × 5³; index 22 is 150000 × 276 = 41400000.
        city5_chairValue.Add(150000);
        city5_chairValue.Add(450000);
        city5_chairValue.Add(900000);
        city5_chairValue.Add(1500000);
        city5_chairValue.Add(2250000);
        city5_chairValue.Add(3150000);
        city5_chairValue.Add(4200000);
        city5_chairValue.Add(5400000);
        city5_chairValue.Add(6750000);
        city5_chairValue.Add(8250000);
        city5_chairValue.Add(9900000);
        city5_chairValue.Add(11700000);
        city5_chairValue.Add(13650000);
        city5_chairValue.Add(15750000);
        city5_chairValue.Add(18000000);
        city5_chairValue.Add(20400000);
        city5_chairValue.Add(22950000);
        city5_chairValue.Add(25650000);
        city5_chairValue.Add(28500000);
        city5_chairValue.Add(31500000);
        city5_chairValue.Add(34650000);
        city5_chairValue.Add(37950000);
        city5_chairValue.Add(41400000);
        city5_chairValue.Add(36000000);
        city5_chairValue.Add(0);
        dtChair.Add("city5", city5_chairValue);


        // Base 259200 = 1200 × 6³; index 12 is 259200 × 91 = 23587200.
        city6_chairValue.Add(259200);
        city6_chairValue.Add(777600);
        city6_chairValue.Add(1555200);
        city6_chairValue.Add(2592000);
        city6_chairValue.Add(3888000);
        city6_chairValue.Add(5443200);
        city6_chairValue.Add(7257600);
        city6_chairValue.Add(9331200);
        city6_chairValue.Add(11664000);
        city6_chairValue.Add(14256000);
        city6_chairValue.Add(17107200);
        city6_chairValue.Add(20217600);
        city6_chairValue.Add(23587200);
        city6_chairValue.Add(27216000);
        city6_chairValue.Add(31104000);
        city6_chairValue.Add(35251200);
        city6_chairValue.Add(39657600);
        city6_chairValue.Add(44323200);
        city6_chairValue.Add(49248000);
        city6_chairValue.Add(54432000);
        city6_chairValue.Add(59875200);
        city6_chairValue.Add(65577600);
        city6_chairValue.Add(71539200);
        city6_chairValue.Add(77760000);
        city6_chairValue.Add(0);
        dtChair.Add("city6", city6_chairValue);


        // Base 411600 = 1200 × 7³; index 7 is 411600 × 36 = 14817600.
        city7_chairValue.Add(411600);
        city7_chairValue.Add(1234800);
        city7_chairValue.Add(2469600);
        city7_chairValue.Add(4116000);
        city7_chairValue.Add(6174000);
        city7_chairValue.Add(8643600);
        city7_chairValue.Add(11524800);
        city7_chairValue.Add(14817600);
        city7_chairValue.Add(18522000);
        city7_chairValue.Add(22638000);
        city7_chairValue.Add(27165600);
        city7_chairValue.Add(32104800);
        city7_chairValue.Add(37455600);
        city7_chairValue.Add(43218000);
        city7_chairValue.Add(49392000);
        city7_chairValue.Add(55977600);
        city7_chairValue.Add(62974800);
        city7_chairValue.Add(70383600);
        city7_chairValue.Add(78204000);
        city7_chairValue.Add(86436000);
        city7_chairValue.Add(95079600);
        city7_chairValue.Add(104134800);
        city7_chairValue.Add(113601600);
        city7_chairValue.Add(123480000);
        city7_chairValue.Add(0);
        dtChair.Add("city7", city7_chairValue);


        // Base 614400 = 1200 × 8³; index 19 is 614400 × 210 = 129024000.
        city8_chairValue.Add(614400);
        city8_chairValue.Add(1843200);
        city8_chairValue.Add(3686400);
        city8_chairValue.Add(6144000);
        city8_chairValue.Add(9216000);
        city8_chairValue.Add(12902400);
        city8_chairValue.Add(17203200);
        city8_chairValue.Add(22118400);
        city8_chairValue.Add(27648000);
        city8_chairValue.Add(33792000);
        city8_chairValue.Add(40550400);
        city8_chairValue.Add(47923200);
        city8_chairValue.Add(55910400);
        city8_chairValue.Add(64512000);
        city8_chairValue.Add(73728000);
        city8_chairValue.Add(83558400);
        city8_chairValue.Add(94003200);
        city8_chairValue.Add(105062400);
        city8_chairValue.Add(116736000);
        city8_chairValue.Add(129024000);
        city8_chairValue.Add(141926400);
        city8_chairValue.Add(155443200);
        city8_chairValue.Add(169574400);
        city8_chairValue.Add(184320000);
        city8_chairValue.Add(0);
        dtChair.Add("city8", city8_chairValue);


        // Base 874800 = 1200 × 9³. Index 23 is 874800 × 300 = 262440000, the largest chair value
        // in the class and well inside the ulong range.
        city9_chairValue.Add(874800);
        city9_chairValue.Add(2624400);
        city9_chairValue.Add(5248800);
        city9_chairValue.Add(8748000);
        city9_chairValue.Add(13122000);
        city9_chairValue.Add(18370800);
        city9_chairValue.Add(24494400);
        city9_chairValue.Add(31492800);
        city9_chairValue.Add(39366000);
        city9_chairValue.Add(48114000);
        city9_chairValue.Add(57736800);
        city9_chairValue.Add(68234400);
        city9_chairValue.Add(79606800);
        city9_chairValue.Add(91854000);
        city9_chairValue.Add(104976000);
        city9_chairValue.Add(118972800);
        city9_chairValue.Add(133844400);
        city9_chairValue.Add(149590800);
        city9_chairValue.Add(166212000);
        city9_chairValue.Add(183708000);
        city9_chairValue.Add(202078800);
        city9_chairValue.Add(221324400);
        city9_chairValue.Add(241444800);
        city9_chairValue.Add(262440000);
        city9_chairValue.Add(0);
        dtChair.Add("city9", city9_chairValue);


        // Base 120000, a thousand times city1's 120; index 14 is 120000 × 120 = 14400000.
        city10_chairValue.Add(120000);
        city10_chairValue.Add(360000);
        city10_chairValue.Add(720000);
        city10_chairValue.Add(1200000);
        city10_chairValue.Add(1800000);
        city10_chairValue.Add(2520000);
        city10_chairValue.Add(3360000);
        city10_chairValue.Add(4320000);
        city10_chairValue.Add(5400000);
        city10_chairValue.Add(6600000);
        city10_chairValue.Add(7920000);
        city10_chairValue.Add(9360000);
        city10_chairValue.Add(10920000);
        city10_chairValue.Add(12600000);
        city10_chairValue.Add(14400000);
        city10_chairValue.Add(16320000);
        city10_chairValue.Add(18360000);
        city10_chairValue.Add(20520000);
        city10_chairValue.Add(22800000);
        city10_chairValue.Add(25200000);
        city10_chairValue.Add(27720000);
        city10_chairValue.Add(30360000);
        city10_chairValue.Add(33120000);
        city10_chairValue.Add(36000000);
        city10_chairValue.Add(0);
        dtChair.Add("city10", city10_chairValue);
    }

    /// <summary>
    /// Builds 11 ItemCFT entries per city. For index i from 0 to 9 the first argument is base × (i
    /// + 1)². Index 10 uses base × 132 in cities 2 to 10 and base × 121 in city1. The second
    /// argument is mul[i] throughout. The bases are 100 for city1 and 600 × N³ for cityN with N
    /// from 2 to 10, which gives 4800 for city2.
    /// </summary>
    void InitColorValue()
    {
        // city1, base 100: index 0 is 100 × 1 = 100, paired with mul[0] = 1, and index 9 is 100 ×
        // 100 = 10000, paired with 10.
        city1_color.Add(new ItemCFT(100 , mul[0]));
        city1_color.Add(new ItemCFT(400 , mul[1]));
        city1_color.Add(new ItemCFT(900 , mul[2]));
        city1_color.Add(new ItemCFT(1600 , mul[3]));
        city1_color.Add(new ItemCFT(2500 , mul[4]));
        city1_color.Add(new ItemCFT(3600 , mul[5]));
        city1_color.Add(new ItemCFT(4900 , mul[6]));
        city1_color.Add(new ItemCFT(6400 , mul[7]));
        city1_color.Add(new ItemCFT(8100 , mul[8]));
        city1_color.Add(new ItemCFT(10000 , mul[9]));
        // Index 10 for city1 is 100 × 11² = 12100 and takes mul[10], which is 20.
        city1_color.Add(new ItemCFT(12100 , mul[10]));
        dtColor.Add("city1", city1_color);


        // Base 4800 = 600 × 2³. Index 3 is 4800 × 16 = 76800, and index 10 is 4800 × 132 = 633600
        // with mul[10] = 20.
        city2_color.Add(new ItemCFT(4800 , mul[0]));
        city2_color.Add(new ItemCFT(19200 , mul[1]));
        city2_color.Add(new ItemCFT(43200 , mul[2]));
        city2_color.Add(new ItemCFT(76800 , mul[3]));
        city2_color.Add(new ItemCFT(120000 , mul[4]));
        city2_color.Add(new ItemCFT(172800 , mul[5]));
        city2_color.Add(new ItemCFT(235200 , mul[6]));
        city2_color.Add(new ItemCFT(307200 , mul[7]));
        city2_color.Add(new ItemCFT(388800 , mul[8]));
        city2_color.Add(new ItemCFT(480000 , mul[9]));
        city2_color.Add(new ItemCFT(633600 , mul[10]));
        dtColor.Add("city2", city2_color);


        // Base 16200 = 600 × 3³; index 5 is 16200 × 36 = 583200 with mul[5] = 6.
        city3_color.Add(new ItemCFT(16200 , mul[0]));
        city3_color.Add(new ItemCFT(64800 , mul[1]));
        city3_color.Add(new ItemCFT(145800 , mul[2]));
        city3_color.Add(new ItemCFT(259200 , mul[3]));
        city3_color.Add(new ItemCFT(405000 , mul[4]));
        city3_color.Add(new ItemCFT(583200 , mul[5]));
        city3_color.Add(new ItemCFT(793800 , mul[6]));
        city3_color.Add(new ItemCFT(1036800 , mul[7]));
        city3_color.Add(new ItemCFT(1312200 , mul[8]));
        city3_color.Add(new ItemCFT(1620000 , mul[9]));
        city3_color.Add(new ItemCFT(2138400 , mul[10]));
        dtColor.Add("city3", city3_color);


        // Base 38400 = 600 × 4³; index 8 is 38400 × 81 = 3110400, the same figure dtLockCity
        // stores for city2.
        city4_color.Add(new ItemCFT(38400 , mul[0]));
        city4_color.Add(new ItemCFT(153600 , mul[1]));
        city4_color.Add(new ItemCFT(345600 , mul[2]));
        city4_color.Add(new ItemCFT(614400 , mul[3]));
        city4_color.Add(new ItemCFT(960000 , mul[4]));
        city4_color.Add(new ItemCFT(1382400 , mul[5]));
        city4_color.Add(new ItemCFT(1881600 , mul[6]));
        city4_color.Add(new ItemCFT(2457600 , mul[7]));
        city4_color.Add(new ItemCFT(3110400 , mul[8]));
        city4_color.Add(new ItemCFT(3840000 , mul[9]));
        city4_color.Add(new ItemCFT(5068800 , mul[10]));
        dtColor.Add("city4", city4_color);


        // Base 75000 = 600 × 5³; index 6 is 75000 × 49 = 3675000 with mul[6] = 7.
        city5_color.Add(new ItemCFT(75000 , mul[0]));
        city5_color.Add(new ItemCFT(300000 , mul[1]));
        city5_color.Add(new ItemCFT(675000 , mul[2]));
        city5_color.Add(new ItemCFT(1200000 , mul[3]));
        city5_color.Add(new ItemCFT(1875000 , mul[4]));
        city5_color.Add(new ItemCFT(2700000 , mul[5]));
        city5_color.Add(new ItemCFT(3675000 , mul[6]));
        city5_color.Add(new ItemCFT(4800000 , mul[7]));
        city5_color.Add(new ItemCFT(6075000 , mul[8]));
        city5_color.Add(new ItemCFT(7500000, mul[9]));
        city5_color.Add(new ItemCFT(9900000 , mul[10]));
        dtColor.Add("city5", city5_color);


        // Base 129600 = 600 × 6³; index 10 is 129600 × 132 = 17107200.
        city6_color.Add(new ItemCFT(129600 , mul[0]));
        city6_color.Add(new ItemCFT(518400 , mul[1]));
        city6_color.Add(new ItemCFT(1166400 , mul[2]));
        city6_color.Add(new ItemCFT(2073600 , mul[3]));
        city6_color.Add(new ItemCFT(3240000 , mul[4]));
        city6_color.Add(new ItemCFT(4665600 , mul[5]));
        city6_color.Add(new ItemCFT(6350400 , mul[6]));
        city6_color.Add(new ItemCFT(8294400 , mul[7]));
        city6_color.Add(new ItemCFT(10497600 , mul[8]));
        city6_color.Add(new ItemCFT(12960000 , mul[9]));
        city6_color.Add(new ItemCFT(17107200 , mul[10]));
        dtColor.Add("city6", city6_color);


        // Base 205800 = 600 × 7³; index 2 is 205800 × 9 = 1852200 with mul[2] = 3.
        city7_color.Add(new ItemCFT(205800 , mul[0]));
        city7_color.Add(new ItemCFT(823200 , mul[1]));
        city7_color.Add(new ItemCFT(1852200 , mul[2]));
        city7_color.Add(new ItemCFT(3292800 , mul[3]));
        city7_color.Add(new ItemCFT(5145000 , mul[4]));
        city7_color.Add(new ItemCFT(7408800 , mul[5]));
        city7_color.Add(new ItemCFT(10084200 , mul[6]));
        city7_color.Add(new ItemCFT(13171200 , mul[7]));
        city7_color.Add(new ItemCFT(16669800 , mul[8]));
        city7_color.Add(new ItemCFT(20580000 , mul[9]));
        city7_color.Add(new ItemCFT(27165600 , mul[10]));
        dtColor.Add("city7", city7_color);


        // Base 307200 = 600 × 8³; index 7 is 307200 × 64 = 19660800.
        city8_color.Add(new ItemCFT(307200 , mul[0]));
        city8_color.Add(new ItemCFT(1228800 , mul[1]));
        city8_color.Add(new ItemCFT(2764800 , mul[2]));
        city8_color.Add(new ItemCFT(4915200 , mul[3]));
        city8_color.Add(new ItemCFT(7680000 , mul[4]));
        city8_color.Add(new ItemCFT(11059200 , mul[5]));
        city8_color.Add(new ItemCFT(15052800 , mul[6]));
        city8_color.Add(new ItemCFT(19660800 , mul[7]));
        city8_color.Add(new ItemCFT(24883200 , mul[8]));
        city8_color.Add(new ItemCFT(30720000 , mul[9]));
        city8_color.Add(new ItemCFT(40550400 , mul[10]));
        dtColor.Add("city8", city8_color);


        // Base 437400 = 600 × 9³; index 4 is 437400 × 25 = 10935000.
        city9_color.Add(new ItemCFT(437400 , mul[0]));
        city9_color.Add(new ItemCFT(1749600 , mul[1]));
        city9_color.Add(new ItemCFT(3936600 , mul[2]));
        city9_color.Add(new ItemCFT(6998400 , mul[3]));
        city9_color.Add(new ItemCFT(10935000 , mul[4]));
        city9_color.Add(new ItemCFT(15746400 , mul[5]));
        city9_color.Add(new ItemCFT(21432600 , mul[6]));
        city9_color.Add(new ItemCFT(27993600 , mul[7]));
        city9_color.Add(new ItemCFT(35429400 , mul[8]));
        city9_color.Add(new ItemCFT(43740000 , mul[9]));
        city9_color.Add(new ItemCFT(57736800 , mul[10]));
        dtColor.Add("city9", city9_color);


        // Base 600000 = 600 × 10³. Index 10 is 600000 × 132 = 79200000, the largest first argument
        // among the colour lists.
        city10_color.Add(new ItemCFT(600000 , mul[0]));
        city10_color.Add(new ItemCFT(2400000 , mul[1]));
        city10_color.Add(new ItemCFT(5400000 , mul[2]));
        city10_color.Add(new ItemCFT(9600000 , mul[3]));
        city10_color.Add(new ItemCFT(15000000 , mul[4]));
        city10_color.Add(new ItemCFT(21600000 , mul[5]));
        city10_color.Add(new ItemCFT(29400000 , mul[6]));
        city10_color.Add(new ItemCFT(38400000 , mul[7]));
        city10_color.Add(new ItemCFT(48600000 , mul[8]));
        city10_color.Add(new ItemCFT(60000000 , mul[9]));
        city10_color.Add(new ItemCFT(79200000 , mul[10]));
        dtColor.Add("city10", city10_color);
    }



    /// <summary>
    /// Writes the same bases, squares and mul pairing as InitColorValue for all ten cities, but
    /// into the city*_flavor lists and dtFlavor. The two methods share no data apart from mul, so
    /// changing a number here leaves the colour table as it was.
    /// </summary>
    void InitFlavorValue()
    {
        // city1 again uses base 100, so dtFlavor["city1"][i] and dtColor["city1"][i] carry equal
        // arguments for every i from 0 to 10.
        city1_flavor.Add(new ItemCFT(100 , mul[0]));
        city1_flavor.Add(new ItemCFT(400 , mul[1]));
        city1_flavor.Add(new ItemCFT(900 , mul[2]));
        city1_flavor.Add(new ItemCFT(1600 , mul[3]));
        city1_flavor.Add(new ItemCFT(2500 , mul[4]));
        city1_flavor.Add(new ItemCFT(3600 , mul[5]));
        city1_flavor.Add(new ItemCFT(4900 , mul[6]));
        city1_flavor.Add(new ItemCFT(6400 , mul[7]));
        city1_flavor.Add(new ItemCFT(8100 , mul[8]));
        city1_flavor.Add(new ItemCFT(10000 , mul[9]));
        city1_flavor.Add(new ItemCFT(12100 , mul[10]));
        dtFlavor.Add("city1", city1_flavor);


        // city2 uses base 4800 again, so index 1 holds 4800 × 4 = 19200 with mul[1] = 2, the same
        // pair as the colour table's index 1.
        city2_flavor.Add(new ItemCFT(4800 , mul[0]));
        city2_flavor.Add(new ItemCFT(19200 , mul[1]));
        city2_flavor.Add(new ItemCFT(43200 , mul[2]));
        city2_flavor.Add(new ItemCFT(76800 , mul[3]));
        city2_flavor.Add(new ItemCFT(120000 , mul[4]));
        city2_flavor.Add(new ItemCFT(172800 , mul[5]));
        city2_flavor.Add(new ItemCFT(235200 , mul[6]));
        city2_flavor.Add(new ItemCFT(307200 , mul[7]));
        city2_flavor.Add(new ItemCFT(388800 , mul[8]));
        city2_flavor.Add(new ItemCFT(480000 , mul[9]));
        city2_flavor.Add(new ItemCFT(633600 , mul[10]));
        dtFlavor.Add("city2", city2_flavor);


        city3_flavor.Add(new ItemCFT(16200 , mul[0]));
        city3_flavor.Add(new ItemCFT(64800 , mul[1]));
        city3_flavor.Add(new ItemCFT(145800 , mul[2]));
        city3_flavor.Add(new ItemCFT(259200 , mul[3]));
        city3_flavor.Add(new ItemCFT(405000 , mul[4]));
        city3_flavor.Add(new ItemCFT(583200 , mul[5]));
        city3_flavor.Add(new ItemCFT(793800 , mul[6]));
        city3_flavor.Add(new ItemCFT(1036800 , mul[7]));
        city3_flavor.Add(new ItemCFT(1312200 , mul[8]));
        city3_flavor.Add(new ItemCFT(1620000 , mul[9]));
        city3_flavor.Add(new ItemCFT(2138400 , mul[10]));
        dtFlavor.Add("city3", city3_flavor);


        city4_flavor.Add(new ItemCFT(38400 , mul[0]));
        city4_flavor.Add(new ItemCFT(153600 , mul[1]));
        city4_flavor.Add(new ItemCFT(345600 , mul[2]));
        city4_flavor.Add(new ItemCFT(614400 , mul[3]));
        city4_flavor.Add(new ItemCFT(960000 , mul[4]));
        city4_flavor.Add(new ItemCFT(1382400 , mul[5]));
        city4_flavor.Add(new ItemCFT(1881600 , mul[6]));
        city4_flavor.Add(new ItemCFT(2457600 , mul[7]));
        city4_flavor.Add(new ItemCFT(3110400 , mul[8]));
        city4_flavor.Add(new ItemCFT(3840000 , mul[9]));
        city4_flavor.Add(new ItemCFT(5068800 , mul[10]));
        dtFlavor.Add("city4", city4_flavor);


        city5_flavor.Add(new ItemCFT(75000 , mul[0]));
        city5_flavor.Add(new ItemCFT(300000 , mul[1]));
        city5_flavor.Add(new ItemCFT(675000 , mul[2]));
        city5_flavor.Add(new ItemCFT(1200000 , mul[3]));
        city5_flavor.Add(new ItemCFT(1875000 , mul[4]));
        city5_flavor.Add(new ItemCFT(2700000 , mul[5]));
        city5_flavor.Add(new ItemCFT(3675000 , mul[6]));
        city5_flavor.Add(new ItemCFT(4800000 , mul[7]));
        city5_flavor.Add(new ItemCFT(6075000 , mul[8]));
        city5_flavor.Add(new ItemCFT(7500000, mul[9]));
        // Index 10 for city5 is 75000 × 132 = 9900000 with mul[10] = 20, matching the colour and
        // taste lists.
        city5_flavor.Add(new ItemCFT(9900000 , mul[10]));
        dtFlavor.Add("city5", city5_flavor);


        city6_flavor.Add(new ItemCFT(129600 , mul[0]));
        city6_flavor.Add(new ItemCFT(518400 , mul[1]));
        city6_flavor.Add(new ItemCFT(1166400 , mul[2]));
        city6_flavor.Add(new ItemCFT(2073600 , mul[3]));
        city6_flavor.Add(new ItemCFT(3240000 , mul[4]));
        city6_flavor.Add(new ItemCFT(4665600 , mul[5]));
        city6_flavor.Add(new ItemCFT(6350400 , mul[6]));
        city6_flavor.Add(new ItemCFT(8294400 , mul[7]));
        city6_flavor.Add(new ItemCFT(10497600 , mul[8]));
        city6_flavor.Add(new ItemCFT(12960000 , mul[9]));
        city6_flavor.Add(new ItemCFT(17107200 , mul[10]));
        dtFlavor.Add("city6", city6_flavor);


        city7_flavor.Add(new ItemCFT(205800 , mul[0]));
        city7_flavor.Add(new ItemCFT(823200 , mul[1]));
        city7_flavor.Add(new ItemCFT(1852200 , mul[2]));
        city7_flavor.Add(new ItemCFT(3292800 , mul[3]));
        city7_flavor.Add(new ItemCFT(5145000 , mul[4]));
        city7_flavor.Add(new ItemCFT(7408800 , mul[5]));
        city7_flavor.Add(new ItemCFT(10084200 , mul[6]));
        city7_flavor.Add(new ItemCFT(13171200 , mul[7]));
        city7_flavor.Add(new ItemCFT(16669800 , mul[8]));
        city7_flavor.Add(new ItemCFT(20580000 , mul[9]));
        city7_flavor.Add(new ItemCFT(27165600 , mul[10]));
        dtFlavor.Add("city7", city7_flavor);


        city8_flavor.Add(new ItemCFT(307200 , mul[0]));
        city8_flavor.Add(new ItemCFT(1228800 , mul[1]));
        city8_flavor.Add(new ItemCFT(2764800 , mul[2]));
        city8_flavor.Add(new ItemCFT(4915200 , mul[3]));
        city8_flavor.Add(new ItemCFT(7680000 , mul[4]));
        city8_flavor.Add(new ItemCFT(11059200 , mul[5]));
        city8_flavor.Add(new ItemCFT(15052800 , mul[6]));
        city8_flavor.Add(new ItemCFT(19660800 , mul[7]));
        city8_flavor.Add(new ItemCFT(24883200 , mul[8]));
        city8_flavor.Add(new ItemCFT(30720000 , mul[9]));
        city8_flavor.Add(new ItemCFT(40550400 , mul[10]));
        dtFlavor.Add("city8", city8_flavor);


        city9_flavor.Add(new ItemCFT(437400 , mul[0]));
        city9_flavor.Add(new ItemCFT(1749600 , mul[1]));
        city9_flavor.Add(new ItemCFT(3936600 , mul[2]));
        city9_flavor.Add(new ItemCFT(6998400 , mul[3]));
        city9_flavor.Add(new ItemCFT(10935000 , mul[4]));
        city9_flavor.Add(new ItemCFT(15746400 , mul[5]));
        city9_flavor.Add(new ItemCFT(21432600 , mul[6]));
        city9_flavor.Add(new ItemCFT(27993600 , mul[7]));
        city9_flavor.Add(new ItemCFT(35429400 , mul[8]));
        city9_flavor.Add(new ItemCFT(43740000 , mul[9]));
        city9_flavor.Add(new ItemCFT(57736800 , mul[10]));
        dtFlavor.Add("city9", city9_flavor);


        city10_flavor.Add(new ItemCFT(600000 , mul[0]));
        city10_flavor.Add(new ItemCFT(2400000 , mul[1]));
        city10_flavor.Add(new ItemCFT(5400000 , mul[2]));
        city10_flavor.Add(new ItemCFT(9600000 , mul[3]));
        city10_flavor.Add(new ItemCFT(15000000 , mul[4]));
        city10_flavor.Add(new ItemCFT(21600000 , mul[5]));
        city10_flavor.Add(new ItemCFT(29400000 , mul[6]));
        city10_flavor.Add(new ItemCFT(38400000 , mul[7]));
        city10_flavor.Add(new ItemCFT(48600000 , mul[8]));
        city10_flavor.Add(new ItemCFT(60000000 , mul[9]));
        // Largest flavour entry: 600000 × 132 = 79200000, paired with mul[10] = 20.
        city10_flavor.Add(new ItemCFT(79200000 , mul[10]));
        dtFlavor.Add("city10", city10_flavor);
    }


    /// <summary>
    /// Writes a third copy of the colour numbers into city*_taste and registers each list in
    /// dtTaste. The lists and entries are its own, so dtTaste["city1"] and dtColor["city1"] are
    /// equal in content but are separate list objects.
    /// </summary>
    void InitTasteValue()
    {
        // city1 starts at 100 × 1 with mul[0] = 1, as the colour and flavour lists do.
        city1_taste.Add(new ItemCFT(100 , mul[0]));
        city1_taste.Add(new ItemCFT(400 , mul[1]));
        city1_taste.Add(new ItemCFT(900 , mul[2]));
        city1_taste.Add(new ItemCFT(1600 , mul[3]));
        city1_taste.Add(new ItemCFT(2500 , mul[4]));
        city1_taste.Add(new ItemCFT(3600 , mul[5]));
        city1_taste.Add(new ItemCFT(4900 , mul[6]));
        city1_taste.Add(new ItemCFT(6400 , mul[7]));
        city1_taste.Add(new ItemCFT(8100 , mul[8]));
        city1_taste.Add(new ItemCFT(10000 , mul[9]));
        city1_taste.Add(new ItemCFT(12100 , mul[10]));
        dtTaste.Add("city1", city1_taste);


        city2_taste.Add(new ItemCFT(4800 , mul[0]));
        city2_taste.Add(new ItemCFT(19200 , mul[1]));
        city2_taste.Add(new ItemCFT(43200 , mul[2]));
        city2_taste.Add(new ItemCFT(76800 , mul[3]));
        city2_taste.Add(new ItemCFT(120000 , mul[4]));
        city2_taste.Add(new ItemCFT(172800 , mul[5]));
        city2_taste.Add(new ItemCFT(235200 , mul[6]));
        city2_taste.Add(new ItemCFT(307200 , mul[7]));
        city2_taste.Add(new ItemCFT(388800 , mul[8]));
        city2_taste.Add(new ItemCFT(480000 , mul[9]));
        city2_taste.Add(new ItemCFT(633600 , mul[10]));
        dtTaste.Add("city2", city2_taste);


        city3_taste.Add(new ItemCFT(16200 , mul[0]));
        city3_taste.Add(new ItemCFT(64800 , mul[1]));
        city3_taste.Add(new ItemCFT(145800 , mul[2]));
        city3_taste.Add(new ItemCFT(259200 , mul[3]));
        city3_taste.Add(new ItemCFT(405000 , mul[4]));
        city3_taste.Add(new ItemCFT(583200 , mul[5]));
        city3_taste.Add(new ItemCFT(793800 , mul[6]));
        city3_taste.Add(new ItemCFT(1036800 , mul[7]));
        city3_taste.Add(new ItemCFT(1312200 , mul[8]));
        city3_taste.Add(new ItemCFT(1620000 , mul[9]));
        city3_taste.Add(new ItemCFT(2138400 , mul[10]));
        dtTaste.Add("city3", city3_taste);


        city4_taste.Add(new ItemCFT(38400 , mul[0]));
        city4_taste.Add(new ItemCFT(153600 , mul[1]));
        city4_taste.Add(new ItemCFT(345600 , mul[2]));
        city4_taste.Add(new ItemCFT(614400 , mul[3]));
        city4_taste.Add(new ItemCFT(960000 , mul[4]));
        city4_taste.Add(new ItemCFT(1382400 , mul[5]));
        city4_taste.Add(new ItemCFT(1881600 , mul[6]));
        city4_taste.Add(new ItemCFT(2457600 , mul[7]));
        city4_taste.Add(new ItemCFT(3110400 , mul[8]));
        city4_taste.Add(new ItemCFT(3840000 , mul[9]));
        city4_taste.Add(new ItemCFT(5068800 , mul[10]));
        dtTaste.Add("city4", city4_taste);


        city5_taste.Add(new ItemCFT(75000 , mul[0]));
        city5_taste.Add(new ItemCFT(300000 , mul[1]));
        city5_taste.Add(new ItemCFT(675000 , mul[2]));
        city5_taste.Add(new ItemCFT(1200000 , mul[3]));
        city5_taste.Add(new ItemCFT(1875000 , mul[4]));
        city5_taste.Add(new ItemCFT(2700000 , mul[5]));
        city5_taste.Add(new ItemCFT(3675000 , mul[6]));
        city5_taste.Add(new ItemCFT(4800000 , mul[7]));
        city5_taste.Add(new ItemCFT(6075000 , mul[8]));
        // Index 9 for city5 is 75000 × 100 = 7500000 with mul[9] = 10.
        city5_taste.Add(new ItemCFT(7500000, mul[9]));
        city5_taste.Add(new ItemCFT(9900000 , mul[10]));
        dtTaste.Add("city5", city5_taste);


        city6_taste.Add(new ItemCFT(129600 , mul[0]));
        city6_taste.Add(new ItemCFT(518400 , mul[1]));
        city6_taste.Add(new ItemCFT(1166400 , mul[2]));
        city6_taste.Add(new ItemCFT(2073600 , mul[3]));
        city6_taste.Add(new ItemCFT(3240000 , mul[4]));
        city6_taste.Add(new ItemCFT(4665600 , mul[5]));
        city6_taste.Add(new ItemCFT(6350400 , mul[6]));
        city6_taste.Add(new ItemCFT(8294400 , mul[7]));
        city6_taste.Add(new ItemCFT(10497600 , mul[8]));
        city6_taste.Add(new ItemCFT(12960000 , mul[9]));
        city6_taste.Add(new ItemCFT(17107200 , mul[10]));
        dtTaste.Add("city6", city6_taste);


        city7_taste.Add(new ItemCFT(205800 , mul[0]));
        city7_taste.Add(new ItemCFT(823200 , mul[1]));
        city7_taste.Add(new ItemCFT(1852200 , mul[2]));
        city7_taste.Add(new ItemCFT(3292800 , mul[3]));
        city7_taste.Add(new ItemCFT(5145000 , mul[4]));
        city7_taste.Add(new ItemCFT(7408800 , mul[5]));
        city7_taste.Add(new ItemCFT(10084200 , mul[6]));
        city7_taste.Add(new ItemCFT(13171200 , mul[7]));
        city7_taste.Add(new ItemCFT(16669800 , mul[8]));
        city7_taste.Add(new ItemCFT(20580000 , mul[9]));
        city7_taste.Add(new ItemCFT(27165600 , mul[10]));
        dtTaste.Add("city7", city7_taste);


        city8_taste.Add(new ItemCFT(307200 , mul[0]));
        city8_taste.Add(new ItemCFT(1228800 , mul[1]));
        city8_taste.Add(new ItemCFT(2764800 , mul[2]));
        city8_taste.Add(new ItemCFT(4915200 , mul[3]));
        city8_taste.Add(new ItemCFT(7680000 , mul[4]));
        city8_taste.Add(new ItemCFT(11059200 , mul[5]));
        city8_taste.Add(new ItemCFT(15052800 , mul[6]));
        city8_taste.Add(new ItemCFT(19660800 , mul[7]));
        city8_taste.Add(new ItemCFT(24883200 , mul[8]));
        city8_taste.Add(new ItemCFT(30720000 , mul[9]));
        city8_taste.Add(new ItemCFT(40550400 , mul[10]));
        dtTaste.Add("city8", city8_taste);


        city9_taste.Add(new ItemCFT(437400 , mul[0]));
        city9_taste.Add(new ItemCFT(1749600 , mul[1]));
        city9_taste.Add(new ItemCFT(3936600 , mul[2]));
        city9_taste.Add(new ItemCFT(6998400 , mul[3]));
        city9_taste.Add(new ItemCFT(10935000 , mul[4]));
        city9_taste.Add(new ItemCFT(15746400 , mul[5]));
        city9_taste.Add(new ItemCFT(21432600 , mul[6]));
        city9_taste.Add(new ItemCFT(27993600 , mul[7]));
        city9_taste.Add(new ItemCFT(35429400 , mul[8]));
        city9_taste.Add(new ItemCFT(43740000 , mul[9]));
        city9_taste.Add(new ItemCFT(57736800 , mul[10]));
        dtTaste.Add("city9", city9_taste);


        city10_taste.Add(new ItemCFT(600000 , mul[0]));
        city10_taste.Add(new ItemCFT(2400000 , mul[1]));
        city10_taste.Add(new ItemCFT(5400000 , mul[2]));
        city10_taste.Add(new ItemCFT(9600000 , mul[3]));
        city10_taste.Add(new ItemCFT(15000000 , mul[4]));
        city10_taste.Add(new ItemCFT(21600000 , mul[5]));
        city10_taste.Add(new ItemCFT(29400000 , mul[6]));
        city10_taste.Add(new ItemCFT(38400000 , mul[7]));
        city10_taste.Add(new ItemCFT(48600000 , mul[8]));
        city10_taste.Add(new ItemCFT(60000000 , mul[9]));
        // city10's last entry, 600000 × 132 = 79200000 with mul[10] = 20, closes the final list
        // the constructor builds before it moves on to city names.
        city10_taste.Add(new ItemCFT(79200000 , mul[10]));
        dtTaste.Add("city10", city10_taste);
    }
}
