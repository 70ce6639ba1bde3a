/*
 * Bridges a native animation's frame, stopped and interpolation callbacks to managed delegates.
 * The constructor builds one native delegate per callback and keeps each in a field, so it stays
 * alive while native code holds its pointer. The Add methods connect these delegates to signals
 * and store the returned ids, which the Remove methods and ReleaseHandle use to disconnect. Each
 * bridge method forwards to the matching public delegate field, which the caller sets.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    internal class AnimationHandle : BaseHandle
    {
        /// <summary>
        /// Signal connection ids returned by the Add methods; each stays zero until its Add method
        /// runs.
        /// </summary>
        private uint nativeTickEventId = 0;
        private uint nativeFinishedEventId = 0;
        private readonly NativeAnimationFrameCallback nativeTickCallback = null;
        private readonly NativeAnimationCallback nativeCompleteCallback = null;
        private readonly NativeInterpolatorCallback nativeInterpolatorCallback = null;

        /// <summary>
        /// Set by the owning code; the tick and finish bridge methods below do nothing when their
        /// delegate is null.
        /// </summary>
        internal AnimationFrameCallback NativeTick;
        internal AnimationCompleteCallback NativeFinished;
        internal AnimationInterpolatorCallback NativeInterpolator;

        public AnimationHandle(IntPtr cPtr) : base(cPtr)
        {
            nativeTickCallback = new NativeAnimationFrameCallback(NativeFrameCallback);
            nativeCompleteCallback = new NativeAnimationCallback(NativeCompleteCallback);
            nativeInterpolatorCallback = new NativeInterpolatorCallback(NativeInterpolatorCallback);
        }


        internal void AddNativeTickSignal()
        {
            // Connects to the native new-frame signal; each frame arrives in NativeFrameCallback
            // with a millisecond value that is forwarded to NativeTick.
            nativeTickEventId = AnimationInterop.native_animation_signal_tick(this, "new-frame", nativeTickCallback, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        }

        internal void AddNativeInterpolatorSignal()
        {
            AnimationInterop.native_timeline_set_interpolator(this, nativeInterpolatorCallback, IntPtr.Zero, IntPtr.Zero);
        }

        internal void RemoveNativeTickSignal()
        {
            GlibInterop.native_g_signal_handler_disconnect(this, nativeTickEventId);
        }

        internal void AddNativeFinishSignal()
        {
            nativeFinishedEventId = AnimationInterop.native_animation_signal(this, "stopped", nativeCompleteCallback, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        }

        internal void RemoveNativeFinishSignal()
        {
            GlibInterop.native_g_signal_handler_disconnect(this, nativeFinishedEventId);
        }

        private void NativeCompleteCallback(IntPtr animation, bool finished)
        {
            if (NativeFinished == null)
            {
                return;
            }
            NativeFinished(finished);
        }

        private double NativeInterpolatorCallback(IntPtr animation, double elapsed, double paramDuration)
        {
            return (double)NativeInterpolator?.Invoke(elapsed, paramDuration);
        }

        /// <summary>
        /// Native tick callback registered with Animation
        /// </summary>
        /// <param name="transition"></param>
        /// <param name="msec"></param>
        /// <param name="data"></param>
        private void NativeFrameCallback(IntPtr transition, int msec, IntPtr data)
        {
            if (NativeTick == null)
            {
                return;
            }
            NativeTick(msec);
        }

        protected override bool ReleaseHandle()
        {
            // Disconnects both signals before the final unref so native code stops calling into
            // this object.
            GlibInterop.native_g_signal_handler_disconnect(handle, nativeFinishedEventId);
            GlibInterop.native_g_signal_handler_disconnect(handle, nativeTickEventId);

            GlibInterop.native_g_object_unref(handle);

            base.ReleaseHandle();

            return true;
        }
    }
}
