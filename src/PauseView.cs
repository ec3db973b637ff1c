using UnityEngine;
using UnityEngine.UI;

public class PauseView : ViewMono
{
    public GameObject Load;
    public Slider musicSlider, soundSlider;
    public Dropdown dropCamera, dropControl;

    protected override void Awake()
    {
        base.Awake();
        dropCamera.onValueChanged.AddListener(delegate (int value) { OnSendMessage(ViewEvent.CameraChange, value); });
        dropControl.onValueChanged.AddListener(delegate (int value) { OnSendMessage(ViewEvent.ControlChange, value); });
        musicSlider.onValueChanged.AddListener(delegate (float value) { OnSendMessage(ViewEvent.MusicVolueChange, value); });
        soundSlider.onValueChanged.AddListener(delegate (float value) { OnSendMessage(ViewEvent.SoundVolueChange, value); });
        gameObject.AddComponent<PauseViewPresenter>();
    }

    protected override bool HandButton(GameObject btn)
    {
        if (base.HandButton(btn))
        {
            return true;
        }
        switch (btn.name)
        {
            case "btnMenu":
                OnSendMessage(ViewEvent.LoadScene, true);
                break;
            case "btnRestart":
                OnSendMessage(ViewEvent.LoadScene, false);
                break;
            case "btnResume":
                OnSendMessage(ViewEvent.Resume, null);
                break;
            case "btnSound":
                OnSendMessage(ViewEvent.Sound, null);
                break;
            case "btnBlur":
                OnSendMessage(ViewEvent.Blur, null);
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

    public void UpdateSound(string label)
    {
        TextDict["txtSound"].text = label;
    }

    public void UpdateBulr(string label)
    {
        TextDict["txtBlur"].text = label;
    }

    public void ShowSet(float music, float sound)
    {
        ImgDict["imgSet"].gameObject.SetActive(true);
        musicSlider.value = music;
        soundSlider.value = sound;
    }
}
