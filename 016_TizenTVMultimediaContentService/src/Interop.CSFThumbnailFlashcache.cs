/*
 * Declares a pointer-sized handle struct for thumbnail flash-cache parameter blocks and binds the
 * native flash-cache library, whose functions all report success as bool. A block is created by
 * CreateParam, filled by the setters, read back by the getters and passed to SaveFile together
 * with two raw buffers. Init and DeInit take no block. The two string getters are private and are
 * reached through wrappers that copy the native string and free it with the C free.
 */
using System;
using System.Runtime.InteropServices;

using static Tizen.TV.Multimedia.ContentService.Interop;

namespace Tizen.TV.Multimedia.ContentService
{
    internal static partial class Interop
    {
        /// <summary>
        /// A struct holding a single IntPtr, so it marshals exactly like a pointer. Passing it by
        /// ref gives the native side an address to write a new block into, and its default value
        /// holds IntPtr.Zero.
        /// </summary>
        internal struct ThumbnailFlashCacheParamHandle
        {
            IntPtr _nPtr;

            /// <summary>
            /// Private; instances come from the implicit conversions or from default.
            /// </summary>
            private ThumbnailFlashCacheParamHandle(IntPtr nPtr)
            {
                _nPtr = nPtr;
            }

            /// <summary>
            /// The conversions run both ways, so IntPtr values and handles can be used
            /// interchangeably without casts.
            /// </summary>
            public static implicit operator ThumbnailFlashCacheParamHandle(IntPtr value)
            {
                return new ThumbnailFlashCacheParamHandle(value);
            }

            public static implicit operator IntPtr(ThumbnailFlashCacheParamHandle param)
            {
                return param._nPtr;
            }
        }

        internal static partial class CSFThumbnailFlashcache
        {
            /// <summary>
            /// Writes the new block through ref. The bool result is the only success signal, and
            /// like every bool in this class it uses the default 4-byte marshalling.
            /// </summary>
            [DllImport("libcsf-thumbnail-flash-cache.so.17", EntryPoint = "csf_create_thumbnail_flash_cache_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool CreateParam(ref ThumbnailFlashCacheParamHandle pParam);

            /// <summary>
            /// Releases a block created by CreateParam; the handle must not be passed to any call
            /// afterwards.
            /// </summary>
            [DllImport("libcsf-thumbnail-flash-cache.so.17", EntryPoint = "csf_destroy_thumbnail_flash_cache_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool DestroyParam(ThumbnailFlashCacheParamHandle pParam);

            /// <summary>
            /// The string setters marshal into a temporary native buffer that lasts only for the
            /// call, so the library must keep its own copy.
            /// </summary>
            [DllImport("libcsf-thumbnail-flash-cache.so.17", EntryPoint = "csf_set_thumbnail_flash_cache_filename", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool SetFileName(ThumbnailFlashCacheParamHandle pParam, string filename);

            [DllImport("libcsf-thumbnail-flash-cache.so.17", EntryPoint = "csf_set_thumbnail_flash_cache_url", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool SetURL(ThumbnailFlashCacheParamHandle pParam, string url);

            [DllImport("libcsf-thumbnail-flash-cache.so.17", EntryPoint = "csf_set_thumbnail_flash_cache_xsize", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool SetXSize(ThumbnailFlashCacheParamHandle pParam, int xsize);

            [DllImport("libcsf-thumbnail-flash-cache.so.17", EntryPoint = "csf_set_thumbnail_flash_cache_ysize", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool SetYSize(ThumbnailFlashCacheParamHandle pParam, int ysize);

            /// <summary>
            /// Private pointer forms of the file name and URL getters; the public overloads below
            /// copy and free.
            /// </summary>
            [DllImport("libcsf-thumbnail-flash-cache.so.17", EntryPoint = "csf_get_thumbnail_flash_cache_filename", CallingConvention = CallingConvention.Cdecl)]
            private static extern bool GetFileName(ThumbnailFlashCacheParamHandle pParam, ref IntPtr filename);

            [DllImport("libcsf-thumbnail-flash-cache.so.17", EntryPoint = "csf_get_thumbnail_flash_cache_url", CallingConvention = CallingConvention.Cdecl)]
            private static extern bool GetURL(ThumbnailFlashCacheParamHandle pParam, ref IntPtr url);

            /// <summary>
            /// Sizes are written through ref int.
            /// </summary>
            [DllImport("libcsf-thumbnail-flash-cache.so.17", EntryPoint = "csf_get_thumbnail_flash_cache_xsize", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool GetXSize(ThumbnailFlashCacheParamHandle pParam, ref int xsize);

            [DllImport("libcsf-thumbnail-flash-cache.so.17", EntryPoint = "csf_get_thumbnail_flash_cache_ysize", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool GetYSize(ThumbnailFlashCacheParamHandle pParam, ref int ysize);

            /// <summary>
            /// Init takes the cache path; DeInit takes nothing.
            /// </summary>
            [DllImport("libcsf-thumbnail-flash-cache.so.17", EntryPoint = "csf_thumbnail_flash_cache_init", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool Init(string strCachePath);

            [DllImport("libcsf-thumbnail-flash-cache.so.17", EntryPoint = "csf_thumbnail_flash_cache_deinit", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool DeInit();

            /// <summary>
            /// image and presetBuffer are raw pointers passed through unchanged; this code does not
            /// allocate, pin or free them.
            /// </summary>
            [DllImport("libcsf-thumbnail-flash-cache.so.17", EntryPoint = "csf_thumbnail_flash_cache_save_file", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool SaveFile(ThumbnailFlashCacheParamHandle pParam, IntPtr image, IntPtr presetBuffer);

            /// <summary>
            /// Returns the native bool unchanged. filename is assigned only when a non-zero pointer
            /// came back, so on false with nothing written the caller's value stays as it was.
            /// </summary>
            public static bool GetFileName(ThumbnailFlashCacheParamHandle pParam, ref string filename)
            {
                // new IntPtr() equals IntPtr.Zero, which the non-zero check relies on.
                IntPtr nativeFilename = new IntPtr();
                bool result = GetFileName(pParam, ref nativeFilename);
                if (nativeFilename != IntPtr.Zero)
                {
                    filename = Marshal.PtrToStringAnsi(nativeFilename);
                    // Frees only after the copy above, and assumes the buffer came from the C
                    // allocator.
                    Libc.Free(nativeFilename);
                }
                return result;
            }

            /// <summary>
            /// Same steps as GetFileName, applied to the URL.
            /// </summary>
            public static bool GetURL(ThumbnailFlashCacheParamHandle pParam, ref string url)
            {
                IntPtr nativeUrl = new IntPtr();
                bool result = GetURL(pParam, ref nativeUrl);
                if (nativeUrl != IntPtr.Zero)
                {
                    url = Marshal.PtrToStringAnsi(nativeUrl);
                    Libc.Free(nativeUrl);
                }
                return result;
            }
        }
    }
}
