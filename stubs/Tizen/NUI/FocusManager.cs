// Stand-in for the platform UI framework's focus, input-panel and event loop (Tizen.NUI); PlatformStandIn lets a test play the platform.
using System;
using Tizen.NUI.BaseComponents;

namespace Tizen.NUI
{
    public partial class FocusManager
    {
        public static FocusManager Instance { get; } = new FocusManager();
        private View current;

        public View GetCurrentFocusView() => current;

        public bool SetCurrentFocusView(View view)
        {
            if (view == null || !view.Focusable) return false;
            if (view == current) return true;
            View old = current;
            current = view;
            old?.RaiseFocus(false);
            view.RaiseFocus(true);
            return true;
        }
    }

    public partial class ImfManager : BaseHandle
    {
        private static readonly ImfManager instance = new ImfManager();
        public static ImfManager Get() => instance;
        public bool Active { get; private set; }
        public bool InputPanelShown { get; private set; }
        public bool AutoInputPanel { get; private set; } = true;
        public void Activate() => Active = true;
        public void Deactivate() => Active = false;
        public void ShowInputPanel() => InputPanelShown = true;
        public void HideInputPanel() => InputPanelShown = false;
        public void AutoEnableInputPanel(bool enabled) => AutoInputPanel = enabled;
    }

    public static class PlatformStandIn
    {
        // Lays out a tree: every view in it gets OnRelayoutEvent.
        public static void Relayout(View root) => root.RaiseRelayout();

        // A remote-control key press: goes to the focused view, then up its parents until one consumes it.
        public static bool PressKey(string keyName, Key.StateType state = Key.StateType.Down)
        {
            Key key = new Key { KeyPressedName = keyName, State = state };
            for (View v = FocusManager.Instance.GetCurrentFocusView(); v != null; v = v.Parent)
                if (v.RaiseKey(key)) return true;
            return false;
        }

        // One turn of the main loop: started timers tick.
        public static void RunTimers() => Timer.RunAll();
    }
}
