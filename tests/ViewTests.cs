/*
 * Checks camera, input, audio, quit, tutorial and screen-fitting behaviour through a simulated
 * pointer, keyboard and frame clock. Playing builds the world, skips the guide and runs 0.6 s. The
 * pointer tests then move only the y coordinate of the mouse between frames and read the camera
 * and touch layer. The screen and sorting tests build bare objects with single components rather
 * than the whole world.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ViewTests
{
    static GameManager Gm { get { return GameManager._Instance; } }

    static MainCamera Cam { get { return Camera.main.GetComponent<MainCamera>(); } }

    /// <summary>
    /// Unlike the upgrade tests, this runs 0.6 s rather than one frame, and it sets no money.
    /// </summary>
    static UIManager Playing()
    {
        UIManager ui = World.Main();
        Gm.m_iGuide = 7;
        Scene.Run(0.6f);
        return ui;
    }

    /// <summary>
    /// Only the vertical pointer position varies; x is held at 540.
    /// </summary>
    static void Pointer(float y) { Input.mousePosition = new Vector3(540, y, 0); }

    [Fact]
    public void ADragMovesTheCameraWithThePointerWithinItsBounds()
    {
        Scene.Reset();
        UIManager ui = Playing();
        TouchLayer touch = ui._TouchLayer.GetComponent<TouchLayer>();
        // A 100-pixel downward drag from 960 to 860 moves the camera to y ≈ 7.56 within 0.5 s.
        Pointer(960);
        Input.PressMouse(0);
        Engine.Frame(0.1f);
        Pointer(860);
        Scene.Run(0.5f);
        Assert.Equal(7.56f, Camera.main.transform.position.y, 3);
        // A pointer far past the edge clamps the camera at its lower bound, −2. After release it
        // stays there, with no drift, and the city remains city1.
        Pointer(2960);
        Scene.Run(0.3f);
        Assert.Equal(-2f, Camera.main.transform.position.y);
        Input.ReleaseMouse(0);
        Scene.Run(1f);
        Assert.Equal(-2f, Camera.main.transform.position.y);
        Assert.False(touch.m_bDown);
        Assert.Equal("city1", Cam._CurrentCityName);
    }

    [Fact]
    public void AFlickGlidesToTheNextCitysBeltAndTheHeaderFollows()
    {
        Scene.Reset();
        UIManager ui = Playing();
        // A 200-pixel move in a single 0.05 s frame, released right away, counts as a flick. The
        // camera then glides to within 2 units above city 2's belt.
        Pointer(960);
        Input.PressMouse(0);
        Engine.Frame(0.05f);
        Pointer(760);
        Engine.Frame(0.05f);
        Input.ReleaseMouse(0);
        Engine.Frame(0.05f);
        Scene.Run(2f, 0.05f);
        float belt = GameObject.Find("city2/conveyor_belt").transform.position.y;
        Assert.InRange(Camera.main.transform.position.y, belt, belt + 2);
        Assert.Equal("city2", Cam._CurrentCityName);
        // Once city 2 is current, the title shows its name from listCityName. Because the city is
        // locked, the touch layer's seat and speed covers show and its chef lock collider is off.
        Assert.Equal(Gm.m_valueConfig.listCityName[1], GameObject.Find("Canvas/Titlebar/CityName/TxtName").GetComponent<Text>().text);
        Assert.True(ui._TouchLayer.GetComponent<TouchLayer>()._SeatUpDis.activeSelf);
        Assert.True(ui._TouchLayer.GetComponent<TouchLayer>()._SpeedUpDis.activeSelf);
        Assert.False(GameObject.Find("city2/LockedChefWhite/lock").GetComponent<BoxCollider2D>().enabled);
        Assert.NotNull(GameObject.Find("city7"));
    }

    [Fact]
    public void APointerOverTheRightButtonsIsNoTouchOfTheCity()
    {
        Scene.Reset();
        UIManager ui = Playing();
        Scene.Obj("RightBtns").AddComponent<RightBtns>();
        Pointer(960);
        Input.PressMouse(0);
        Engine.Frame(0.1f);
        Assert.True(ui._TouchLayer.GetComponent<TouchLayer>().m_bDown);
        // A pointer over UI, such as the right-hand buttons, ends the touch on the next frame.
        EventSystem.current.pointerOverGameObject = true;
        Engine.Frame(0.1f);
        Assert.False(ui._TouchLayer.GetComponent<TouchLayer>().m_bDown);
    }

    /// <summary>
    /// Counts the objects currently named "One shot audio", renaming each so the next Find moves
    /// on. One call therefore also clears earlier ones before a count.
    /// </summary>
    static int OneShots()
    {
        int n = 0;
        GameObject shot = GameObject.Find("One shot audio");
        while (shot != null) { n++; shot.name = "played"; shot = GameObject.Find("One shot audio"); }
        return n;
    }

    [Fact]
    public void SettingsSwitchMusicAndSoundForTheCameraTheDialogAndTheSources()
    {
        Scene.Reset();
        UIManager ui = Playing();
        ui.OnOpenSetting();
        Engine.Frame(0.1f);
        Setting setting = ui._DlgSetting.GetComponent<Setting>();
        Assert.True(ui._DlgSetting.activeSelf);
        Assert.False(ui._TouchLayer.activeSelf);
        Assert.True(setting._Music.activeSelf && setting._Sound.activeSelf);
        AudioSource[] music = Camera.main.GetComponents<AudioSource>();
        // Camera sources 0 and 3 start unmuted and source 1 starts muted. Sound mutes source 0 and
        // music mutes source 3.
        Assert.False(music[0].mute);
        Assert.True(music[1].mute);
        Assert.False(music[3].mute);
        OneShots();
        Cam.PlayUp();
        Assert.Equal(1, OneShots());

        ui.OnOpenMusic();
        Assert.True(Cam._bMuteMusic && SceneParam.bMuteMusic);
        Assert.True(setting._MusicClose.activeSelf);
        Assert.False(setting._Music.activeSelf);
        Assert.True(music[3].mute);
        ui.OnOpenSound();
        Assert.True(Cam._bMuteSound && SceneParam.bMuteSound);
        Assert.True(setting._SoundClose.activeSelf);
        Assert.True(music[0].mute);
        // With sound muted, neither the upgrade nor the coin effect creates a one-shot audio
        // object.
        Cam.PlayUp();
        Cam.PlayCoin();
        Assert.Equal(0, OneShots());

        ui.OnCloseMusic();
        ui.OnCloseSound();
        Assert.False(SceneParam.bMuteMusic || SceneParam.bMuteSound);
        Assert.False(music[3].mute || music[0].mute);
        ui.OnCloseSetting();
        Assert.False(ui._DlgSetting.activeSelf);
        Assert.True(ui._TouchLayer.activeSelf);

        // The background music played while city 2 is current leaves every camera source muted.
        Cam._CurrentCityName = "city2";
        GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayMusic();
        Assert.True(System.Array.TrueForAll(music, a => a.mute));
    }

    [Fact]
    public void EscapeSavesAndAsksAndQuitEndsTheProgram()
    {
        Scene.Reset();
        UIManager ui = Playing();
        // Escape saves to Comm.SavePath and opens the quit dialog, hiding the touch layer. Cancel
        // undoes that, and only OnQuit requests the quit.
        Input.PressKey(KeyCode.Escape);
        Engine.Frame(0.1f);
        Assert.NotNull(GameObject.Find("city10"));
        Assert.True(System.IO.File.Exists(Comm.SavePath));
        Assert.True(ui._DlgQuit.activeSelf);
        Assert.False(ui._TouchLayer.activeSelf);
        ui.OnCancelQuit();
        Assert.False(ui._DlgQuit.activeSelf);
        Assert.True(ui._TouchLayer.activeSelf);
        Assert.False(Application.quitRequested);
        ui.OnQuit();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void TheTutorialSpotlightsEachStepsControlAndEndsAtSix()
    {
        Scene.Reset();
        UIManager ui = World.Main();
        Engine.Frame(0.1f);
        Text text = ui._GuideDialogText.GetComponent<Text>();
        Material spot = ui._Guide.GetComponent<Image>().material;
        // The speed button is placed at a known point, so the spotlight material's centre can be
        // checked against it: (900, 700), radius 100.
        ui._ImgSpeed.transform.position = new Vector3(900, 700, 0);
        Assert.False(ui._Guide.activeSelf);
        // The guide appears within the first second and hides the touch layer while it runs.
        Scene.Run(1f);
        Assert.True(ui._Guide.activeSelf);
        Assert.Equal("点击升级速度", text.text);
        Assert.Equal(900f, spot.GetFloat("_CenterX"));
        Assert.Equal(700f, spot.GetFloat("_CenterY"));
        Assert.Equal(100f, spot.GetFloat("_Radius"), 3);
        Assert.False(ui._TouchLayer.activeSelf);

        // Each action performed in step order advances the prompt text, and the spotlight moves to
        // the next control.
        ui.OnSpeedUpgrade();
        Scene.Run(1.1f);
        Assert.Equal("点击添加座位", text.text);
        ui.OnSeatUpgrade();
        Scene.Run(1.1f);
        Assert.Equal("点击解锁菜品", text.text);
        Assert.Equal(GameObject.Find("FoodContainer/BtnUnlock").transform.position.x, spot.GetFloat("_CenterX"));
        ui.OnDlgFoodUpgrade();
        Assert.Equal("点击解锁、升级菜品", text.text);
        ui.OnFoodUpgradeUp(GameObject.Find("ItemChef1/ItemBar1/Up"));
        Assert.Equal("点击向右翻页", text.text);
        SnapCharMgr pages = GameObject.Find("DlgFoodUpgrade/Scroll").GetComponent<SnapCharMgr>();
        pages.OnClickRightArrow();
        Assert.Equal("点击向左翻页", text.text);
        Assert.Equal(GameObject.Find("DlgFoodUpgrade/ImgLeft").transform.position.x, spot.GetFloat("_CenterX"));
        // The final left arrow sets m_iGuide to 7, the same value Playing uses to skip the guide.
        // It also hides the guide dialog and _DisGuideForMain.
        pages.OnClickLeftArrow();
        Assert.Equal(7, Gm.m_iGuide);
        Assert.False(ui._GuideDialog.activeSelf);
        Assert.False(Gm._DisGuideForMain.activeSelf);
        ui.OnDlgFoodUpgradeClose();
        Assert.True(ui._TouchLayer.activeSelf);
    }

    [Fact]
    public void ANarrowScreenWidensTheViewToTheDesignWidthAndAWideOneKeepsIt()
    {
        // The expected sizes fit a 1080 by 1920 design: 9.6 × (1080/1920) ÷ (1080/2340) = 11.7. A
        // 1440 by 1920 screen is wider than that, so it keeps 9.6.
        foreach (var (w, h, size) in new[] { (1080, 2340, 11.7f), (1440, 1920, 9.6f) })
        {
            Scene.Reset();
            Screen.SetResolution(w, h, true);
            // SceneParam.bMuteMusic is set before the frame, so the mini-game camera mutes its
            // AudioSource.
            SceneParam.bMuteMusic = true;
            GameObject[] cams = { Scene.Obj("a"), Scene.Obj("b"), Scene.Obj("c") };
            foreach (GameObject c in cams) { c.AddComponent<Camera>().orthographicSize = 9.6f; c.AddComponent<AudioSource>(); }
            cams[0].AddComponent<MatchScreen>();
            cams[1].AddComponent<MainLoadingCamera>();
            cams[2].AddComponent<MiniGameMainCamera>();
            Engine.Frame(0.1f);
            foreach (GameObject c in cams) Assert.Equal(size, c.GetComponent<Camera>().orthographicSize, 3);
            Assert.True(cams[2].GetComponent<AudioSource>().mute);
        }
    }

    [Fact]
    public void PricesAndCityLocksDrawAtTheirParentsDepth()
    {
        Scene.Reset();
        GameObject parent = Scene.Obj("parent");
        SpriteRenderer back = parent.AddComponent<SpriteRenderer>();
        back.sortingOrder = 9;
        back.sortingLayerID = 4;
        GameObject a = Scene.Obj("price", parent.transform), b = Scene.Obj("lock", parent.transform);
        a.AddComponent<SpriteRenderer>();
        b.AddComponent<SpriteRenderer>();
        a.AddComponent<CustomerPriceOrder>();
        b.AddComponent<CityUnlockOrder>();
        // After one frame, each child copies its parent renderer's sortingOrder (9) and
        // sortingLayerID (4).
        Engine.Frame(0.1f);
        foreach (GameObject go in new[] { a, b })
        {
            Assert.Equal(9, go.GetComponent<Renderer>().sortingOrder);
            Assert.Equal(4, go.GetComponent<Renderer>().sortingLayerID);
        }
    }
}
