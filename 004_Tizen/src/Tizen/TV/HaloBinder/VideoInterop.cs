/*
 * Declares P/Invoke bindings for a native Clutter video object: creation with or without a
 * controller type, geometry and visibility, source URI, playback control, state, position and
 * duration queries, audio enabling, and two signal hookups. Creation returns a raw IntPtr, while
 * every other call takes the object as a BaseHandle, so the pointer has to be wrapped before the
 * object is configured. Most queries hand results back through out parameters instead of return
 * values.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
    
    internal class VideoInterop
    {
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_new", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr native_video_new();

        /// <summary>
        /// The controller type enum is passed as its underlying integer value;
        /// native_video_type_set can change it after creation.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_new_with_type", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr native_video_new_with_type(VideoControllerType type);
        
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_type_set", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_video_type_set (BaseHandle video, VideoControllerType type);

        /// <summary>
        /// Position and size go across as four floats in x, y, width, height order.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_geometry_set", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_video_geometry_set (BaseHandle video, float x, float y, float width, float height);
        
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_show", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_video_show (BaseHandle video);
        
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_hide", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_video_hide (BaseHandle video);
        
        /// <summary>
        /// The URI string is copied into native memory for the duration of the call only.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_uri_set", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_video_uri_set (BaseHandle video, string url);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_play_set", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_video_play_set (BaseHandle video);
        
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_stop_set", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_video_stop_set (BaseHandle video);
        
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_pause_set", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_video_pause_set (BaseHandle video);
        
        /// <summary>
        /// The state comes back only through the out parameter, as an enum value written by the
        /// native side.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_player_state_get", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_video_player_state_get (BaseHandle video, out VideoPlayerState player_state);
        
        /// <summary>
        /// The position is in milliseconds as an unsigned value, so negative offsets cannot be
        /// expressed.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_seek_bar_position_set", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_video_seek_bar_position_set (BaseHandle video, uint msec);
        
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_seek_bar_position_get", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_video_seek_bar_position_get (BaseHandle video, out uint msec);
        
        /// <summary>
        /// Position set as an unsigned percentage rather than a time.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_object_position_ratio_set", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_video_object_position_ratio_set (BaseHandle video, uint percentage);
        
        /// <summary>
        /// Unlike the other getters, this returns an int alongside the out percentage.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_object_position_ratio_get", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_video_object_position_ratio_get (BaseHandle video, out uint percentage);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_object_duration_get", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_video_object_duration_get (BaseHandle video, out uint duration);
        
        /// <summary>
        /// Returns a boolean result from the native call in addition to taking the enable flag.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_video_enable_audio_set", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_video_enable_audio_set(BaseHandle video, bool enabled);

        /// <summary>
        /// Connects a managed callback to a named signal on the video object and returns a handler
        /// id. The delegate must stay referenced from managed code while connected, since the
        /// marshaler does not keep it alive.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_glib_signal_connect_data", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint native_video_play_signal(BaseHandle video, string p, NativeVideoPlayCallback frameCallback, IntPtr data, IntPtr destroy_data, IntPtr connect_flag);

        /// <summary>
        /// Same connect entry point as the play binding, declared again to carry the buffer-update
        /// delegate type.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_glib_signal_connect_data", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint native_video_buffer_update_signal(BaseHandle video, string p, NativeVideoBufferUpdateCallback frameCallback, IntPtr data, IntPtr destroy_data, IntPtr connect_flag);

    }
}
