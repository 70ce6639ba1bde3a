/*
 * Binds the native DRM decrypt library so that a managed decrypt callback can be registered or
 * cleared for a DRM context, and so that handles returned by native decryption can be released.
 * SetDrmRealDecryptarray turns the delegate into a native function pointer before passing it on.
 * The other public wrappers forward their arguments and return the native status unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.Security.DrmDecrypt
{
    public class API
    {
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static extern int set_drm_real_decryptarray(int hDRMContext, IntPtr pFuncDecryptArray);
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static extern int unset_drm_real_decryptarray([MarshalAs(UnmanagedType.I4), In]int hDRMContext);
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static unsafe extern HandleSize* decryptarray([MarshalAs(UnmanagedType.SysUInt), In]int hdrm_context, [MarshalAs(UnmanagedType.LPStruct), In]sMsdCipherParam[] pparamarray, [MarshalAs(UnmanagedType.SysUInt), In]int numofparam, [In]void* pextrainfo, [In]uint uextrainfolen);
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static extern int release_handle(in HandleSize handle_and_size);
        [DllImport(Library.Name, CallingConvention = CallingConvention.Cdecl)]
        private static unsafe extern eCDMReturnType eme_decryptarray([In]eCDMReturnType eme_decryptor, [In, MarshalAs(UnmanagedType.LPStruct)]sMsdCipherParam[] pparamarray, [Out, MarshalAs(UnmanagedType.SysUInt)]int numofparam, [In]void* pextrainfo, [In, MarshalAs(UnmanagedType.SysUInt)]uint uextrainfolen, [In, Out]IntPtr pparamarray_decrypted);

        /// <summary>
        /// GetFunctionPointerForDelegate does not keep the delegate alive. The caller must hold a
        /// reference to pFuncDecryptArray for as long as native code may call it, for example until
        /// UnsetDrmRealDecryptarray runs for the same context.
        /// </summary>
        public static int SetDrmRealDecryptarray(int hDRMContext, fpDecryptArray pFuncDecryptArray)
        {
            return set_drm_real_decryptarray(hDRMContext, Marshal.GetFunctionPointerForDelegate(pFuncDecryptArray));
        }
        public static int UnsetDrmRealDecryptarray(int hDRMContext)
        {
            return unset_drm_real_decryptarray(hDRMContext);
        }
        /// <summary>
        /// The in modifier makes the struct reach native code by reference rather than by value.
        /// </summary>
        public static int ReleaseHandle(HandleSize handle_and_size)
        {
            return release_handle(handle_and_size);
        }
    }
}
