/*
 * Forwards race timing to the info view; ShowLimitTime sends three thresholds, so a time of 60
 * becomes 40 with 3, 50 with 2 and 60 with 1.
 */
using UnityEngine;

/// <summary>
/// 游戏数据面板事件管理者
/// </summary>
public class GameInfoViewPresenter : ViewPresenterMono<GameInfoViewPresenter, GameInfoView>
{

    public void Show(float min,float sec,float mills,int lap,int cars,int laps)
    {
        ViewComponent.Show(min,sec,mills,lap,cars,laps);
    }

  
    public void ShowLimitTime(float time)
    {
        ViewComponent.ShowLimitTime(time - 20, 3);
        ViewComponent.ShowLimitTime(time - 10, 2);
        ViewComponent.ShowLimitTime(time, 1);
    }
}
