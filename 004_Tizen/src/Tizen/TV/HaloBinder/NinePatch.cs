/*
 * Specializes Image for nine-patch bitmaps, binding content synchronously instead of waiting for a
 * load event. The Path setter creates an owned NinePatchBitmap from the path and immediately sets
 * its content handle on the actor. The Bitmap setter accepts any Bitmap whose handle is valid and
 * holds a content image. Ownership follows the inherited internalImage flag, so only path-created
 * bitmaps are disposed when replaced, and CornerSize works only while the current bitmap is a
 * NinePatchBitmap.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// This class implements NinePatch.
    /// </summary>
    public class NinePatch : Image
    {
        /// <summary>
        /// The constructor for NinePatch.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public NinePatch()
        {
        }

        /// <summary>
        /// The bitmap of the NinePatch.
        /// Bitmap determines how the nine patch is drawn.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public override Bitmap Bitmap
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return bitmap;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                // Disposes only a bitmap that Path created; a caller-supplied bitmap stays alive.
                if (internalImage && bitmap != null)
                {
                    bitmap.Dispose();
                }

                bitmap = value;

                bool isValid = false;
                // Any Bitmap type is accepted if its handle is valid and holds a content image. No
                // load event is awaited, and neither wrap mode nor gravity is applied here.
                if (bitmap != null && !bitmap.baseHandle.IsInvalid)
                {
                    BitmapHandle bitmapHandle = bitmap.baseHandle as BitmapHandle;
                    if (bitmapHandle.IsContentImagevalid())
                    {
                        ActorInterop.native_actor_set_content(baseHandle, bitmapHandle.GetContentHandle());
                        isValid = true;
                    }
                }

                // A null or unusable bitmap clears the actor content with a zero handle.
                if (!isValid)
                {
                    ContentHandle content = new ContentHandle(System.IntPtr.Zero);
                    ActorInterop.native_actor_set_content(baseHandle, content);

                    content = null;
                }

                // Caller-supplied bitmaps are not owned, so a later Path or Bitmap change will not
                // dispose them.
                internalImage = false;
            }
        }

        /// <summary>
        /// The path of NinePatch.
        /// Path determins the location of the nine patch.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public override string Path
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return path;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                // Unlike Image.Path there is no equality check, so assigning the same path
                // disposes and recreates the bitmap.
                if (internalImage && bitmap != null)
                {
                    bitmap.Dispose();
                }

                bitmap = null;

                path = value;
                // The content handle is read right after construction, with no load callback; if
                // it has no content image, the actor's content is cleared.
                NinePatchBitmap nPatchBitmap = new NinePatchBitmap(path);
                bitmap = nPatchBitmap;
                BitmapHandle bmHandle = nPatchBitmap.baseHandle as BitmapHandle;

                if (bmHandle.IsContentImagevalid())
                {
                    ActorInterop.native_actor_set_content(baseHandle, bmHandle.GetContentHandle());
                }
                else
                {
                    ContentHandle content = new ContentHandle(System.IntPtr.Zero);
                    ActorInterop.native_actor_set_content(baseHandle, content);
                }



                // Marks the new NinePatchBitmap as owned, so replacing it later disposes it.
                internalImage = true;
            }
        }

        /// <summary>
        /// Returns early once disposed, so base disposal runs only once through this override.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            base.Dispose(disposing);
        }



        /// <summary>
        /// The CornerSize of the NinePatch.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public Vector2<float> CornerSize
        {
            // Returns default(Vector2<float>) when no NinePatchBitmap is attached, for example
            // after a plain Bitmap was assigned.
            get {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                NinePatchBitmap bitmap = this.bitmap as NinePatchBitmap;
                return bitmap != null ? bitmap.CornerSize : default(Vector2<float>);
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                NinePatchBitmap bitmap = this.bitmap as NinePatchBitmap;
                // Without a NinePatchBitmap the value is dropped, not stored for a later bitmap.
                if (bitmap != null)
                {
                    bitmap.CornerSize = value;
                }
            }
        }
    }
}
