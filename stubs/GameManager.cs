// A plain stand-in of the publisher's platform bridge (store pages, rating, sharing, leaderboards,
// achievements, rewarded videos). There is no platform here: each call logs what it was asked, and
// a rewarded video is reported as watched at once.
using UnityEngine;

public static class GameManager
{
    public static void GameStart()
    {
        Debug.Log("GameManager.GameStart");
    }

    public static void ExitGame()
    {
        Debug.Log("GameManager.ExitGame");
    }

    public static void ExitMenu()
    {
        Debug.Log("GameManager.ExitMenu");
    }

    public static void LoadGame()
    {
        Debug.Log("GameManager.LoadGame");
    }

    public static void GamePause()
    {
        Debug.Log("GameManager.GamePause");
    }

    public static void RateGame()
    {
        Debug.Log("GameManager.RateGame");
    }

    public static void ShareOther()
    {
        Debug.Log("GameManager.ShareOther");
    }

    public static void OpenDownload(string id)
    {
        Debug.Log("GameManager.OpenDownload " + id);
    }

    public static void ShowLeaderboardsRequested(int score, int board)
    {
        Debug.Log("GameManager.ShowLeaderboardsRequested " + score + " " + board);
    }

    public static void ShowAchievementsRequested(int score)
    {
        Debug.Log("GameManager.ShowAchievementsRequested " + score);
    }

    public static void GetFreeCoint()
    {
        Debug.Log("GameManager.GetFreeCoint: rewarded video watched");
        GameMgr.Instance.OnRewardedVideo();
    }
}
