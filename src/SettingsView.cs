using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the settings window and the pause panel share: the camera and control dropdowns, the two
/// volume sliders, and the sound and blur buttons with their labels.
/// </summary>
public class SettingsView : ViewMono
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
    }

    protected override bool HandButton(GameObject btn)
    {
        switch (btn.name)
        {
            case "btnSound":
                OnSendMessage(ViewEvent.Sound, null);
                return true;
            case "btnBlur":
                OnSendMessage(ViewEvent.Blur, null);
                return true;
        }
        return base.HandButton(btn);
    }

    public void UpdateSound(string label)
    {
        TextDict["txtSound"].text = label;
    }

    public void UpdateBlur(string label)
    {
        TextDict["txtBlur"].text = label;
    }
}
