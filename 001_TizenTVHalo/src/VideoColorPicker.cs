/*
 * Wraps the native VideoColorPick so that sampled video colors reach managed code as ColorPicked
 * events.
 */
using System;
using System.Diagnostics;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// Carries one sampled color, with the alpha always set to 255.
    /// </summary>
    public class ColorPickerEventArgs : EventArgs
    {
        public Color ColorValue;

        public ColorPickerEventArgs(int red, int green, int blue)
        {
            ColorValue = new Color(red, green, blue, 255);
        }
    }

    public class VideoColorPicker : IDisposable
    {
        private VideoColorPick colorPickInstance = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool disposed = false;

        public VideoColorPicker()
        {
            colorPickInstance = new VideoColorPick();
        }

        ~VideoColorPicker()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The explicit path also detaches the native handler. Both paths release the native
        /// picker, and repeated calls return early.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (IsDisposed == true)
            {
                return;
            }

            if (disposing)
            {
                colorPickInstance.ColorPicked -= new ColorReceivedEventHandler(OnColorPicked);
            }
            else
            {
            }

            colorPickInstance.Dispose();
            colorPickInstance = null;
            IsDisposed = true;
        }

        public bool IsDisposed
        {
            get { return disposed; }
            private set { disposed = value; }
        }

        /// <summary>
        /// Starting without a ColorPicked subscriber does nothing. The handler is removed before it
        /// is added, so calling Start repeatedly never subscribes it twice.
        /// </summary>
        public void Start()
        {
            if (IsDisposed == true || ColorPicked == null)
            {
                return;
            }
            colorPickInstance.ColorPicked -= new ColorReceivedEventHandler(OnColorPicked);
            colorPickInstance.ColorPicked += new ColorReceivedEventHandler(OnColorPicked);
            colorPickInstance.Start();
        }

        /// <summary>
        /// Detaches the handler before stopping, so no color arrives after Stop.
        /// </summary>
        public void Stop()
        {
            if (IsDisposed == true)
            {
                return;
            }

            colorPickInstance.ColorPicked -= new ColorReceivedEventHandler(OnColorPicked);
            colorPickInstance.Stop();
        }

        /// <summary>
        /// Converts between the managed Rect and the native UaRect field by field. It reads as null
        /// after disposal.
        /// </summary>
        public Rect PickingArea
        {
            get
            {
                if (IsDisposed)
                {
                    return null;
                }

                return new Rect(colorPickInstance.Rect.x, colorPickInstance.Rect.y, colorPickInstance.Rect.w, colorPickInstance.Rect.h);

            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }

                UaRect rect;
                rect.x = value.X;
                rect.y = value.Y;
                rect.w = value.W;
                rect.h = value.H;
                colorPickInstance.Rect = rect;
            }
        }

        public event EventHandler<ColorPickerEventArgs> ColorPicked;

        /// <summary>
        /// Forwards the native RGB values as a ColorPickerEventArgs, with this picker as the
        /// sender.
        /// </summary>
        private void OnColorPicked(int red, int green, int blue)
        {
            if (ColorPicked != null)
            {
                ColorPickerEventArgs args = new ColorPickerEventArgs(red, green, blue);
                if (ColorPicked == null)
                {
                    return;
                }
                ColorPicked(this, args);
            }
        }
    }
}
