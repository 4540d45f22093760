/*
 * Drives the upgrade screens and in-world purchases of a freshly built game through their public
 * handlers, then checks money, levels and what the canvas shows. Each test first resets the scene,
 * then uses Playing to build the world, mark the guide as done and set the starting money. The
 * money amounts are chosen to sit just below or just above a price, so each test shows both a
 * refused purchase and a charged one. Small helpers look objects up by hierarchy path. Labels are
 * read from their Text component, and "shown" means the object's own active flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UpgradeTests
{
    static GameManager Gm { get { return GameManager._Instance; } }

    /// <summary>
    /// Looks up the CityManager under "city{n}", so City(1) and City(2) are the first two cities.
    /// </summary>
    static CityManager City(int n) { return GameObject.Find("city" + n + "/CityManager").GetComponent<CityManager>(); }

    static string Label(string path) { return GameObject.Find(path).GetComponent<Text>().text; }

    /// <summary>
    /// Reads activeSelf, the object's own flag, so an object can count as shown even while a parent
    /// is inactive.
    /// </summary>
    static bool Shown(string path) { return GameObject.Find(path).activeSelf; }

    /// <summary>A new game past its guide, with the given money, after its first frame.</summary>
    static UIManager Playing(ulong money)
    {
        // Setting m_iGuide to 7 marks the tutorial as finished; without it the guide covers the
        // screen and chef taps open nothing.
        UIManager ui = World.Main();
        Gm.m_iGuide = 7;
        Engine.Frame(0.1f);
        // The money is set after the first frame, so the amount under test is the one in place
        // when the upgrade calls run.
        Gm.m_ulTotalMoney = money;
        return ui;
    }

    /// <summary>
    /// Returns the indices of chair points whose Chair is unlocked, in list order, so two snapshots
    /// can be compared to find a newly opened seat.
    /// </summary>
    static List<int> Unlocked(CityManager city)
    {
        var list = new List<int>();
        for (int i = 0; i < city.m_listChairPoint.Count; i++) if (city.m_listChairPoint[i].GetComponent<Chair>().m_bUnlocked) list.Add(i);
        return list;
    }

    [Fact]
    public void ASeatUpgradeUnlocksAChairTakesItsPriceAndShowsItAfterTheEffect()
    {
        Scene.Reset();
        UIManager ui = Playing(10000);
        CityManager city = City(1);
        // Take a snapshot before buying, so that a single new index remains once the earlier ones
        // are removed.
        List<int> before = Unlocked(city);
        ui.OnSeatUpgrade();
        List<int> after = Unlocked(city);
        Assert.Equal(9, after.Count);
        // Strip every index that was already unlocked, leaving only the chair this purchase
        // opened.
        after.RemoveAll(before.Contains);
        Transform chair = city.m_listChairPoint[after[0]];
        // The first seat costs 360, leaving 9640, and the next seat is priced at 360 as well.
        Assert.Equal(10000UL - 360, Gm.m_ulTotalMoney);
        Assert.Equal("9/32", Label("Canvas/SeatContainer/TxtVal"));
        Assert.Equal("360", Label("Canvas/SeatContainer/BtnUp/TxtMoney"));
        // The purchase moves the camera to the new chair's height so the player sees it appear.
        Assert.Equal(chair.position.y, Camera.main.transform.position.y);
        // The chair stays hidden while the unlock effect plays, and becomes active within 0.6 s.
        Assert.False(chair.gameObject.activeSelf);
        Scene.Run(0.6f);
        Assert.True(chair.gameObject.activeSelf);
    }

    [Fact]
    public void SeatPricesComeFromTheTableWithTheButtonCoveredWhenShortAndFinishedAtThirtyTwo()
    {
        Scene.Reset();
        UIManager ui = Playing(100);
        // With 100 money, below the 360 price, the call charges nothing and shows the disabled
        // cover instead of the hint.
        ui.OnSeatUpgrade();
        Assert.Equal(100UL, Gm.m_ulTotalMoney);
        Assert.True(ui._SeatContainer.GetComponent<SeatContainer>()._SeatContainerBtnDisabled.activeSelf);
        Assert.False(Gm._SeatWaring.activeSelf);
        Gm.m_ulTotalMoney = 10000000;
        // With ample money, 23 more calls bring the counter to its 32/32 cap. After that, the
        // finish button replaces the upgrade button and no hint remains.
        for (int i = 0; i < 23; i++) ui.OnSeatUpgrade();
        Assert.Equal("32/32", Label("Canvas/SeatContainer/TxtVal"));
        Assert.True(Shown("Canvas/SeatContainer/BtnFinish"));
        Assert.False(Shown("Canvas/SeatContainer/BtnUp"));
        Assert.False(Gm._SeatWaring.activeSelf);
    }

    [Fact]
    public void ABeltSpeedUpgradeRaisesTheSpeedTakesItsPriceAndSpeedsUpCustomers()
    {
        Scene.Reset();
        UIManager ui = Playing(10000);
        // Running 2.1 s first lets the city fill m_listCustomers, which the customer speed check
        // below reads.
        Scene.Run(2.1f);
        ConveyorBelt belt = GameObject.Find("city1/conveyor_belt").GetComponent<ConveyorBelt>();
        ui.OnSpeedUpgrade();
        Assert.Equal(1, belt.m_iSpeedIndex);
        // Step 1 sets the belt speed to 11 and the header to X1.5; it costs 120, and the next step
        // is priced at 360.
        Assert.Equal(11f, belt._Speed);
        Assert.Equal(10000UL - 120, Gm.m_ulTotalMoney);
        Assert.Equal("X1.5", Label("Canvas/SpeedContainer/TxtVal"));
        Assert.Equal("360", Label("Canvas/SpeedContainer/BtnUp/TxtMoney"));
        Customer customer = City(1).m_listCustomers[0].GetComponent<Customer>();
        // Customers on the belt take the new speed, 3.3, both in their own field and in the
        // navigation agent's maxSpeed; both are compared to three decimals.
        Assert.Equal(3.3, customer._Speed, 3);
        Assert.Equal(3.3f, customer.GetComponent<PolyNavAgent>().maxSpeed, 3);
    }

    [Fact]
    public void BeltSpeedIsNotChargedWhenShortAndFinishesAtTheLastStep()
    {
        Scene.Reset();
        UIManager ui = Playing(0);
        // Refreshing the container with zero money shows the disabled cover, and the upgrade call
        // that follows leaves the balance at 0.
        ui._SpeedContainer.GetComponent<SpeedContainer>().InitSpeedUpgrade("city1", true);
        Assert.True(Shown("Canvas/SpeedContainer/BtnDisabled"));
        ui.OnSpeedUpgrade();
        Assert.Equal(0UL, Gm.m_ulTotalMoney);
        Gm.m_ulTotalMoney = 100000000;
        // Seventeen purchases with ample money reach the last step, X10, where the finish button
        // shows and the speed hint is off.
        for (int i = 0; i < 17; i++) ui.OnSpeedUpgrade();
        Assert.Equal("X10", Label("Canvas/SpeedContainer/TxtVal"));
        Assert.True(Shown("Canvas/SpeedContainer/BtnFinish"));
        Assert.False(Gm._SpeedWarning.activeSelf);
    }

    [Fact]
    public void TheDishDialogShowsEachChefsRowsAndABuyRaisesTheDish()
    {
        Scene.Reset();
        UIManager ui = Playing(10000);
        // Opening the dish dialog hides the touch layer, so drags don't move the camera behind it.
        ui.OnDlgFoodUpgrade();
        Assert.True(ui._DlgFoodUpgrade.activeSelf);
        Assert.False(ui._TouchLayer.activeSelf);
        Assert.True(Shown("ItemChef1/ItemBar1/Up"));
        // Prices are shown abbreviated: 2880 reads "2.88k".
        Assert.Equal("2.88k", Label("ItemChef1/ItemBar1/Up/Price"));
        Assert.False(Shown("ItemChef1/ItemBar1/Disabled"));
        Assert.True(Shown("ItemChef1/ItemBar2/Locked"));
        Assert.Equal("x1", Label("ItemChef1/ItemBar1/Number"));
        // Only chefs that aren't unlocked yet show the Disbar cover; chef 1 is playable from the
        // start, and chef 2 is not.
        Assert.False(Shown("ItemChef1/Disbar1"));
        Assert.True(Shown("ItemChef2/Disbar1"));

        // A dish buy costs 2880, leaving 7120, raises the black chef's first dish to 2 and doubles
        // the next price to 5760 ("5.76k").
        ui.OnFoodUpgradeUp(GameObject.Find("ItemChef1/ItemBar1/Up"));
        Chef black = GameObject.Find("city1/chefBlack/eye").GetComponent<Chef>();
        Assert.Equal(2, black.m_levelFood1);
        Assert.Equal(10000UL - 2880, Gm.m_ulTotalMoney);
        Assert.Equal("x2", Label("ItemChef1/ItemBar1/Number"));
        Assert.Equal("5.76k", Label("ItemChef1/ItemBar1/Up/Price"));
        Assert.False(Shown("ItemChef1/ItemBar1/Disabled"));
        Gm.m_ulTotalMoney = 1000;
        // 1000 is below the 5760 price, so the level and money stay unchanged.
        ui.OnFoodUpgradeUp(GameObject.Find("ItemChef1/ItemBar1/Up"));
        Assert.Equal(2, black.m_levelFood1);

        // Forcing dish 1 to 4 makes it finished. Before the dialog is refreshed, pressing unlock
        // on dish 2 changes neither level nor money.
        black.m_levelFood1 = 4;
        ui.OnFoodUpgradeUnLock(GameObject.Find("ItemChef1/ItemBar2/Unlocked"));
        Assert.Equal(0, black.m_levelFood2);
        Assert.Equal(1000UL, Gm.m_ulTotalMoney);
        Gm.m_ulTotalMoney = 5000;
        // After a refresh, dish 1 shows Finish and dish 2 offers unlocking at 3200; paying this
        // from 5000 leaves 1800 and sets dish 2 to level 1.
        ui.ReflushFoodUpgradeDlg("city1");
        Assert.True(Shown("ItemChef1/ItemBar1/Finish"));
        Assert.True(Shown("ItemChef1/ItemBar2/Unlocked"));
        Assert.Equal("3.2k", Label("ItemChef1/ItemBar2/Unlocked/Price"));
        ui.OnFoodUpgradeUnLock(GameObject.Find("ItemChef1/ItemBar2/Unlocked"));
        Assert.Equal(1, black.m_levelFood2);
        Assert.Equal(1800UL, Gm.m_ulTotalMoney);
        Assert.True(Shown("ItemChef1/ItemBar2/Up"));

        // Closing the dialog brings back the touch layer that opening it hid.
        ui.OnDlgFoodUpgradeClose();
        Assert.False(ui._DlgFoodUpgrade.activeSelf);
        Assert.True(ui._TouchLayer.activeSelf);
    }

    [Fact]
    public void DishPagesMoveByArrowAndDragAndAgainAfterReopening()
    {
        Scene.Reset();
        UIManager ui = Playing(100);
        ui.OnDlgFoodUpgrade();
        SnapCharMgr pages = GameObject.Find("DlgFoodUpgrade/Scroll").GetComponent<SnapCharMgr>();
        ScrollRect scroll = pages.GetComponent<ScrollRect>();
        // Pages sit at normalized positions 0, 0.5 and 1. Each arrow moves one page, and the left
        // arrow image is hidden on the first page.
        Assert.Equal(0f, scroll.horizontalNormalizedPosition);
        Assert.False(Shown("DlgFoodUpgrade/ImgLeft"));
        pages.OnClickRightArrow();
        Assert.Equal(0.5f, scroll.horizontalNormalizedPosition);
        Assert.True(Shown("DlgFoodUpgrade/ImgLeft") && Shown("DlgFoodUpgrade/ImgRight"));
        pages.OnClickLeftArrow();
        Assert.Equal(0f, scroll.horizontalNormalizedPosition);

        // A drag that ends at 0.8 snaps to the nearest page, 1, within 0.3 s. On the last page the
        // right arrow hides.
        pages.OnBeginDrag(null);
        scroll.horizontalNormalizedPosition = 0.8f;
        pages.OnEndDrag(null);
        Scene.Run(0.3f);
        Assert.Equal(1f, scroll.horizontalNormalizedPosition);
        Assert.True(Shown("DlgFoodUpgrade/ImgLeft"));
        Assert.False(Shown("DlgFoodUpgrade/ImgRight"));

        // After reopening, extra right arrow clicks stop at the last page (1) instead of going
        // past it.
        ui.OnDlgFoodUpgradeClose();
        ui.OnDlgFoodUpgrade();
        for (int i = 0; i < 3; i++) pages.OnClickRightArrow();
        Assert.Equal(1f, scroll.horizontalNormalizedPosition);
        Assert.True(Shown("DlgFoodUpgrade/ImgLeft"));
    }

    [Fact]
    public void TheChefSkillDialogShowsLevelsAndPricesAndABuyRaisesTheLevel()
    {
        Scene.Reset();
        UIManager ui = Playing(10000);
        string black = "DlgChefUpgrade/AniContainer/ChefContainer/ChefBlack/";
        ui.OnChefMain();
        Assert.True(ui._DlgChefUpgrade.activeSelf);
        // The colour skill starts locked, with an unlock price of 100, while taste reads 0%.
        Assert.True(ui._bColorBtnUnlocked.activeSelf);
        Assert.Equal("100", Label(black + "Color/BtnUnlocked/TxtPrice"));
        Assert.Equal("0%", Label(black + "Taste/TxtVal"));
        Assert.Equal(10000UL, Gm.m_ulTotalMoney);

        // The first colour step gives level 1, 10% and a slider at 10, and the next price is 400.
        // Only a drop in money is checked here, not the exact amount.
        ui.OnChefUpgradeBtn(ui._bColorBtnUpgrade);
        Chef chef = GameObject.Find("city1/chefBlack/eye").GetComponent<Chef>();
        Assert.Equal(1, chef.m_iLevelColor);
        Assert.Equal("10%", Label(black + "Color/TxtVal"));
        Assert.Equal(10f, GameObject.Find(black + "Color/Slider").GetComponent<Slider>().value);
        Assert.Equal("400", Label(black + "Color/BtnUpgrade/TxtPrice"));
        Assert.True(Gm.m_ulTotalMoney < 10000UL);

        Animator pagesAni = GameObject.Find("Canvas/DlgChefUpgrade/AniContainer/ChefContainer").GetComponent<Animator>();
        // The chef pages form three positions. Left sets bChefLeft and hides the left button;
        // right from there clears it, and a second right sets bChefRight and hides the right
        // button.
        ui.OnChefDlgLeft();
        Assert.True(pagesAni.GetBool("bChefLeft"));
        Assert.False(ui._BtnLeft.activeSelf);
        ui.OnChefDlgRight();
        Assert.False(pagesAni.GetBool("bChefLeft"));
        Assert.True(ui._BtnLeft.activeSelf);
        ui.OnChefDlgRight();
        Assert.True(pagesAni.GetBool("bChefRight"));
        Assert.False(ui._BtnRight.activeSelf);
        ui.OnDlgChefUpgradeClose();
        Assert.False(ui._DlgChefUpgrade.activeSelf);
        Assert.True(ui._TouchLayer.activeSelf);
    }

    /// <summary>
    /// Sends the mouse down and up messages to the object's scripts, the same pair a real click on
    /// its collider produces.
    /// </summary>
    static void Tap(GameObject target)
    {
        target.SendMessage("OnMouseDown");
        target.SendMessage("OnMouseUp");
    }

    [Fact]
    public void TappingAChefOpensItsPanelWhereSkillsAndDishesAreBought()
    {
        Scene.Reset();
        // 3000 money covers the 100 colour unlock and then the 2880 dish, leaving 20 for the
        // refused purchases that follow.
        UIManager ui = Playing(3000);
        Tap(GameObject.Find("city1/chefBlack/armatureName"));
        Assert.True(ui._SinglePanelSkill.activeSelf);
        Assert.False(ui._TouchLayer.activeSelf);
        string skill = "SinglePanelSkill/PanelSkillContainer/";
        Assert.True(Shown(skill + "ItemColor/BtnUnlocked"));
        Assert.Equal("100", Label(skill + "ItemColor/BtnUnlocked/TxtPrice"));
        Assert.Equal("x1", Label("PanelFood/ItemBar1/Number"));
        Assert.True(Shown("PanelFood/ItemBar1/BtnUp"));
        Assert.Equal("2.88k", Label("PanelFood/ItemBar1/BtnUp/TxtPrice"));
        Assert.True(Shown("PanelFood/ItemBar2/BtnLocked"));

        Chef chef = GameObject.Find("city1/chefBlack/eye").GetComponent<Chef>();
        // Unlocking colour from the chef panel costs 100, leaving 2900, and swaps the unlock
        // button for the upgrade button.
        ui.OnClickNewChefUp(GameObject.Find(skill + "ItemColor/BtnUnlocked"));
        Assert.Equal(1, chef.m_iLevelColor);
        Assert.Equal(2900UL, Gm.m_ulTotalMoney);
        Assert.True(Shown(skill + "ItemColor/BtnUpgrade"));
        Assert.Equal("10%", Label(skill + "ItemColor/TxtVal"));

        // The dish buy leaves 20, which is below the doubled price, so the row shows BtnDis.
        ui.OnClickNewFoodUp(GameObject.Find("PanelFood/ItemBar1/BtnUp"));
        Assert.Equal(2, chef.m_levelFood1);
        Assert.Equal(20UL, Gm.m_ulTotalMoney);
        Assert.Equal("x2", Label("PanelFood/ItemBar1/Number"));
        Assert.True(Shown("PanelFood/ItemBar1/BtnDis"));
        // Neither the next dish step nor the flavor unlock is affordable with 20, so the levels
        // and balance stay as they were.
        ui.OnClickNewFoodUp(GameObject.Find("PanelFood/ItemBar1/BtnUp"));
        ui.OnClickNewChefUp(GameObject.Find(skill + "ItemFlavor/BtnUnlocked"));
        Assert.Equal(2, chef.m_levelFood1);
        Assert.Equal(0, chef.m_iLevelFlavor);
        Assert.Equal(20UL, Gm.m_ulTotalMoney);

        Animator pages = GameObject.Find("DlgNewChefUp/AniContainer").GetComponent<Animator>();
        // The left and right buttons switch the panel between skills and dishes through the
        // bSwitchFood animator flag.
        ui.OnClickLeft();
        Assert.True(pages.GetBool("bSwitchFood"));
        ui.OnClickRight();
        Assert.False(pages.GetBool("bSwitchFood"));
        // Closing the panel also clears TempVal.m_objChef, the chef the panel was opened for.
        ui.OnCloseNewChefUp();
        Assert.False(ui._SinglePanelSkill.activeSelf);
        Assert.Null(TempVal.m_objChef);
        Assert.True(ui._TouchLayer.activeSelf);

        // Tapping the chef's warning badge opens the same panel as tapping the chef.
        Tap(chef.m_objWarning);
        Assert.True(ui._SinglePanelSkill.activeSelf);
    }

    [Fact]
    public void BeforeTheGuideEndsATappedChefOpensNothing()
    {
        Scene.Reset();
        // World.Main is called directly, without Playing, so m_iGuide is left unset and the guide
        // is still active.
        UIManager ui = World.Main();
        Engine.Frame(0.1f);
        Tap(GameObject.Find("city1/chefBlack/armatureName"));
        Assert.False(ui._SinglePanelSkill.activeSelf);
    }

    [Fact]
    public void AChefLockSellsThatChefOnlyWhenAffordable()
    {
        Scene.Reset();
        UIManager ui = Playing(600);
        GameObject whiteLock = GameObject.Find("city1/LockedChefWhite/lock");
        // The lock opens the unlock dialog on mouse down alone. With 600 below the 640 price, the
        // disabled cover shows.
        whiteLock.SendMessage("OnMouseDown");
        Assert.True(ui._DlgChefUnlocked.activeSelf);
        Assert.Equal("$640", Label("Canvas/DlgChefUnlocked/Box/TxtPrice"));
        Assert.True(ui._BtnDisChefUnlocked.activeSelf);
        // The refused unlock charges nothing and leaves the white chef inactive, but it still
        // closes the dialog.
        ui.OnUnlockChef();
        Assert.Equal(600UL, Gm.m_ulTotalMoney);
        Assert.False(City(1).m_objChefWhite.activeSelf);
        Assert.False(ui._DlgChefUnlocked.activeSelf);

        Gm.m_ulTotalMoney = 6000;
        GameObject.Find("city1/LockedChefRed/lock").SendMessage("OnMouseDown");
        Assert.Equal("$5.12k", Label("Canvas/DlgChefUnlocked/Box/TxtPrice"));
        Assert.False(ui._BtnDisChefUnlocked.activeSelf);
        // The red chef costs 5120: 6000 − 5120 = 880. The chef object replaces its lock, and its
        // Chef is marked unlocked.
        ui.OnUnlockChef();
        Assert.Equal(880UL, Gm.m_ulTotalMoney);
        Assert.True(City(1).m_objChefRed.activeSelf);
        Assert.False(City(1).m_objLockedChefRed.activeSelf);
        Assert.True(GameObject.Find("city1/chefRed/eye").GetComponent<Chef>()._Unlocked);
    }

    [Fact]
    public void ACityLockUnlocksTheCityWhenAffordable()
    {
        Scene.Reset();
        Playing(3000000);
        GameObject unlock = GameObject.Find("city2/UnlockCity");
        // City 2 costs 3,110,400, the difference between 3,200,000 and the 89,600 left afterward,
        // so a balance of 3,000,000 is refused without a charge.
        unlock.SendMessage("OnMouseDown");
        Assert.False(City(2)._bUnlocked);
        Assert.Equal(3000000UL, Gm.m_ulTotalMoney);

        Gm.m_ulTotalMoney = 3200000;
        // The unlock opens the city's black chef and enables the next chef lock's collider. It
        // also hides the city lock, moves the camera to the chef and sets the city count to 2 in
        // both GameManager and SceneParam.
        unlock.SendMessage("OnMouseDown");
        CityManager city = City(2);
        Assert.True(city._bUnlocked);
        Assert.Equal(89600UL, Gm.m_ulTotalMoney);
        Assert.True(city.m_objChefBlack.activeSelf);
        Assert.False(city.m_objLockedChefBlack.activeSelf);
        Assert.True(GameObject.Find("city2/chefBlack/eye").GetComponent<Chef>()._Unlocked);
        Assert.True(GameObject.Find("city2/LockedChefWhite/lock").GetComponent<BoxCollider2D>().enabled);
        Assert.False(unlock.activeSelf);
        Assert.Equal(city.m_objChefBlack.transform.position.y, Camera.main.transform.position.y);
        Assert.Equal(2, SceneParam.iUnlockCityNumber);
        Assert.Equal(2, Gm.m_iUnlockCityNumber);
    }

    [Fact]
    public void HintsShowExactlyWhenAnUpgradeIsAffordable()
    {
        Scene.Reset();
        UIManager ui = Playing(3000);
        Chef black = GameObject.Find("city1/chefBlack/eye").GetComponent<Chef>();
        // With 3000, the chef, dish, seat and speed hints are all on. The seat and speed hints
        // update only when their containers are refreshed, hence the Init calls.
        Gm.CheckForUp();
        Gm.CheckFoodForAllChef();
        Assert.True(black.m_objWarning.activeSelf);
        Assert.True(Gm._FoodWaring.activeSelf);
        // The dish counter reads current progress against a total of 48.
        Assert.Equal("3/48", Label("FoodContainer/TxtVal"));
        ui._SeatContainer.GetComponent<SeatContainer>().InitSeatUpgrade("city1", true);
        ui._SpeedContainer.GetComponent<SpeedContainer>().InitSpeedUpgrade("city1", true);
        Assert.True(Gm._SeatWaring.activeSelf);
        Assert.True(Gm._SpeedWarning.activeSelf);

        // At 50, below every first price, each refresh turns its hint off.
        Gm.m_ulTotalMoney = 50;
        Gm.CheckForUp();
        Gm.CheckFoodForAllChef();
        ui._SeatContainer.GetComponent<SeatContainer>().InitSeatUpgrade("city1", true);
        ui._SpeedContainer.GetComponent<SpeedContainer>().InitSpeedUpgrade("city1", true);
        Assert.False(black.m_objWarning.activeSelf);
        Assert.False(Gm._FoodWaring.activeSelf);
        Assert.False(Gm._SeatWaring.activeSelf);
        Assert.False(Gm._SpeedWarning.activeSelf);

        // A chef with every skill at 10 gets no skill hint even with ample money, so CheckChef
        // returns false.
        black.m_iLevelColor = black.m_iLevelFlavor = black.m_iLevelTaste = 10;
        Gm.m_ulTotalMoney = 100000000;
        Assert.False(Gm.CheckChef("city1", black));
        // Raising all four of the black chef's dishes to 4 lifts the dish counter from 3 to 18.
        black.m_levelFood1 = black.m_levelFood2 = black.m_levelFood3 = black.m_levelFood4 = 4;
        Gm.CheckFoodForAllChef();
        Assert.Equal("18/48", Label("FoodContainer/TxtVal"));
    }

    [Fact]
    public void SidePanelsOpenAndFoldAndFoldThemselvesAfterFiveSeconds()
    {
        Scene.Reset();
        UIManager ui = Playing(100);
        // Each container handler toggles its panel's animator flag, so a second seat call folds
        // the seat panel again.
        ui.OnUpgradeSpeedContainer();
        ui.OnUpgradeSeatContainer();
        ui.OnUpgradeFoodContainer();
        Assert.True(ui.m_aniSpeed.GetBool("bShowSpeedContainer"));
        Assert.True(ui.m_aniSeat.GetBool("bShowSeatContainer"));
        Assert.True(ui.m_aniFood.GetBool("bFoodShow"));
        ui.OnUpgradeSeatContainer();
        Assert.False(ui.m_aniSeat.GetBool("bShowSeatContainer"));
        // The panels that are still open stay open at 4.8 s and have folded by 5.1 s.
        Scene.Run(4.8f);
        Assert.True(ui.m_aniSpeed.GetBool("bShowSpeedContainer"));
        Scene.Run(0.3f);
        Assert.False(ui.m_aniSpeed.GetBool("bShowSpeedContainer"));
        Assert.False(ui.m_aniFood.GetBool("bFoodShow"));
    }
}
