/*
 * Wraps a native message buffer handle with the dispose pattern: the default constructor creates a
 * buffer through the native library, the other adopts an existing handle, and Dispose or the
 * finalizer destroys whichever handle is held, once. Instance methods pass the handle and a
 * managed byte array to the native calls, and the public static imports let other code call them
 * directly with Handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.Broadcast.TVService.Core
{
    public class MessageBuffer : IDisposable
    {
        private IntPtr handle;
        private bool m_disposed;

        [System.Runtime.InteropServices.DllImport("/usr/lib/libtvs-api.so")]
        private static extern IntPtr TCMessageBuffer_Create();

        [System.Runtime.InteropServices.DllImport("/usr/lib/libtvs-api.so")]
        private static extern void TCMessageBuffer_Destroy(IntPtr handle);

        [System.Runtime.InteropServices.DllImport("/usr/lib/libtvs-api.so")]
        public static extern bool TCMessageBuffer_PushConcatenated(IntPtr handle, uint sizeOfData, byte[] pData);

        [System.Runtime.InteropServices.DllImport("/usr/lib/libtvs-api.so")]
        public static extern bool TCMessageBuffer_WriteConcatenated(IntPtr handle, uint sizeOfData, byte[] pData, int offset);

        [System.Runtime.InteropServices.DllImport("/usr/lib/libtvs-api.so")]
        public static extern void TCMessageBuffer_ReadConcatenated(IntPtr handle, uint sizeOfData, byte[] pData, int offset);

        [System.Runtime.InteropServices.DllImport("/usr/lib/libtvs-api.so")]
        public static extern uint TCMessageBuffer_GetFullBufferSize(IntPtr handle);

        [System.Runtime.InteropServices.DllImport("/usr/lib/libtvs-api.so")]
        public static extern uint TCMessageBuffer_Print(IntPtr handle);
        public MessageBuffer()
        {
            handle = TCMessageBuffer_Create();
            m_disposed = false;
        }

        /// <summary>
        /// Takes ownership of the given handle: disposing this object destroys it, so it must not
        /// also be destroyed elsewhere.
        /// </summary>
        public MessageBuffer(IntPtr InputHandle)
        {
            handle = InputHandle;
            m_disposed = false;
        }

        public IntPtr Handle { get { return handle; } }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Close()
        {
            Dispose();
        }

        ~MessageBuffer()
        {
            Dispose(false);
        }

        /// <summary>
        /// Logs on every call, but the handle is destroyed only the first time and then set to
        /// IntPtr.Zero, so later calls and the finalizer do nothing further.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Logger.Fatal("call MessageBuffer.Destroy ");
            if (!m_disposed)
            {
                

                if (disposing)
                {

                }

                if (IntPtr.Zero != handle)
                {
                    TCMessageBuffer_Destroy(handle);
                    handle = IntPtr.Zero;
                }

                m_disposed = true;
            }

        }

        /// <summary>
        /// Passes the array's full length as the data size.
        /// </summary>
        public void PushConcatenated(byte[] buffer)
        {
            TCMessageBuffer_PushConcatenated(handle, (uint)buffer.Length, buffer);
        }
        /// <summary>
        /// size is the byte count passed to the native read and offset is passed through unchanged;
        /// MarshalHelperProxy sizes the array from GetFullBufferSize and uses offset 0.
        /// </summary>
        public void ReadConcatenated(byte[] buffer, int size, int offset)
        {
            TCMessageBuffer_ReadConcatenated(handle, (uint)size, buffer, offset);
        }

        public void WriteConcatenated(byte[] buffer, int offset)
        {
            // Like PushConcatenated, the size is always the whole array's length, with offset
            // passed through.
            TCMessageBuffer_WriteConcatenated(handle, (uint)buffer.Length, buffer, offset);
        }
        public uint GetFullBufferSize()
        {
            return TCMessageBuffer_GetFullBufferSize(handle);
        }
    }
}
