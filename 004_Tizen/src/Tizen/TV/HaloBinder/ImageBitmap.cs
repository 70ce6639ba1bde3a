/*
 * A Bitmap whose content loads from a path set on an ImageBitmapHandle. When the handle reports a
 * load, OnImageLoaded reads the preferred size from the loaded content and stores it as Width and
 * Height. It then calls every handler registered through ImageLoadedEvent. SetImagePath swaps the
 * single handler it manages and then sets Path. Dispose unhooks the load notification before base
 * disposal.
 */
namespace Tizen.TV.HaloBinder
{
using System;
using Tizen.TV.HaloBinder;

	public class ImageBitmap :  Bitmap
	{
		// The callbacks to notify the library user that a Bitmap has been completely loaded.
		private BitmapLoadedEventHandler imageLoadedCallbacks;

		// The handler most recently passed to SetImagePath.
		private BitmapLoadedEventHandler lastImageLoadHandler;
			
		public ImageBitmap()
		{
			baseHandle = new ImageBitmapHandle(new IntPtr(1));
			ImageBitmapHandle baseThandle = baseHandle as ImageBitmapHandle;
			baseThandle.ImageLoad += OnImageLoaded;

		}

		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;
			ImageBitmapHandle baseThandle = baseHandle as ImageBitmapHandle;
			baseThandle.ImageLoad -= OnImageLoaded;
			base.Dispose(disposing);
		}
		
		public string Path
		{
			get
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				ImageBitmapHandle baseThandle = baseHandle as ImageBitmapHandle;
				return baseThandle.Path;
			}

			set
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				ImageBitmapHandle baseThandle = baseHandle as ImageBitmapHandle;
				baseThandle.Path = value;
			}
		}

		public event BitmapLoadedEventHandler ImageLoadedEvent
		{
			add
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				imageLoadedCallbacks += value;
			}

			remove
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				imageLoadedCallbacks -= value;
			}
		}

		public void Reload() 
		{
			MainThread.Instance.ThrowIfNotCurrent();
			ThrowIfDisposed();
			ImageBitmapHandle baseThandle = baseHandle as ImageBitmapHandle;
			baseThandle.Reload();
		}

		private void OnImageLoaded(ContentHandle imageHandle)
		{
			//If the ImageBitmap object is being disposed while loading - we should just abort.
			if (isDisposing)
				return;

			float width = 0;
			float height = 0;
			// A null or invalid content handle leaves both sizes at 0, and handlers are still
			// called.
			if (imageHandle != null && !imageHandle.IsInvalid)
			{
				ImageInterop.native_content_get_preferred_size(imageHandle, ref width, ref height);
			}

			// The float sizes are truncated, so 99.7 becomes 99.
			Width = (int)width;
			Height = (int)height;

			if (imageLoadedCallbacks != null)
			{
				imageLoadedCallbacks(this);
			}
		}

		public void SetImagePath(string paramPath, BitmapLoadedEventHandler imageLoadHandler)
		{
			MainThread.Instance.ThrowIfNotCurrent();
			ThrowIfDisposed();
				// Only the handler from the previous SetImagePath call is removed; the first call
				// removes null, which does nothing. Handlers added directly through
				// ImageLoadedEvent stay attached.
				ImageLoadedEvent -= lastImageLoadHandler;
				lastImageLoadHandler = imageLoadHandler;
				ImageLoadedEvent += imageLoadHandler;
			// The handler is attached before Path is set, so it is already registered when the new
			// path is applied.
			Path = paramPath;
		}

		internal bool Loaded
		{
			get
			{

				// Unlike the public members, this getter skips the main-thread and disposal
				// checks.
				ImageBitmapHandle baseThandle = baseHandle as ImageBitmapHandle;
				return baseThandle.Loaded;
			}
		}
	}
}
