/*
 * Base for widgets: every enable calls the subclass's OnWidgetEnable, and subclasses also supply
 * show, hide and setup.
 */
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
    public abstract void Show();

    public abstract void Show(EngineEvent onShow);

    public abstract void Hide();

    public abstract void Initialize();

    private void OnEnable()
    {
        OnWidgetEnable();
    }

    public abstract void OnWidgetEnable();
}
