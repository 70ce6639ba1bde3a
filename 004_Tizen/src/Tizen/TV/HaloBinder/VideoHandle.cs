/*
 * Video actor that forwards native playback signals (play completed, prepare completed, play
 * started) and buffer progress as managed events. Callers connect a signal by its name string
 * through AddToNative or AddToBufferUpdateCallbackToNative, which store the returned id in a
 * per-signal field. RemoveFromNative maps the name back to that id to disconnect it. Each native
 * callback relays to its event only when the event has subscribers, and release disconnects every
 * nonzero id and then drops the delegates.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    class VideoHandle : ActorHandle
    {
        internal event NativeVideoPlayCallback NativePlayCompleted;
        internal event NativeVideoPlayCallback NativePlayPrepareCompleted;
        internal event NativeVideoPlayCallback NativePlayStarted;
        internal event NativeVideoBufferUpdateCallback NativeBufferUpdate;

        /// <summary>
        /// There is one id per signal; registering the same name again overwrites the id, so only
        /// the newest connection is tracked.
        /// </summary>
        private uint nativePlayCompletedId = 0;
        private uint nativePlayPrepId = 0;
        private uint nativePlayStartedId = 0;
        private uint nativeBufferUpdateId = 0;

		/// <summary>
		/// Created once in the constructor and kept in fields, so native code calls a live delegate
		/// for as long as it is connected.
		/// </summary>
		private NativeVideoPlayCallback nativePlayCompleted = null;
		private NativeVideoPlayCallback nativePlayPreparedCompleted = null;
		private NativeVideoPlayCallback nativePlayStarted = null;
		private NativeVideoBufferUpdateCallback nativeVideoBufferUpdate = null;

		internal VideoHandle (IntPtr cPtr) : base (cPtr)
		{
			nativePlayCompleted = new NativeVideoPlayCallback (NativeVideoPlayCompleted);
			nativePlayPreparedCompleted = new NativeVideoPlayCallback (NativeVideoPlayPrepareCompleted);
			nativePlayStarted = new NativeVideoPlayCallback (NativeVideoPlayStarted);
			nativeVideoBufferUpdate = new NativeVideoBufferUpdateCallback (NativeVideoBufferUpdate);
		}

        internal uint RegisterSignal(string eventName, NativeVideoPlayCallback nativeCallback, IntPtr data)
        {
            // data is handed to native code together with the callback as the connection's user
            // data.
            return VideoInterop.native_video_play_signal(this, eventName, nativeCallback, data, IntPtr.Zero, IntPtr.Zero);
        }

        internal void AddToNative(string eventName, IntPtr data)
        {
            // Names are compared exactly. Any other name connects nothing and leaves every id
            // unchanged, and buffer updates go through their own method because that callback also
            // takes a percentage.
            if (eventName.Equals("video_play_completed"))
            {
                nativePlayCompletedId = RegisterSignal(eventName, nativePlayCompleted, data);
            }
            else if (eventName.Equals("video_prepare_completed"))
            {
                nativePlayPrepId = RegisterSignal(eventName, nativePlayPreparedCompleted, data);
            }
            else if (eventName.Equals("video_play_started"))
            {
                nativePlayStartedId = RegisterSignal(eventName, nativePlayStarted, data);
            }
        }

        internal void AddToBufferUpdateCallbackToNative(string eventName, IntPtr data)
        {
            // eventName is not checked here: the given name is connected with the buffer update
            // callback, and its id replaces nativeBufferUpdateId.
            nativeBufferUpdateId = VideoInterop.native_video_buffer_update_signal(this, eventName, nativeVideoBufferUpdate, data, IntPtr.Zero, IntPtr.Zero);
        }

        internal void RemoveFromNative(string eventName)
        {
            // A name that matches none of the four leaves id at 0, and that 0 is still passed to
            // the disconnect call.
            uint id = 0;
            if(eventName.Equals("video_play_completed"))
            {
                id = nativePlayCompletedId;
                nativePlayCompletedId = 0;
            }
            else if (eventName.Equals("video_prepare_completed"))
            {
                id = nativePlayPrepId;
                nativePlayPrepId = 0;
            }
            else if (eventName.Equals("video_play_started"))
            {
                id = nativePlayStartedId;
                nativePlayStartedId = 0;
            }
            else if (eventName.Equals("video_buffer_update"))
            {
                id = nativeBufferUpdateId;
                nativeBufferUpdateId = 0;
            }
            GlibInterop.native_g_signal_handler_disconnect(this, id);
        }

        internal void NativeVideoPlayCompleted(IntPtr data)
        {
            if (NativePlayCompleted != null)
                NativePlayCompleted(data);
        }

        internal void NativeVideoPlayPrepareCompleted(IntPtr data)
        {
            if (NativePlayPrepareCompleted != null)
                NativePlayPrepareCompleted(data);
        }

        internal void NativeVideoPlayStarted(IntPtr data)
        {
            if (NativePlayStarted != null)
                NativePlayStarted(data);
        }

        /// <summary>
        /// percentage is passed through unchanged from the native signal.
        /// </summary>
        internal void NativeVideoBufferUpdate(IntPtr data, int percentage)
        {
            if (NativeBufferUpdate != null)
                NativeBufferUpdate(data, percentage);
        }

        protected override bool ReleaseHandle()
        {
            // The ids are unsigned, so > 0 means nonzero, and zero marks a signal that was never
            // connected.
            if(nativePlayCompletedId > 0)
                GlibInterop.native_g_signal_handler_disconnect(handle, nativePlayCompletedId);
            if (nativePlayPrepId > 0)
                GlibInterop.native_g_signal_handler_disconnect(handle, nativePlayPrepId);
            if (nativePlayStartedId > 0)
	            GlibInterop.native_g_signal_handler_disconnect(handle, nativePlayStartedId);
            if (nativeBufferUpdateId > 0)
                GlibInterop.native_g_signal_handler_disconnect(handle, nativeBufferUpdateId);

			// The delegates are dropped only after every signal that uses them has been
			// disconnected.
			nativePlayCompleted = null;
			nativePlayPreparedCompleted = null;
			nativePlayStarted = null;
			nativeVideoBufferUpdate = null;

			base.ReleaseHandle();
            return true;
        }               
    }
}
