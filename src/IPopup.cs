/*
 * Popup shown and hidden with completion callbacks, as PopupService drives it.
 */
using System;

public interface IPopup
{
    event Action<IPopup> OnHidden;
    string id { get; }
    void Show(Action onShowComplete);
    void Hide(Action onHideComplete);
}
