/*
 * The race screen's view. It adds its presenter on Awake and turns btnPause into a Pause event. It
 * reports presses and releases of the left, right, brake, full and camera images as events
 * carrying true or false.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class GameView : ViewMono, IPointerDownHandler, IPointerUpHandler
{
    protected override void Awake()
    {
        base.Awake();
        gameObject.AddComponent<GameViewPresenter>();
    }

    protected override bool HandButton(GameObject btn)
    {
        if (base.HandButton(btn))
        {
            return true;
        }
        switch (btn.name)
        {
            case "btnPause":
                OnSendMessage(ViewEvent.Pause, null);
                break;
        }
        // Returns true for every button, so unmatched names end here.
        return true;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // pointerEnter is the control that was pressed; the press reaches this view because
        // Host.Point walks up from that control to the first parent with a handler.
        SendPointer(eventData.pointerEnter.name, true);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        SendPointer(eventData.pointerEnter.name, false);
    }

    /// <summary>
    /// Sends the control under the pointer with true on press and false on release.
    /// </summary>
    private void SendPointer(string name, bool down)
    {
        switch (name)
        {
            case "imgLeft":
                OnSendMessage(ViewEvent.Left, down);
                break;
            case "imgRight":
                OnSendMessage(ViewEvent.Right, down);
                break;
            case "imgBrake":
                OnSendMessage(ViewEvent.Brake, down);
                break;
            case "imgFull":
                OnSendMessage(ViewEvent.Full, down);
                break;
            case "imgCamera":
                OnSendMessage(ViewEvent.CameraChange, down);
                break;
        }
    }
}
