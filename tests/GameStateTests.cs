/*
 * Checks how the game keeps and restores its state: new-game defaults, resuming from a save,
 * falling back to the backup save, autosave timing, restoring a city, staged loading of later
 * cities, the money label, and offline and background earnings. Every test starts with
 * Scene.Reset, builds the main scene through World.Main or World.Resumed, and drives it with
 * Engine.Frame or Scene.Run. ReadSave and WriteSave work on the same JSON files in Scene.SaveDir
 * that GameManager writes. That lets a test damage or back-date a save and then rebuild the scene
 * on it with Scene.Reset(keepSaves: true).
 */
using System.IO;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameStateTests
{
    /// <summary>
    /// Read again on each use, because Scene.Reset sets GameManager._Instance to null and each
    /// rebuilt scene brings its own GameManager.
    /// </summary>
    static GameManager Gm { get { return GameManager._Instance; } }

    /// <summary>
    /// Parses with LitJson from Scene.SaveDir, the folder that Scene's static constructor assigns
    /// to Application.persistentDataPath.
    /// </summary>
    static Save ReadSave(string file) { return JsonMapper.ToObject<Save>(File.ReadAllText(Path.Combine(Scene.SaveDir, file))); }

    static void WriteSave(string file, Save save) { File.WriteAllText(Path.Combine(Scene.SaveDir, file), JsonMapper.ToJson(save)); }

    /// <summary>
    /// Unix time in seconds: current UTC time minus the epoch the constructor names, the scale the
    /// tests write into dOfflineTimestamp.
    /// </summary>
    static double Now() { return (System.DateTime.Now.ToUniversalTime() - new System.DateTime(1970, 1, 1)).TotalSeconds; }

    [Fact]
    public void NewGameStartsWithTenThousandCoinsOnCityOneAtGuideStepZero()
    {
        Scene.Reset();
        World.Main();
        // Three 0.1 s frames let the scene start up; with no save file a fresh game is expected:
        // 10000 coins, camera on city1, guide step 0 with its hint shown, no loaded save and one
        // unlocked city in both GameManager and SceneParam.
        Scene.Run(0.3f);
        Assert.Equal(10000UL, Gm.m_ulTotalMoney);
        Assert.Equal("city1", Camera.main.GetComponent<MainCamera>()._CurrentCityName);
        Assert.Equal(0, Gm.m_iGuide);
        Assert.True(Gm._DisGuideForMain.activeSelf);
        Assert.Null(Gm.m_save);
        Assert.Equal(1, Gm.m_iUnlockCityNumber);
        Assert.Equal(1, SceneParam.iUnlockCityNumber);
    }

    [Fact]
    public void ResumeBringsBackMoneyMuteFlagsGuideAndUnlockedCities()
    {
        Scene.Reset();
        // The change runs on a ten-city scene before it is saved; the asserts below read the scene
        // rebuilt from that save.
        World.Resumed(() =>
        {
            Gm.m_ulTotalMoney = 123456789;
            Gm.m_iGuide = 4;
            SceneParam.bMuteMusic = true;
            GameObject.Find("city2/CityManager").GetComponent<CityManager>()._bUnlocked = true;
        });
        Assert.Equal(123456789UL, Gm.m_ulTotalMoney);
        // A saved guide step of 4 is expected back as 2, so resume does not keep the step exactly
        // as saved.
        Assert.Equal(2, Gm.m_iGuide);
        Assert.True(Gm._DisGuideForMain.activeSelf);
        // Music mute is saved from SceneParam.bMuteMusic set true, while sound was never muted and
        // must stay unmuted.
        Assert.True(Camera.main.GetComponent<MainCamera>()._bMuteMusic);
        Assert.False(Camera.main.GetComponent<MainCamera>()._bMuteSound);
        Assert.True(SceneParam.bMuteMusic);
        // Unlocking city2 before the save must raise the unlocked count from 1 to 2 in both
        // places.
        Assert.Equal(2, Gm.m_iUnlockCityNumber);
        Assert.Equal(2, SceneParam.iUnlockCityNumber);
    }

    [Fact]
    public void AnUnfinishedMainSaveGivesWayToTheBackupAndWithNeitherTheGameStartsNew()
    {
        Scene.Reset();
        // The change calls SaveData(true) and World.Resumed then calls SaveData(false); the checks
        // below expect saveFile2.json to exist holding 777 coins.
        World.Resumed(() => { Gm.m_ulTotalMoney = 777; Gm.SaveData(true); });
        Save broken = ReadSave("saveFile.json");
        // First damage: the main save still parses but is flagged unfinished and claims 5 coins;
        // LoadData is expected to ignore it and return the backup's 777.
        broken.bSaveFinish = false;
        broken.strTotalMoney = "5";
        WriteSave("saveFile.json", broken);
        Assert.Equal("777", Gm.LoadData().strTotalMoney);
        string main = Path.Combine(Scene.SaveDir, "saveFile.json");
        // Keeping only the first 200 characters leaves JSON that no longer parses; the backup's
        // 777 is still expected.
        File.WriteAllText(main, File.ReadAllText(main).Substring(0, 200));   // cut short by a crash
        Assert.Equal("777", Gm.LoadData().strTotalMoney);
        // An empty main file is the third case that must fall through to the backup.
        File.WriteAllText(main, "");
        Assert.Equal("777", Gm.LoadData().strTotalMoney);

        // With the main file left empty, the backup is now damaged in the same two ways; with
        // neither usable LoadData is expected to return null.
        Save backup = ReadSave("saveFile2.json");
        backup.bSaveFinish = false;
        WriteSave("saveFile2.json", backup);
        Assert.Null(Gm.LoadData());
        File.WriteAllText(Path.Combine(Scene.SaveDir, "saveFile2.json"), "{\"listCity\":[");
        Assert.Null(Gm.LoadData());
        // The rebuild keeps both broken files, and the game must still start fresh with 10000
        // coins.
        Scene.Reset(keepSaves: true);
        World.Main();
        Assert.Equal(10000UL, Gm.m_ulTotalMoney);
    }

    [Fact]
    public void UpdateSavesEveryTwentySecondsAndBacksUpEveryForty()
    {
        Scene.Reset();
        // All ten cities are placed in the scene, which is why the save is later expected to list
        // ten cities.
        World.Main(10);
        Engine.Frame(0.1f);
        Chef black = GameObject.Find("city1/chefBlack/eye").GetComponent<Chef>();
        // Values changed here must reach the save: food level 2, color level 3 and belt speed
        // index 2.
        black.m_levelFood1 = 2;
        black.m_iLevelColor = 3;
        GameObject.Find("city1/conveyor_belt").GetComponent<ConveyorBelt>().m_iSpeedIndex = 2;
        CityManager city = GameObject.Find("city1/CityManager").GetComponent<CityManager>();
        string main = Path.Combine(Scene.SaveDir, "saveFile.json");
        // Keeps chefs cooking in 0.1 s frames until the first autosave file appears; that is
        // expected between 20 and 20.3 s of game time.
        while (!File.Exists(main)) { World.Cook("city1"); Engine.Frame(0.1f); }
        Assert.InRange(Time.time, 20f, 20.3f);

        Save save = ReadSave("saveFile.json");
        Assert.True(save.bSaveFinish);
        Assert.Equal(Gm.m_ulTotalMoney.ToString(), save.strTotalMoney);
        Assert.Equal(10, save.listCity.Count);
        ArchiveCity saved = save.listCity[0];
        Assert.Equal("city1", saved.strCityName);
        Assert.Equal(2, saved.chefBlack.iLevelFood1);
        Assert.Equal(3, saved.chefBlack.iLevelColor);
        Assert.Equal(2, saved.iSpeedIndex);
        // World.City builds 32 chairs per city, of which 8 are expected unlocked in a new game.
        Assert.Equal(32, saved.listChair.Count);
        Assert.Equal(8, saved.listChair.FindAll(c => c.bUnlocked).Count);
        Assert.Equal(city.m_listCustomers.Count, saved.listCustomer.Count);
        Assert.NotEmpty(saved.listCustomer);
        // A stand holding food must be saved with its food ids, here expected as 1, 1 and 0 for
        // its three slots.
        ArchiveFinishPoint stand = saved.listFinishPoint.Find(p => !p.bEmpty && p.iFoodId1 != 0);
        Assert.Equal(1, stand.iFoodId1);
        Assert.Equal(1, stand.iFoodId2);
        Assert.Equal(0, stand.iFoodId3);
        // At the 20 s save no backup file exists yet.
        Assert.False(File.Exists(Path.Combine(Scene.SaveDir, "saveFile2.json")));

        // 20.2 s more passes the 40 s mark, where the backup is expected; LoadData must then
        // return the same money as the main file.
        Scene.Run(20.2f);
        Assert.True(ReadSave("saveFile2.json").bSaveFinish);
        Assert.Equal(ReadSave("saveFile.json").strTotalMoney, Gm.LoadData().strTotalMoney);
    }

    [Fact]
    public void CityRestoreBringsBackLocksChefsLevelsBeltChairsStandsAndCustomers()
    {
        Scene.Reset();
        // Counted inside the change, before the save, to compare with the customer list after
        // restore.
        int customers = 0;
        World.Resumed(() =>
        {
            CityManager cm = GameObject.Find("city1/CityManager").GetComponent<CityManager>();
            // Unlocking the white chef takes both swapping its locked and unlocked objects and
            // setting _Unlocked on its Chef script.
            cm.m_objLockedChefWhite.SetActive(false);
            cm.m_objChefWhite.SetActive(true);
            Chef white = GameObject.Find("city1/chefWhite/eye").GetComponent<Chef>();
            white._Unlocked = true;
            white.m_levelFood2 = 3;
            white.m_iLevelTaste = 4;
            cm.m_listChairPoint[0].GetComponent<Chair>().m_bUnlocked = true;
            GameObject.Find("city1/conveyor_belt").GetComponent<ConveyorBelt>().m_iSpeedIndex = 5;
            // 2.5 s of cooking fills stands and brings customers, so the save holds plates and
            // customers to restore.
            World.Serve("city1", 2.5f);
            // Only customers that have not reached BEV_REACHEDSTANDPOINT are expected back after
            // restore.
            customers = cm.m_listCustomers.FindAll(c => c.GetComponent<Customer>().m_iCurrentBev != Customer.BEV_REACHEDSTANDPOINT).Count;
        });
        // One frame lets the rebuilt scene apply the save before the checks.
        Engine.Frame(0.1f);

        CityManager city = GameObject.Find("city1/CityManager").GetComponent<CityManager>();
        Assert.True(city._bUnlocked);
        Assert.False(GameObject.Find("city2/CityManager").GetComponent<CityManager>()._bUnlocked);
        Assert.True(city.m_objChefWhite.activeSelf);
        Assert.False(city.m_objLockedChefWhite.activeSelf);
        Assert.False(city.m_objChefRed.activeSelf);
        Assert.True(city.m_objLockedChefRed.activeSelf);
        Chef restored = GameObject.Find("city1/chefWhite/eye").GetComponent<Chef>();
        Assert.True(restored._Unlocked);
        Assert.Equal(3, restored.m_levelFood2);
        Assert.Equal(4, restored.m_iLevelTaste);
        // Speed index 5 must restore the belt speed to entry 5 of city1's rotate-speed table.
        Assert.Equal(Gm.m_valueConfig.dtRotateSpeed["city1"][5].fSpeed, GameObject.Find("city1/conveyor_belt").GetComponent<ConveyorBelt>()._Speed);
        // The 8 starter chairs plus chair 0 unlocked above give 9 that must be both unlocked and
        // active.
        Assert.Equal(9, city.m_listChairPoint.FindAll(c => c.GetComponent<Chair>().m_bUnlocked && c.gameObject.activeSelf).Count);
        // Child 0 of a stand is the 'stand' object World.City adds, so child 1 is the restored
        // plate; its food ids must match what was cooked.
        Assert.Equal(new[] { 1 }, city.m_listFinishPoint[0].GetChild(1).GetComponent<Plate>().m_listFoods.ConvertAll(f => f.m_iFoodId));
        Assert.Equal(new[] { 10, 10, 10 }, city.m_listFinishPoint[1].GetChild(1).GetComponent<Plate>().m_listFoods.ConvertAll(f => f.m_iFoodId));
        Assert.Equal(customers, city.m_listCustomers.Count);
        Assert.True(customers > 0);
    }

    [Fact]
    public void CitiesThreeAndFourLoadAtHalfASecondThenOneEveryTenSeconds()
    {
        Scene.Reset();
        World.Main();
        // At 0.4 s city3 must not be loaded yet; by 0.6 s city3 and city4 both are.
        Scene.Run(0.4f);
        Assert.Null(GameObject.Find("city3"));
        Scene.Run(0.2f);
        // City n sits at y = (n - 1) × 35.14 + 6.56, so city3 is at 76.84 and city5 at 147.12,
        // compared to three decimals.
        Assert.Equal(2 * 35.14f + 6.56f, GameObject.Find("city3").transform.position.y, 3);
        Assert.NotNull(GameObject.Find("city4"));
        Assert.Null(GameObject.Find("city5"));
        // Ten more seconds bring city5 only.
        Scene.Run(10f);
        Assert.Equal(4 * 35.14f + 6.56f, GameObject.Find("city5").transform.position.y, 3);
        Assert.Null(GameObject.Find("city6"));
        // LoadScenesImmediately(false, 8) is expected to load city8 alone and leave city7
        // unloaded.
        Gm.LoadScenesImmediately(false, 8);
        Assert.NotNull(GameObject.Find("city8"));
        Assert.Null(GameObject.Find("city7"));
        // With true, every remaining city up to city10 is expected, and city7 must appear under
        // its own name, not as a '(Clone)'.
        Gm.LoadScenesImmediately(true, 0);
        Assert.NotNull(GameObject.Find("city10"));
        Assert.Null(GameObject.Find("city7(Clone)"));
        // After 60 s more of staged loading, city7's root must hold exactly one CityManager, so no
        // city is loaded twice; FindAll with c => true only copies the array for Assert.Single.
        Scene.Run(60f);
        Assert.Single(System.Array.FindAll(GameObject.Find("city7").transform.root.GetComponentsInChildren<CityManager>(), c => true));
    }

    [Fact]
    public void TheMoneyLabelShowsTheTotalInUnitsOnceASecond()
    {
        Scene.Reset();
        World.Main();
        Engine.Frame(0.1f);
        // The label must refresh only on a one-second tick: at 0.5 s it still shows the old value,
        // at 1 s 1234567 reads '1.235m'.
        Gm.m_ulTotalMoney = 1234567;
        Text label = GameObject.Find("Titlebar/TotalMoney").GetComponent<Text>();
        Scene.Run(0.5f);
        Assert.NotEqual("1.235m", label.text);
        Scene.Run(0.5f);
        Assert.Equal("1.235m", label.text);
        // Expected formats: below 1000 the value is shown as it is, larger values get a letter
        // suffix, e.g. 12346 → '12.35k', 1500000000 → '1.5b', 1.5e18 → '1.5A'.
        Assert.Equal("999", Comm.ConvertToUnit(999));
        Assert.Equal("12.35k", Comm.ConvertToUnit(12346));
        Assert.Equal("1.5b", Comm.ConvertToUnit(1500000000));
        Assert.Equal("1.5A", Comm.ConvertToUnit(1.5e18));
        Assert.Equal("123.5", Comm.ConvertToUnit(123.5));
    }

    /// <summary>
    /// Saves a game with guide step 7 and cities 2 through cities unlocked, moves its offline
    /// timestamp secondsAway back, then rebuilds the main scene on that save and runs one frame so
    /// the offline dialog can open.
    /// </summary>
    static UIManager ResumedAway(double secondsAway, int cities)
    {
        World.Resumed(() =>
        {
            Gm.m_iGuide = 7;
            for (int n = 2; n <= cities; n++) GameObject.Find("city" + n + "/CityManager").GetComponent<CityManager>()._bUnlocked = true;
        });
        Save save = ReadSave("saveFile.json");
        // Back-dating the timestamp is what makes the rebuilt game count secondsAway of offline
        // time.
        save.dOfflineTimestamp = Now() - secondsAway;
        WriteSave("saveFile.json", save);
        // keepSaves keeps the edited file for the rebuild.
        Scene.Reset(keepSaves: true);
        UIManager ui = World.Main();
        Engine.Frame(0.1f);
        return ui;
    }

    [Fact]
    public void OfflineEarningsAreShownAndPaidOnceByEitherButton()
    {
        Scene.Reset();
        UIManager ui = ResumedAway(3600, 2);
        Assert.True(ui._DlgOfflineRewards.activeSelf);
        // An hour away with two cities is expected to show 72k, 3600 s × 20; with one city, as
        // below, it is 36000, 3600 s × 10.
        Assert.Equal("72k", GameObject.Find("Canvas/DlgOfflineRewards/BgOfflineRewards/Container/TxtValue").GetComponent<Text>().text);
        ulong before = Gm.m_ulTotalMoney;
        ui.OnNormal();
        // The extra 100 coins on the upper bound leave room for seconds that pass while the test
        // runs.
        Assert.InRange(Gm.m_ulTotalMoney - before, 72000UL, 72100UL);
        Assert.False(ui._DlgOfflineRewards.activeSelf);
        // Closing the dialog hands input back to the touch layer.
        Assert.True(ui._TouchLayer.activeSelf);

        Scene.Reset();
        ui = ResumedAway(3600, 1);
        before = Gm.m_ulTotalMoney;
        // The close button must pay the same single amount as OnNormal.
        ui.OnDlgOfflineRewardsClose();
        Assert.InRange(Gm.m_ulTotalMoney - before, 36000UL, 36100UL);
    }

    [Fact]
    public void OfflineEarningsAddADayBonusAndNothingOnFirstLaunch()
    {
        Scene.Reset();
        ResumedAway(2 * 86400 + 100, 3);
        // Two days and 100 s away with three cities: (172900 + 20000) × 30 = 5,787,000, with 10 s
        // of slack on the upper bound.
        Assert.InRange(Gm.GetOfflineRewards(), (2 * 86400 + 100 + 20000) * 30.0, (2 * 86400 + 110 + 20000) * 30.0);
        Scene.Reset();
        ResumedAway(12 * 86400, 1);
        // Twelve days away with one city: (1036800 + 12000) × 10 = 10,488,000.
        Assert.InRange(Gm.GetOfflineRewards(), (12 * 86400 + 12000) * 10.0, (12 * 86400 + 12010) * 10.0);
        Scene.Reset();
        // A first launch has no save, so nothing is owed and the dialog stays hidden.
        UIManager ui = World.Main();
        Engine.Frame(0.1f);
        Assert.Equal(0, Gm.GetOfflineRewards());
        Assert.False(ui._DlgOfflineRewards.activeSelf);
    }

    [Fact]
    public void DoubleOfflineEarningsPayTwiceAfterTheVideo()
    {
        Scene.Reset();
        UIManager ui = ResumedAway(3600, 1);
        ulong before = Gm.m_ulTotalMoney;
        // The doubled payout must not be credited on the call but on the next frame, and is 72000
        // for one city, twice the 36000 that OnNormal pays.
        ui.OnDouble();
        Assert.Equal(before, Gm.m_ulTotalMoney);
        Engine.Frame(0.1f);
        Assert.InRange(Gm.m_ulTotalMoney - before, 72000UL, 72100UL);
        Assert.False(ui._DlgOfflineRewards.activeSelf);
    }

    [Fact]
    public void BackgroundTimeIsPaidByCitiesAndThePlatesCustomersHold()
    {
        Scene.Reset();
        World.Resumed(() => Gm.m_iGuide = 7);
        Engine.Frame(0.1f);
        World.Serve("city1", 15f);
        // Read after 15 s of service so that customers hold plates.
        double extra = Gm.GetExtraMoney();
        Assert.True(extra > 0);
        // Enough coins for the UnlockCity tap to succeed, which leaves two unlocked cities.
        Gm.m_ulTotalMoney = 100000000;
        GameObject.Find("city2/UnlockCity").SendMessage("OnMouseDown");
        Assert.Equal(2, Gm.m_iUnlockCityNumber);

        ulong before = Gm.m_ulTotalMoney;
        // About 1.1 s of real time in the background must pay between 1.1 and 3 times
        // GetExtraMoney for two cities; the upper bound allows for a slow sleep.
        Gm.SendMessage("OnApplicationPause", true);
        System.Threading.Thread.Sleep(1100);
        Gm.SendMessage("OnApplicationPause", false);
        Assert.InRange(Gm.m_ulTotalMoney - before, (ulong)(1.1 * 2 * extra), (ulong)(3 * 2 * extra));
        before = Gm.m_ulTotalMoney;
        // Gaining focus right after must pay nothing more, so the background time is not paid
        // twice.
        Gm.SendMessage("OnApplicationFocus", true);
        Assert.Equal(before, Gm.m_ulTotalMoney);
    }
}
