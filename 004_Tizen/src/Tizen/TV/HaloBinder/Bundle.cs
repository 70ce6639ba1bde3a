/*
 * Thin wrapper over a native bundle pointer. GetString reads a value by key through bundle_get_str
 * and copies it into a managed string, and a static method imports a bundle into an app control
 * through app_control_import_from_bundle. Dispose does nothing, so the pointer is never freed
 * here.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
    public class Bundle: IDisposable
    {
        private readonly IntPtr handle;
            
        [DllImport("libbundle.so.0", CallingConvention = CallingConvention.Cdecl, EntryPoint = "bundle_get_str")]
        internal static extern int GetString(IntPtr handle, string key, out IntPtr value);

        [DllImport("libcapi-appfw-app-control.so.0", EntryPoint = "app_control_import_from_bundle")]
        internal static extern int _AppControlImportFromBundle(SafeHandle control, IntPtr bundle);

        public Bundle() { }

        public Bundle(IntPtr handle)
        {
            this.handle = handle;
        }

        public static int AppControlImportFromBundle(SafeHandle control, IntPtr bundle)
        {
            return _AppControlImportFromBundle(control, bundle);
        }

        public void Dispose()
        {
        }

        public string GetString(string key)
        {
            IntPtr value;
            // The native status code is discarded, and the value is read as an ANSI C string; a
            // zero pointer yields null.
            GetString(handle, key, out value);
            return Marshal.PtrToStringAnsi(value);
        }
    }
}
