/*
 * Declares P/Invoke bindings, all Cdecl, to the native app DRM library for building license
 * requests, installing and loading licenses, decrypting files and releasing license handles. The
 * native entry points are private, and InstallLicense is the public wrapper, which forwards its
 * arguments unchanged.
 */
using System.Runtime.InteropServices;

namespace Tizen.TV.Security.AppDrm
{
    public class API
    {
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static unsafe extern int appdrm_generate_license_request([MarshalAs(UnmanagedType.LPStr), In]string appids, [Out]byte** request, [Out]uint* request_len);
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static unsafe extern int appdrm_install_license([MarshalAs(UnmanagedType.LPStr), In]string license_file, [MarshalAs(UnmanagedType.LPStr), In]string response, [In]uint response_len, [In]void* useless);
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static unsafe extern int appdrm_load_license([MarshalAs(UnmanagedType.LPStr), In]string license_file, [Out] void* license_handle);
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static unsafe extern int appdrm_decrypt_spm([In]void* license_handle, [MarshalAs(UnmanagedType.LPStr), In]string encrypted_file, [Out] byte** decrypted_file, [Out] int* decrypted_len);
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static unsafe extern int appdrm_release_license([In]void* license_handle);
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static unsafe extern int free([In]byte* buffer);

        /// <summary>
        /// The initial value of 1 is always overwritten, so the caller gets exactly the status
        /// appdrm_install_license reports. Both strings are marshaled as null-terminated ANSI C
        /// strings.
        /// </summary>
        public static unsafe int InstallLicense(string license_file, string response, uint response_len, void* useless)
        {
            int result = 1;
            result = appdrm_install_license(license_file, response, response_len, useless);
            return result;
        }
    }
}
