/*
 * Checks game rules through the UI: the upgrade cap, car browsing, map access by car and stars,
 * the sign-in countdown, the rate prompt and bonus tickets. Each test first sets player, car or
 * map state, then calls Host.Start, presses controls by name and reads back the shown text or the
 * changed state.
 */
using System;
using Xunit;

public class RuleTests : GameTest
{
    [Theory]
    [InlineData("btnUpSpeed", "Speed")]
    [InlineData("btnUpBrake", "Brake")]
    [InlineData("btnUpFuel", "Fuel")]
    [InlineData("btnUpAcc", "Acc")]
    public void UpgradeStopsAtLevelFourWithHighestLevel(string button, string stat)
    {
        Car car = CarManager.Instance.cars[0];
        // The level property is found by reflection from the stat name, so "Speed" sets SpeedLevel
        // to four.
        typeof(Car).GetProperty(stat + "Level").SetValue(car, 4);
        Player.Coins = 10000;
        Host.Start();
        Click("btnUp");
        // The cost text already reads Max before the upgrade button is pressed.
        Assert.Equal("Max", Shown("txt" + stat + "UpCoins"));
        Click(button);
        Assert.Equal("Highest Level", Shown("txtTip"));
        Assert.Equal(4, typeof(Car).GetProperty(stat + "Level").GetValue(car));
        // Coins still at 10000 show that the refused upgrade charged nothing.
        Assert.Equal(10000, Player.Coins);
    }

    [Fact]
    public void CarBrowsingWrapsBothWays()
    {
        Host.Start();
        // Going back from the first car wraps to "Super", and going forward from there returns to
        // "Rookie".
        Click("btnPreCar");
        Assert.Equal("Super", Shown("txtCarName"));
        Click("btnNextCar");
        Assert.Equal("Rookie", Shown("txtCarName"));
    }

    [Theory]
    [InlineData(3, 0, true)]
    [InlineData(2, 0, false)]
    [InlineData(3, 1, false)]
    public void MapIsPlayableOnlyWithTheRightCarClassAndEnoughStars(int stars, int carId, bool playable)
    {
        MapManager.Instance.mapList[0].StarNum = stars;
        // The car is unlocked, so only its class and the star count decide whether Start can be
        // pressed.
        CarManager.Instance.cars[carId].Locked = false;
        CarManager.Instance.currentCar = CarManager.Instance.cars[carId];
        Host.Start();
        Click("btnNext", "btnLevel0", "btnMap1");
        Assert.Equal(playable, Pressable("btnStart"));
    }

    [Theory]
    [InlineData(3600)]
    [InlineData(86400 - 60)]
    public void SignInCountdownRunsToTheSameClockTimeAsTheLastClaim(int secondsAgo)
    {
        Player.SignDay = 1;
        SetSignTime(DateTime.Now.AddSeconds(-secondsAgo));
        Host.Start();
        Assert.False(Shows("btnSign1"));
        // For 3600 seconds ago the countdown must lie between 82797 and 82800; the three seconds
        // of slack cover time that passes before the text is read.
        Assert.InRange(Seconds(Shown("txtSign1")), 86400 - secondsAgo - 3, 86400 - secondsAgo);
        Assert.InRange(Seconds(Shown("txtSign2")), 2 * 86400 - secondsAgo - 3, 2 * 86400 - secondsAgo);
    }

    [Fact]
    public void RatePromptShowsOnTheFirstTwoResultsOnly()
    {
        for (int i = 0; i < 3; i++)
        {
            EnterRace("1");
            ViewPresenterMono<OverViewPresenter, OverView>.Instance.Show(new OverArgs());
            // The prompt is expected for i of 0 and 1, but not for i of 2.
            Assert.Equal(i < 2, Shows("imgRate"));
        }
    }

    [Fact]
    public void BonusTakesNoTicketWhileADrawRunsOrWhenNoneIsLeft()
    {
        Player.Tickets = 2;
        Host.Start();
        // The second start press comes while the draw is running and takes no ticket, so two
        // tickets become one.
        Click("btnBonus", "btnBonusStart", "btnBonusStart");
        Assert.Equal("1", Shown("txtTickets"));
        Assert.Equal(1, Player.Tickets);
        Player.Tickets = 0;
        // With no tickets left, the press after the wait starts nothing: the bonus text from the
        // earlier draw stays and the count stays at zero.
        Click("wait 2.5", "btnBonusStart");
        Assert.StartsWith("+", Shown("txtBonus"));
        Assert.Equal(0, Player.Tickets);
    }
}
