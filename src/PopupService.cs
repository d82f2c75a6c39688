using System;
using System.Collections.Generic;

/// <summary>
/// Shows registered popups as a stack: Push shows a popup above the others, Pop hides the top
/// one. The popups below stay as they are.
/// </summary>
public class PopupService
{
    readonly Dictionary<string, IPopup> _popups = new Dictionary<string, IPopup>();
    readonly Stack<IPopup> _stack = new Stack<IPopup>();

    public void Register(IPopup popup)
    {
        _popups[popup.id] = popup;
    }

    public IPopup Push(string id, Action onShowComplete = null)
    {
        var popup = _popups[id];
        _stack.Push(popup);
        popup.Show(onShowComplete);
        return popup;
    }

    /// <summary>
    /// Calls back at once when no popup is shown.
    /// </summary>
    public void Pop(Action onHideComplete = null)
    {
        if (_stack.Count > 0)
            _stack.Pop().Hide(onHideComplete);
        else
            onHideComplete?.Invoke();
    }
}
