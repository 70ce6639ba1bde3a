/*
 * Wraps the native secure storage client. InitCredentials fills a Credentials struct from a module
 * id, two 64-bit UUID values and a version, and Write and Delete then pass that struct to store or
 * remove a named blob. In these wrappers the base path is always empty and the options are always
 * zero. Every wrapper returns the native status, and zero counts as success, as InitCredentials
 * treats it.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.Security.SecureStorage
{
    public class API
    {
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static extern int ss_init_credential([Out]IntPtr Creds, [MarshalAs(UnmanagedType.I4), In]uint module_id, [MarshalAs(UnmanagedType.U8), In]ulong UUID1, [MarshalAs(UnmanagedType.U8), In]ulong UUID2, [MarshalAs(UnmanagedType.U4), In]uint major_ver, [MarshalAs(UnmanagedType.U4), In]uint minor_ver);
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static extern int ss_write([MarshalAs(UnmanagedType.LPArray), In]byte[] Data, [MarshalAs(UnmanagedType.U4), In]uint DataSize, [MarshalAs(UnmanagedType.U4), In]uint Offset, [MarshalAs(UnmanagedType.LPStr), In]string BasePath, [MarshalAs(UnmanagedType.LPStr), In]string DataName, in Credentials Creds, [In]uint Options);
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static unsafe extern int ss_read([In, Out]byte** p_Result, [In, Out]uint* p_DataSize, [MarshalAs(UnmanagedType.SysUInt), In]uint Offset, [MarshalAs(UnmanagedType.LPStr), In]string BasePath, [MarshalAs(UnmanagedType.LPStr), In]string DataName, [MarshalAs(UnmanagedType.LPStruct), In]Credentials Creds, [In]uint Options);
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static extern int ss_delete([MarshalAs(UnmanagedType.LPStr), In]string BasePath, [MarshalAs(UnmanagedType.LPStr), In]string DataName, in Credentials Creds, [In]uint Options);
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static unsafe extern int ss_free_buffer([In, Out]byte* buffer);

        /// <summary>
        /// Native code writes into an unmanaged buffer, so cred is first copied there and the call
        /// fills it in. The result is read back into cred only on a zero result, so on failure cred
        /// keeps its input value. The finally block frees the buffer even if marshaling throws.
        /// </summary>
        public static int InitCredentials(ref Credentials cred, uint module_id, ulong a, ulong b, uint major_ver, uint minor_ver)
        {
            int result = 1;
            IntPtr DataPtr = Marshal.AllocHGlobal(Marshal.SizeOf(cred));
            try
            {
                Marshal.StructureToPtr(cred, DataPtr, false);
                result = ss_init_credential(DataPtr, module_id, a, b, major_ver, minor_ver);
                if (result == 0)
                {
                    cred = (Credentials)Marshal.PtrToStructure(DataPtr, typeof(Credentials));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(DataPtr);
            }
            return result;
        }
        public static int Write(byte[] BytesToWrite, string DataName, Credentials Creds)
        {
            // BytesToWrite must not be null, because reading its Length would throw; its length
            // becomes DataSize and the write starts at offset 0.
            uint DataSize = (uint)BytesToWrite.Length;
            string BasePath = "";
            return ss_write(BytesToWrite, DataSize, 0u, BasePath, DataName, Creds, 0u);
        }
        public static int Delete(string DataName, Credentials Creds)
        {
            string BasePath = "";
            return ss_delete(BasePath, DataName, Creds, 0u);
        }
    }
}
