/*
 * Caches decoded images by path, with reference counts, so that repeated requests share one native
 * content handle. LoadImageAsync does one of three things: it hands over a ready handle at once,
 * it joins a decode already running, or it starts a WorkerThread that decodes the file on a task.
 * OnImageLoaded then stores the handle and raises every waiting handler through the entry's
 * completionEvent. UnloadImage drops one reference and, at zero, cancels any pending decode,
 * removes the entry and disposes the handle. ReloadImage discards the current entry and decodes
 * again, keeping its reference count.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// Receives the shared content handle once an image is ready; after a failed decode the handle
    /// wraps a zero pointer.
    /// </summary>
    internal delegate void ImageLoadedEventHandler(ContentHandle contentHandle);

    internal class ResourceManager
    {
        private readonly Dictionary<string, ImageData> imageResources = null;

        /// <summary>
        /// One cache entry: the native handle, which stays null until the first decode completes,
        /// the count of outstanding loads, the decode still running if any, and the handlers
        /// waiting on it.
        /// </summary>
        private class ImageData
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private ContentHandle nativeContentHandle;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Int32 refCount;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private WorkerThread<GobjectHandle> decodingTask;

            public ImageData(ContentHandle im, WorkerThread<GobjectHandle> t)
            {
                NativeContentHandle = im;
                DecodingTask = t;
                RefCount = 0;
            }

            public ContentHandle NativeContentHandle
            {
                get
                {
                    return nativeContentHandle;
                }
                set
                {
                    nativeContentHandle = value;
                }
            }

            public Int32 RefCount
            {
                get
                {
                    return refCount;
                }
                set
                {
                    refCount = value;
                }
            }

            public WorkerThread<GobjectHandle> DecodingTask
            {
                get
                {
                    return decodingTask;
                }
                set
                {
                    decodingTask = value;
                }
            }

            public event ImageLoadedEventHandler completionEvent;
            /// <summary>
            /// Raises every waiting handler with the current handle; handlers stay subscribed until
            /// UnloadImage or ReloadImage removes them.
            /// </summary>
            public void NotifyCompletion()
            {
                if (completionEvent != null)
                    completionEvent(NativeContentHandle);
            }
        }

        private ResourceManager()
        {
            imageResources = new Dictionary<string, ImageData>();
        }

        private static readonly ResourceManager s_resourceManager = new ResourceManager();
        public static ResourceManager Instance
        {
            get
            {
                return s_resourceManager;
            }
        }

        /// <summary>
        /// Runs inside the worker task. It asks the native pixbuf loader to read the file, passing
        /// zero for the error argument, and wraps whatever pointer comes back; OnImageLoaded checks
        /// that pointer with IsInvalid.
        /// </summary>
        private GobjectHandle DecodeImage(object path)
        {
            string filePath = path as string;
            IntPtr error = IntPtr.Zero;
            GobjectHandle pixbufAnimation = new GobjectHandle(GdkPixInterop.native_pixbuf_animation_new_from_file(filePath, error));

            return pixbufAnimation;
        }

        public void LoadImageAsync(string path, ImageLoadedEventHandler loadedHandler)
        {
            WorkerThread<GobjectHandle> decodingTask = null;
            // A null path returns without ever calling loadedHandler.
            if (path == null)
                return;

            if (imageResources.ContainsKey(path))
            {
                // Example: a second LoadImageAsync after a successful decode raises the count from
                // 1 to 2 and calls loadedHandler synchronously, before this method returns.
                if (imageResources[path].NativeContentHandle != null
                    && !imageResources[path].NativeContentHandle.IsInvalid)
                {
                    imageResources[path].RefCount++;
                    loadedHandler(imageResources[path].NativeContentHandle);
                    return;
                }

                // If decoding task is ongoing, just register for completion event. It will be called once the decoding is done
                if (imageResources[path].DecodingTask != null)
                {
                    // A decode is in flight, so only the count and the subscription change;
                    // OnImageLoaded raises the handler later.
                    imageResources[path].RefCount++;
                    imageResources[path].completionEvent += loadedHandler;
                    return;
                }

                // Earlier decoding gave no valid image, so decode again for the existing entry
                decodingTask = new WorkerThread<GobjectHandle>(DecodeImage, path);
                decodingTask.Completed += OnImageLoaded;
                decodingTask.Cancelled += OnImageCancelled;
                // The entry exists with a null or invalid handle and no task, as after a failed
                // decode, so a fresh task is attached and the handlers already subscribed are
                // raised again too.
                imageResources[path].DecodingTask = decodingTask;
                imageResources[path].RefCount++;
                imageResources[path].completionEvent += loadedHandler;
                decodingTask.Run();
                return;
            }

            // Decode Image asynchronously
            decodingTask = new WorkerThread<GobjectHandle>(DecodeImage, path);
            decodingTask.Completed += OnImageLoaded;
            decodingTask.Cancelled += OnImageCancelled;

            ImageData resource = new ImageData(null, decodingTask);
            // A new entry starts at one reference, with its handle null until the decode
            // completes.
            resource.RefCount = 1;
            resource.completionEvent += loadedHandler;

            imageResources[path] = resource;

            decodingTask.Run();
        }

        /// <summary>
        /// Pairs with an earlier LoadImageAsync for the same path and handler, and an unknown path
        /// throws. Example: after two loads the count goes from 2 to 1 and the entry stays; the
        /// next call reaches 0 and tears the entry down.
        /// </summary>
        public void UnloadImage(string path, ImageLoadedEventHandler loadedHandler)
        {
            if (imageResources.ContainsKey(path))
            {
                imageResources[path].RefCount--;
                imageResources[path].completionEvent -= loadedHandler;

                if (imageResources[path].RefCount <= 0)
                {
                    //Remove the decoding thread if its running
                    WorkerThread<GobjectHandle> decodingTask = imageResources[path].DecodingTask;
                    if (decodingTask != null)
                    {
                        // Completed is detached first, so that a completion already posted by the
                        // worker cannot reach OnImageLoaded for a path that is about to be
                        // removed.
                        decodingTask.Completed -= OnImageLoaded;
                        // Cancel waits for a started decode to finish and passes its pixbuf to
                        // OnImageCancelled, which disposes it.
                        decodingTask.Cancel();
                    }

                    // Dispose the content handle if its not null.
                    BaseHandle contentHandle = imageResources[path].NativeContentHandle;

                    // Now remove the data from cache
                    imageResources[path].DecodingTask = null;
                    imageResources.Remove(path);

                    // A handle wrapping a zero pointer is disposed here as well, whereas
                    // ReloadImage skips invalid handles.
                    if (contentHandle != null)
                        contentHandle.Dispose();
                }
            }
            else
            {
                throw new System.Exception("ResourceManager : Trying to unload and Image which is not registered");
            }
        }

        /// <summary>
        /// Forces a fresh decode of a cached path and ignores null or uncached paths. The count
        /// carries over, but the new entry subscribes only loadedHandler, so handlers registered on
        /// the old entry are not raised by this decode.
        /// </summary>
        public void ReloadImage(string path, ImageLoadedEventHandler loadedHandler)
        {
            if (path == null)
                return;

            if (imageResources.ContainsKey(path))
            {
                Int32 refCount = imageResources[path].RefCount;
                imageResources[path].completionEvent -= loadedHandler;

                //Remove the decoding thread if its running
                WorkerThread<GobjectHandle> decodingTask = imageResources[path].DecodingTask;
                if (decodingTask != null)
                {
                    decodingTask.Completed -= OnImageLoaded;
                    decodingTask.Cancel();
                }

                // Dispose the content handle if its not null.
                BaseHandle contentHandle = imageResources[path].NativeContentHandle;

                // Now remove the data from cache
                imageResources[path].DecodingTask = null;
                imageResources.Remove(path);

                if (contentHandle != null && !contentHandle.IsInvalid)
                    contentHandle.Dispose();

                WorkerThread<GobjectHandle> decodingTask1 = null;
                // Decode Image asynchronously
                decodingTask1 = new WorkerThread<GobjectHandle>(DecodeImage, path);
                decodingTask1.Completed += OnImageLoaded;
                decodingTask1.Cancelled += OnImageCancelled;

                ImageData resource = new ImageData(null, decodingTask1);
                resource.RefCount = refCount;
                resource.completionEvent += loadedHandler;

                imageResources.Add(path, resource);

                decodingTask1.Run();
            }
        }

        /// <summary>
        /// Raised from the worker's idle callback with the decoded pixbuf and the path that was
        /// given as task state. Clearing DecodingTask first lets a later LoadImageAsync treat the
        /// entry as settled.
        /// </summary>
        private void OnImageLoaded(GobjectHandle pixbufHandle, object path)
        {
            string urlString = path as string;
            if (imageResources.ContainsKey(urlString))
            {
                //NativeContent handle is being set on the main thread, hence safe
                imageResources[urlString].DecodingTask = null;

                if (!pixbufHandle.IsInvalid)
                {
                    // Converts the pixbuf to a native image and disposes the pixbuf, so the cache
                    // keeps only the content handle.
                    imageResources[urlString].NativeContentHandle = new ContentHandle(ImageInterop.native_create_image(pixbufHandle));
                    pixbufHandle.Dispose();
                    pixbufHandle = null;
                }
                else
                {
                    // A failed decode still stores a handle, one wrapping a zero pointer, and
                    // still notifies the waiting handlers with it.
                    imageResources[urlString].NativeContentHandle = new ContentHandle(IntPtr.Zero);
                }

                imageResources[urlString].NotifyCompletion();
            }
            else
            {
                throw new System.Exception("ResourceManager : Adding of loaded Image failed. This should not happen!!");
            }
        }

        /// <summary>
        /// Receives the result that Cancel fetched, or default when the task had not started or had
        /// faulted, and disposes a valid pixbuf.
        /// </summary>
        private void OnImageCancelled(GobjectHandle pixbufHandle, object path)
        {
            if (pixbufHandle != null && !pixbufHandle.IsInvalid)
            {
                 pixbufHandle.Dispose();
                 pixbufHandle = null;
            }
        }
    }
}
