/*
 * Value type that pairs a raw native pointer with the managed object that owns it. The pointer can
 * be read through Handle, an explicit cast or ToIntPtr, and the owner through Wrapper.
 */
using System;
using Tizen.TV.HaloBinder;

namespace System.Runtime.InteropServices
{

    // This value type is used to marshal (T_HandleRef).
    [ComVisible(true)]
    public struct HandleRef
    {

        /// <summary>
        /// Set only by the constructor; nothing checks that the handle belongs to the wrapper.
        /// </summary>
        internal Object m_wrapper;
        internal IntPtr m_handle;

        public HandleRef(Object wrapper, IntPtr handle)
        {
            m_wrapper = wrapper;
            m_handle = handle;
        }

        public Object Wrapper
        {
            get
            {
                return m_wrapper;
            }
        }

        public IntPtr Handle
        {

            get
            {
                return(m_handle);
            }

        }


        public static explicit operator IntPtr(HandleRef value)
        {
            return value.m_handle;
        }

        public static IntPtr ToIntPtr(HandleRef value)
        {
            return value.m_handle;
        }

    }
}
