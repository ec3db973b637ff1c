/*
 * The in-race pause panel. It extends the shared settings view, so its sound and blur buttons,
 * dropdowns and sliders are handled there first. Its other buttons become ViewEvents for the
 * presenter attached in Awake.
 */
using UnityEngine;

public class PauseView : SettingsView
{
    public GameObject Load;

    protected override void Awake()
    {
        base.Awake();
        gameObject.AddComponent<PauseViewPresenter>();
    }

    protected override bool HandButton(GameObject btn)
    {
        // SettingsView returns true for btnSound and btnBlur and false otherwise.
        if (base.HandButton(btn))
        {
            return true;
        }
        switch (btn.name)
        {
            case "btnMenu":
                // The same event serves menu and restart; the payload true means the menu, false
                // means the race again.
                OnSendMessage(ViewEvent.LoadScene, true);
                break;
            case "btnRestart":
                OnSendMessage(ViewEvent.LoadScene, false);
                break;
            case "btnResume":
                OnSendMessage(ViewEvent.Resume, null);
                break;
            case "btnSet":
                OnSendMessage(ViewEvent.Set, null);
                break;
            case "btnGame1":
                OnSendMessage(ViewEvent.Game1, null);
                break;
            case "btnRank":
                OnSendMessage(ViewEvent.Rank, null);
                break;
            case "btnLevel":
                OnSendMessage(ViewEvent.Achievement, null);
                break;
        }
        return true;
    }

    /// <summary>
    /// Setting a Slider's value fires onValueChanged in Unity when it differs, so this also sends
    /// the volume events wired in SettingsView.
    /// </summary>
    public void ShowSet(float music, float sound)
    {
        ImgDict["imgSet"].gameObject.SetActive(true);
        musicSlider.value = music;
        soundSlider.value = sound;
    }
}
