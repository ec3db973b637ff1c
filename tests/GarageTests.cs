/*
 * Garage screen tests: each starts the garage with Host.Start after setting stored player or car
 * state, then clicks by object name and checks the texts, the stored player and car data, and
 * which panels are shown. The default player used here has 3000 coins and 1 ticket, and car 0
 * (Rookie) is owned while car 1 (Street) is locked at 10000 coins.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : GameTest
{
    [Fact]
    public void StartShowsTheCurrentCarCountersAndTheSignInPanelOnce()
    {
        // Two stars on the first map are what the star counter is expected to show as "2".
        MapManager.Instance.mapList[0].StarNum = 2;
        Host.Start();
        Assert.Equal("Rookie", Shown("txtCarName"));
        Assert.Equal(new[] { "150", "2000", "15", "4000" }, new[] { Shown("txtMaxSpeed"), Shown("txtBrake"), Shown("txtMaxFuel"), Shown("txtAcc") });
        Assert.Equal(new[] { "3000", "1", "2" }, new[] { Shown("txtPlayerCoins"), Shown("txtPlayerTickets"), Shown("txtPlayerStars") });
        Assert.True(Shows("imgSign"));
        Assert.True(Shows("btnSign0"));
        Click("btnSignClose");
        Assert.True(Shows("CarModel0(Clone)"));
        // Going to the map screen and back must not reopen the sign-in panel, which is the "once"
        // in the name.
        Click("btnBack", "btnNext");
        Assert.True(Shows("txtCarName"));
        Assert.False(Shows("imgSign"));
    }

    [Fact]
    public void BrowsingToALockedCarShowsTheBuyPanelAndDisablesNext()
    {
        Host.Start();
        Click("btnNextCar");
        Assert.Equal("Street", Shown("txtCarName"));
        Assert.Equal("10000", Shown("txtCarCoin"));
        // btnNext is not interactable while a locked car is shown, so Host.Command returns its
        // refusal instead of null.
        Assert.Equal("btnNext can't be pressed now", Host.Command("btnNext"));
        Click("btnPreCar");
        Assert.Equal("Rookie", Shown("txtCarName"));
        Assert.False(Shows("objLock"));
        Assert.True(Pressable("btnNext"));
    }

    [Theory]
    [InlineData(10000, 0, false, "Unlock Success")]
    [InlineData(9999, 9999, true, "NOT Enough Coins")]
    public void BuyingPaysExactlyThePriceAndOneCoinShortChangesNothing(int coins, int left, bool locked, string tip)
    {
        // 10000 coins pay exactly the price and leave 0 with the car unlocked; 9999 is one short,
        // so coins stay 9999 and the car stays locked.
        Player.Coins = coins;
        Host.Start();
        Click("btnNextCar", "btnBuyCar");
        Assert.Equal(tip, Shown("txtTip"));
        Assert.Equal(left, Player.Coins);
        Assert.Equal(left.ToString(), Shown("txtPlayerCoins"));
        Assert.Equal(locked, CarManager.Instance.cars[1].Locked);
        Assert.Equal(locked, Shows("objLock"));
        Assert.Equal(!locked, Pressable("btnNext"));
    }

    [Fact]
    public void PaintingPreviewsPaysAndKeepsTheColourAndBackDropsAPreview()
    {
        Host.Start();
        Click("btnNextCar", "btnColor");
        Assert.Equal("Locked", Shown("txtTip"));
        Assert.False(Shows("imgColor"));
        // Read before painting, so the previewed and applied colours can be compared with the
        // swatch that was clicked.
        Color swatch = Scenes.Find<Image>("btnColor3").color;
        Click("btnPreCar", "btnColor", "btnColor3");
        Assert.Equal(swatch, Scenes.Find<PlayShare>("CarModel0(Clone)").bodyMaterial.GetColor("_DiffuseColor"));
        Click("btnApplyColor");
        Assert.Equal("Success", Shown("txtTip"));
        // 3000 - 2500 means painting costs 500 coins.
        Assert.Equal("2500", Shown("txtPlayerCoins"));
        // Restarting the garage rebuilds the model, which proves the colour was stored on car 0
        // and not only previewed.
        Host.Start();
        Assert.Equal(swatch, CarManager.Instance.cars[0].color);
        Assert.Equal(swatch, Scenes.Find<PlayShare>("CarModel0(Clone)").bodyMaterial.GetColor("_DiffuseColor"));
        // Choosing another swatch and leaving with Back must drop that preview and charge nothing.
        Click("btnColor", "btnColor7", "btnBack");
        Assert.False(Shows("imgColor"));
        Assert.Equal(swatch, CarManager.Instance.currentColor);
        Assert.Equal(2500, Player.Coins);
    }

    [Fact]
    public void UpgradingPaysTheTablePriceRaisesTheLevelAndStopsWhenShort()
    {
        // 1700 coins cover exactly one level of each of the four stats, so the balance reaches 0
        // and the next speed upgrade is refused.
        Player.Coins = 500 + 400 + 300 + 500;
        Host.Start();
        Click("btnUp", "btnUpSpeed", "btnUpBrake", "btnUpFuel", "btnUpAcc");
        Assert.Equal("Upgrade Success", Shown("txtTip"));
        Assert.Equal("0", Shown("txtPlayerCoins"));
        Car car = CarManager.Instance.cars[0];
        Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { car.SpeedLevel, car.BrakeLevel, car.FuelLevel, car.AccLevel });
        // One speed level raises max speed from 150 to 165 and the next level's price to 1000.
        Assert.Equal(new[] { "Lv.2", "165", "1000" }, new[] { Shown("txtLevelSpeed"), Shown("txtMaxSpeed"), Shown("txtSpeedUpCoins") });
        Click("btnUpSpeed");
        Assert.Equal("NOT Enough Coins", Shown("txtTip"));
        Assert.Equal(1, car.SpeedLevel);
    }

    [Theory]
    [InlineData(0, 3000, 2)]
    [InlineData(1, 5000, 2)]
    public void ClaimingASignInSlotGivesItsRewardAndStartsTheCountdown(int slot, int coins, int tickets)
    {
        Player.SignDay = slot;
        // A sign time two days back makes the slot claimable.
        SetSignTime(DateTime.Now.AddDays(-2));
        Host.Start();
        // Slot 0 pays one ticket (1 to 2) and slot 1 pays 2000 coins and a ticket (3000 to 5000);
        // the wait lets the countdown update.
        Click("btnSign" + slot, "wait 1.5");
        Assert.Equal(slot + 1, Player.SignDay);
        Assert.Equal(coins.ToString(), Shown("txtPlayerCoins"));
        Assert.Equal(tickets.ToString(), Shown("txtPlayerTickets"));
        Assert.Equal(DateTime.Now.Date, new DateTime(Player.Year, Player.Month, Player.Day));
        Assert.True(Scenes.Find<Image>("imgGetSign" + slot).gameObject.activeSelf);
        Assert.False(Scenes.Find<Button>("btnSign" + (slot + 1)).gameObject.activeSelf);
        // The next slot counts down a full day, 86400 seconds, with ten seconds allowed for
        // elapsed time.
        Assert.InRange(Seconds(Scenes.Find<Text>("txtSign" + (slot + 1)).text), 86390, 86400);
    }

    [Fact]
    public void BonusDrawTakesATicketAndPaysOnePrize()
    {
        Host.Start();
        // The draw spends the only ticket and shows "..." until the 2.5-second wait reveals the
        // prize.
        Click("btnBonus", "btnBonusStart");
        Assert.Equal("0", Shown("txtTickets"));
        Assert.Equal("...", Shown("txtBonus"));
        Click("wait 2.5");
        int prize = int.Parse(Shown("txtBonus").TrimStart('+'));
        Assert.Contains(prize, new[] { 100, 200, 500, 1000, 2000 });
        Assert.Equal(3000 + prize, Player.Coins);
        Assert.Equal((3000 + prize).ToString(), Scenes.Find<Text>("txtPlayerCoins").text);
        Click("btnBonusBack");
        Assert.True(Shows("CarModel0(Clone)"));
    }

    [Fact]
    public void FreeCoinsAndTicketsArePaidAtOnceInTheGarageAndOnTheMapScreen()
    {
        Host.Start();
        Assert.Contains("rewarded video watched", Logged("btnGetFreeCoins"));
        Click("btnGetFreeTicket");
        Assert.Equal("4000", Shown("txtPlayerCoins"));
        Assert.Equal("2", Shown("txtPlayerTickets"));
        Click("btnNext", "btnGetFreeCoins", "btnGetFreeTicket");
        Assert.Equal("5000", Shown("txtPlayerCoins"));
        Assert.Equal("3", Shown("txtPlayerTickets"));
    }

    [Fact]
    public void TipsHideTwoSecondsAfterTheNewestShows()
    {
        Host.Start();
        Click("btnNextCar", "btnBuyCar");
        Assert.Equal("NOT Enough Coins", Shown("txtTip"));
        // Timeline: the buy tip shows at 0, "Locked" replaces it at 1 and is still shown at 2.5
        // although the first tip's two seconds ended at 2.
        Click("wait 1", "btnColor", "wait 1.5");
        Assert.Equal("Locked", Shown("txtTip"));
        // At 3.5 the newest tip has been shown two and a half seconds, so it is hidden.
        Click("wait 1");
        Assert.False(Shows("txtTip"));
    }
}
