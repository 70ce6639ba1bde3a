/*
 * Subscribes to native video color picking for a screen rectangle and raises ColorPicked with each
 * red, green and blue triple it reports. Start copies the ColorpickInfo block, which holds the
 * rectangle and the callback delegate, into unmanaged memory and subscribes it, keeping the
 * returned id. Stop and Dispose unsubscribe that id and free the block. Every public member except
 * Dispose must run on the main thread.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
    public delegate void ColorReceivedEventHandler (int red, int gree, int blue);
    public class VideoColorPick : IDisposable
    {
        /// <summary>
        /// Sequential layout makes StructureToPtr write the fields in declaration order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class ColorpickInfo {
            public UaRect rect;
            public IntPtr cb_data;
            /// <summary>
            /// The info object is a field of this instance, which keeps this delegate reachable
            /// while a subscription is active.
            /// </summary>
            public NativeColorpickCallback nativeCallback;
        }

        private ColorpickInfo info = null;
        private event ColorReceivedEventHandler colorPicked;
        private bool disposed = false;
        /// <summary>
        /// A value of -1 means there is no active subscription.
        /// </summary>
        private int id = -1;
        private bool stopped = true;
        private IntPtr pnt;
        public VideoColorPick()
        {
            info = new ColorpickInfo();
            info.cb_data = IntPtr.Zero;
            // Defaults to a 1920 by 1080 rectangle at the origin.
            info.rect.x = 0; info.rect.y = 0; info.rect.w = 1920; info.rect.h = 1080;
            info.nativeCallback = new NativeColorpickCallback(NativeColorPickCallbackFunction);
        }

        ~VideoColorPick()
        {
            Dispose (false);
        }

        public void Dispose ()
        {
            Dispose (true);
            GC.SuppressFinalize (this);
        }

        public void Dispose (bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // Unsubscribes with whatever id holds, which is -1 if Start never ran, and frees any
            // block still allocated.
            UtilInterop.native_videocolorpick_unsubscribe (id);
            if (pnt != IntPtr.Zero) { Marshal.FreeHGlobal (pnt); pnt = IntPtr.Zero; }
            disposed = true;
        }

        public UaRect Rect
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                return info.rect;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                // The info block is copied to unmanaged memory only in Start, so a new Rect
                // reaches a running subscription only after Stop and Start.
                info.rect = value;
            }
        }

        public void Start()
        {
            MainThread.Instance.ThrowIfNotCurrent ();
            ThrowIfDisposed();

            // Returns silently when already running or when no handler is subscribed, so subscribe
            // to ColorPicked before calling Start.
            if (false == stopped || null == colorPicked)
            {
                return;
            }

            try
            {
                pnt = Marshal.AllocHGlobal (Marshal.SizeOf (info));
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to Allocate Memory:" + ex.Message);
            }

            try
            {
                // fDeleteOld is false because pnt was just allocated and holds nothing to release.
                Marshal.StructureToPtr (info, pnt, false);
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to Marshal:" + ex.Message);
            }

            id = UtilInterop.native_videocolorpick_subscribe (pnt);
            stopped = false;
        }

        public bool Stop()
        {
            MainThread.Instance.ThrowIfNotCurrent ();
            ThrowIfDisposed();
            // Returns false when nothing is running, and true once it has unsubscribed and freed
            // the block.
            if (0 > id || true == stopped)
            {
                return false;
            }

            UtilInterop.native_videocolorpick_unsubscribe (id); id = -1;
            if (pnt != IntPtr.Zero) { Marshal.FreeHGlobal (pnt); pnt = IntPtr.Zero; }
            stopped = true;
            return true;
        }

        public event ColorReceivedEventHandler ColorPicked
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                colorPicked += value;
            }
            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                colorPicked -= value;
            }
        }

        /// <summary>
        /// The status value is only logged; handlers receive just the three color components.
        /// </summary>
        private void NativeColorPickCallbackFunction(IntPtr data, int red, int green, int blue, int status)
        {
            DebugLogger.Log(string.Format("Red:{0}, Green:{1}, Blue:{2}, Status:{3}", red, green, blue, status), "HALO#", DebugLogger.LogLevel.LOG_DEBUG);
            if (colorPicked == null)
            {
                return;
            }

            colorPicked(red, green, blue);
        }

        private void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new InvalidOperationException("Call made to an already Disposed instance");
            }
        }
    }
}
