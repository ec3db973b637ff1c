using UnityEngine;
using UnityEngine.UI;

public class SetView : ViewMono
{
    public Dropdown dropCamera, dropControl;
    public Slider musicSlider, soundSlider;

    protected override void Awake()
    {
        base.Awake();
        dropCamera.onValueChanged.AddListener(delegate (int value) { OnSendMessage(ViewEvent.CameraChange, value); });
        dropControl.onValueChanged.AddListener(delegate (int value) { OnSendMessage(ViewEvent.ControlChange, value); });
        musicSlider.onValueChanged.AddListener(delegate (float value) { OnSendMessage(ViewEvent.MusicVolueChange, value); });
        soundSlider.onValueChanged.AddListener(delegate (float value) { OnSendMessage(ViewEvent.SoundVolueChange, value); });
        gameObject.AddComponent<SetViewPresenter>();
    }

    protected override bool HandButton(GameObject btn)
    {
        if (base.HandButton(btn))
        {
            return true;
        }
        switch (btn.name)
        {
            case "btnSound":
                OnSendMessage(ViewEvent.Sound, null);
                break;
            case "btnBlur":
                OnSendMessage(ViewEvent.Blur, null);
                break;
            case "btnClose":
                HidePanel();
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

    public void ShowSetWindow()
    {
        ShowPanel();
    }
}
