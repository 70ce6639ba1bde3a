using System;
using Tizen.TV.Halo;
using AppManager = Tizen.TV.HaloBinder.AppManager;
using KeyCode = Tizen.TV.HaloBinder.KeyCode;

namespace Tizen.TV.Tests.HaloPart
{
    // Widget tests run on the binder thread with Halo initialised (006 style) and the stage created.
    static class WidgetStage
    {
        public static void Run(Action<Layer> body) => BinderThread.Run(() => body(HaloTests.Screen()));

        // The platform's key stroke on the focused actor: press and release.
        public static void Key(params KeyCode[] keys)
        {
            foreach (KeyCode k in keys)
                HaloTests.Press((uint)k);
        }

        // Runs the main loop (animations to their end) without replaying the lifecycle an app left on AppManager.
        public static void Loop()
        {
            AppManager app = AppManager.Instance;
            var (init, reset, terminate) = (app.Init, app.Reset, app.Terminate);
            app.Init = null; app.Reset = null; app.Terminate = null;
            BinderThread.Loop();
            (app.Init, app.Reset, app.Terminate) = (init, reset, terminate);
        }

        public static T Focused<T>(Layer layer, T view) where T : View
        {
            layer.Add(view);
            view.SetFocus();
            return view;
        }
    }
}
