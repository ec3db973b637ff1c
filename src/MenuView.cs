/*
 * The main menu's view. Awake attaches its presenter, and each button click is turned by the
 * button's object name into a ViewEvent. That event goes out through OnSendMessage with no
 * payload, for the presenter to act on.
 */
using UnityEngine;

public class MenuView : ViewMono
{
    protected override void Awake()
    {
        base.Awake();
        // This is added after base.Awake. By then the child buttons, texts and images are already
        // collected and their click listeners hooked when the presenter arrives.
        gameObject.AddComponent<MenuViewPresenter>();
    }

    protected override bool HandButton(GameObject btn)
    {
        // ViewMono handles no button and returns false, so every click reaches the switch below.
        if (base.HandButton(btn))
        {
            return true;
        }
        switch (btn.name)
        {
            case "btnExit":
                OnSendMessage(ViewEvent.Exit, null);
                break;
            case "btnMore":
                OnSendMessage(ViewEvent.MoreGame, null);
                break;
            case "btnNext":
                OnSendMessage(ViewEvent.Next, null);
                break;
            case "btnRate":
                OnSendMessage(ViewEvent.Rate, null);
                break;
            case "btnShare":
                OnSendMessage(ViewEvent.Share, null);
                break;
            case "btnRank":
                OnSendMessage(ViewEvent.Rank, null);
                break;
            // btnLevel sends Achievement, not a level event.
            case "btnLevel":
                OnSendMessage(ViewEvent.Achievement, null);
                break;
            case "btnSet":
                OnSendMessage(ViewEvent.Set, null);
                break;
            case "btnGetFreeCoins":
                OnSendMessage(ViewEvent.FreeCoins, null);
                break;
            case "btnGame1":
                OnSendMessage(ViewEvent.Game1, null);
                break;
        }
        // Returns true even for a name the switch does not know.
        return true;
    }
}
