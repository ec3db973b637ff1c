/// <summary>
/// Shows a tip by hiding the panel, animating it, setting the text, then showing it again.
/// </summary>
public class TipViewPresenter:ViewPresenterMono<TipViewPresenter,TipView>
{
    public void UpdateTipMessage(string message)
    {
        HidePanel();

        UIAnimation.Instance.TipViewAni(ViewComponent.ui);

        ViewComponent.UpdateTipMess(message);

        ShowPanel();
    }
}
