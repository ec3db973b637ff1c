/*
 * Controls the pause panel. ShowPanel pauses through GameManager and GameMgr, sets the PAUSE
 * state, reapplies the stored control mode, refreshes the toggle labels and disables every
 * AudioSource in the scene. HidePanel enables them again and restarts the looping ones. From here
 * the player resumes, changes settings kept in SetManager, returns to the Garage, or restarts the
 * level after an interstitial ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// 暂停面板视图事件处理器
/// </summary>
public class PauseViewPresenter : ViewPresenterMono<PauseViewPresenter, PauseView>
{

    /// <summary>
    /// Holds the sources found by each scan of the scene's AudioSources while they are switched on
    /// or off.
    /// </summary>
    private AudioSource[] audios;

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.LoadScene:
                // timeScale is set to 1 before leaving, because the restart path uses Invoke,
                // which counts scaled time and would never fire at 0.
                Time.timeScale = 1;
                // Sources disabled by ShowPanel are switched back on before the scene changes.
                audios = FindObjectsOfType<AudioSource>();
                for (int i = 0; i < audios.Length; i++)
                {
                    audios[i].enabled = true;
                }
                audios = null;
                GameMgr.Instance.playerCarControll.engineSoundOn.enabled = false;
                LoadScene((bool)o);
                break;
            //继续游戏
            case ViewEvent.Resume:
                ResumeGame();
                break;
            case ViewEvent.Sound:
                SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                // Muted shows Off and unmuted shows On, the reverse of the Blur label below.
                ViewComponent.UpdateSound(SetManager.Instance.SoundMute ? "Off" : "On");
                break;
            case ViewEvent.Blur:
                SetManager.Instance.Blur = !SetManager.Instance.Blur;
                ViewComponent.UpdateBlur(SetManager.Instance.Blur ? "On" : "Off");
                break;
            case ViewEvent.CameraChange:
                // The payload index is stored first, and SetCamera then maps 0, 1 and 2 to TPS,
                // FPS and WHEEL.
                SetManager.Instance.CameraType = (int)o;
                SetCamera();
                break;
            case ViewEvent.ControlChange:
                SetManager.Instance.ControlType = (int)o;
                SetController();

                break;
            case ViewEvent.Set:
                ViewComponent.ShowSet(SetManager.Instance.MusicVolume, SetManager.Instance.SoundVolume);
                break;
            case ViewEvent.SoundVolueChange:
                SetManager.Instance.SoundVolume = (float)o;
                break;
            case ViewEvent.MusicVolueChange:
                SetManager.Instance.MusicVolume = (float)o;
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.example.game1");
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.Star, 1);
                break;
            case ViewEvent.Achievement:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.Star);
                break;

        }
        SoundManager.Instance.PlayAudio("click");
    }

    private void LoadScene(bool isMainMenu)
    {
        if (isMainMenu)
        {
            GameManager.ExitMenu();
            SceneManager.LoadScene("Garage");
        }
        else
        {
            ViewComponent.Load.SetActive(true);
            // While the overlay shows, the restart waits one second through Invoke.
            Ads.ads.showAdMobInterstitialOnly();
            Invoke("Load", 1);
        }
    }

    /// <summary>
    /// 继续游戏
    /// </summary>
    private void ResumeGame()
    {
        HidePanel();
        // The game view is shown before GamePause(true) runs, and its ShowPanel resets
        // Time.timeScale to 1.
        ViewPresenterMono<GameViewPresenter, GameView>.Instance.ShowPanel();
        GameMgr.Instance.GamePause(true);
    }

    /// <summary>
    /// 设置操作方式
    /// </summary>
    public void SetController()
    {
        switch (SetManager.Instance.ControlType)
        {
            case 0://水平倾斜
                SetTiltController();
                break;
            case 1://按钮控制
                SetButtonController();
                break;
            case 2://可拖动方向盘
                SetWheelController();
                break;
        }
    }

    public void SetCamera()
    {
        // Values other than 0, 1 and 2 leave the camera mode unchanged.
        switch (SetManager.Instance.CameraType)
        {
            case 0:
                RCC_Camera.Instance.cameraMode = RCC_Camera.CameraMode.TPS;
                break;
            case 1:
                RCC_Camera.Instance.cameraMode = RCC_Camera.CameraMode.FPS;
                break;
            case 2:
                RCC_Camera.Instance.cameraMode = RCC_Camera.CameraMode.WHEEL;
                break;
        }
    }
    /// <summary>
    /// 设置模糊和音效
    /// </summary>
    private void SetBlurAndSound()
    {
        ViewComponent.UpdateSound(SetManager.Instance.SoundMute ? "Off" : "On");
        ViewComponent.UpdateBlur(SetManager.Instance.Blur ? "On" : "Off");
    }

    private void SetController(int type)
    {
        // Tilt, buttons and wheel pass 0, 1 and 2, the same numbers stored in
        // SetManager.ControlType.
        InputSystem.inputSystem.SwitchController(type);
    }
    /// <summary>
    /// 设置水平控制模式
    /// </summary>
    private void SetTiltController()
    {
        SetController(0);
    }

    private void SetWheelController()
    {
        SetController(2);
    }

    private void SetButtonController()
    {
        SetController(1);
    }

    public override void ShowPanel()
    {
        // GameManager.GamePause runs before the panel shows; GameMgr.GamePause(false) follows once
        // the PAUSE state is set, and ResumeGame passes true.
        GameManager.GamePause();

        base.ShowPanel();
        GameMgr.Instance.GameState = GameState.PAUSE;
        GameMgr.Instance.GamePause(false);
        SetController();

        SetBlurAndSound();

        // Every AudioSource found in the scene is disabled, so all sound stops while paused.
        audios = FindObjectsOfType<AudioSource>();
        for (int i = 0; i < audios.Length; i++)
        {
            audios[i].enabled = false;
        }

    }

    public override void HidePanel()
    {
        base.HidePanel();
        audios = FindObjectsOfType<AudioSource>();
        for (int i = 0; i < audios.Length; i++)
        {
            audios[i].enabled = true;
            // Enabling a source does not restart it, so sources with loop set are played again,
            // while non-looping sounds stay silent.
            if (audios[i].loop)
            {
                audios[i].Play();
            }
        }
        audios = null;
    }
    public void Load()
    {
        // Restarts the level by reloading the active scene by name.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
