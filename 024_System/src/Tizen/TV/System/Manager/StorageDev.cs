/*
 * Declares the disk and file-system kinds reported by native storage code, and two cdecl callback
 * signatures that deliver a device path together with either its new mount path or its file-system
 * kind.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Tizen;

namespace Tizen.TV.System.Manager
{
    public enum DiskTypeE : uint
    {
        DISKTYPE_ATA = 0,
        DISKTYPE_USB = 1,
        DISKTYPE_UNKNOWN = 99
    }

    public enum FsTypeE : uint
    {
        FS_VFAT = 0,
        FS_EXFAT = 1,
        FS_EXT4 = 2,
        FS_NTFS = 3,
        FS_UNKNOWN = 99
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void StorageMountPathChangedCb(String devicePath, String mountPath, IntPtr userData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void StorageFstypeChangedCb(String devicePath, FsTypeE fsType, IntPtr userData);
}
