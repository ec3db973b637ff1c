/// <summary>
/// A tip panel whose text UpdateTipMess replaces; Awake attaches its presenter.
/// </summary>
public class TipView : ViewMono
{
    protected override void Awake()
    {
        base.Awake();
        gameObject.AddComponent<TipViewPresenter>();
    }

    public void UpdateTipMess(string message)
    {
        TextDict["txtTip"].text = message;
    }
}
