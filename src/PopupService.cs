using System;
using System.Collections.Generic;

/// <summary>
/// Popups register themselves by id. Push shows one over whatever is open; Pop hides the one on
/// top. Pop with nothing open still calls back, so callers can chain on it either way.
/// </summary>
public class PopupService {

    readonly Dictionary<string, IPopup> _popups = new Dictionary<string, IPopup>();
    readonly Stack<IPopup> _stack = new Stack<IPopup>();

    public void Register(IPopup popup) {
        _popups[popup.id] = popup;
    }

    public IPopup Push(string id, Action onShown = null) {
        var popup = _popups[id];
        _stack.Push(popup);
        popup.Show(onShown);
        return popup;
    }

    public void Pop(Action onHidden = null) {
        if (_stack.Count == 0) {
            onHidden?.Invoke();
            return;
        }
        _stack.Pop().Hide(onHidden);
    }
}
