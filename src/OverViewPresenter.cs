/*
 * Handles the race result screen: Next returns to the Garage scene, Restart reloads the active
 * scene, and the other buttons call GameManager services.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OverViewPresenter : ViewPresenterMono<OverViewPresenter, OverView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Next:
                SceneManager.LoadScene("Garage");
                break;
            case ViewEvent.Restart:
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.Star, 1);
                break;
            case ViewEvent.Achievement:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.Star);
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.example.game1");
                break;
            case ViewEvent.Rate:
                GameManager.RateGame();
                break;
            case ViewEvent.Share:
                GameManager.ShareOther();
                break;

        }
    }

    public void Show(OverArgs oa)
    {
        ViewComponent.Show(oa);
        // The rate prompt appears only on the first two results: RateNum 0 and 1 show it and count
        // up, and from 2 on it stays hidden.
        if (SetManager.Instance.RateNum < 2)
        {
            ViewComponent.imgRate.gameObject.SetActive(true);
            SetManager.Instance.RateNum++;
        }
    }
}
