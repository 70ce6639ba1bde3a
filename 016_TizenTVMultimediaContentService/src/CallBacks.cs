using System;
using System.Runtime.InteropServices;
using static Tizen.TV.Multimedia.ContentService.Interop;

namespace Tizen.TV.Multimedia.ContentService
{
    /// <summary>
    /// sharenet callback for mediashare
    /// <since_tizen> 3 </since_tizen>
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool ShareNetCompleteCB(IntPtr pUserData, ShareHandle share, EventType eventtype, IntPtr pShareStatus);

    /// <summary>
    /// StoragesNotificationCB for contentservice
    /// <since_tizen> 3 </since_tizen>
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void StoragesNotificationCB(IntPtr user_data, StorageEvent eventtype, ref StorageHandle storages);

    /// <summary>
    /// thumbnail drawing function pointer
    /// <since_tizen> 3 </since_tizen>
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int ThumbFunc(int error_code, IntPtr thumb_result, IntPtr user_data);

    /// <summary>
    /// thumbfunc for contentservice
    /// <since_tizen> 3 </since_tizen>
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool RequestThumbnailCB(ThumbnailResult result);
}
