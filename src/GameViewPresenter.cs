/*
 * Turns in-race buttons into input. Steering and brake events carry a pressed flag that is written
 * straight into InputSystem, while Pause, Full and CameraChange switch panels or call GameMgr.
 */
using UnityEngine;

public class GameViewPresenter : ViewPresenterMono<GameViewPresenter, GameView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Left:
                UseLeftController((bool)o);
                break;
            case ViewEvent.Right:
                UseRightController((bool)o);
                break;
            case ViewEvent.Brake:
                SetBrakeState((bool)o);
                break;
            case ViewEvent.Pause:
                HidePanel();
                ViewPresenterMono<PauseViewPresenter, PauseView>.Instance.ShowPanel();
                SoundManager.Instance.PlayAudio("click");
                break;
            case ViewEvent.Full:
                UseFull((bool)o);
                break;
            case ViewEvent.CameraChange:
                // Only a true payload switches the camera, but the click plays for both true and
                // false.
                if ((bool)o)
                {
                    GameMgr.Instance.SetCamera();
                }
                SoundManager.Instance.PlayAudio("click");
                break;
        }
    }
    private void UseFull(bool flag)
    {
        if (flag)
        {
            GameMgr.Instance.UseFull();
        }
    }
    /// <summary>
    /// 开启右转
    /// </summary>
    /// <param name="flag"></param>
    private void UseRightController(bool flag)
    {
        // The flag keeps its value until the next Right event writes it again.
        InputSystem.inputSystem.right = flag;
    }
    /// <summary>
    /// 开启左转
    /// </summary>
    /// <param name="flag"></param>
    private void UseLeftController(bool flag)
    {
        InputSystem.inputSystem.left = flag;
    }
    /// <summary>
    /// 是否开启刹车
    /// </summary>
    /// <param name="flag"></param>
    public void SetBrakeState(bool flag)
    {
        InputSystem.inputSystem.Brake(flag);
    }

    public override void ShowPanel()
    {
        base.ShowPanel();
        GameMgr.Instance.GameState = GameState.PLAY;
        // Restores normal time flow each time the race view is shown, including when ResumeGame
        // returns from the pause panel.
        Time.timeScale = 1;
    }

}
