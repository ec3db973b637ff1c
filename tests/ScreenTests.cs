/*
 * Checks how the screens open and close and what they are wired to: the garage menu and share
 * panel, the GameManager calls that each screen's buttons log, how settings are shown and stored,
 * the flow from level and map selection into a race scene, and the MapSelect and UILevel list
 * items. Each test presses controls by name through Host and the GameTest helpers. It then checks
 * shown text, visibility, component values and the logged calls.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

public class ScreenTests : GameTest
{
    [Fact]
    public void MenuOpensFromTheGarageAndItsExitAndMoreOpenTheSharePanel()
    {
        Host.Start();
        Click("btnBack");
        Assert.True(Shows("btnExit"));
        Assert.False(Shows("txtCarName"));
        // The exit button must log GameManager.ExitGame. After that the share panel is open with
        // its yes and no confirmation.
        Assert.Contains("GameManager.ExitGame", Logged("btnExit"));
        Assert.True(Shows("btnGame2"));
        Assert.True(Shows("btnYes"));
        // Closing with btnNo and reopening through btnMore shows the share panel without the yes
        // button.
        Click("btnNo", "btnMore");
        Assert.True(Shows("btnGame2"));
        Assert.False(Shows("btnYes"));
        // From the share panel, btnNext returns to the garage, and a second btnNext opens level
        // selection.
        Click("btnNext");
        Assert.True(Shows("txtCarName"));
        Click("btnNext");
        Assert.True(Shows("imgSelectLevel"));
    }

    [Fact]
    public void StorePagesRatingSharingAndScoresReachTheGameManagerFromEachScreen()
    {
        // Each array alternates a button name with the call text it should log. In the garage, the
        // leaderboard and achievement calls carry the arguments "0 1" and "0".
        string[] garage = { "btnRate", "RateGame", "btnShare", "ShareOther", "btnRank", "ShowLeaderboardsRequested 0 1", "btnLevel", "ShowAchievementsRequested 0", "btnTG", "OpenDownload" };
        string[] menu = { "btnRate", "RateGame", "btnShare", "ShareOther", "btnRank", "ShowLeaderboardsRequested", "btnLevel", "ShowAchievementsRequested", "btnGame1", "OpenDownload" };
        // The two share-panel game buttons each pass their own package id to OpenDownload.
        string[] share = { "btnGame1", "OpenDownload com.fast.racer.cars", "btnGame2", "OpenDownload com.highway.fast.race.car" };
        string[] pause = { "btnGame1", "OpenDownload", "btnRank", "ShowLeaderboardsRequested", "btnLevel", "ShowAchievementsRequested" };
        string[] over = { "btnGame1", "OpenDownload", "btnRank", "ShowLeaderboardsRequested", "btnLevel", "ShowAchievementsRequested", "btnRate", "RateGame", "btnShare", "ShareOther" };
        Host.Start();
        Reach(garage);
        Click("btnBack");
        Reach(menu);
        Click("btnMore");
        Reach(share);
        // Entering the race makes the pause button available. The over screen is then shown
        // directly through its presenter.
        EnterRace("1");
        Click("btnPause");
        Reach(pause);
        Click("btnResume");
        ViewPresenterMono<OverViewPresenter, OverView>.Instance.Show(new OverArgs());
        Reach(over);
    }

    /// <summary>
    /// Reads the array as pairs, so it must have an even length. Each button is checked to have
    /// logged its call, with "GameManager." added in front.
    /// </summary>
    static void Reach(string[] buttonsAndCalls)
    {
        for (int i = 0; i < buttonsAndCalls.Length; i += 2)
        {
            Assert.Contains("GameManager." + buttonsAndCalls[i + 1], Logged(buttonsAndCalls[i]));
        }
    }

    [Fact]
    public void SettingsShowTheStoredValuesAndKeepEachChange()
    {
        // These values are set before Host.Start, so the settings screen has to read them when it
        // opens.
        SetManager set = SetManager.Instance;
        set.SoundMute = true;
        set.Blur = true;
        set.CameraType = 2;
        set.ControlType = 0;
        set.MusicVolume = 0.3f;
        set.SoundVolume = 0.6f;
        Host.Start();
        Click("btnSet");
        Assert.Equal("Off", Shown("txtSound"));
        Assert.Equal("On", Shown("txtBlur"));
        Assert.Equal(2, Host.OnScreen("dropCamera").GetComponent<Dropdown>().value);
        Assert.Equal(0, Host.OnScreen("dropControl").GetComponent<Dropdown>().value);
        Assert.Equal(0.3f, Host.OnScreen("musicSlider").GetComponent<Slider>().value);
        Assert.Equal(0.6f, Host.OnScreen("soundSlider").GetComponent<Slider>().value);
        // For dropdowns and sliders, the control name is followed by the value to set.
        Click("btnSound", "btnBlur", "dropCamera 1", "dropControl 2", "musicSlider 0.5", "soundSlider 0.2");
        Assert.Equal("On", Shown("txtSound"));
        Assert.Equal("Off", Shown("txtBlur"));
        Assert.False(SoundManager.Instance.musicAudioCSource.mute);
        Assert.Equal(0.5f, SoundManager.Instance.musicAudioCSource.volume);
        Click("btnClose");
        Assert.False(Shows("dropCamera"));
        // A new SetManager must come back with the changed values. This shows each change was
        // stored, not only held in the old instance.
        set = new SetManager();
        Assert.False(set.SoundMute);
        Assert.False(set.Blur);
        Assert.Equal(new[] { 1, 2 }, new[] { set.CameraType, set.ControlType });
        Assert.Equal(new[] { 0.5f, 0.2f }, new[] { set.MusicVolume, set.SoundVolume });
    }

    [Fact]
    public void MapScreenShowsCategoriesMapsAndDetailsAndStartLoadsTheMap()
    {
        MapManager.Instance.mapList[0].StarNum = 3;
        MapManager.Instance.mapList[0].BestMinute = 1;
        MapManager.Instance.mapList[0].BestSecond = 5;
        Host.Start();
        Click("btnNext");
        Assert.False(Shows("txtCarName"));
        Assert.Equal("3", Shown("txtPlayerStars"));
        // Level 0 shows 3 of its 6 stars. Level 1 stays locked and asks for 6 stars, so
        // Host.Command reports that it can't be pressed.
        Assert.Equal("3/6", Shown("txtLevelStar0"));
        Assert.False(Shows("imgLevelLock0"));
        Assert.True(Shows("imgLevelLock1"));
        Assert.Equal("6", Shown("txtLevelLockStar1"));
        Assert.Equal("btnLevel1 can't be pressed now", Host.Command("btnLevel1"));
        Click("btnLevel0");
        Assert.True(Shows("btnMap0"));
        Assert.True(Shows("btnMap1"));
        Assert.False(Shows("imgSelectLevel"));
        // A best time of 1 minute and 5 seconds is shown as "01:05:00".
        Assert.Equal(new[] { "Classics", "AnyCar", "01:05:00", "3" }, new[] { Shown("txtMode"), Shown("txtLimitCar"), Shown("txtBestTime"), Shown("txtMapStar") });
        Click("btnBack");
        Assert.True(Shows("imgSelectLevel"));
        Assert.False(Shows("btnMap0"));
        Click("btnBack");
        Assert.True(Shows("txtCarName"));
        // Back in the garage, the level is reopened so that Start can be pressed for map 0.
        Click("btnNext", "btnLevel0");
        Assert.Contains("GameManager.LoadGame", Logged("btnStart"));
        Assert.Equal("Loading", Shown("txtLoad"));
        // After a one-second wait, scene "1" is active and the race's pause button is shown.
        Click("wait 1");
        Assert.Equal("1", SceneManager.GetActiveScene().name);
        Assert.True(Shows("btnPause"));
    }

    [Fact]
    public void MapEntryShowsItsMapAndAClickReportsItsId()
    {
        // With two stars, map 0 shows two white stars and one black one. Map 1 stays dark and asks
        // for 3 stars.
        MapManager.Instance.mapList[0].StarNum = 2;
        Host.Start();
        Click("btnNext", "btnLevel0");
        MapSelect open = Host.OnScreen("btnMap0").GetComponent<MapSelect>();
        MapSelect locked = Host.OnScreen("btnMap1").GetComponent<MapSelect>();
        Assert.Equal(new[] { "Map 1", "Classics", "Map 2", "LimitTime" }, new[] { open.mapName.text, open.modeName.text, locked.mapName.text, locked.modeName.text });
        Assert.Equal(new[] { Color.white, Color.white, Color.black }, Array.ConvertAll(open.stars, star => star.color));
        Assert.False(open.txtNeedStar.transform.parent.gameObject.activeSelf);
        Assert.True(locked.txtNeedStar.transform.parent.gameObject.activeSelf);
        Assert.Equal("3", locked.txtNeedStar.text);
        Assert.Equal(Color.black, locked.img.color);
        // Clicking the locked entry still makes map 1 current, and the detail view shows its
        // LimitTime mode.
        Click("btnMap1");
        Assert.Equal(1, MapManager.Instance.currentMap.Id);
        Assert.Equal("LimitTime", Shown("txtMode"));
    }

    [Fact]
    public void LevelItemShowsItsLevelAndAClickReportsItsIndex()
    {
        Host.Start();
        // Builds an item named Item with a UILevel component and its child controls, including
        // three imgStars images.
        Scenes.Make("Item:UILevel{btnBg txtLevel txtName imgLock imgStars imgStars imgStars}");
        UILevel item = Scenes.Find<UILevel>("Item");
        item.gameObject.SetActive(true);
        int clicked = -1;
        item.OnClickLevel = delegate (int index) { clicked = index; };
        item.UpdateInfo(new Level { Index = 2, Name = "Hills", Star = 2, Lock = true });
        Assert.Equal("2", Shown("txtLevel"));
        Assert.Equal("Hills", Shown("txtName"));
        Assert.True(Shows("imgLock"));
        // Passing true includes inactive children, so the third, hidden star image is still
        // collected. With Star = 2, only the first two are active.
        Assert.Equal(new[] { true, true, false }, item.GetComponentsInChildren<Image>(true).Where(image => image.name == "imgStars").Select(image => image.gameObject.activeSelf));
        Click("btnBg");
        // The click callback receives the level's Index, 2.
        Assert.Equal(2, clicked);
    }
}
