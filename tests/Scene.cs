// The one helper the tests share: an empty stand-in scene, objects built in place of the engine's
// scene, and frames.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// All tests share this class, and GameManager._Instance, SceneParam and the save folder are
/// process-wide as well, which is why the assembly attribute runs the tests one at a time.
/// </summary>
public static class Scene
{
    /// <summary>
    /// The process id in the name gives each test process its own save folder.
    /// </summary>
    public static readonly string SaveDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

    static Scene()
    {
        Directory.CreateDirectory(SaveDir);
        // The game's save files then land under SaveDir, where the tests' ReadSave and WriteSave
        // find them.
        Application.persistentDataPath = SaveDir;
    }

    /// <summary>An empty scene, default statics and no save files.</summary>
    public static void Reset(bool keepSaves = false)
    {
        // Engine state is cleared first, then the statics the game keeps between scenes are set
        // back to new-game values.
        Engine.Reset();
        // A fixed seed of 7 makes random choices repeat from run to run, so the counts and ids in
        // the asserts stay the same.
        UnityEngine.Random.InitState(7);
        // keepSaves lets a test rebuild the scene on files it wrote or damaged.
        if (!keepSaves) foreach (string f in Directory.GetFiles(SaveDir)) File.Delete(f);
        // Dropped so that nothing from the old scene is reachable through the static.
        GameManager._Instance = null;
        TempVal.m_objChef = null;
        SceneParam.bFromScene = false;
        SceneParam.ulMiniTotalPrice = 0;
        SceneParam.bMuteSound = false;
        SceneParam.bMuteMusic = false;
        // One unlocked city, as in a new game.
        SceneParam.iUnlockCityNumber = 1;
        SceneParam.iAdCountdown = 0;
    }

    /// <summary>A new object, under parent when given, with a tag when given.</summary>
    public static GameObject Obj(string name, Transform parent = null, string tag = null, bool ui = false)
    {
        // UI objects get a RectTransform in place of a plain Transform, as children of a Canvas
        // need.
        GameObject go = ui ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
        // worldPositionStays false keeps the object's local values as they are instead of
        // adjusting them to the parent.
        if (parent != null) go.transform.SetParent(parent, false);
        if (tag != null) go.tag = tag;
        return go;
    }

    /// <summary>Adds T with its fields set by init before Awake runs, as the engine loads a scene.</summary>
    public static T Add<T>(GameObject go, Action<T> init = null) where T : Component
    {
        // Deactivating while adding T holds back Awake; init sets the fields, and restoring the
        // earlier active state then runs Awake with them set. On an object that was already
        // inactive, Awake waits until it is activated.
        bool active = go.activeSelf;
        go.SetActive(false);
        T c = go.AddComponent<T>();
        if (init != null) init(c);
        go.SetActive(active);
        return c;
    }

    public static void Run(float seconds, float dt = 0.1f)
    {
        // The 1e-4 margin stops float rounding from adding a frame: Run(0.3f) steps three 0.1 s
        // frames and Run(0.06f, 0.02f) steps three 0.02 s frames.
        for (float t = 0; t < seconds - 1e-4f; t += dt) Engine.Frame(dt);
    }
}

/// <summary>Objects built in place of the engine's scenes and prefabs, by the paths the scripts look up.</summary>
public static class World
{
    /// <summary>
    /// Indexed by Cook as i % 3 and by City when it builds chef objects and ids.
    /// </summary>
    public static readonly string[] Chefs = { "chefBlack", "chefWhite", "chefRed" };

    public static GameObject At(string path) { return At(null, path); }

    /// <summary>The object at path under parent (a scene root when null), made where missing.</summary>
    public static GameObject At(Transform parent, string path)
    {
        // Each path part is looked up and made if absent; the first
        // At("Canvas/Titlebar/TotalMoney") makes all three objects, and later calls return the
        // same TotalMoney.
        foreach (string part in path.Split('/'))
        {
            GameObject found = null;
            // A null parent means a scene root; the leading '/' limits Find to root objects.
            if (parent == null) { found = GameObject.Find("/" + part); }
            else foreach (Transform t in parent) if (t.name == part) { found = t.gameObject; break; }
            // Children are matched by walking the parent's transform, which also lists inactive
            // children such as the hidden dialogs; new parts get RectTransforms, since most of
            // these paths lie under the Canvas.
            if (found == null) found = Scene.Obj(part, parent, ui: true);
            parent = found.transform;
        }
        return parent.gameObject;
    }

    public static T Ui<T>(string path) where T : Component { return Get<T>(At(path)); }

    /// <summary>
    /// Reuses a component already on the object, so repeated Ui calls on one path share it.
    /// </summary>
    public static T Get<T>(GameObject go) where T : Component { return go.GetComponent<T>() ?? go.AddComponent<T>(); }

    /// <summary>
    /// Made inactive after creation, so these objects start hidden.
    /// </summary>
    static GameObject Hidden(string path) { GameObject go = At(path); go.SetActive(false); return go; }

    static GameObject Prefab(string path, string name)
    {
        GameObject go = Scene.Obj(name);
        // Registered under path so the scripts' Resources.Load calls find it.
        Resources.Add(path, go);
        return go;
    }

    public static GameObject Child(GameObject parent, string name, float x = 0, float y = 0)
    {
        GameObject go = Scene.Obj(name, parent.transform);
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    static void Armature(GameObject root, string child = "armature")
    {
        Child(root, child).AddComponent<DragonBones.UnityArmatureComponent>();
    }

    /// <summary>The prefabs that the restaurant's scripts load.</summary>
    public static void Prefabs()
    {
        GameObject warning = Prefab("Prefabs/ChefWarning", "ChefWarning");
        warning.AddComponent<SpriteRenderer>();
        warning.AddComponent<BoxCollider2D>();
        warning.AddComponent<ChefWarning>();

        GameObject plate = Prefab("Prefabs/plate", "plate");
        plate.AddComponent<SpriteRenderer>();
        plate.AddComponent<Plate>();
        // Four food points on the plate at local x -0.3, -0.1, 0.1 and 0.3.
        for (int i = 1; i <= 4; i++) Child(plate, "point" + i, 0.2f * i - 0.5f, 0).AddComponent<SpriteRenderer>();

        // Effect prefabs carry their armature on a child, while the Angry, AngryText and Love
        // prefabs carry it on the root.
        foreach (string name in new[] { "EMakeFood", "EPlate", "EChair", "EBelt" }) Armature(Prefab("Prefabs/" + name, name));
        foreach (string name in new[] { "Angry", "AngryText", "Love" }) Prefab("Prefabs/" + name, name).AddComponent<DragonBones.UnityArmatureComponent>();

        GameObject coin = Prefab("Prefabs/Coin", "Coin");
        coin.AddComponent<SpriteRenderer>();
        coin.AddComponent<BoxCollider2D>();
        coin.AddComponent<Coin>();

        // CustomerMoney is also wired straight into each customer prefab's _CustomerMoney, not
        // only registered by path.
        GameObject money = Prefab("Prefabs/CustomerMoney", "CustomerMoney");
        Child(money, "coin").AddComponent<SpriteRenderer>();
        Child(money, "text").AddComponent<TMPro.TextMeshPro>();

        // Six customer looks, each with hand, armature and mouth children, a PolyNavAgent and the
        // Customer script.
        for (int i = 1; i <= 6; i++)
        {
            GameObject customer = Prefab("Prefabs/customer" + i, "customer" + i);
            Child(customer, "hand", 0, 0.3f);
            Armature(customer);
            Child(customer, "mouth", 0, 0.5f);
            customer.AddComponent<PolyNavAgent>();
            customer.AddComponent<Customer>()._CustomerMoney = money.transform;
        }
    }

    /// <summary>Stand i of the belt meets chef i % 3 of the city, as the engine's physics reports.</summary>
    public static void Cook(string city)
    {
        // Stand i is paired with chef i % 3, so stands 0 and 3 meet chefBlack, 1 and 4 chefWhite,
        // and 2 and 5 chefRed.
        var points = GameObject.Find(city + "/CityManager").GetComponent<CityManager>().m_listFinishPoint;
        for (int i = 0; i < points.Count; i++)
        {
            GameObject eye = GameObject.Find(city + "/" + Chefs[i % 3] + "/eye");
            // Only chefs active in the hierarchy cook, so locked or hidden chefs are skipped; the
            // message stands for the trigger physics would send.
            if (eye.activeInHierarchy) eye.SendMessage("OnTriggerEnter2D", points[i].GetComponent<BoxCollider2D>());
        }
    }

    /// <summary>Frames of 0.1 s in which the chefs of the city cook whenever a stand is free.</summary>
    public static void Serve(string city, float seconds)
    {
        // Cook runs before each frame, so 2.5 s gives 25 rounds of contacts.
        for (float t = 0; t < seconds - 1e-4f; t += 0.1f) { Cook(city); Engine.Frame(0.1f); }
    }

    /// <summary>
    /// A game saved by SaveData after change has run on a main scene with all ten cities, then the
    /// main scene built again on that save (its first frame not yet run).
    /// </summary>
    public static UIManager Resumed(System.Action change)
    {
        // All ten cities are placed in the scene here, so the save records every city.
        Main(10);
        // One frame lets the scene start up before change alters it.
        Engine.Frame(0.1f);
        change();
        GameManager._Instance.SaveData(false);
        // keepSaves carries the file into the rebuilt scene, which places only city1 and city2 and
        // registers the rest as prefabs.
        Scene.Reset(keepSaves: true);
        return Main();
    }

    /// <summary>City n, as the city prefabs are laid out: chefs first, its CityManager last.</summary>
    public static GameObject City(int n, bool prefab = false)
    {
        GameObject city = Scene.Obj("city" + n);
        if (prefab) Resources.Add("CityPrefabs/city" + n, city);
        // Cities stack upwards 35.14 apart from y 6.56: city1 at 6.56, city2 at 41.70, city10 at
        // 322.82.
        city.transform.position = new Vector3(-0.15f, (n - 1) * 35.14f + 6.56f, 0);
        // Chef ids per city are chefBlack 3(n-1)+3, chefWhite 3(n-1)+2 and chefRed 3(n-1)+1;
        // city2's are 6, 5 and 4.
        int[] ids = { 3, 2, 1 };
        for (int c = 0; c < 3; c++)
        {
            // Chefs 3 apart at x -3, 0 and 3, y 5, with the Chef script on child 0, 'eye', the
            // path Cook and the tests look up.
            GameObject chef = Child(city, Chefs[c], -3 + 3 * c, 5);
            Child(chef, "eye").AddComponent<Chef>();
            Chef script = chef.transform.GetChild(0).GetComponent<Chef>();
            script._ChefId = 3 * (n - 1) + ids[c];
            script._NeedTime = 1;
            script._ToBeltSpeed = 5;
            GameObject arm = Child(chef, "armatureName");
            arm.AddComponent<BoxCollider2D>();
            arm.AddComponent<NewChefUp>();
            Child(chef, "makePoint", 0, -1);
            // The locked twin at the same place, named by capitalising the chef's name, e.g.
            // chefBlack → LockedChefBlack.
            GameObject locked = Child(city, "Locked" + char.ToUpper(Chefs[c][0]) + Chefs[c].Substring(1), -3 + 3 * c, 5);
            GameObject lockObj = Child(locked, "lock");
            lockObj.AddComponent<BoxCollider2D>();
            lockObj.AddComponent<ChefUnlocked>();
        }
        // Only cities after the first get an UnlockCity tap target with a price label, since city1
        // starts unlocked.
        if (n > 1)
        {
            GameObject unlock = Child(city, "UnlockCity");
            unlock.AddComponent<BoxCollider2D>();
            unlock.AddComponent<UnlockCity>();
            Child(unlock, "TxtPrice").AddComponent<TMPro.TextMeshPro>();
            Child(city, "UnlockCityDis");
        }
        Child(city, "bornPoint", 5, -6);
        Child(city, "exitPoint", 6, -6);
        GameObject chairs = Child(city, "chairs");
        // 32 chairs in four rows of eight: chair i at x -4 + i % 8, y -3 - i / 8, so chair 11 sits
        // at (-1, -4).
        for (int i = 0; i < 32; i++)
        {
            GameObject chair = Child(chairs, "chair" + i, -4 + (i % 8), -3 - (i / 8));
            chair.AddComponent<Chair>();
            Child(chair, "face", 0, 1);
        }
        GameObject belt = Child(city, "conveyor_belt");
        // Six stands along the belt at x -2.5 to 2.5, each starting empty; its 'stand' child gives
        // a childCount of 1 before any plate arrives.
        for (int i = 0; i < 6; i++)
        {
            GameObject point = Child(belt, "finishPoint", -2.5f + i, 1);
            point.AddComponent<FinishPoint>().m_bEmpty = true;
            point.AddComponent<BoxCollider2D>();
            Child(point, "stand", 0, -1.5f);
        }
        // The belt test expects 10 degrees of turn after 1 s at this speed.
        belt.AddComponent<ConveyorBelt>()._Speed = 10;
        Child(city, "belt_obstacle").AddComponent<PolygonCollider2D>();
        for (int i = 1; i <= 4; i++) Child(city, "table" + i).AddComponent<PolygonCollider2D>();
        // Added last so its Awake finds the chefs, chairs, stands and belt already in place; only
        // city1 starts unlocked.
        Child(city, "CityManager").AddComponent<CityManager>()._bUnlocked = n == 1;
        return city;
    }

    /// <summary>
    /// The main scene: city1 and city2 (the others as CityPrefabs), camera, GameManager, the canvas
    /// and its dialogs, UIManager, TouchLayer, MusicManager, the city separators, the event system
    /// and the restaurant's prefabs. A save file, if any, must be written first.
    /// </summary>
    public static UIManager Main(int citiesInScene = 2)
    {
        // Prefabs come first because the city and UI scripts load them.
        Prefabs();
        // Cities past citiesInScene are registered as CityPrefabs for staged loading.
        for (int n = 1; n <= 10; n++) City(n, n > citiesInScene);

        GameObject cam = Scene.Obj("Main Camera", tag: "MainCamera");
        // The camera is centred on city1's y of 6.56.
        cam.transform.position = new Vector3(0, 6.56f, -10);
        cam.AddComponent<Camera>().orthographicSize = 9.6f;
        cam.AddComponent<MainCamera>();
        for (int i = 0; i < 5; i++) cam.AddComponent<AudioSource>();

        GameObject canvas = At("Canvas");
        canvas.tag = "MainCanvas";
        // Every one of these dialogs starts hidden.
        foreach (string dlg in new[] { "DlgAdv", "DlgQuit", "DlgOfflineRewards", "DlgSetting", "DlgChefUnlocked", "DlgChefUpgrade", "DlgFoodUpgrade", "SinglePanelSkill", "FatHead", "ErrorForAd", "Guide", "DisGuide", "GuideDialog", "SpeedUpDis", "SeatUpDis", "FoodUpDis", "DisGuideForMain" })
            Hidden("Canvas/" + dlg);

        // GameManager gets its fields before its Awake runs, as a loaded scene would give them.
        var gm = Scene.Add<GameManager>(Scene.Obj("GameManager"), g =>
        {
            g._SpeedWarning = At("Canvas/SpeedWarning");
            g._SeatWaring = At("Canvas/SeatWaring");
            g._FoodWaring = At("Canvas/FoodWaring");
            g._DisGuideForMain = At("Canvas/DisGuideForMain");
        });

        // TotalMoney is placed at (540, 1800) with font size 30; the money tests read its Text.
        At("Canvas/Titlebar/TotalMoney").transform.position = new Vector3(540, 1800, 0);
        Ui<Text>("Canvas/Titlebar/TotalMoney").fontSize = 30;
        Ui<Text>("Canvas/Titlebar/CityName/TxtName");
        Ui<Image>("Canvas/Titlebar/CityName/Icon");
        // The speed and seat panels share a layout: animator, value text, price text and hidden
        // finish and disabled buttons.
        foreach (string box in new[] { "Speed", "Seat" })
        {
            string p = "Canvas/" + box + "Container";
            Ui<Animator>(p);
            Ui<Text>(p + "/TxtVal");
            Ui<Text>(p + "/BtnUp/TxtMoney");
            Hidden(p + "/BtnFinish");
            Hidden(p + "/BtnDisabled");
        }
        Ui<SpeedContainer>("Canvas/SpeedContainer")._SpeedContainerBtnUp = At("Canvas/SpeedContainer/BtnUp");
        Ui<SpeedContainer>("Canvas/SpeedContainer")._SpeedContainerBtnFinish = At("Canvas/SpeedContainer/BtnFinish");
        Ui<SpeedContainer>("Canvas/SpeedContainer")._SpeedContainerBtnDisabled = At("Canvas/SpeedContainer/BtnDisabled");
        Ui<SeatContainer>("Canvas/SeatContainer")._SeatContainerBtnUp = At("Canvas/SeatContainer/BtnUp");
        Ui<SeatContainer>("Canvas/SeatContainer")._SeatContainerBtnFinish = At("Canvas/SeatContainer/BtnFinish");
        Ui<SeatContainer>("Canvas/SeatContainer")._SeatContainerBtnDisabled = At("Canvas/SeatContainer/BtnDisabled");
        Ui<Animator>("Canvas/FoodContainer");
        Ui<Text>("Canvas/FoodContainer/TxtVal");
        Ui<Image>("Canvas/FoodContainer/BtnUnlock");
        Ui<Text>("Canvas/DlgOfflineRewards/BgOfflineRewards/Container/TxtValue");
        Ui<Text>("Canvas/DlgChefUnlocked/Box/TxtPrice");
        Ui<Text>("Canvas/MulCountdown").gameObject.tag = "MulCountdown";
        Ui<Animator>("Canvas/BtnLeftAd").gameObject.AddComponent<LeftAd>();
        Ui<Image>("Canvas/FatHead/BigBg");
        Ui<Image>("Canvas/FatHead/ProgressCircle");
        Ui<AudioSource>("Canvas/FatHead/ProgressCircle");
        Ui<ProgressCircle>("Canvas/FatHead/ProgressCircle")._Speed = 0.5f;
        Ui<Image>("Canvas/Guide").gameObject.AddComponent<CircleShaderController>();
        Ui<Text>("Canvas/GuideDialog/Text");
        foreach (string img in new[] { "ImgSpeed", "ImgSeat", "ImgFood", "DlgFoodUpgrade/ImgLeft", "DlgFoodUpgrade/ImgRight" })
        {
            Ui<Image>("Canvas/" + img);
            At("Canvas/" + img).GetComponent<RectTransform>().sizeDelta = new Vector2(120, 160);
        }
        At("Canvas/Wallet").AddComponent<Wallet>();
        Setting setting = Ui<Setting>("Canvas/DlgSetting");
        setting._Music = At("Canvas/DlgSetting/Music");
        setting._MusicClose = At("Canvas/DlgSetting/MusicClose");
        setting._Sound = At("Canvas/DlgSetting/Sound");
        setting._SoundClose = At("Canvas/DlgSetting/SoundClose");

        // Chef upgrade dialog: for each of three chefs and three attributes a slider, a value, two
        // price labels and three button states, nine groups in all.
        string chefDlg = "Canvas/DlgChefUpgrade/AniContainer/ChefContainer/";
        Ui<Animator>(chefDlg.TrimEnd('/'));
        foreach (string chef in new[] { "ChefBlack", "ChefWhite", "ChefRed" })
            foreach (string attr in new[] { "Color", "Flavor", "Taste" })
            {
                string p = chefDlg + chef + "/" + attr + "/";
                Ui<Slider>(p + "Slider");
                Ui<Text>(p + "TxtVal");
                Ui<Text>(p + "BtnUnlocked/TxtPrice");
                Ui<Text>(p + "BtnUpgrade/TxtPrice");
                At(p + "BtnLocked"); At(p + "BtnFinish"); At(p + "BtnDisabled");
            }

        // Food upgrade list: 3 chefs × 4 bars = 12 items, each with state objects, prices, image,
        // name, number and a Disbar cover.
        string content = "Canvas/DlgFoodUpgrade/Scroll/Content";
        for (int c = 1; c <= 3; c++)
            for (int b = 1; b <= 4; b++)
            {
                string p = content + "/ItemChef" + c + "/ItemBar" + b + "/";
                foreach (string state in new[] { "Finish", "Locked", "Disabled" }) At(p + state);
                Ui<Text>(p + "Up/Price");
                Ui<Text>(p + "Unlocked/Price");
                Ui<Text>(p + "TxtPrice");
                Ui<Image>(p + "FoodImg");
                Ui<Text>(p + "FoodName");
                Ui<Text>(p + "Number");
                At(content + "/ItemChef" + c + "/Disbar" + b);
            }
        At("Canvas/DlgFoodUpgrade/Scroll").GetComponent<RectTransform>().sizeDelta = new Vector2(900, 1200);
        Ui<ScrollRect>("Canvas/DlgFoodUpgrade/Scroll").content = At(content).GetComponent<RectTransform>();
        // ScrollRect and SnapCharMgr share one content rect.
        Ui<SnapCharMgr>("Canvas/DlgFoodUpgrade/Scroll").content = At(content).GetComponent<RectTransform>();

        // A skill panel with three attribute items; the new-chef food panel below has four bars.
        string skill = "Canvas/SinglePanelSkill/PanelSkillContainer/";
        Ui<Image>(skill + "Photo");
        Ui<Text>(skill + "Name");
        foreach (string item in new[] { "ItemColor", "ItemFlavor", "ItemTaste" })
        {
            Ui<Slider>(skill + item + "/Slider");
            Ui<Text>(skill + item + "/TxtVal");
            Ui<Text>(skill + item + "/BtnUpgrade/TxtPrice");
            Ui<Text>(skill + item + "/BtnUnlocked/TxtPrice");
            foreach (string btn in new[] { "BtnFinish", "BtnLocked", "BtnDisabled" }) At(skill + item + "/" + btn);
        }
        string food = "Canvas/SinglePanelSkill/DlgNewChefUp/AniContainer";
        Ui<Animator>(food);
        for (int b = 1; b <= 4; b++)
        {
            string p = food + "/PanelFood/ItemBar" + b + "/";
            Ui<Image>(p.TrimEnd('/'));
            Ui<Image>(food + "/PanelFood/DisBar" + b);
            Ui<Image>(p + "FoodImg");
            foreach (string t in new[] { "FoodName", "TxtPrice", "Number", "BtnUnlocked/TxtPrice", "BtnUp/TxtPrice" }) Ui<Text>(p + t);
            foreach (string btn in new[] { "BtnLocked", "BtnFinish", "BtnDis" }) At(p + btn);
        }

        UIManager ui = Scene.Add<UIManager>(Scene.Obj("UIManager", tag: "UIManager"), u =>
        {
            // Fills UIManager's GameObject fields from their names; fields of another type,
            // without a leading '_', or already holding a value are skipped and left to the
            // assignments after the loop.
            foreach (var f in typeof(UIManager).GetFields())
            {
                string n = f.Name;
                if (f.FieldType != typeof(GameObject) || !n.StartsWith("_") || f.GetValue(u) != null) continue;
                // A name over 9 characters with w, b or r then a capital names a chef dialog
                // button: the attribute lies between that letter and 'Btn', the button from 'Btn'
                // on, so _wFlavorBtnLocked maps to ChefWhite/Flavor/BtnLocked. A _Chef…Disbar name
                // takes the chef digit at index 5 and the bar from its last character, so
                // _Chef2Disbar3 maps to ItemChef2/Disbar3.
                if (n.Length > 9 && (n[1] == 'w' || n[1] == 'b' || n[1] == 'r') && char.IsUpper(n[2]))
                {
                    string chef = n[1] == 'w' ? "ChefWhite" : n[1] == 'b' ? "ChefBlack" : "ChefRed";
                    int btn = n.IndexOf("Btn");
                    f.SetValue(u, At(chefDlg + chef + "/" + n.Substring(2, btn - 2) + "/" + n.Substring(btn)));
                }
                else if (n.StartsWith("_Chef") && n.Contains("Disbar"))
                    f.SetValue(u, At(content + "/ItemChef" + n[5] + "/Disbar" + n[n.Length - 1]));
            }
            // The remaining fields are set by hand; _MulCountdown points at MulCountdownBg, an
            // object separate from the tagged MulCountdown text.
            u._MainCanvas = canvas;
            u._Fat = At("Canvas/FatHead");
            u._MiniSpeedUp = At("Canvas/FatHead/MiniSpeedUp");
            u._MiniChange = At("Canvas/FatHead/MiniChange");
            u._Guide = At("Canvas/Guide");
            u._DisGuide = At("Canvas/DisGuide");
            u._GuideDialog = At("Canvas/GuideDialog");
            u._GuideDialogText = At("Canvas/GuideDialog/Text");
            u._ImgSpeed = At("Canvas/ImgSpeed").GetComponent<Image>();
            u._ImgSeat = At("Canvas/ImgSeat").GetComponent<Image>();
            u._ImgFood = At("Canvas/ImgFood").GetComponent<Image>();
            u._ErrorForAd = At("Canvas/ErrorForAd");
            u._DlgAdv = At("Canvas/DlgAdv");
            u._DlgQuit = At("Canvas/DlgQuit");
            u._DlgOfflineRewards = At("Canvas/DlgOfflineRewards");
            u._DlgSetting = At("Canvas/DlgSetting");
            u._DlgChefUnlocked = At("Canvas/DlgChefUnlocked");
            u._BtnDisChefUnlocked = At("Canvas/DlgChefUnlocked/BtnDis");
            u._DlgChefUpgrade = At("Canvas/DlgChefUpgrade");
            u._DlgChefUpgradeAniContainer = At("Canvas/DlgChefUpgrade/AniContainer");
            u._BtnLeft = At("Canvas/DlgChefUpgrade/BtnLeft");
            u._BtnRight = At("Canvas/DlgChefUpgrade/BtnRight");
            u._DlgFoodUpgrade = At("Canvas/DlgFoodUpgrade");
            u._SinglePanelSkill = At("Canvas/SinglePanelSkill");
            u._SeatContainer = At("Canvas/SeatContainer");
            u._SpeedContainer = At("Canvas/SpeedContainer");
            u._FoodContainer = At("Canvas/FoodContainer");
            u._MulCountdown = At("Canvas/MulCountdownBg");
            // TouchLayer is a scene root outside the canvas; its script is added after Scene.Add
            // has already run UIManager's Awake.
            u._TouchLayer = Scene.Obj("TouchLayer");
        });
        var touch = ui._TouchLayer.AddComponent<TouchLayer>();
        touch._FoodUpDis = At("Canvas/FoodUpDis");
        touch._SeatUpDis = At("Canvas/SeatUpDis");
        touch._SpeedUpDis = At("Canvas/SpeedUpDis");
        Scene.Obj("MusicManager").AddComponent<MusicManager>();
        for (int n = 1; n <= 10; n++)
            At("SperatorBg/City" + n + "Spe").transform.position = new Vector3(0, 6.56f + (n - 1) * 35.14f + 17.57f, 0);
        Scene.Obj("EventSystem").AddComponent<UnityEngine.EventSystems.EventSystem>();
        return ui;
    }
}
