/*
 * A prompt view whose Game1 and Game2 buttons go to its presenter. btnYes quits the application
 * and btnNo hides the panel.
 */
using UnityEngine;

public class ShareView : ViewMono
{
    protected override void Awake()
    {
        base.Awake();
        gameObject.AddComponent<ShareViewPresenter>();
    }

    /// <summary>
    /// Only Game1 and Game2 are sent: the presenter throws on any other event.
    /// </summary>
    protected override bool HandButton(GameObject btn)
    {
        if (base.HandButton(btn))
        {
            return true;
        }
        switch (btn.name)
        {
            case "btnGame1":
                OnSendMessage(ViewEvent.Game1, null);
                break;
            case "btnGame2":
                OnSendMessage(ViewEvent.Game2, null);
                break;
            case "btnYes":
                // This ends the player, but it does nothing in the Unity editor.
                Application.Quit();
                break;
            case "btnNo":
                HidePanel();
                break;
        }
        return true;
    }

    public override void ShowPanel()
    {
        base.ShowPanel();
        // The yes/no image is switched on at every show, so a HideYesNo from earlier does not
        // carry over.
        ImgDict["imgYesNo"].gameObject.SetActive(true);
    }

    public void HideYesNo()
    {
        ImgDict["imgYesNo"].gameObject.SetActive(false);
    }
}
