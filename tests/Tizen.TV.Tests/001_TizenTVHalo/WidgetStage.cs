using System;
using System.Runtime.InteropServices;
using Tizen.TV.Halo;
using AppManager = Tizen.TV.HaloBinder.AppManager;
using KeyCode = Tizen.TV.HaloBinder.KeyCode;

namespace Tizen.TV.Tests.HaloPart
{
    // Widget tests run on the binder thread with Halo initialised (006 style) and the stage created.
    static class WidgetStage
    {
        [DllImport("libtvstandin.so")] static extern int standin_clutter_key(uint keysym, bool press);

        public static void Run(Action<Layer> body) => BinderThread.Run(() =>
        {
            if (Style.Instance == null)
                global::Tizen.TV.Halo.Halo.Initialize();
            Stage.Instance.Create(new Size(1920, 1080));
            body(Stage.Instance.GetDefaultLayer());
        });

        // The platform's key stroke on the focused actor: press and release.
        public static void Key(params KeyCode[] keys)
        {
            foreach (KeyCode k in keys)
            {
                standin_clutter_key((uint)k, true);
                standin_clutter_key((uint)k, false);
            }
        }

        // Runs the main loop (animations to their end); a lifecycle Terminate there may have disabled focus.
        public static void Loop()
        {
            BinderThread.Loop();
        }

        public static T Focused<T>(Layer layer, T view) where T : View
        {
            layer.Add(view);
            view.SetFocus();
            return view;
        }
    }
}
