/*
 * Drives the share panel: it keeps its view once setup has run and sends the two game events to
 * download pages.
 */
using System;


public class ShareViewPresenter : ViewPresenterMono<ShareViewPresenter, ShareView>
{
    private ShareView shareView;
    protected override void InitPanel()
    {
        base.InitPanel();
        shareView = ViewComponent;
    }

    //显示分享界面,并对更多游戏图标进行显示
    public void ShowPanelAndMore()
    {
        ShowPanel();
        shareView.HideYesNo();
    }

    protected override void Execute(ViewEvent ve, object o)
    {

        switch (ve)
        {
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.fast.racer.cars");
				break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.highway.fast.race.car");
				break;
            default:
                // Any event other than Game1 or Game2 throws here, so the click sound below never
                // plays for it.
                throw new ArgumentOutOfRangeException();
		}

		SoundManager.Instance.PlayAudio("click");
	}
}
