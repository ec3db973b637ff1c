/*
 * Runs the settings window by turning view events into changes on the shared SetManager settings
 * and writing those settings back into the view. Execute receives events from the view through the
 * hook set up by the base class. ShowSetting opens the window and copies every stored value into
 * its labels, dropdowns and sliders. The booleans are shown as "On" or "Off" text.
 */
using UnityEngine;

public class SetViewPresenter : ViewPresenterMono<SetViewPresenter, SetView>
{
    /// <summary>
    /// The base setup finds the view and hooks Execute first, and only then is Instance assigned to
    /// this object.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        Instance = this;
    }

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Sound:
                // The mute flag is flipped first, so the label reads "Off" once sound is muted,
                // and PlayBGM runs after the new value is stored.
                SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                ViewComponent.UpdateSound(SetManager.Instance.SoundMute ? "Off" : "On");
                //修改音乐音效
                SoundManager.Instance.PlayBGM();
                break;
            case ViewEvent.Blur:
                SetManager.Instance.Blur = !SetManager.Instance.Blur;
                ViewComponent.UpdateBlur(SetManager.Instance.Blur ? "On" : "Off");
                break;
            case ViewEvent.CameraChange:
                // The payload o must be a boxed int here and a boxed float for the volume cases,
                // or the unboxing cast throws.
                SetManager.Instance.CameraType = (int)o;
                break;
            case ViewEvent.ControlChange:
                SetManager.Instance.ControlType = (int)o;
                break;
             case ViewEvent.MusicVolueChange:
                SetManager.Instance.MusicVolume = (float)o;
                break;
            case ViewEvent.SoundVolueChange:
                SetManager.Instance.SoundVolume = (float)o;
                break;
        }
    }

    public void ShowSetting()
    {
        ViewComponent.ShowSetWindow();
        ViewComponent.UpdateSound(SetManager.Instance.SoundMute ? "Off" : "On");
        ViewComponent.UpdateBlur(SetManager.Instance.Blur ? "On" : "Off");
        ViewComponent.dropCamera.value = SetManager.Instance.CameraType;
        ViewComponent.dropControl.value = SetManager.Instance.ControlType;
        ViewComponent.musicSlider.value = SetManager.Instance.MusicVolume;
        ViewComponent.soundSlider.value = SetManager.Instance.SoundVolume;
    }
}
