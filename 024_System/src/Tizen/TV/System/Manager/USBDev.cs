/*
 * Declares the codes native USB code uses: mass-storage health states, error results and device
 * class filters. It also declares three cdecl callback signatures that hand back an opaque device
 * pointer with an action pointer, an int result or a signal id.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Tizen;

namespace Tizen.TV.System.Manager
{
    public enum UsbMassStorageStateE : uint
    {
        MASS_STORAGE_NORMAL = 0,
        MASS_STORAGE_BROKEN = 1,
        MASS_STORAGE_NO_FILESYSTEM = 2,
        MASS_STORAGE_NOT_SUPPORTED = 3
    }

    /// <summary>
    /// Negative members are general failures, while the positive members from FS_FAILURE onward are
    /// distinct powers of two, so a value of 6 carries both FSCK_SHOULD_BE_REBOOTED and
    /// FSCK_LEFT_UNCORRECTED yet equals no single member.
    /// </summary>
    public enum UsbErrorE
    {
        USB_ERROR_NO_ERROR = 0,
        USB_ERROR_NULL_POINTER = -5,
        USB_ERROR_DBUS = -1,
        USB_ERROR_PARAMETER = -22,
        USB_ERROR_LIST_FAILED_TO_GET = -2,
        USB_ERROR_OPERATION_NOT_SUPPORTED = -38,
        USB_ERROR_OUT_OF_MEMORY = -12,
        USB_ERROR_INIT_ALREADY_CALLED = -13,
        USB_ERROR_DEVICE_BUSY = -16,
        USB_ERROR_FS_FAILURE = 1,
        USB_ERROR_FSCK_SHOULD_BE_REBOOTED = 2,
        USB_ERROR_FSCK_LEFT_UNCORRECTED = 4,
        USB_ERROR_FSCK_OPERATIONAL = 8,
        USB_ERROR_FSCK_SYNTAX = 16,
        USB_ERROR_FSCK_CANCELED = 32,
        USB_ERROR_FSCK_SHARED_LIBRARY = 128
    }

    /// <summary>
    /// Values follow the standard USB class codes, and USB_ALL sets all 32 bits, which the uint
    /// base type allows.
    /// </summary>
    public enum UsbClassE : uint
    {
        USB_REF_INTERFACE = 0x00,
        USB_AUDIO = 0x01,
        USB_CDC = 0x02,
        USB_HID = 0x03,
        USB_CAMERA = 0x06,
        USB_PRINTER = 0x07,
        USB_MASS_STORAGE = 0x08,
        USB_HUB = 0x09,
        USB_VIDEO = 0x0E,
        USB_MISCELLANEOUS = 0xEF,
        USB_VENDOR_SPECIFIC = 0xFF,
        USB_ALL = 0xFFFFFFFF
    }


    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void UsbDeviceActionCb(IntPtr usbDevice, IntPtr action, IntPtr userData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void UsbDeviceResultCb(IntPtr usbDevice, int result, IntPtr userData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void UsbDeviceSignalIdCb(IntPtr usbDevice, int signalId, IntPtr userData);
}
