/*
 * Displays a bitmap as the content of a native actor, using either a caller-supplied Bitmap or an
 * ImageBitmap that the Path setter creates and owns. When an ImageBitmap has not finished loading,
 * the Bitmap and Path setters defer binding to OnImageLoaded. Once the load finishes,
 * OnImageLoaded pushes the content handle, the wrap mode and the gravity to the actor. Gravity and
 * Wrap are cached in fields and reach native code only while a loaded ImageBitmap is attached, so
 * values set earlier are applied when content is bound. Filter, texture coordinates and blend
 * colors go to the actor immediately, and every property accessor first requires the main thread
 * and an undisposed object.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// This class implements Image
    /// </summary>
    public class Image : Actor
    {
        /// <summary>
        /// Last filter mode given to Filter; only that setter forwards it to the actor.
        /// </summary>
        private FilterMode filterMode;
        /// <summary>
        /// Wrap mode applied to the content image whenever a loaded ImageBitmap is bound, whether
        /// through the Bitmap setter, the Wrap setter or OnImageLoaded.
        /// </summary>
        private TextureWrapMode wrapMode;
        /// <summary> Path of Image </summary>
        protected string path = null;
        /// <summary> Bitmap of Image </summary>
        protected Bitmap bitmap;
        /// <summary>
        /// True only while the current bitmap was created by the Path setter, so this Image owns it
        /// and disposes it when a new bitmap or path replaces it. A bitmap passed through the
        /// Bitmap setter clears this flag and is not disposed by these setters.
        /// </summary>
        protected bool internalImage = false;
        /// <summary>
        /// Cached gravity, reapplied to the actor each time a loaded ImageBitmap is bound.
        /// </summary>
        private ImageGravity gravity = ImageGravity.ResizeFill;
        /// <summary>
        /// Cached copy of the last texture rectangle; the initial value is only reported by the
        /// getter and is not pushed to the actor at construction.
        /// </summary>
        private Rect textureBox = new Rect(0, 0, 1, 1);

        /// <summary>
        /// The constructor for Image.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public Image()
        {
        }

        /// <summary>
        /// The Bitmap of the Image.
        /// Bitmap affects its drawing.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public virtual Bitmap Bitmap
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

                // Detaches the load handler from the outgoing ImageBitmap so a late load of the
                // old image cannot replace the new content.
                ImageBitmap oldImgBitmap = bitmap as ImageBitmap;
                if (oldImgBitmap != null && oldImgBitmap.baseHandle != null)
                {
                    oldImgBitmap.ImageLoadedEvent -= OnImageLoaded;
                }

                // Only a bitmap created by the Path setter is disposed; caller-owned bitmaps are
                // left alive.
                if (internalImage && bitmap != null)
                {
                    bitmap.Dispose();
                }

                bitmap = value;

                ImageBitmap imgBitmap = bitmap as ImageBitmap;
                if (imgBitmap != null)
                {
                    // An ImageBitmap that is still loading is bound later by OnImageLoaded, which
                    // also applies the wrap mode and gravity.
                    if (imgBitmap.Loaded == false)
                    {
                        imgBitmap.ImageLoadedEvent += OnImageLoaded;
                    }
                    else
                    {
                        BitmapHandle bitmapHandle = imgBitmap.baseHandle as BitmapHandle;
                        // If the loaded bitmap has no usable content image, the actor gets a zero
                        // content handle, so it shows nothing instead of the previous content.
                        if (bitmapHandle.IsContentImagevalid() && !bitmapHandle.GetContentHandle().IsInvalid)
                        {
                            ImageInterop.native_image_set_wrap_mode(bitmapHandle.GetContentHandle(), wrapMode);
                            ActorInterop.native_actor_set_content(baseHandle, bitmapHandle.GetContentHandle());
                        }
                        else
                        {
                            ContentHandle content = new ContentHandle(System.IntPtr.Zero);
                            ActorInterop.native_actor_set_content(baseHandle, content);
                        }
                        // Gravity is applied whether or not valid content was set.
                        ActorInterop.native_actor_set_content_gravity(baseHandle, this.gravity);
                    }
                }
                else
                {
                    // Any value that is not an ImageBitmap, including null, clears the actor
                    // content with a zero handle.
                    ContentHandle content = new ContentHandle(System.IntPtr.Zero);
                    ActorInterop.native_actor_set_content(baseHandle, content);

                    content = null;
                }

                // Cleared after the disposal check, so a bitmap supplied here is treated as
                // caller-owned.
                internalImage = false;
            }
        }

        /// <summary>
        /// The file path of the Image.
        /// Image can be drawn from a file location.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public virtual string Path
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

                // Assigning the same path, including null over null, returns early and does not
                // reload the bitmap.
                if (string.Equals(path, value))
                {
                    return;
                }

                // The actor content is reset to a zero handle before the owned bitmap is disposed,
                // so the actor keeps no handle from the disposed bitmap.
                if (internalImage && bitmap != null)
                {
                    ContentHandle content = new ContentHandle(System.IntPtr.Zero);
                    ActorInterop.native_actor_set_content(baseHandle, content);
                    bitmap.Dispose();
                }

                bitmap = null;

                path = value;
                // A new ImageBitmap is created on every path change, including a change to null.
                // OnImageLoaded is passed to SetImagePath as the callback that binds the content.
                ImageBitmap img = new ImageBitmap();
                bitmap = img;
                img.SetImagePath(path, OnImageLoaded);
                // Marks the new bitmap as owned, so a later Path or Bitmap assignment disposes it.
                internalImage = true;
            }
        }

        /// <summary>
        /// The gravity of the Image.
        /// ImageGravity defines behavior of image placed in actor.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public ImageGravity Gravity
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return this.gravity;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                this.gravity = value;

                ImageBitmap img = bitmap as ImageBitmap;
                // Until a loaded ImageBitmap is attached, the value is only cached; the Bitmap
                // setter or OnImageLoaded applies it later.
                if (img != null && img.Loaded)
                {
                    ActorInterop.native_actor_set_content_gravity(baseHandle, this.gravity);
                }
            }
        }

        /// <summary>
        /// The filter mode of the Image.
        /// Filter mode defines filtering of image drawing. (need to scale)
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public FilterMode Filter
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return filterMode;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                filterMode = value;
                // Sent straight to the actor, unlike gravity and wrap mode, whether or not a
                // bitmap is attached.
                ActorInterop.native_actor_set_content_filter_mode(baseHandle, filterMode);
            }
        }

        /// <summary>
        /// The wrap mode of the Image.
        /// Wrap mode defines wrapping of image drawing.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public TextureWrapMode Wrap
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return wrapMode;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                wrapMode = value;

                ImageBitmap img = bitmap as ImageBitmap;
                if (img != null && img.Loaded)
                {
                    BitmapHandle bitmapHandle = img.baseHandle as BitmapHandle;
                    // Wrap mode is set on the content image rather than the actor, so it needs a
                    // valid content handle. Otherwise the cached value is applied when content is
                    // bound.
                    if (bitmapHandle != null && bitmapHandle.IsContentImagevalid() && !bitmapHandle.GetContentHandle().IsInvalid)
                    {
                        ImageInterop.native_image_set_wrap_mode(bitmapHandle.GetContentHandle(), wrapMode);
                    }
                }
            }
        }

        /// <summary>
        /// Set Content Color
        /// </summary>
        public void SetContentColor(ContentColorMode mode, Vector4<byte>[] color)
        {
            // Each mode reads its own color entries: one-color mode reads color[0], both two-color
            // modes read color[0] and color[1], four-color mode reads color[0] to color[3], and
            // ContentNoBlend reads none. Unused slots get the zero ColorHandle, each temporary
            // Color is disposed right after the native call, and a mode outside these cases sends
            // nothing.
            Color color1, color2, color3, color4;
            ColorHandle nullColor = new ColorHandle(System.IntPtr.Zero);

            switch (mode)
            {
                case ContentColorMode.ContentBlendOneColor:
                    color1 = new Color(color[0].X, color[0].Y, color[0].Z, color[0].W);
                    ActorInterop.native_actor_set_content_blend_color(baseHandle, ContentColorMode.ContentBlendOneColor, color1.baseHandle, nullColor, nullColor, nullColor);
                    color1.Dispose();
                    break;
                case ContentColorMode.ContentBlendTwoColorHorizontally:
                    color1 = new Color(color[0].X, color[0].Y, color[0].Z, color[0].W);
                    color2 = new Color(color[1].X, color[1].Y, color[1].Z, color[1].W);
                    ActorInterop.native_actor_set_content_blend_color(baseHandle, ContentColorMode.ContentBlendTwoColorHorizontally, color1.baseHandle, color2.baseHandle, nullColor, nullColor);
                    color1.Dispose();
                    color2.Dispose();
                    break;
                case ContentColorMode.ContentBlendTwoColorVertically:
                    color1 = new Color(color[0].X, color[0].Y, color[0].Z, color[0].W);
                    color2 = new Color(color[1].X, color[1].Y, color[1].Z, color[1].W);
                    ActorInterop.native_actor_set_content_blend_color(baseHandle, ContentColorMode.ContentBlendTwoColorVertically, color1.baseHandle, color2.baseHandle, nullColor, nullColor);
                    color1.Dispose();
                    color2.Dispose();
                    break;
                case ContentColorMode.ContentBlendFourColor:
                    color1 = new Color(color[0].X, color[0].Y, color[0].Z, color[0].W);
                    color2 = new Color(color[1].X, color[1].Y, color[1].Z, color[1].W);
                    color3 = new Color(color[2].X, color[2].Y, color[2].Z, color[2].W);
                    color4 = new Color(color[3].X, color[3].Y, color[3].Z, color[3].W);
                    ActorInterop.native_actor_set_content_blend_color(baseHandle, ContentColorMode.ContentBlendFourColor, color1.baseHandle, color2.baseHandle, color3.baseHandle, color4.baseHandle);
                    color1.Dispose();
                    color2.Dispose();
                    color3.Dispose();
                    color4.Dispose();
                    break;
                case ContentColorMode.ContentNoBlend:
                    ActorInterop.native_actor_set_content_blend_color(baseHandle, ContentColorMode.ContentNoBlend, nullColor, nullColor, nullColor, nullColor);
                    break;
            }
        }

        /// <summary>
        /// The texture cooord of the Image.
        /// Texture matrix of Image. can be tilted, moved or rotated image using this property.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public Rect TextureCoord
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return textureBox;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                textureBox = value;
                // The getter returns this cached copy rather than querying the actor.
                ActorInterop.native_actor_set_texture_coord(baseHandle, value);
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
        /// Does nothing while the Image is being disposed, so a late load does not set content on
        /// an actor being torn down.
        /// </summary>
        private void OnImageLoaded(Bitmap loadedBitmap)
        {
            if (isDisposing == true)
            {
                return;
            }

            // With a valid content handle, the actor shows it, the cached wrap mode is applied and
            // the handler is detached. Otherwise the content is cleared, and gravity is set in
            // both cases.
            ImageBitmapHandle imageBitmapHandle = loadedBitmap.baseHandle as ImageBitmapHandle;
            if (imageBitmapHandle.IsContentImagevalid() && !imageBitmapHandle.GetContentHandle().IsInvalid)
            {
                ContentHandle content = imageBitmapHandle.GetContentHandle();
                ActorInterop.native_actor_set_content(baseHandle, content);
                ImageInterop.native_image_set_wrap_mode(content, wrapMode);
                (loadedBitmap as ImageBitmap).ImageLoadedEvent -= OnImageLoaded;
            }
            else
            {
                ContentHandle content = new ContentHandle(System.IntPtr.Zero);
                ActorInterop.native_actor_set_content(baseHandle, content);
            }

            ActorInterop.native_actor_set_content_gravity(baseHandle, this.gravity);
        }
    }
}
