/*
 * Declares the native entry points used for accessibility output. One group binds a feedback
 * library for initializing, playing patterns and releasing it. The other binds a text-to-speech
 * library plus two settings readers. Every binding uses the C calling convention and returns the
 * native int result, so callers must check that code themselves. A speech handle comes from the
 * create call and is then passed to each later speech call until it is destroyed.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.Halo
{
    internal class AccessibilityInterop
    {
        #region FEEDBACK API

        /// <summary>
        /// Feedback calls resolve against the library named in LibraryFeedback, so that constant
        /// must match the file present on the device.
        /// </summary>
        [DllImport(LibraryFeedback.name, EntryPoint = "feedback_initialize", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_feedback_initialize();

        [DllImport(LibraryFeedback.name, EntryPoint = "feedback_deinitialize", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_feedback_deinitialize();

        [DllImport(LibraryFeedback.name, EntryPoint = "feedback_play", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_feedback_play(int pattern);

        #endregion FEEDBACK API

        #region TTS API

        /// <summary>
        /// The handle is passed by ref so the native side can write the new instance into it; that
        /// same value must later reach native_tts_destroy.
        /// </summary>
        [DllImport(LibraryTts.name, EntryPoint = "tts_create", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_tts_create(ref IntPtr handle);

        [DllImport(LibraryTts.name, EntryPoint = "tts_destroy", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_tts_destroy(IntPtr handle);

        [DllImport(LibraryTts.name, EntryPoint = "tts_play", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_tts_play(IntPtr handle);

        [DllImport(LibraryTts.name, EntryPoint = "tts_stop", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_tts_stop(IntPtr handle);

        [DllImport(LibraryTts.name, EntryPoint = "tts_prepare", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_tts_prepare(IntPtr handle);

        [DllImport(LibraryTts.name, EntryPoint = "tts_set_mode", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_tts_set_mode(IntPtr handle, int mode);

        /// <summary>
        /// Text and language arrive as byte arrays, so the caller does the string encoding; uttid
        /// is passed by ref and receives the id the native side assigns to this utterance.
        /// </summary>
        [DllImport(LibraryTts.name, EntryPoint = "tts_add_text", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_tts_add_text(IntPtr handle, byte[] text, byte[] language,
                                                     int voiceType, int speed, ref int uttid);

        /// <summary>
        /// Both settings readers are bound to the speech library name rather than a library of
        /// their own, and they write the value they read into ret.
        /// </summary>
        [DllImport(LibraryTts.name, EntryPoint = "vconf_get_bool", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_vconf_get_bool(byte[] key, ref int ret);

        [DllImport(LibraryTts.name, EntryPoint = "vconf_get_int", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_vconf_get_int(byte[] key, ref int ret);

        #endregion TTS API
    }
}
