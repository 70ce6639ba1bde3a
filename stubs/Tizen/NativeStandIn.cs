// Stand-in for the device's loader: every native library the runtime can't load itself resolves to libtvstandin.so.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Loader;

namespace Tizen
{
    public static class NativeStandIn
    {
        private static bool installed;
        private static IntPtr handle;

        public static void Install()
        {
            lock (typeof(NativeStandIn))
            {
                if (installed)
                {
                    return;
                }
                installed = true;
                AssemblyLoadContext.Default.ResolvingUnmanagedDll += (assembly, name) =>
                {
                    // A library the machine has under another folder (e.g. GLib) loads by its file name, or its runtime name (.so.0).
                    if (Path.IsPathRooted(name) && (NativeLibrary.TryLoad(Path.GetFileName(name), out IntPtr own) || NativeLibrary.TryLoad(Path.GetFileName(name) + ".0", out own)))
                    {
                        return own;
                    }
                    if (handle == IntPtr.Zero)
                    {
                        handle = NativeLibrary.Load(Path.Combine(AppContext.BaseDirectory, "libtvstandin.so"));
                    }
                    return handle;
                };
            }
        }
    }
}
