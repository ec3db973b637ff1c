/*
 * The end-of-race screen. Show writes the result's rank, time, stars and coins into the named
 * texts and then opens the panel. Its buttons become ViewEvents with no payload, for the presenter
 * that Awake attaches.
 */
using UnityEngine;
using UnityEngine.UI;

public class OverView : ViewMono
{
    /// <summary>
    /// The rate prompt, inactive at first; it holds btnRate.
    /// </summary>
    public Image imgRate;

    protected override void Awake()
    {
        base.Awake();
        gameObject.AddComponent<OverViewPresenter>();
    }

    protected override bool HandButton(GameObject btn)
    {
        if (base.HandButton(btn))
        {
            return true;
        }
        // ViewMono handles nothing, so every click is decided here by object name.
        switch (btn.name)
        {
            case "btnNext":
                OnSendMessage(ViewEvent.Next, null);
                break;
            case "btnRestart":
                OnSendMessage(ViewEvent.Restart, null);
                break;
            case "btnRank":
                OnSendMessage(ViewEvent.Rank, null);
                break;
            case "btnLevel":
                OnSendMessage(ViewEvent.Achievement, null);
                break;
            case "btnGame1":
                OnSendMessage(ViewEvent.Game1, null);
                break;
            case "btnRate":
                OnSendMessage(ViewEvent.Rate, null);
                break;
            case "btnShare":
                OnSendMessage(ViewEvent.Share, null);
                break;
        }
        return true;
    }

    public void Show(OverArgs oa)
    {
        // Same mm:ss:ms format as GameInfoView.ShowLimitTime.
        int min = (int)oa.time / 60;
        // The cast binds before the division. For time 125.5: min = 125 / 60 = 2, second = 5.5,
        // sec = 5, mill = 50, shown as "02:05:50".
        float second = oa.time - min * 60;
        int sec = (int)second;
        // This is hundredths of a second, kept to two digits. The "00" format pads but does not
        // cut, so 100 minutes or more shows three digits.
        int mill = (int)((second - sec) * 100);

        // Each key must be a Text under the view, or the dictionary throws KeyNotFoundException.
        TextDict["txtRank"].text = oa.rank.ToString();
        TextDict["txtTime"].text = min.ToString("00") + ":" + sec.ToString("00") + ":" + mill.ToString("00");
        TextDict["txtStar"].text = oa.star.ToString();
        TextDict["txtCoins"].text = oa.coins.ToString();
        // The panel is shown only after all four texts are filled.
        ShowPanel();
    }
}
