/*
 * Race scene tests: EnterRace starts the garage, loads a race scene and steps one frame; the tests
 * then press and release HUD images, click pause-menu buttons, or call the info and result
 * presenters directly. Checks read the player car's inputs, the camera mode, the stored settings,
 * Time.timeScale, the music source and the active scene's name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RaceTests : GameTest
{
    [Fact]
    public void HudHandsSteeringAndBrakeToTheCarStepsTheCameraTogglesFullScreenAndPauses()
    {
        EnterRace("1");
        RCC_CarControllerV3 car = GameMgr.Instance.playerCarControll;
        Click("press imgLeft");
        // Inputs are held only while pressed: left gives -1, right +1, and releasing returns
        // steering to 0.
        Assert.Equal(-1, car.steerInput);
        Click("release imgLeft", "press imgRight");
        Assert.Equal(1, car.steerInput);
        Click("release imgRight", "press imgBrake");
        Assert.Equal(0, car.steerInput);
        Assert.Equal(1, car.brakeInput);
        Click("release imgBrake", "press imgCamera", "release imgCamera");
        Assert.Equal(0, car.brakeInput);
        // One camera press moves to FPS and stores camera type 1 in the settings.
        Assert.Equal(RCC_Camera.CameraMode.FPS, RCC_Camera.Instance.cameraMode);
        Assert.Equal(1, SetManager.Instance.CameraType);
        // Compared with the value before the toggle, because Screen.fullScreen is static and
        // earlier tests may have changed it.
        bool full = Screen.fullScreen;
        Click("press imgFull", "release imgFull");
        Assert.Equal(!full, Screen.fullScreen);
        Click("btnPause");
        Assert.True(Shows("btnResume"));
        Assert.False(Shows("btnPause"));
    }

    [Fact]
    public void PauseStopsTimeAndSoundAppliesSettingsAndResumesRestartsOrLeaves()
    {
        EnterRace("1");
        AudioSource music = SoundManager.Instance.musicAudioCSource;
        Click("btnPause");
        Assert.Equal(0, Time.timeScale);
        Assert.False(music.isPlaying);
        Click("btnResume");
        Assert.Equal(1, Time.timeScale);
        Assert.True(music.isPlaying);
        Assert.True(Shows("btnPause"));
        // Dropdown index 2 picks the WHEEL camera and the wheel control panel; the slider sets the
        // music volume directly to 0.4.
        Click("btnPause", "dropCamera 2", "dropControl 2", "btnSound", "btnBlur", "btnSet", "musicSlider 0.4");
        Assert.Equal(RCC_Camera.CameraMode.WHEEL, RCC_Camera.Instance.cameraMode);
        Assert.True(Scenes.Find<GameObject>("wheelControl").activeSelf);
        Assert.False(Scenes.Find<GameObject>("buttonControl").activeSelf);
        Assert.Equal("Off", Shown("txtSound"));
        Assert.Equal("On", Shown("txtBlur"));
        Assert.True(SetManager.Instance.SoundMute && SetManager.Instance.Blur);
        Assert.Equal(0.4f, music.volume);
        GameMgr race = GameMgr.Instance;
        Click("btnRestart");
        // Restart first shows the loading text; after the one-second wait the scene has been
        // reloaded with a new GameMgr.
        Assert.Equal("Loading", Shown("txtLoad"));
        Click("wait 1");
        Assert.NotSame(race, GameMgr.Instance);
        Assert.Equal("1", SceneManager.GetActiveScene().name);
        Click("btnPause", "btnMenu");
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
        // Leaving for the garage from a paused race must bring timeScale back to 1.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RaceInfoFillsTheBestTimeCountsAndStarTimes()
    {
        EnterRace("1");
        ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.Show(1, 5, 30, 2, 6, 3);
        ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ShowLimitTime(90);
        Assert.Equal(new[] { "01:", "05:", "30", "/6", "/3", "2" }, new[] { Shown("txtBestMinute"), Shown("txtBestSecond"), Shown("txtBestMilliSecond"), Shown("txtCarsNum"), Shown("txtLapNum"), Shown("txtLap") });
        // Limit 90 seconds gives star times 70, 80 and 90 seconds, shown as
        // minutes:seconds:hundredths.
        Assert.Equal(new[] { "01:10:00", "01:20:00", "01:30:00" }, new[] { Shown("txtThreeStar"), Shown("txtTwoStar"), Shown("txtOneStar") });
    }

    [Fact]
    public void ResultsShowTheRaceAndRestartReloadsAndNextGoesToTheGarage()
    {
        EnterRace("2");
        ViewPresenterMono<OverViewPresenter, OverView>.Instance.Show(new OverArgs { rank = 2, time = 65.5f, star = 3, coins = 800 });
        // 65.5 seconds shows as 1 minute, 5 seconds and 50 hundredths: "01:05:50".
        Assert.Equal(new[] { "2", "01:05:50", "3", "800" }, new[] { Shown("txtRank"), Shown("txtTime"), Shown("txtStar"), Shown("txtCoins") });
        GameMgr race = GameMgr.Instance;
        Click("btnRestart");
        Assert.NotSame(race, GameMgr.Instance);
        Assert.Equal("2", SceneManager.GetActiveScene().name);
        // The reloaded scene starts without the results panel.
        Assert.False(Shows("txtTime"));
        // Default arguments only bring up the panel so btnNext can be clicked.
        ViewPresenterMono<OverViewPresenter, OverView>.Instance.Show(new OverArgs());
        Click("btnNext");
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
        Assert.True(Shows("txtCarName"));
    }
}
