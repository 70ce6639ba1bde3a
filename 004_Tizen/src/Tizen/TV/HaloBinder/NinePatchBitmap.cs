using System;

namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// NinePatchBitmap class to create the image content.
    /// </summary>
    public class NinePatchBitmap : Bitmap
    {
        private Vector2<float> cornerSize = new Vector2<float>(0.0f, 0.0f);

        /// <summary>
        /// Constructor to create the NinePatchBitmap object.
        /// </summary>
        /// <param name="filePath">Full path to the image.</param>
        public NinePatchBitmap(string filePath)
        {
            baseHandle =new NinePatchBitmapHandle(new IntPtr(1));

            float width = 0.0f;
            float height = 0.0f;

            NinePatchBitmapHandle ninePatchHandle = (baseHandle as NinePatchBitmapHandle);
            ninePatchHandle.CreateImage(filePath);

            if ((!ninePatchHandle.IsInvalid) && ninePatchHandle.IsContentImagevalid())
            {
                if (!ninePatchHandle.GetContentHandle().IsInvalid)
                {
                    ImageInterop.native_content_get_preferred_size(ninePatchHandle.GetContentHandle(), ref width, ref height);
                    ImageInterop.native_image_composite_set_corner_size(ninePatchHandle.GetContentHandle(), cornerSize.X, cornerSize.Y);
                }
                Width = (int)width;
                Height = (int)height;
            }


        }

        /// <summary>
        /// It will Dispose all managed and unmanaged resources.
        /// </summary>
        /// <param name="disposing">A boolean value to dispose managed and unmanaged resouces.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets and Gets NinePatch corner size.
        /// </summary>
        public Vector2<float> CornerSize
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return cornerSize;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                cornerSize = value;

                if (!baseHandle.IsInvalid)
                {
                    NinePatchBitmapHandle ninePatchHandle = (baseHandle as NinePatchBitmapHandle);
                    if (ninePatchHandle.IsContentImagevalid())
                    {
                        if (!ninePatchHandle.GetContentHandle().IsInvalid)
                        {
                            ImageInterop.native_image_composite_set_corner_size(ninePatchHandle.GetContentHandle(), value.X, value.Y);
                        }
                    }
                }
            }
        }
    }
}
