/*
 * Binds the USB device library. It covers library setup and teardown, a connection callback,
 * listing devices by UsbClassE through a native list, per-device property getters, mass-storage
 * mount, unmount, format and filesystem checks, and host and storage signal subscriptions. Devices
 * are native handles passed as IntPtr, and every getter reads from a handle the caller already
 * holds. String properties come back as raw IntPtr for the caller to convert, for example with
 * Marshal.PtrToStringAnsi. Every import uses Cdecl.
 */
using Tizen.TV.System.Manager;
using System;
using System.Runtime.InteropServices;


internal static partial class Interop
{
    internal static partial class UsbDevice
    {
        /// <summary>
        /// Releases a device handle. Do not pass the handle to any getter after this call.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "free_usb_device_h", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void free_usb_device_h_0(IntPtr usb_device);

        /// <summary>
        /// usb_device_init returns an int status, while usb_device_fini returns nothing, so only
        /// setup can report failure.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_init", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_init_0();

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_fini", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void usb_device_fini_0();

        /// <summary>
        /// Both set and unset return void, so registration gives the caller no status. Keep the
        /// callback pointer valid until unset.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_set_connected_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void usb_set_connected_cb_0(IntPtr callback, IntPtr user_data);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_unset_connected_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void usb_unset_connected_cb_0();

        /// <summary>
        /// foreach_cb is a raw function pointer. Keep the delegate behind it alive at least until
        /// this call returns.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_mass_storage_foreach", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_mass_storage_foreach_0(IntPtr foreach_cb, IntPtr user_data);

        /// <summary>
        /// The native int result is taken directly as FsTypeE here, and likewise as DiskTypeE and
        /// UsbMassStorageStateE below, with no range check. An unknown native value therefore
        /// becomes an undefined enum value rather than an error.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_mass_storage_get_filesystem_type", CallingConvention = CallingConvention.Cdecl)]
        internal static extern FsTypeE usb_mass_storage_get_filesystem_type_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_mass_storage_get_disk_type", CallingConvention = CallingConvention.Cdecl)]
        internal static extern DiskTypeE usb_mass_storage_get_disk_type_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_mass_storage_state", CallingConvention = CallingConvention.Cdecl)]
        internal static extern UsbMassStorageStateE usb_mass_storage_state_0( IntPtr usb_device);

        /// <summary>
        /// Unmount, the synchronous mount and the filesystem check each take only the handle and
        /// report through their int return.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_mass_storage_unmount", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_mass_storage_unmount_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_mass_storage_mount", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_mass_storage_mount_0( IntPtr usb_device);

        /// <summary>
        /// The async mount and format calls take a raw callback pointer. Keep the delegate behind
        /// it referenced until native code stops calling it, which may be after this call returns.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_mass_storage_mount_async", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_mass_storage_mount_async_0( IntPtr usb_device, IntPtr mount_cb, IntPtr user_data);

        /// <summary>
        /// fstype selects the target filesystem and is passed as FsTypeE's underlying integer.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_mass_storage_format_async", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_mass_storage_format_async_0( IntPtr usb_device, FsTypeE fstype, IntPtr format_cb, IntPtr user_data);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_mass_storage_check_filesystem", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_mass_storage_check_filesystem_0( IntPtr usb_device);

        /// <summary>
        /// The class is returned as UsbClassE, while sub class and protocol stay plain ints.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_class", CallingConvention = CallingConvention.Cdecl)]
        internal static extern UsbClassE usb_device_get_class_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_sub_class", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_get_sub_class_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_protocol", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_get_protocol_0( IntPtr usb_device);

        /// <summary>
        /// Vendor and product ids come back as signed ints.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_vendor_id", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_get_vendor_id_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_product_id", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_get_product_id_0( IntPtr usb_device);

        /// <summary>
        /// Bus, address and number are separate int getters on the same handle, alongside
        /// usb_device_get_port.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_bus", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_get_bus_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_address", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_get_address_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_number", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_get_number_0( IntPtr usb_device);

        /// <summary>
        /// Each string getter returns a native char pointer that the caller reads with a Marshal
        /// string conversion. No import here frees that memory.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_manufacturer", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr usb_device_get_manufacturer_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_product", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr usb_device_get_product_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_devname", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr usb_device_get_devname_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_devpath", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr usb_device_get_devpath_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_mountpath", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr usb_device_get_mountpath_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_serial", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr usb_device_get_serial_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_partlabel", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr usb_device_get_partlabel_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_model", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr usb_device_get_model_0( IntPtr usb_device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_device_id", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr usb_device_get_device_id_0( IntPtr usb_device);
		
        /// <summary>
        /// Counts connected devices of one UsbClassE without building a list.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_get_connected_device_number", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_get_connected_device_number_0(UsbClassE type);

        /// <summary>
        /// list is passed as a raw pointer. The same kind of list pointer is what the get_first,
        /// get_next, get_prev, get_last, get_count and free calls take.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_device_list", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_get_device_list_0(UsbClassE type, IntPtr list);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_free_device_list", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void usb_device_free_device_list_0(IntPtr list);

        /// <summary>
        /// device is a raw pointer the caller supplies for the result, and the int return is the
        /// status of the step.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_list_get_next", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_list_get_next_0(IntPtr list, IntPtr device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_list_get_prev", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_list_get_prev_0(IntPtr list, IntPtr device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_list_get_first", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_list_get_first_0(IntPtr list, IntPtr device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_list_get_last", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_list_get_last_0(IntPtr list, IntPtr device);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_list_get_count", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_list_get_count_0(IntPtr list);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_port", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_device_get_port_0(IntPtr usb_device);

        /// <summary>
        /// Unlike usb_device_get_port, which returns one int, this returns a raw pointer whose
        /// contents the caller reads with Marshal.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_device_get_ports_all", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr usb_device_get_ports_all_0( IntPtr usb_device);

        /// <summary>
        /// Each subscribe call takes a raw callback pointer, user data and a signal_id pointer.
        /// usb_host_unsubscribe_signal takes the id by value as a long instead, so the caller reads
        /// the id out of that storage before unsubscribing.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_host_subscribe_device_added", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_host_subscribe_device_added_0(IntPtr device_cb, IntPtr user_data, IntPtr signal_id);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_host_subscribe_device_removed", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_host_subscribe_device_removed_0(IntPtr device_cb, IntPtr user_data, IntPtr signal_id);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "storage_subscribe_storage_removed", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int storage_subscribe_storage_removed_0(IntPtr device_cb, IntPtr user_data, IntPtr signal_id);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "storage_subscribe_storage_added", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int storage_subscribe_storage_added_0(IntPtr device_cb, IntPtr user_data, IntPtr signal_id);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "storage_subscribe_storage_blocked", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int storage_subscribe_storage_blocked_0(IntPtr device_cb, IntPtr user_data, IntPtr signal_id);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "storage_subscribe_mount_path_changed", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int storage_subscribe_mount_path_changed_0(IntPtr callback, IntPtr user_data, IntPtr signal_id);

        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "storage_subscribe_fstype_changed", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int storage_subscribe_fstype_changed_0(IntPtr callback, IntPtr user_data, IntPtr signal_id);

        /// <summary>
        /// In C#, long is always 64 bits, whatever the native platform width.
        /// </summary>
        [DllImport(Interop.Libraries.UsbDevice, EntryPoint = "usb_host_unsubscribe_signal", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int usb_host_unsubscribe_signal_0(long signal_id);
		
    }
}
