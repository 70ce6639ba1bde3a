/*
 * Declares the opaque handle types, enums and native callback signatures that the content
 * service's interop layer exchanges with native code. Each handle struct holds nothing but a
 * native pointer, so it is pointer-sized and blittable. The callback delegates use the C calling
 * convention and receive only a user-data pointer.
 */
using System;
using System.Runtime.InteropServices;
#pragma warning disable CS0169 // a handle's one field is the native pointer, filled only by marshalling

namespace Tizen.TV.Multimedia.ContentService
{
    internal static partial class Interop
    {
        /// <summary>
        /// Wrapping the same IntPtr in a separate struct per kind gives each handle its own type,
        /// so the compiler rejects passing one kind of handle where another is expected, while the
        /// layout stays a single pointer.
        /// </summary>
        internal struct GeneralParamHandle { IntPtr _nPtr; }
        internal struct PageParamHandle { IntPtr _nPtr; }
        internal struct ShareParamHandle { IntPtr _nPtr; }
        internal struct ShareUserDataParamHandle { IntPtr _nPtr; }
        internal struct PlaylistFileParamHandle { IntPtr _nPtr; }
        internal struct PlaylistItemParamHandle { IntPtr _nPtr; }
        internal struct CommentParamHandle { IntPtr _nPtr; }
        internal struct LikeParamHandle { IntPtr _nPtr; }
        internal struct DetailParamHandle { IntPtr _nPtr; }
        internal struct AgentHandle { IntPtr _nPtr; }
        internal struct PlaylistHandler { IntPtr _nPtr; }
        internal struct StorageListHandle { IntPtr _nPtr; }
        internal struct FolderThumbHandle { IntPtr _nPtr; }
        internal struct DeviceCheckHandle { IntPtr _nPtr; }
    }

    /// <summary>
    /// These two handles are declared public, unlike those nested in Interop, so code outside this
    /// assembly can hold them.
    /// </summary>
    public struct StorageHandle { IntPtr _nPtr; }
    public struct ShareHandle { IntPtr _nPtr; }
    public enum EventType { }
    public struct ThumbnailResult { }

    internal enum ErrorCode { }
    internal enum DataStyle { }
    internal enum DevType { }
    internal enum FileSystem { }
    internal enum DeviceClass { }
    internal struct KeyFrame { }
    internal static class CSFServiceProvider { }

    /// <summary>
    /// Native code gets only a function pointer, so the managed delegate must stay referenced for
    /// as long as native code may call it, or the garbage collector can collect it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void ListCompleteCB(IntPtr pUserData);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void DetailCompleteCB(IntPtr pUserData);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void DeviceCheckCB(IntPtr pUserData);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void GetDlnaBookmarkCB(IntPtr pUserData);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void FolderThumbCB(IntPtr pUserData);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void DlnaInitCB(IntPtr pUserData);
}
