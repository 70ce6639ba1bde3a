/*
 * Process-wide map from a handle wrapper to the managed Base object registered for it, so a lookup
 * by handle returns that same object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tizen.TV.HaloBinder
{
    /*
     *  This class holds managed objects corresponding to native handle
     *  define holding here to prevent the object from being garbage-collected incorrectly
     */
    internal class NativeHolder : IDisposable 
    {
        private static readonly NativeHolder s_nativeHolder = new NativeHolder();

        private readonly Dictionary<BaseHandle, Base> refHolder = null;

        private NativeHolder()
        {
            refHolder = new Dictionary<BaseHandle, Base>();
        }

        public static NativeHolder Instance{
            get{
                return s_nativeHolder;
            }
        }

        public void Add(BaseHandle handle, Base value)
        {
            // Adding a handle that is already present keeps the first value and ignores the new
            // one.
            if(refHolder.ContainsKey(handle))
            {
                return;
            }
            refHolder.Add(handle,value);
        }

        public void Remove(BaseHandle handle)
        {
            // Removing a handle that is not present does nothing.
            if(!refHolder.ContainsKey(handle))
            {
                return;
            }
            
            refHolder.Remove(handle);
        }

        public Base Get(BaseHandle handle)
        {
            // Throws KeyNotFoundException when the handle was never added or has been removed.
            return refHolder[handle];
        }

        public void Dispose()
        {
        }
    }
}
