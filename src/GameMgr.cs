using UnityEngine;

public class GameMgr : MonoBehaviour
{
    public static GameMgr Instance;
    public GameState GameState;
    public bool menuBack;
    public bool isShowSign;
    /// <summary>
    /// What the rewarded video being watched pays.
    /// </summary>
    public static AdGetType gt;
    public RCC_CarControllerV3 playerCarControll;

    void Awake()
    {
        Instance = this;
    }

    public void GamePause(bool resume)
    {
        Time.timeScale = resume ? 1 : 0;
    }

    /// <summary>
    /// Steps to the next of the three cameras.
    /// </summary>
    public void SetCamera()
    {
        SetManager.Instance.CameraType = (SetManager.Instance.CameraType + 1) % 3;
        ViewPresenterMono<PauseViewPresenter, PauseView>.Instance.SetCamera();
    }

    public void UseFull()
    {
        Screen.fullScreen = !Screen.fullScreen;
    }

    /// <summary>
    /// Called by GameManager.GetFreeCoint once a rewarded video has been watched.
    /// </summary>
    public void OnRewardedVideo()
    {
        if (gt == AdGetType.Coins)
        {
            PlayerManager.Instance.AddCoins(1000);
        }
        else if (gt == AdGetType.Tickets)
        {
            PlayerManager.Instance.AddTickets(1);
        }
        ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.UpdateCoin();
        ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.UpdateTickets();
        ViewPresenterMono<MapViewPresenter, MapView>.Instance.UpdateCoinsTicketsStars();
    }
}
