/*
 * Drives the game's ad and bonus features through the test host. Each test resets the scene,
 * starts a game with Playing and advances simulated time. It then presses UI buttons or sends
 * mouse and trigger messages, and checks labels, GameManager money and multiplier, Time.timeScale
 * and which panels are active. The two prefab builders register hand-built objects for the
 * mini-rounds under Resources and wire the fields the round scripts read. StartCupShuffle and
 * Cards are shared by the cup-shuffle tests. The food-catch test starts from a finished cup
 * shuffle because the offers take turns.
 */
using System.Collections.Generic;
using DragonBones;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AdTests
{
    static GameManager Gm { get { return GameManager._Instance; } }

    static string Label(string path) { return GameObject.Find(path).GetComponent<Text>().text; }

    static UIManager Playing()
    {
        UIManager ui = World.Main();
        // m_iGuide is set before the first frame runs, so every test that calls Playing starts its
        // game from the same value.
        Gm.m_iGuide = 7;
        Engine.Frame(0.1f);
        return ui;
    }

    /// <summary>The cup-shuffle round's prefab: two rows of three covered dishes and their slots.</summary>
    static void GameChangePrefab()
    {
        GameObject root = Scene.Obj("GameChange");
        // Resources.Add takes the root out of the scene, so GameObject.Find later sees only the
        // GameChange(Clone) the game instantiates.
        Resources.Add("Prefabs/GameChange", root);
        GameObject countdown = World.Child(root, "Countdown");
        countdown.AddComponent<UnityArmatureComponent>();
        GameObject bonus = World.Child(World.Child(root, "Canvas"), "DlgBonus");
        World.Child(bonus, "TxtTotalPrice").AddComponent<Text>();
        bonus.SetActive(false);
        // Row 0 fills PosLeft and CardsLeft at y 2, and row 1 fills PosRight and CardsRight at y
        // -2. Within a row, i = 0, 1, 2 gives x -2, 0 and 2. Cards are numbered 3 * row + i, so
        // Card0 to Card5, the names Cards and the lid check search for.
        for (int row = 0; row < 2; row++)
        {
            GameObject slots = World.Child(root, row == 0 ? "PosLeft" : "PosRight");
            GameObject cards = World.Child(root, row == 0 ? "CardsLeft" : "CardsRight");
            for (int i = 0; i < 3; i++)
            {
                World.Child(slots, "Pos" + i, -2 + 2 * i, 2 - 4 * row);
                GameObject card = World.Child(cards, "Card" + (3 * row + i), -2 + 2 * i, 2 - 4 * row);
                World.Child(card, "Lid");
                // Cards reads this Food sprite: set means a dish with food, null an empty one.
                World.Child(card, "Food").AddComponent<SpriteRenderer>();
                // The Hit child carries the collider and the Card script, so the tests send
                // OnMouseDown to it and check its collider's enabled flag.
                GameObject hit = World.Child(card, "Hit");
                hit.AddComponent<BoxCollider2D>();
                hit.AddComponent<Card>();
            }
        }
        GameObject manager = World.Child(root, "GameManager");
        manager.AddComponent<AudioSource>();
        ChangeGameManager script = manager.AddComponent<ChangeGameManager>();
        // The dialog starts inactive, and the tests read its activeSelf to see when the round has
        // paid out.
        script._DlgBonus = bonus;
        script._Countdown = countdown;
    }

    /// <summary>The food-catch round's prefab: the catcher, its four lane bars, the ground and the canvas.</summary>
    static void GameFatPrefab()
    {
        GameObject root = Scene.Obj("GameFat");
        Resources.Add("Prefabs/GameFat", root);
        GameObject canvas = World.Child(root, "Canvas");
        World.Child(canvas, "Countdown").AddComponent<Slider>();
        GameObject bonus = World.Child(canvas, "DlgBonus");
        World.Child(bonus, "TxtTotalPrice").AddComponent<Text>();
        bonus.SetActive(false);
        GameObject mask = World.Child(canvas, "BtnMask");
        mask.SetActive(false);
        World.Child(root, "MusicManager").AddComponent<MiniFatMusicManager>();
        // Ground sits at y -9, below the catcher at y -7. The food-catch test sends
        // OnTriggerEnter2D to Ground to stand for a missed dish.
        World.Child(root, "Ground", 0, -9).AddComponent<Ground>();
        GameObject destroyAni = World.Child(root, "DestroyAni");
        World.Child(destroyAni, "armature").AddComponent<UnityArmatureComponent>();
        destroyAni.SetActive(false);
        GameObject catcher = World.Child(root, "Fat", 0, -7);
        World.Child(catcher, "Label").AddComponent<TextMeshPro>();
        catcher.AddComponent<AudioSource>();
        Fat fat = catcher.AddComponent<Fat>();
        fat._DlgBonus = bonus;
        fat._BtnMask = mask;
        fat._objDestroyAni = destroyAni;
        GameObject manager = World.Child(root, "MiniUIManager");
        MiniUIManager mini = manager.AddComponent<MiniUIManager>();
        // One bar per lane, Bar0 to Bar3, matching OnBtn0 to OnBtn3 in the food-catch test.
        mini._Fat = catcher;
        mini._Bar0 = World.Child(canvas, "Bar0");
        mini._Bar1 = World.Child(canvas, "Bar1");
        mini._Bar2 = World.Child(canvas, "Bar2");
        mini._Bar3 = World.Child(canvas, "Bar3");
    }

    [Fact]
    public void DoubleIncomeAfterTheVideoCountsDownThreeMinutesOfRealTime()
    {
        Scene.Reset();
        UIManager ui = Playing();
        Assert.Equal("双倍收益", Label("Canvas/MulCountdown"));
        ui.OnMultipleCoin();
        Engine.Frame(0.1f);
        Assert.Equal(2f, Gm.m_fMulCoin);
        Assert.Equal("03:00", Label("Canvas/MulCountdown"));
        // Scaled time now runs twice as fast, yet 10 seconds of frames move the label only from
        // 03:00 to 02:50. The countdown therefore follows unscaled time.
        Time.timeScale = 2;
        Scene.Run(10f, 0.5f);
        Assert.Equal("02:50", Label("Canvas/MulCountdown"));
        // A second press while the bonus runs does not restart it. One second later the label
        // reads 02:49, and SceneParam.iAdCountdown holds 180 - 11 = 169.
        ui.OnMultipleCoin();
        Scene.Run(1f, 0.5f);
        Assert.Equal("02:49", Label("Canvas/MulCountdown"));
        Assert.Equal(169, SceneParam.iAdCountdown);
        // 170 more seconds take the 169 left past zero. The multiplier drops back to 1 and the
        // countdown object goes inactive.
        Scene.Run(170f, 0.5f);
        Assert.Equal(1f, Gm.m_fMulCoin);
        Assert.False(ui._MulCountdown.activeSelf);
        Assert.Equal("双倍收益", Label("Canvas/MulCountdown"));
    }

    [Fact]
    public void ARunningDoubleIncomeComesBackFromTheSave()
    {
        Scene.Reset();
        // The resumed game reads 125 seconds left, shown as 02:05 (2 × 60 + 5), and its multiplier
        // is 2 on the first frame.
        World.Resumed(() => { Gm.m_iGuide = 7; SceneParam.iAdCountdown = 125; });
        Engine.Frame(0.1f);
        Assert.Equal(2f, Gm.m_fMulCoin);
        Assert.Equal("02:05", Label("Canvas/MulCountdown"));
    }

    [Fact]
    public void FatHeadOffersTakeTurnsEveryEightySecondsAndTheSpeedUpLastsFifty()
    {
        Scene.Reset();
        UIManager ui = Playing();
        // At 79.5 seconds the offer is still hidden. The next half second reaches 80 and shows the
        // speed-up offer with the bg2 background.
        Scene.Run(79.5f, 0.5f);
        Assert.False(ui._Fat.activeSelf);
        Scene.Run(0.5f, 0.5f);
        Assert.True(ui._Fat.activeSelf);
        Assert.True(ui._MiniSpeedUp.activeSelf);
        Assert.False(ui._MiniChange.activeSelf);
        Assert.Equal("Images/Fat/bg2", GameObject.Find("FatHead/BigBg").GetComponent<Image>().sprite.name);
        // 2.5 seconds later the offer hides again. 77.5 more bring the clock to 160, where the
        // cup-shuffle offer shows instead, so the two alternate.
        Scene.Run(2.5f, 0.5f);
        Assert.False(ui._Fat.activeSelf);
        Scene.Run(77.5f, 0.5f);
        Assert.True(ui._MiniChange.activeSelf);
        Assert.False(ui._MiniSpeedUp.activeSelf);

        // At 240 seconds the speed-up offer is back. With no video loaded, the click shows the ad
        // error and leaves the offer up, and the error is gone 3.5 seconds later.
        Scene.Run(80f, 0.5f);
        Assert.True(ui._MiniSpeedUp.activeSelf);
        NativeActivity.Current.VideoAdLoaded = false;
        ui.OnFatHead();
        Assert.True(ui._ErrorForAd.activeSelf);
        Assert.True(ui._Fat.activeSelf);
        Scene.Run(3.5f, 0.5f);
        Assert.False(ui._ErrorForAd.activeSelf);

        // Once the video loads, the click hides the offer and the next frame sets timeScale to 2.
        // It is still 2 at 49.5 seconds after the click and back to 1 by 50.5.
        NativeActivity.Current.VideoAdLoaded = true;
        ui.OnFatHead();
        Assert.False(ui._Fat.activeSelf);
        Engine.Frame(0.5f);
        Assert.Equal(2f, Time.timeScale);
        Scene.Run(49f, 0.5f);
        Assert.Equal(2f, Time.timeScale);
        Scene.Run(1f, 0.5f);
        Assert.Equal(1f, Time.timeScale);
    }

    /// <summary>
    /// 160 seconds after Playing bring the cup-shuffle offer. The click hides the main canvas and
    /// touch layer and writes the save. 0.3 seconds later the clone exists, and 30 more seconds
    /// pass before any pick.
    /// </summary>
    static ChangeGameManager StartCupShuffle(UIManager ui)
    {
        GameChangePrefab();
        Scene.Run(160f, 0.5f);
        Assert.True(ui._MiniChange.activeSelf);
        ui.OnFatHead();
        Assert.False(ui._MainCanvas.activeSelf);
        Assert.False(ui._TouchLayer.activeSelf);
        Assert.True(System.IO.File.Exists(Comm.SavePath));
        Scene.Run(0.3f);
        Assert.NotNull(ui.m_objGameChange);
        Assert.Equal(GameObject.Find("GameChange(Clone)"), ui.m_objGameChange);
        Scene.Run(30f);
        return GameObject.Find("GameChange(Clone)/GameManager").GetComponent<ChangeGameManager>();
    }

    /// <summary>
    /// Looks up Card0 to Card5 in order and returns the Hit objects of the dishes whose Food sprite
    /// is set, for withFood true, or null, for false.
    /// </summary>
    static List<GameObject> Cards(bool withFood)
    {
        var list = new List<GameObject>();
        for (int i = 0; i < 6; i++)
            if ((GameObject.Find("Card" + i + "/Food").GetComponent<SpriteRenderer>().sprite != null) == withFood) list.Add(GameObject.Find("Card" + i + "/Hit"));
        return list;
    }

    [Fact]
    public void TheCupShuffleRoundRevealsShufflesAndPaysTwoPicks()
    {
        Scene.Reset();
        UIManager ui = Playing();
        ChangeGameManager round = StartCupShuffle(ui);
        Assert.Equal(2, Cards(true).Count);
        Assert.True(Cards(true)[0].GetComponent<BoxCollider2D>().enabled);
        for (int i = 0; i < 5; i++) Assert.Equal(0f, GameObject.Find("Card" + i + "/Lid").transform.localPosition.y);

        // On a win then a miss, the win adds 20000 at once while the dialog stays hidden. The miss
        // adds nothing and ends the round: the dialog shows 20k, and the other food dish's
        // collider is off.
        ulong before = Gm.m_ulTotalMoney;
        Cards(true)[0].SendMessage("OnMouseDown");
        Assert.Equal(before + 20000, Gm.m_ulTotalMoney);
        Assert.False(round._DlgBonus.activeSelf);
        Cards(false)[0].SendMessage("OnMouseDown");
        Assert.Equal(before + 20000, Gm.m_ulTotalMoney);
        Assert.True(round._DlgBonus.activeSelf);
        Assert.Equal("20k", Label("GameChange(Clone)/Canvas/DlgBonus/TxtTotalPrice"));
        Assert.False(Cards(true)[1].GetComponent<BoxCollider2D>().enabled);

        // OK destroys the round. After one frame m_objGameChange == null holds, the main canvas
        // and touch layer are back and m_bShowFat is false.
        round.OnClickOk();
        Engine.Frame(0.1f);
        Assert.True(ui.m_objGameChange == null);
        Assert.True(ui._MainCanvas.activeSelf);
        Assert.True(ui._TouchLayer.activeSelf);
        Assert.False(ui.m_bShowFat);
    }

    [Fact]
    public void TwoCupWinsPayFiveTimesMoreAndTwoMissesPayTheConsolation()
    {
        // Each pass resets the scene. Two wins add 20000 + 100000 = 120000, and the dialog shows
        // 100k, five times a single win. Two misses add the 10000 consolation, shown as 10k.
        foreach (bool win in new[] { true, false })
        {
            Scene.Reset();
            UIManager ui = Playing();
            ChangeGameManager round = StartCupShuffle(ui);
            ulong before = Gm.m_ulTotalMoney;
            // IndexOf keeps only the first two matching dishes, so exactly two picks are made.
            foreach (GameObject card in Cards(win)) if (Cards(win).IndexOf(card) < 2) card.SendMessage("OnMouseDown");
            Assert.Equal(before + (win ? 120000UL : 10000UL), Gm.m_ulTotalMoney);
            Assert.Equal(win ? "100k" : "10k", Label("GameChange(Clone)/Canvas/DlgBonus/TxtTotalPrice"));
        }
    }

    [Fact]
    public void TheFoodCatchRoundFollowsTheCupShuffleAndAddsItsCatchToTheMoney()
    {
        Scene.Reset();
        UIManager ui = Playing();
        // After the cup shuffle, another 160 seconds bring the food-catch offer. By then the cup
        // round's clone must be gone.
        StartCupShuffle(ui).OnClickOk();
        GameFatPrefab();
        Scene.Run(160f, 0.5f);
        ui.OnFatHead();
        Scene.Run(0.3f);
        Assert.Null(GameObject.Find("GameChange(Clone)"));
        GameObject round = GameObject.Find("GameFat(Clone)");
        Assert.Equal(ui.m_objGameFat, round);

        MiniUIManager mini = GameObject.Find("GameFat(Clone)/MiniUIManager").GetComponent<MiniUIManager>();
        Transform catcher = mini._Fat.transform;
        // The lanes are 2.7 apart, and the catcher starts in the second one, at x -1.35. After one
        // second two dishes have dropped, each on a lane within 0.001.
        Assert.Equal(-1.35f, catcher.position.x, 3);
        Scene.Run(1f);
        Assert.Equal(2, mini.m_listFoodClone.Count);
        float[] lanes = { -4.05f, -1.35f, 1.35f, 4.05f };
        foreach (GameObject food in mini.m_listFoodClone)
            Assert.Contains(lanes, x => System.Math.Abs(x - food.transform.position.x) < 1e-3);
        mini.OnBtn3();
        Assert.Equal(4.05f, catcher.position.x, 3);
        Assert.True(mini._Bar3.activeSelf);
        mini.OnBtn0();
        Assert.Equal(-4.05f, catcher.position.x, 3);
        Assert.False(mini._Bar3.activeSelf);

        GameObject caught = mini.m_listFoodClone[0], missed = mini.m_listFoodClone[1];
        // A dish's name is its index into m_listFoods. The win is its unit price × 100, truncated,
        // so a price of 3.5 gives 350.
        double price = new FoodStore().m_listFoods[int.Parse(caught.name)].m_dUnitPrice;
        // Touching the catcher stands for a catch and touching Ground for a miss. One frame later
        // both dishes are destroyed and out of the list.
        catcher.gameObject.SendMessage("OnTriggerEnter2D", caught.GetComponent<BoxCollider2D>());
        GameObject.Find("GameFat(Clone)/Ground").SendMessage("OnTriggerEnter2D", missed.GetComponent<BoxCollider2D>());
        Engine.Frame(0.1f);
        Assert.True(caught == null && missed == null);
        Assert.DoesNotContain(caught, mini.m_listFoodClone);

        ulong before = Gm.m_ulTotalMoney;
        // 21 seconds end the round. The catch's value is added and shown in Comm.ConvertToUnit
        // form, dropping stops, and a frame later every listed dish is destroyed.
        Scene.Run(21f);
        ulong won = (ulong)(price * 100);
        Assert.Equal(before + won, Gm.m_ulTotalMoney);
        Assert.True(GameObject.Find("GameFat(Clone)/Canvas/DlgBonus").activeSelf);
        Assert.Equal(Comm.ConvertToUnit(won), Label("GameFat(Clone)/Canvas/DlgBonus/TxtTotalPrice"));
        Assert.False(mini.m_bCanGenerate);
        Engine.Frame(0.1f);
        Assert.True(mini.m_listFoodClone.TrueForAll(f => f == null));

        mini.OnClickOk();
        Engine.Frame(0.1f);
        Assert.True(round == null);
        Assert.True(ui._MainCanvas.activeSelf);
        Assert.False(ui.m_bShowFat);
    }

    [Fact]
    public void TheWalletShakesAndAfterTheVideoItsTipFliesToTheTotal()
    {
        Scene.Reset();
        UIManager ui = Playing();
        GameObject reward = Scene.Obj("WalletReward");
        Resources.Add("Prefabs/WalletReward", reward);
        World.Child(reward, "Text").AddComponent<TextMeshPro>().fontSize = 6;
        Transform wallet = GameObject.Find("Canvas/Wallet").transform;
        // 5.1 seconds in, the wallet is turned about z. A second later it is upright again within
        // three decimals.
        Scene.Run(5.1f);
        Assert.NotEqual(0f, wallet.eulerAngles.z);
        Scene.Run(1f);
        Assert.Equal(0f, wallet.eulerAngles.z, 3);

        ulong before = Gm.m_ulTotalMoney;
        ui.OnClickWallet();
        Engine.Frame(0.1f);
        // The text is taken while the clone exists. The reference still holds its last text after
        // the clone is gone.
        TextMeshPro text = GameObject.Find("WalletReward(Clone)").GetComponentInChildren<TextMeshPro>();
        Scene.Run(3f);
        Assert.Null(GameObject.Find("WalletReward(Clone)"));
        ulong tip = Gm.m_ulTotalMoney - before;
        // The tip is the rise in total money, between 1000 and 5999.
        Assert.InRange(tip, 1000UL, 5999UL);
        Assert.Equal("<size=10>+</size>" + Comm.ConvertToUnit(tip), text.text);
        Assert.Equal(Comm.ConvertToUnit(Gm.m_ulTotalMoney), Label("Titlebar/TotalMoney"));
    }

    [Fact]
    public void TheBannerShowsWhenLoadedAndTheAdReminderComesEveryMinute()
    {
        Scene.Reset();
        UIManager ui = Playing();
        Assert.True(NativeActivity.Current.BannerShown);
        Assert.False(ui._ErrorForAd.activeSelf);
        Animator reminder = GameObject.Find("BtnLeftAd").GetComponent<Animator>();
        // The reminder flag turns on between 59.5 and 60.5 seconds, and StopLeftAdReminder clears
        // it.
        Scene.Run(59.5f, 0.5f);
        Assert.False(reminder.GetBool("bLeftAdReminder"));
        Scene.Run(1f, 0.5f);
        Assert.True(reminder.GetBool("bLeftAdReminder"));
        GameObject.Find("BtnLeftAd").GetComponent<LeftAd>().StopLeftAdReminder();
        Assert.False(reminder.GetBool("bLeftAdReminder"));

        Scene.Reset();
        // The flag is set after Scene.Reset and before Playing, so the new game starts without a
        // banner and shows the ad error instead.
        NativeActivity.Current.BannerAdLoaded = false;
        ui = Playing();
        Assert.False(NativeActivity.Current.BannerShown);
        Assert.True(ui._ErrorForAd.activeSelf);
    }
}
