/*
 * Declares the native entry points of the content database library. One returns a pointer to a
 * package's preview metadata string; the other takes that pointer back once it has been read.
 */
using System;
using System.Runtime.InteropServices;

internal static partial class Interop
{
    internal static partial class Libraries
    {
        public const string ContentDBAPI = "libcontent-db-api.so.0";
    }

    internal static partial class ContentDBAPI
    {
        /// <summary>
        /// Get preview metadata of all sections in package.
        /// </summary>
        /// <returns>Pointer to the native metadata string. </returns>
        [DllImport(Libraries.ContentDBAPI, EntryPoint = "get_preview_metadata", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr GetPreviewMetadata(string packageName);

        [DllImport(Libraries.ContentDBAPI, EntryPoint = "finalize_json_bytes")]
        internal static extern bool FinalizeNativeJson(IntPtr jsonPtr);
    }
}
