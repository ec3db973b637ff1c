using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of every screen: ui is the panel that ShowPanel and HidePanel switch, while the view's own
/// object stays active. Buttons, texts and images under the view are found by object name.
/// </summary>
public class ViewMono : MonoBehaviour
{
    public GameObject ui;
    public Action<ViewEvent, object> OnSendMessage;

    protected Dictionary<string, Button> ButtonDict = new Dictionary<string, Button>();
    protected Dictionary<string, Text> TextDict = new Dictionary<string, Text>();
    protected Dictionary<string, Image> ImgDict = new Dictionary<string, Image>();

    protected virtual void Awake()
    {
        foreach (Button button in GetComponentsInChildren<Button>(true))
        {
            ButtonDict[button.name] = button;
            button.onClick.AddListener(delegate () { HandButton(button.gameObject); });
        }
        foreach (Text text in GetComponentsInChildren<Text>(true))
        {
            TextDict[text.name] = text;
        }
        foreach (Image img in GetComponentsInChildren<Image>(true))
        {
            ImgDict[img.name] = img;
        }
    }

    /// <summary>
    /// No button is common to all views, so the base handles none.
    /// </summary>
    protected virtual bool HandButton(GameObject btn)
    {
        return false;
    }

    public virtual void ShowPanel()
    {
        ui.SetActive(true);
    }

    public virtual void HidePanel()
    {
        ui.SetActive(false);
    }
}
