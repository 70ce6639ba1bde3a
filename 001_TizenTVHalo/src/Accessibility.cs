// Text-to-speech and the accessibility settings, over AccessibilityInterop.
using System;
using System.Text;
namespace Tizen.TV.Halo
{
    public class TTS
    {
        public enum PlayMode { StopAndGo }
        /// <summary>
        /// The instance is created on the first read of Instance and then reused, so the native
        /// engine is created and prepared once per process.
        /// </summary>
        private static TTS instance;
        /// <summary>
        /// The native TTS handle, filled by native_tts_create through ref; every later native call
        /// passes it back.
        /// </summary>
        private IntPtr handle;
        public static TTS Instance { get { return instance ?? (instance = new TTS()); } }
        /// <summary>
        /// The constructor creates the engine and then prepares it, so the handle is prepared
        /// before Play can reach it.
        /// </summary>
        private TTS() { AccessibilityInterop.native_tts_create(ref handle); AccessibilityInterop.native_tts_prepare(handle); }
        public void Play(string text, PlayMode mode)
        {
            int uttid = 0;
            // Stopping first makes each Play replace whatever is still being spoken instead of
            // queueing after it.
            AccessibilityInterop.native_tts_stop(handle);
            // The text gets a trailing "\0" so the native side receives a NUL-terminated UTF-8
            // byte string; the second argument is an empty NUL-terminated string.
            AccessibilityInterop.native_tts_add_text(handle, Encoding.UTF8.GetBytes(text + "\0"), Encoding.UTF8.GetBytes("\0"), 0, 0, ref uttid);
            AccessibilityInterop.native_tts_play(handle);
        }
        internal static bool VconfBool(string key)
        {
            int value = 0;
            // True only when the native read returns 0 and the stored value is nonzero; a failed
            // read gives false rather than an exception.
            return AccessibilityInterop.native_vconf_get_bool(Encoding.UTF8.GetBytes(key + "\0"), ref value) == 0 && value != 0;
        }
    }

    public class Enlarge
    {
        public static Enlarge Instance { get; } = new Enlarge();
        /// <summary>
        /// The setting is read again on every get; nothing is cached.
        /// </summary>
        public bool StateEnlargeEnabled { get { return TTS.VconfBool("db/menu/system/accessibility/enlarge"); } }
    }

    public class HighContrast
    {
        public static HighContrast Instance { get; } = new HighContrast();
        public bool StateHighContrastEnabled { get { return TTS.VconfBool("db/menu/system/accessibility/highcontrast"); } }
    }

    public class WeakEventManager
    {
        /// <summary>
        /// Each entry pairs a weakly held target (null for a static method) with its MethodInfo, so
        /// the delegate is rebuilt when raised and a subscription doesn't keep the subscriber
        /// alive.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<(WeakReference<object> Target, System.Reflection.MethodInfo Method)>> handlers =
            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<(WeakReference<object> Target, System.Reflection.MethodInfo Method)>>();
        public void AddEventHandler(string name, EventHandler handler)
        {
            if (!handlers.TryGetValue(name, out var list)) handlers[name] = list = new System.Collections.Generic.List<(WeakReference<object> Target, System.Reflection.MethodInfo Method)>();
            // Duplicates are kept, so adding the same handler twice makes it run twice per raise.
            list.Add((handler.Target == null ? null : new WeakReference<object>(handler.Target), handler.Method));
        }
        public void RemoveEventHandler(string name, EventHandler handler)
        {
            // Drops every entry matching both target and method, and also prunes any entry whose
            // target has been collected.
            if (handlers.TryGetValue(name, out var list)) list.RemoveAll(w => !Live(w, out var t) || t == handler.Target && w.Method == handler.Method);
        }
        public void HandleEvent(object sender, EventArgs args, string name)
        {
            if (!handlers.TryGetValue(name, out var list)) return;
            // Iterates a snapshot, so handlers that add or remove handlers during the call don't
            // disturb the loop; collected entries are skipped here but not removed.
            foreach (var w in list.ToArray()) if (Live(w, out var t)) ((EventHandler)w.Method.CreateDelegate(typeof(EventHandler), t))(sender, args);
        }
        // A handler lives as long as its target; a static one (no target) always.
        private static bool Live((WeakReference<object> Target, System.Reflection.MethodInfo Method) w, out object target)
        {
            // The out value must be set on every path; static entries leave it null, which
            // CreateDelegate takes for a static method.
            target = null;
            return w.Target == null || w.Target.TryGetTarget(out target);
        }
    }
}
