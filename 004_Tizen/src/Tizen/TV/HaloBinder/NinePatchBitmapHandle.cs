/*
 * Bitmap built from an image file. The file is decoded as a pixbuf animation and turned into a
 * composite image held in contentHandle, and the temporary pixbuf reference is released right
 * away.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    class NinePatchBitmapHandle : BitmapHandle
    {
        public NinePatchBitmapHandle(IntPtr cPtr):base(cPtr)
        {
        }

        internal void CreateImage(string filePath)
        {

            IntPtr errorPtr = IntPtr.Zero;
            // No error object is read back, so the outcome is judged only by whether the returned
            // handle is valid.
            GobjectHandle pixbufAnimation = new GobjectHandle(GdkPixInterop.native_pixbuf_animation_new_from_file(filePath, errorPtr));
            if (!pixbufAnimation.IsInvalid){
                contentHandle  = new ContentHandle(ImageInterop.native_image_composite_new (pixbufAnimation));
                pixbufAnimation.Dispose();
                pixbufAnimation = null;
            }
            else {
                // Create to load image later
                contentHandle = new ContentHandle(IntPtr.Zero);
            }
        }

        protected override bool ReleaseHandle()
        {
            // Release disposes the content handle that this class created.
            if (contentHandle != null)
            {
                contentHandle.Dispose();
            }
            base.ReleaseHandle();
            return true;
        }
    }
}
