/*
 * The settings window. SettingsView handles sound, blur, dropdowns and sliders first, btnClose
 * hides the panel, and Awake attaches the presenter.
 */
using UnityEngine;

public class SetView : SettingsView
{
    protected override void Awake()
    {
        base.Awake();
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
            case "btnClose":
                HidePanel();
                break;
        }
        return true;
    }

    public void ShowSetWindow()
    {
        ShowPanel();
    }
}
