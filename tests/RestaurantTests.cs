/*
 * Exercises the restaurant loop on the scene World.Main builds: customers spawning into chairs,
 * eating, paying and tipping or leaving angry, off-screen payments, chefs putting plates on
 * stands, the belt turning and tapped tip coins. Tests step time with Scene.Run or World.Serve;
 * World.Serve also fires the chef-stand contacts that physics would report. They read results from
 * CityManager lists, Chair flags and GameManager money. OneChair forces the next customer into a
 * chosen chair by marking every chair seated and then freeing that one.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RestaurantTests
{
    static GameManager Gm { get { return GameManager._Instance; } }

    static CityManager City1() { return GameObject.Find("city1/CityManager").GetComponent<CityManager>(); }

    /// <summary>A new game whose city1 has one free chair: the other starter chairs are taken.</summary>
    static CityManager OneChair(int chair)
    {
        World.Main();
        Engine.Frame(0.1f);
        CityManager city = City1();
        // Marks all 32 chairs, locked ones included, so only the chosen chair is free.
        foreach (Transform t in city.m_listChairPoint) t.GetComponent<Chair>().m_bSeated = true;
        city.m_listChairPoint[chair].GetComponent<Chair>().m_bSeated = false;
        return city;
    }

    [Fact]
    public void CustomersComeEveryTwoSecondsIntoTheFirstFreeUnlockedChair()
    {
        Scene.Reset();
        World.Main();
        // No customer by 1.9 s and one by 2.1 s: the spawn interval is expected to be 2 s.
        Scene.Run(1.9f);
        CityManager city = City1();
        Assert.Empty(city.m_listCustomers);
        Scene.Run(0.2f);
        Customer first = city.m_listCustomers[0].GetComponent<Customer>();
        // Chair 3 must be the first free unlocked chair of a new game, and chair 7 the next one.
        Assert.Equal(3, first.m_iChairIndex);
        Assert.True(city.m_listChairPoint[3].GetComponent<Chair>().m_bSeated);
        Assert.Equal("city1", first.transform.parent.name);
        Scene.Run(2f);
        Assert.Equal(7, city.m_listCustomers[1].GetComponent<Customer>().m_iChairIndex);

        // With every chair taken, no new customer may arrive.
        foreach (Transform chair in city.m_listChairPoint) chair.GetComponent<Chair>().m_bSeated = true;
        Scene.Run(2f);
        Assert.Equal(2, city.m_listCustomers.Count);
        foreach (Transform chair in city.m_listChairPoint) chair.GetComponent<Chair>().m_bSeated = false;
        // Free chairs in a locked city must bring none either.
        city._bUnlocked = false;
        Scene.Run(4f);
        Assert.Equal(2, city.m_listCustomers.Count);
    }

    [Fact]
    public void ACustomerTakesPlatesEatsPaysLeavesATipCoinAndGoes()
    {
        Scene.Reset();
        CityManager city = OneChair(7);
        GameObject.Find("city1/chefBlack/eye").GetComponent<Chef>().m_iLevelColor = 2;
        Gm.m_fMulCoin = 2;
        ulong before = Gm.m_ulTotalMoney;
        city.m_listFinishPoint[0].GetComponent<FinishPoint>().m_bEmpty = false;   // a stand that says it holds a dish but has none
        // 2.1 s of serving lets the customer spawn into chair 7.
        World.Serve("city1", 2.1f);
        Customer customer = city.m_listCustomers[0].GetComponent<Customer>();
        int plates = customer.m_iNeedPlateCountOrigin;
        Transform chair = city.m_listChairPoint[7];
        bool sat = false;
        // Up to 2000 frames, 200 s, of cooking; Unity's overloaded null check turns true once the
        // customer object is destroyed.
        for (int i = 0; i < 2000 && customer != null; i++)
        {
            World.Cook("city1");
            Engine.Frame(0.1f);
            // Records that the customer was on its chair in behaviour 7 at least once along the
            // way.
            sat |= customer != null && customer.transform.position == chair.position && customer.m_iCurrentBev == 7;
        }
        Assert.True(sat);
        Assert.True(customer == null);
        Assert.DoesNotContain(city.m_listCustomers, c => c == null);
        Assert.False(chair.GetComponent<Chair>().m_bSeated);

        // Price per plate: ceil(9 × (1 + color multiple for level 2)) times the coin multiplier 2;
        // with a multiple of 0.5 that is ceil(13.5) × 2 = 28.
        double price = System.Math.Ceiling(9 * (1 + Gm.m_valueConfig.dtColor["city1"][2].fMultiple)) * 2;
        // Every plate the customer first needed is paid at that price.
        Assert.Equal(before + (ulong)(plates * price), Gm.m_ulTotalMoney);
        // The tip coin is left under the chair, named RemainMoney and worth one plate price.
        Coin tip = chair.GetComponentInChildren<Coin>();
        Assert.Equal("RemainMoney", tip.name);
        Assert.Equal(price, tip.m_dTip);
    }

    [Fact]
    public void ACustomerLeftWithoutADishShowsItsAngerAndLeaves()
    {
        Scene.Reset();
        CityManager city = OneChair(3);
        // Nothing is cooked here, so the seated customer never gets a plate.
        Scene.Run(2f);
        Customer customer = city.m_listCustomers[0].GetComponent<Customer>();
        bool angry = false;
        // Up to 60 s for an 'Angry' child to show and the customer to leave; money must stay at
        // the new-game 10000.
        for (int i = 0; i < 600 && customer != null; i++)
        {
            Engine.Frame(0.1f);
            if (customer != null) foreach (Transform t in customer.transform) angry |= t.name.StartsWith("Angry");
        }
        Assert.True(angry);
        Assert.True(customer == null);
        Assert.False(city.m_listChairPoint[3].GetComponent<Chair>().m_bSeated);
        Assert.Equal(10000UL, Gm.m_ulTotalMoney);
    }

    [Fact]
    public void CustomersOfACityOffScreenPayTheirPlateEveryFourSeconds()
    {
        Scene.Reset();
        World.Main();
        Engine.Frame(0.1f);
        // 14 s of service so some customers hold plates; holders is fixed now and sets the
        // expected payment.
        World.Serve("city1", 14f);
        var holders = City1().m_listCustomers.FindAll(c => c.GetComponent<Customer>().m_objPlate != null);
        Assert.NotEmpty(holders);
        MainCamera cam = Camera.main.GetComponent<MainCamera>();
        // Pointing the camera at city3 and city4 takes city1 off screen.
        cam._CurrentCityName = "city3";
        cam._NextCityName = "city4";
        ulong before = Gm.m_ulTotalMoney;
        // Nothing is paid by 3.8 s; by 4.2 s each plate holder has paid 9 once.
        Scene.Run(3.8f);
        Assert.Equal(before, Gm.m_ulTotalMoney);
        Scene.Run(0.4f);
        Assert.Equal(before + (ulong)(9 * holders.Count), Gm.m_ulTotalMoney);
    }

    [Fact]
    public void AChefCooksAfterItsTimeOntoAnEmptyStandOnly()
    {
        Scene.Reset();
        World.Main();
        Engine.Frame(0.1f);
        Chef chef = GameObject.Find("city1/chefBlack/eye").GetComponent<Chef>();
        // The black chef's food levels decide what its plate is expected to carry.
        chef.m_levelFood1 = 4;
        chef.m_levelFood2 = 1;
        List<Transform> points = City1().m_listFinishPoint;
        // A stand flagged full gets no plate: after 2 s it still has only its 'stand' child.
        points[1].GetComponent<FinishPoint>().m_bEmpty = false;
        chef.SendMessage("OnTriggerEnter2D", points[1].GetComponent<BoxCollider2D>());
        Scene.Run(2f);
        Assert.Equal(1, points[1].childCount);

        // The black and the white chef both meet stand 0, but only one plate may land there.
        chef.SendMessage("OnTriggerEnter2D", points[0].GetComponent<BoxCollider2D>());
        GameObject white = GameObject.Find("city1/chefWhite");
        white.SetActive(true);
        white.transform.GetChild(0).SendMessage("OnTriggerEnter2D", points[0].GetComponent<BoxCollider2D>());
        // No plate by 0.6 s, one by 3.6 s, placed at the stand's position, marking it full with
        // the black chef's plate.
        Scene.Run(0.6f);
        Assert.Equal(1, points[0].childCount);
        Scene.Run(3f);
        Assert.Equal(2, points[0].childCount);
        Transform plate = points[0].GetChild(1);
        Assert.Equal("plate(Clone)", plate.name);
        Assert.Equal(points[0].position, plate.position);
        FinishPoint stand = points[0].GetComponent<FinishPoint>();
        Assert.False(stand.m_bEmpty);
        Assert.Equal("plate_green", stand.m_strPlateName);
        Assert.Equal("chefBlack", stand.m_strChef);
        // The food ids expected for levels 4 and 1, and the plate's first point shows m_food2's
        // image.
        Assert.Equal(new[] { 2, 1, 1, 1 }, plate.GetComponent<Plate>().m_listFoods.ConvertAll(f => f.m_iFoodId));
        Assert.Equal(chef.m_food2.m_img, plate.GetChild(0).GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void TheBeltTurnsOnlyInAnUnlockedCityOnScreen()
    {
        Scene.Reset();
        World.Main();
        Scene.Run(1f);
        Transform belt1 = GameObject.Find("city1/conveyor_belt").transform;
        Transform belt2 = GameObject.Find("city2/conveyor_belt").transform;
        // In 1 s with _Speed 10 the belt of the unlocked, on-screen city1 turns 10 degrees, while
        // locked city2 stays still.
        Assert.Equal(10f, belt1.eulerAngles.z, 1);
        Assert.Equal(0f, belt2.eulerAngles.z, 1);
        // Unlocking alone is not enough while city2 is off screen.
        GameObject.Find("city2/CityManager").GetComponent<CityManager>()._bUnlocked = true;
        Scene.Run(1f);
        Assert.Equal(0f, belt2.eulerAngles.z, 1);
        // Making city2 the camera's next city puts it on screen, and its belt then turns.
        Camera.main.GetComponent<MainCamera>()._NextCityName = "city2";
        Scene.Run(1f);
        Assert.Equal(10f, belt2.eulerAngles.z, 1);
    }

    [Fact]
    public void ATappedTipCoinFliesToTheTotalAndAddsTheTip()
    {
        Scene.Reset();
        World.Main();
        Engine.Frame(0.1f);
        Transform chair = City1().m_listChairPoint[3];
        // A coin parented to chair 3 with a tip of 250, as a leaving customer would leave it.
        GameObject coin = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Coin"), chair.position, Quaternion.identity, chair);
        coin.GetComponent<Coin>().m_dTip = 250;
        Engine.Frame(0.1f);
        // The tap detaches the coin and starts its flight; the tip must be added only once it
        // arrives and is destroyed, 2.3 s later, when the label reads 10250 as '10.25k'.
        coin.SendMessage("OnMouseDown");
        Scene.Run(0.3f);
        Assert.Null(coin.transform.parent);
        Assert.Equal(10000UL, Gm.m_ulTotalMoney);
        Scene.Run(2f);
        Assert.True(coin == null);
        Assert.Equal(10250UL, Gm.m_ulTotalMoney);
        Assert.Equal("10.25k", GameObject.Find("Titlebar/TotalMoney").GetComponent<Text>().text);
    }
}
