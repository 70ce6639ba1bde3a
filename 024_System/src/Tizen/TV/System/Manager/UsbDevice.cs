/*
 * Wraps native USB and storage functions for managed callers. A static class lists the connected
 * devices and turns native callbacks into .NET events, and a set of EventArgs classes carries the
 * callback data to subscribers. GetDeviceList calls Init, asks the native side for a device count,
 * then walks a native list with first/next calls and wraps each item pointer in UsbDeviceData
 * before freeing the list. Each public event pairs a private multicast handler field with a stored
 * native-callback delegate. The first subscription builds the delegate and registers its function
 * pointer with native code, and each native call is then passed on to the managed handlers with a
 * null sender.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tizen.TV.System.Manager
{
    /// <summary>
    /// Class to spport USB device management
    /// </summary>
    public class UsbDevice
    {
        /// <summary>
        /// Reads a NUL-terminated UTF-8 string. It counts bytes up to the first zero byte, copies
        /// exactly that many, and decodes them. For example, bytes 'a', 'b', 0 give len 2 and the
        /// string "ab". A zero pointer and an immediately terminated string both yield "" rather
        /// than null.
        /// </summary>
        internal static string PtrToStringUtf8(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
            {
                return "";
            }
            int len = 0;
            // The length is counted in bytes, not characters, so a multi-byte UTF-8 sequence is
            // copied whole before decoding.
            while (Marshal.ReadByte(ptr, len) != 0)
            {
                len++;
            }
            // Returning here avoids allocating and decoding an empty buffer when the first byte is
            // already the terminator.
            if (len == 0)
            {
                return "";
            }
            byte[] buffer = new byte[len];
            Marshal.Copy(ptr, buffer, 0, len);
            return global::System.Text.Encoding.UTF8.GetString(buffer);
        }

        /// <summary>
        /// Maps a null managed wrapper to IntPtr.Zero and otherwise returns the native handle held
        /// in devicePtr, so callers can pass either straight to native code.
        /// </summary>
        internal static IntPtr DeviceToPtr(UsbDeviceData device)
        {
            return device == null ? IntPtr.Zero : device.devicePtr;
        }

        /// <summary>
        /// Converts a managed callback into a native function pointer, with null giving
        /// IntPtr.Zero. The pointer only works while the delegate stays reachable, which is why
        /// every listener delegate below is kept in a static field.
        /// </summary>
        internal static IntPtr DelegateToPtr(Delegate callback)
        {
            return callback == null ? IntPtr.Zero : Marshal.GetFunctionPointerForDelegate(callback);
        }
        /// <summary>
        /// Releases the native handle behind a UsbDeviceData. A null wrapper reaches the native
        /// free call as IntPtr.Zero through DeviceToPtr.
        /// </summary>
        internal static void FreeUsbDeviceH(UsbDeviceData usbDevice)
        {
            IntPtr usbDevicePtr = DeviceToPtr(usbDevice);
            Interop.UsbDevice.free_usb_device_h_0(usbDevicePtr);
        }
        /// <summary>
        /// Usb device init
        /// </summary>
        /// <returns>the return value of the native api is returned.</returns>
        internal static int Init()
        {
            // GetDeviceList treats any nonzero result from this native init call as failure.
            return Interop.UsbDevice.usb_device_init_0();
        }
        /// <summary>
        /// Usb device finalize
        /// </summary>
        internal static void Finish()
        {
            Interop.UsbDevice.usb_device_fini_0();
        }
        /// <summary>
        /// Gets current connected usb device list.
        /// </summary>
        /// <param name="type"> type of usb class</param>
        /// <returns>List of usb device data, or null when initialization fails.</returns>
        public static unsafe List<UsbDeviceData> GetDeviceList(UsbClassE type)
        {
            // An init failure returns null, which callers can tell apart from the empty list
            // returned when nothing is connected.
            if (Init() != 0)
            {
                return null;
            }
            List<UsbDeviceData> resultList = new List<UsbDeviceData>(); ;
            int res;
            // The list is only walked when this native count is positive. A zero or negative
            // result falls through to return an empty list.
            res = Interop.UsbDevice.usb_get_connected_device_number_0(type);
            if (res > 0)
            {
                // Both buffers are one pointer wide. device_list receives the native list handle
                // as an out value, which is read back just below.
                IntPtr list_ptr = Marshal.AllocHGlobal(sizeof(IntPtr));
                IntPtr device_list = Marshal.AllocHGlobal(sizeof(IntPtr));
                Interop.UsbDevice.usb_device_get_device_list_0(type, device_list);
                // The native call wrote the list handle into device_list, so it is dereferenced
                // here to get the handle the later list calls need.
                list_ptr = (IntPtr)Marshal.PtrToStructure(device_list, typeof(IntPtr));
                // The loop bound comes from the list itself, not from the earlier count res.
                int list_count = Interop.UsbDevice.usb_device_list_get_count_0(list_ptr); ;
                for (int i = 0; i < list_count; i++)
                {
                    IntPtr item_ptr = Marshal.AllocHGlobal(sizeof(IntPtr));
                    // The native list is read with a cursor: index 0 uses get_first and every
                    // later index uses get_next. With a count of 3, the calls run first, next,
                    // next, so this order must be kept.
                    if (i == 0)
                    {
                        Interop.UsbDevice.usb_device_list_get_first_0(list_ptr, item_ptr);
                    }
                    else
                    {
                        Interop.UsbDevice.usb_device_list_get_next_0(list_ptr, item_ptr);
                    }
                    // The native call wrote the item handle into item_ptr. It is read out and
                    // wrapped, so each UsbDeviceData holds a raw native handle.
                    UsbDeviceData usbDevice = new UsbDeviceData((IntPtr)Marshal.PtrToStructure(item_ptr, typeof(IntPtr)));
                    resultList.Add(usbDevice);
                }
                // The native list is released once every item has been wrapped.
                Interop.UsbDevice.usb_device_free_device_list_0(list_ptr);
            }
            return resultList;
        }

        /// <summary>
        /// Holds the managed subscribers of UsbConnected. A null value means no one is subscribed,
        /// and the add and remove accessors test exactly that.
        /// </summary>
        private static event EventHandler<UsbDeviceActionEventArgs> usbConnectedHandlers;
        /// <summary>
        /// Kept in a static field so the delegate whose function pointer was given to native code
        /// stays reachable while it is registered.
        /// </summary>
        private static UsbDeviceActionCb usbConnectedEventListener;
        /// <summary>
        /// Register USB connection change callback
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public static event EventHandler<UsbDeviceActionEventArgs> UsbConnected
        {
            // The first subscriber, seen as an empty handler field, triggers native registration
            // before the handler is added.
            add
            {
                if (usbConnectedHandlers == null)
                {
                    StartUsbConnectedEventListener();
                }
                usbConnectedHandlers += value;
            }
            remove
            {
                // Removing the last handler leaves the field null, which unregisters the native
                // callback. A later add then registers a fresh delegate, because the check above
                // looks at the handler field.
                usbConnectedHandlers -= value;
                if (usbConnectedHandlers == null)
                {
                    StopUsbConnectedEventListener();
                }
            }
        }
        private static void StartUsbConnectedEventListener()
        {
            // Builds the event data from the native arguments. The device stays a raw pointer and
            // the action string is decoded from UTF-8 native memory.
            usbConnectedEventListener = (usbDevice, action, userData) =>
            {
                var e = new UsbDeviceActionEventArgs();
                e.UsbDevice = usbDevice;
                e.Action = PtrToStringUtf8(action);
                // Drops the callback without raising anything if every handler has been removed.
                if (usbConnectedHandlers == null)
                {
                    return;
                }
                usbConnectedHandlers(null, e);
            };
            // Zero is passed as native user data, and the listener never copies userData, so
            // UserData in the event args stays IntPtr.Zero.
            Interop.UsbDevice.usb_set_connected_cb_0(DelegateToPtr(usbConnectedEventListener), IntPtr.Zero);
        }
        private static void StopUsbConnectedEventListener()
        {
            Interop.UsbDevice.usb_unset_connected_cb_0();
        }


        /// <summary>
        /// Subscribers of DeviceAdded. Unlike UsbConnected, removing the last handler here does not
        /// touch the native subscription.
        /// </summary>
        private static event EventHandler<UsbDeviceSignalIDEventArgs> deviceAddedHandlers;
        /// <summary>
        /// Kept alive for the native subscription. Start runs only while this field is still null,
        /// and nothing here resets it, so the native subscribe happens at most once per process.
        /// </summary>
        private static UsbDeviceSignalIdCb deviceAddedEventListener;

        /// <summary>
        /// Register USB device change callback
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public static event EventHandler<UsbDeviceSignalIDEventArgs> DeviceAdded
        {
            add
            {
                // The listener field, not the handler field, gates registration. Re-subscribing
                // after all handlers were removed reuses the existing native subscription.
                if (deviceAddedEventListener == null)
                {
                    StartDeviceAddedEventListener();
                }
                deviceAddedHandlers += value;
            }
            remove
            {
                deviceAddedHandlers -= value;
            }
        }
        private static void StartDeviceAddedEventListener()
        {
            deviceAddedEventListener = (usbDevice, signalId, userData) =>
            {
                var e = new UsbDeviceSignalIDEventArgs();
                e.UsbDevice = usbDevice;
                e.SignalId = signalId;
                // After the last handler is removed, native callbacks still arrive and are
                // discarded here.
                if (deviceAddedHandlers == null)
                {
                    return;
                }
                deviceAddedHandlers(null, e);
            };
            // Subscribes to native device-added signals, passing zero for both trailing arguments.
            // The native result is kept in rt.
            int rt = Interop.UsbDevice.usb_host_subscribe_device_added_0(DelegateToPtr(deviceAddedEventListener), IntPtr.Zero, IntPtr.Zero);
        }

        private static event EventHandler<UsbDeviceSignalIDEventArgs> deviceRemovedHandlers;
        private static UsbDeviceSignalIdCb deviceRemovedEventListener;
        /// <summary>
        /// Register USB device change callback
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public static event EventHandler<UsbDeviceSignalIDEventArgs> DeviceRemoved
        {
            add
            {
                // Same pattern as DeviceAdded: registration happens once, on the first add, and
                // remove only detaches the managed handler.
                if (deviceRemovedEventListener == null)
                {
                    StartDeviceRemovedEventListener();
                }
                deviceRemovedHandlers += value;
            }
            remove
            {
                deviceRemovedHandlers -= value;
            }
        }
        private static void StartDeviceRemovedEventListener()
        {
            deviceRemovedEventListener = (usbDevice, signalId, userData) =>
            {
                var e = new UsbDeviceSignalIDEventArgs();
                e.UsbDevice = usbDevice;
                e.SignalId = signalId;
                if (deviceRemovedHandlers == null)
                {
                    return;
                }
                deviceRemovedHandlers(null, e);
            };
            // Native subscription for device-removed signals. The listener's signalId is passed
            // through as SignalId.
            int rt = Interop.UsbDevice.usb_host_subscribe_device_removed_0(DelegateToPtr(deviceRemovedEventListener), IntPtr.Zero, IntPtr.Zero);
        }

        private static event EventHandler<UsbDeviceSignalIDEventArgs> storageAddedHandlers;
        private static UsbDeviceSignalIdCb storageAddedEventListener;
        /// <summary>
        /// Register storage added callback
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public static event EventHandler<UsbDeviceSignalIDEventArgs> StorageAdded
        {
            add
            {
                // Storage events follow the DeviceAdded pattern: lazy one-time native registration
                // and managed-only removal.
                if (storageAddedEventListener == null)
                {
                    StartStorageAddedEventListener();
                }
                storageAddedHandlers += value;
            }
            remove
            {
                storageAddedHandlers -= value;
            }
        }
        private static void StartStorageAddedEventListener()
        {
            storageAddedEventListener = (usbDevice, signalId, userData) =>
            {
                var e = new UsbDeviceSignalIDEventArgs();
                e.UsbDevice = usbDevice;
                e.SignalId = signalId;
                if (storageAddedHandlers == null)
                {
                    return;
                }
                storageAddedHandlers(null, e);
            };
            // Native subscription for storage-added signals, using the shared signal-id callback
            // shape.
            int rt = Interop.UsbDevice.storage_subscribe_storage_added_0(DelegateToPtr(storageAddedEventListener), IntPtr.Zero, IntPtr.Zero);
        }

        private static event EventHandler<UsbDeviceSignalIDEventArgs> storageRemovedHandlers;
        private static UsbDeviceSignalIdCb storageRemovedEventListener;
        /// <summary>
        /// Register storage remove callback
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public static event EventHandler<UsbDeviceSignalIDEventArgs> StorageRemoved
        {
            add
            {
                if (storageRemovedEventListener == null)
                {
                    StartStorageRemovedEventListener();
                }
                storageRemovedHandlers += value;
            }
            remove
            {
                storageRemovedHandlers -= value;
            }
        }

        private static void StartStorageRemovedEventListener()
        {
            storageRemovedEventListener = (usbDevice, signalId, userData) =>
            {
                var e = new UsbDeviceSignalIDEventArgs();
                e.UsbDevice = usbDevice;
                e.SignalId = signalId;
                if (storageRemovedHandlers == null)
                {
                    return;
                }
                storageRemovedHandlers(null, e);
            };
            // Native subscription for storage-removed signals, raised through
            // storageRemovedHandlers.
            int rt = Interop.UsbDevice.storage_subscribe_storage_removed_0(DelegateToPtr(storageRemovedEventListener), IntPtr.Zero, IntPtr.Zero);
        }

        private static event EventHandler<UsbDeviceSignalIDEventArgs> storageBlockedHandlers;
        private static UsbDeviceSignalIdCb storageBlockedEventListener;
        /// <summary>
        /// Register storage blocked callback
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public static event EventHandler<UsbDeviceSignalIDEventArgs> StorageBlocked
        {
            add
            {
                if (storageBlockedEventListener == null)
                {
                    StartStorageBlockedEventListener();
                }
                storageBlockedHandlers += value;
            }
            remove
            {
                storageBlockedHandlers -= value;
            }
        }
        private static void StartStorageBlockedEventListener()
        {
            storageBlockedEventListener = (usbDevice, signalId, userData) =>
            {
                var e = new UsbDeviceSignalIDEventArgs();
                e.UsbDevice = usbDevice;
                e.SignalId = signalId;
                if (storageBlockedHandlers == null)
                {
                    return;
                }
                storageBlockedHandlers(null, e);
            };
            // Native subscription for storage-blocked signals, raised through
            // storageBlockedHandlers.
            int rt = Interop.UsbDevice.storage_subscribe_storage_blocked_0(DelegateToPtr(storageBlockedEventListener), IntPtr.Zero, IntPtr.Zero);
        }

        private static event EventHandler<UsbDeviceMountPathEventArgs> storageMountPathChangedHandlers;
        /// <summary>
        /// This listener uses the StorageMountPathChangedCb shape, so it carries a device path and
        /// a mount path instead of a device pointer and signal id.
        /// </summary>
        private static StorageMountPathChangedCb storageMountPathChangedEventListener;
        /// <summary>
        /// Register storage mount path changed callback
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public static event EventHandler<UsbDeviceMountPathEventArgs> StorageMountPathChanged
        {
            add
            {
                if (storageMountPathChangedEventListener == null)
                {
                    StartStorageMountPathChangedEventListener();
                }
                storageMountPathChangedHandlers += value;
            }
            remove
            {
                storageMountPathChangedHandlers -= value;
            }
        }
        private static void StartStorageMountPathChangedEventListener()
        {
            // Unlike UsbConnected, the path arguments are assigned as-is, without going through
            // PtrToStringUtf8.
            storageMountPathChangedEventListener = (devPath, mountPath, userData) =>
            {
                var e = new UsbDeviceMountPathEventArgs();
                e.DevicePath = devPath;
                e.MountPath = mountPath;
                if (storageMountPathChangedHandlers == null)
                {
                    return;
                }
                storageMountPathChangedHandlers(null, e);
            };
            // Native subscription for mount-path changes, with zero for both trailing arguments as
            // in the other storage subscriptions.
            int rt = Interop.UsbDevice.storage_subscribe_mount_path_changed_0(DelegateToPtr(storageMountPathChangedEventListener), IntPtr.Zero, IntPtr.Zero);
        }

        private static event EventHandler<UsbDeviceFsTypeEventArgs> storageFsTypeChangedHandlers;
        private static StorageFstypeChangedCb storageFsTypeChangedEventListener;
        /// <summary>
        /// Register file system type changed callback
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public static event EventHandler<UsbDeviceFsTypeEventArgs> StorageFsTypeChanged
        {
            add
            {
                if (storageFsTypeChangedEventListener == null)
                {
                    StartStorageFsTypeChangedEventListener();
                }
                storageFsTypeChangedHandlers += value;
            }
            remove
            {
                storageFsTypeChangedHandlers -= value;
            }
        }
        private static void StartStorageFsTypeChangedEventListener()
        {
            // The file system type arrives already typed as FsTypeE and is copied into the event
            // args unchanged.
            storageFsTypeChangedEventListener = (devPath, fsType, userData) =>
            {
                var e = new UsbDeviceFsTypeEventArgs();
                e.DevicePath = devPath;
                e.FsType = fsType;
                if (storageFsTypeChangedHandlers == null)
                {
                    return;
                }
                storageFsTypeChangedHandlers(null, e);
            };
            // Native subscription for file-system-type changes. Like the other storage events, it
            // is registered once on the first add.
            int rt = Interop.UsbDevice.storage_subscribe_fstype_changed_0(DelegateToPtr(storageFsTypeChangedEventListener), IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Unregister usb host callback
        /// </summary>
        /// <param name="signalId"> ID of usb host signal</param>
        /// <since_tizen> 11 </since_tizen>
        /// <returns>the return value of the native api is returned.</returns>
        public static int UsbHostUnsubscribeSignal(long signalId)
        {
            // Passes a signal id straight to native unsubscribe and returns the native result.
            // SignalId in the event args is an int, which widens implicitly to this long
            // parameter.
            return Interop.UsbDevice.usb_host_unsubscribe_signal_0(signalId);
        }
    }

    /// <summary>
    /// Provide data for the USB device events.
    /// </summary>
    /// <since_tizen> 11 </since_tizen>
    public class UsbDeviceEventArgs : EventArgs
    {
        /// <summary>
        /// The backing fields are hidden from debugger views, so the debugger shows only the public
        /// properties.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private IntPtr usbDevice;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private IntPtr userData;

        /// <summary>
        /// Gets the usb device's pointer from UsbDeviceEventArgs.
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public IntPtr UsbDevice
        {
            get
            {
                return usbDevice;
            }
            // Internal setters mean only this assembly fills in event data, as the UsbDevice
            // listeners do.
            internal set
            {
                usbDevice = value;
            }
        }
        /// <summary>
        /// Gets the Userdata's pointer from UsbDeviceEventArgs.
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public IntPtr UserData
        {
            get
            {
                return userData;
            }
            internal set
            {
                userData = value;
            }
        }
    }
    /// <summary>
    /// Provide data for the USB device signal event.
    /// </summary>
    /// <since_tizen> 11 </since_tizen>
    public class UsbDeviceSignalIDEventArgs : UsbDeviceEventArgs
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int signalId;

        /// <summary>
        /// Gets the signal id of signal event from UsbDeviceSignalIDEventArgs.
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public int SignalId
        {
            get
            {
                return signalId;
            }
            internal set
            {
                signalId = value;
            }
        }
    }

    /// <summary>
    /// Provide data for the USB device Change event.
    /// </summary>
    /// <since_tizen> 11 </since_tizen>
    public class UsbDeviceChangeEventArgs : EventArgs
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string devicePath;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private IntPtr userData;

        /// <summary>
        /// Gets the device path from UsbDeviceChangeEventArgs.
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public string DevicePath
        {
            get
            {
                return devicePath;
            }
            internal set
            {
                devicePath = value;
            }
        }
        /// <summary>
        /// Gets the Userdata's pointer from UsbDeviceChangeEventArgs.
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public IntPtr UserData
        {
            get
            {
                return userData;
            }
            internal set
            {
                userData = value;
            }
        }

    }
    /// <summary>
    /// Provide data for the USB device mount path event.
    /// </summary>
    /// <since_tizen> 11 </since_tizen>
    public class UsbDeviceMountPathEventArgs : UsbDeviceChangeEventArgs
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string mountPath;

        /// <summary>
        /// Gets the mount path of mount path event from UsbDeviceMountPathEventArgs.
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public string MountPath
        {
            get
            {
                return mountPath;
            }
            internal set
            {
                mountPath = value;
            }
        }
    }

    /// <summary>
    /// Provide data for the USB device filesystem type event.
    /// </summary>
    /// <since_tizen> 11 </since_tizen>
    public class UsbDeviceFsTypeEventArgs : UsbDeviceChangeEventArgs
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private FsTypeE fsType;

        /// <summary>
        /// Gets the file system type of fstype event from UsbDeviceFsTypeEventArgs.
        /// </summary>
        /// <since_tizen> 11 </since_tizen>
        public FsTypeE FsType
        {
            get
            {
                return fsType;
            }
            internal set
            {
                fsType = value;
            }
        }
    }
}
