/*
 * Runs the main menu. Start sets the HOME state and shows the panel, and ShowPanel chooses between
 * this menu and the car screen. Execute maps menu buttons to GameManager actions or other panels,
 * then plays a click after each event.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuViewPresenter : ViewPresenterMono<MenuViewPresenter, MenuView>
{
    private void Start()
    {
        GameMgr.Instance.GameState = GameState.HOME;
        ShowPanel();
    }
    public override void ShowPanel()
    {
        // menuBack stays false until CarsViewPresenter.ShowPanel sets it, so the first launch goes
        // straight to the car screen, and later requests show this menu.
        if (!GameMgr.Instance.menuBack)
        {
            ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.ShowPanel();
        }
        else
        {
            base.ShowPanel();
        }
        // Called on both branches, each time the panel is requested.
        GameManager.GameStart();
    }

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Exit:
                // ExitGame is called first, and the share panel is shown afterwards.
                GameManager.ExitGame();
                ViewPresenterMono<ShareViewPresenter, ShareView>.Instance.ShowPanel();
                break;
            case ViewEvent.MoreGame:
                ViewPresenterMono<ShareViewPresenter, ShareView>.Instance.ShowPanelAndMore();
                break;
            case ViewEvent.Next:
                ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.ShowPanel();
                break;
            case ViewEvent.Rate:
                GameManager.RateGame();
                break;
            case ViewEvent.Share:
                GameManager.ShareOther();
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.Star, 1);
                break;
            case ViewEvent.Achievement:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.Star);
                break;
            case ViewEvent.Set:
                ViewPresenterMono<SetViewPresenter, SetView>.Instance.ShowSetting();
                break;
            case ViewEvent.FreeCoins:
                GameMgr.gt = AdGetType.Coins;
                GameManager.GetFreeCoint();
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.example.game1");
                break;
        }
        SoundManager.Instance.PlayAudio("click");
    }
}
