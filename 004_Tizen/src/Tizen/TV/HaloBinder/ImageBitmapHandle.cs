/*
 * Bitmap whose content is loaded asynchronously by file path through the shared ResourceManager.
 * When a load finishes, the content handle is stored, Loaded turns true and ImageLoad subscribers
 * receive it. Changing Path unloads the old image and starts a new load, and release unloads the
 * image only if content has arrived.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    internal class ImageBitmapHandle : BitmapHandle
    {
        private string path = null;

        internal bool Loaded {
            get;
            private set;
        }

        public ImageBitmapHandle(IntPtr cPtr) : base(cPtr)
        {
            Loaded = false;
            contentHandle = null;
        }

        internal ImageLoadedEventHandler ImageLoad;
        /// <summary>
        /// The same method is passed to every load, reload and unload call for this handle.
        /// </summary>
        private void ImageLoaded(ContentHandle nativeContentHandle)
        {
            contentHandle = nativeContentHandle;
            Loaded = true;
            if(ImageLoad != null)
                ImageLoad(contentHandle);
        }

        internal string Path
        {
            get
            {
                return path;
            }
            set
            {
                // Setting the current path again does nothing; a new path clears the content
                // and keeps Loaded false until its load callback runs.
                if(value != path)
                {
                    Loaded = false;
                    contentHandle = null;
                    if(path != null)
                    {
                        ResourceManager.Instance.UnloadImage(path, ImageLoaded);
                    }

                    path = value;
                    ResourceManager.Instance.LoadImageAsync(path, ImageLoaded);
                }
            }
         }

        public new  void Reload()
        {
            ResourceManager.Instance.ReloadImage(Path, ImageLoaded);
        }

        protected override bool ReleaseHandle()
        {
            ImageLoad = null;

            if (path != null && contentHandle != null)
            {
                ResourceManager.Instance.UnloadImage(path, ImageLoaded);
            }

            base.ReleaseHandle();
            return true;
        }
    }
}
