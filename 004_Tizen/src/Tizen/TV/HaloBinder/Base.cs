/*
 * Holds the native handle and the disposal flags shared by all wrappers. Dispose picks a path by
 * thread. Off the main thread, a handle not yet disposed is queued on DisposeQueue, and the object
 * is marked disposed without releasing the handle. Otherwise, the handle is released directly.
 */
using System;

namespace Tizen.TV.HaloBinder
{
  public abstract class Base : IDisposable
  {
    internal BaseHandle baseHandle = null;

    protected bool disposed = false;
    protected bool isDisposing = false;

    protected Base()
    {
    }

    public bool IsDisposed
    {
      get
      {
        return disposed;
      }
    }

    ~Base()
    {
      Dispose();
    }

    public void Dispose()
    {
      GC.SuppressFinalize(this);
      // The finalizer also arrives here. When already disposed, Dispose(true) returns at once.
      if (!MainThread.Instance.IsCurrent && !disposed)
      {
        isDisposing = true;
        DisposeQueue.Instance.Add(baseHandle);
        Dispose(false);
        baseHandle = null;
      } else {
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

      disposed = true;
    }

    protected void ThrowIfDisposed()
    {
      if (disposed)
      {
        throw new InvalidOperationException("Call made to an already Disposed instance");
      }
    }

    public bool IsDisposing
    {
      get
      {
        return isDisposing;
      }
    }
  }
}
