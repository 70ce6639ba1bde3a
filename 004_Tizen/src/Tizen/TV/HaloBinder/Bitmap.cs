/*
 * Abstract base for bitmaps that own a native handle, with width and height set only by
 * subclasses. Dispose chooses a path by thread. Off the main thread, it sets isDisposing so
 * subclass callbacks bail out, hands the handle to DisposeQueue and drops it without disposing it.
 * On the main thread, it disposes the handle directly. The finalizer goes through the same public
 * Dispose.
 */
namespace Tizen.TV.HaloBinder
{

using System;
using System.Diagnostics;

public abstract class Bitmap : IDisposable
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int width;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int height;
	internal BaseHandle baseHandle;
	protected bool disposed = false;
	protected int refCount = 0;

	protected bool isDisposing = false;


	protected Bitmap()
	{
	}

	~Bitmap()
	{
		Dispose();
	}

	public void Dispose()
	{

		GC.SuppressFinalize(this);
		// A finalizer runs on the finalizer thread, so it takes this queued path. A second call,
		// or a call after disposal, falls through to Dispose(true), which returns at once.
		if (!MainThread.Instance.IsCurrent && !disposed)
		{
			isDisposing = true;
		//This is added as the dispose is getting called when we exit from the application
			DisposeQueue.Instance.Add(baseHandle);
			Dispose(false);
			baseHandle = null;
		}
		else
		{
			Dispose(true);
		}
	}


	protected virtual void Dispose(bool disposing)
	{
		if (disposed)
			return;

		if (disposing)
		{
			baseHandle.Dispose();
			baseHandle = null;
		}
				// Set on both paths, so ThrowIfDisposed fails afterwards either way.
				disposed = true;
	}

	public int Width
	{
		get
		{
			return width;
		}
		protected set
		{
			width = value;
		}
	}

	public int Height
	{
		get
		{
			return height;
		}
		protected set
		{
			height = value;
		}
	}

	protected void ThrowIfDisposed()
	{
		if (disposed)
		{
			throw new InvalidOperationException("Call made to an already Disposed instance");
		}
	}
}
}
