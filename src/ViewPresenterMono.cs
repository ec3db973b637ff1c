/*
 * Base for presenters that share a GameObject with their view. Awake finds the view and sets
 * Instance, then InitPanel subscribes Execute to the view's OnSendMessage. An override of
 * InitPanel must call base, or Execute never receives events.
 */
using UnityEngine;

public class ViewPresenterMono<T,T2>: MonoBehaviour where T2:ViewMono
{
    /// <summary>
    /// This field is static per closed generic type, so each presenter class has its own.
    /// </summary>
    public static T Instance;
    public T2 ViewComponent;

    protected virtual void Awake()
    {
        ViewComponent = gameObject.GetComponent<T2>();
        Instance = GetComponent<T>();
        InitPanel();
    }

    protected virtual void Execute(ViewEvent ve, object o)
    {
       
    }

    protected virtual void InitPanel()
    {
        ViewComponent.OnSendMessage += Execute;
    }

    public virtual void ShowPanel()
    {
        ViewComponent.ShowPanel();
    }

    public virtual void HidePanel()
    {
        ViewComponent.HidePanel();
    }
}
