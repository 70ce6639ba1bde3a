using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;

namespace Tizen.TV.System.Manager
{
    /// <summary>
    /// UsbDeviceData.
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public class UsbDeviceData : IDisposable
    {
        /// <summary>
        /// usbDevice is a pointer to native UsbDevice handle.
        /// UsbDevice handle is used as a unique identifier in the native UsbDevice code.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr usbDevice;

        /// <summary>
        /// Whether the instance frees the native pointer when disposed.
        /// </summary>
        protected bool __ownsNativeInstance;

        /// <summary>
        /// Global mapping between native UsbDevice handle and the instance of the UsbDeviceData class object.
        /// The mapping is used to track down the managed objects based on their native handle.
        /// </summary>
        public static readonly ConcurrentDictionary<IntPtr, UsbDeviceData> NativeToManagedMap = new ConcurrentDictionary<IntPtr, UsbDeviceData>();

        /// <summary>
        /// Public constructor specifying no parameters.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public UsbDeviceData()
        {
            this.devicePtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
            __ownsNativeInstance = true;
            NativeToManagedMap[devicePtr] = this;

        }

        /// <summary>
        /// Public constructor specifying a parameter.
        /// </summary>
        /// <param name="devPtr">
        /// A native device pointer
        /// </param>
        /// <since_tizen> 3 </since_tizen>
        public UsbDeviceData(IntPtr devPtr)
        {
            this.devicePtr = devPtr;
            __ownsNativeInstance = false;
            NativeToManagedMap[devicePtr] = this;
        }

        /// <summary>
        /// device is an internal variable which holds the Native UsbDevice Handle
        /// </summary>
        public IntPtr devicePtr
        {
            get
            {
                return usbDevice;
            }
            protected set
            {
                usbDevice = value;
            }
        }

        /// <summary>
        /// An internal function for getting a usbclass value of UsbDevice object.
        /// </summary>
        /// <value>
        /// A UsbClassE value.
        /// </value>
        private UsbClassE usbClass
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_class_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a fsType if mass storage device filesystem type of FsTypeE type.
        /// </summary>
        /// <value>
        /// A FsTypeE value.
        /// </value>
        private FsTypeE fsType
        {
            get
            {
                return Interop.UsbDevice.usb_mass_storage_get_filesystem_type_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a diskType of mass storage device of DiskTypeE type.
        /// </summary>
        /// <value>
        /// A DiskTypeE value.
        /// </value>
        private DiskTypeE diskType
        {
            get
            {
                return Interop.UsbDevice.usb_mass_storage_get_disk_type_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a subClass value of UsbDevice object.
        /// </summary>
        /// <value>
        /// A int value (Integer).
        /// </value>
        private int subClass
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_sub_class_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a protocol value of UsbDevice object.
        /// </summary>
        /// <value>
        /// A int value (Integer).
        /// </value>
        private int protocol
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_protocol_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a vendorId value of UsbDevice object.
        /// </summary>
        /// <value>
        /// A int value (Integer).
        /// </value>
        private int vendorId
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_vendor_id_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a productId value of UsbDevice object.
        /// </summary>
        /// <value>
        /// A int value (Integer).
        /// </value>
        private int productId
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_product_id_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a bus value of UsbDevice object.
        /// </summary>
        /// <value>
        /// A int value (Integer).
        /// </value>
        private int bus
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_bus_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a address value of UsbDevice object.
        /// </summary>
        /// <value>
        /// A int value (Integer).
        /// </value>
        private int address
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_address_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a number value of UsbDevice object.
        /// </summary>
        /// <value>
        /// A int value (Integer).
        /// </value>
        private int number
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_number_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a port value of UsbDevice object.
        /// </summary>
        /// <value>
        /// A int value (Integer).
        /// </value>
        private int port
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_port_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a state of UsbDevice object of UsbMassStorageStateE type.
        /// </summary>
        /// <value>
        /// A UsbMassStorageStateE value.
        /// </value>
        private UsbMassStorageStateE state
        {
            get
            {
                return Interop.UsbDevice.usb_mass_storage_state_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting the ports value of UsbDevice object.
        /// </summary>
        /// <value>
        /// An IntPtr value.
        /// </value>
        private IntPtr ports
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_ports_all_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a manufacturer value of UsbDevice object.
        /// </summary>
        /// <value>
        /// An IntPtr value.
        /// </value>
        private IntPtr manufacturer
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_manufacturer_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a product value of UsbDevice object.
        /// </summary>
        /// <value>
        /// An IntPtr value.
        /// </value>
        private IntPtr product
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_product_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a devName value of UsbDevice object.
        /// </summary>
        /// <value>
        /// An IntPtr value.
        /// </value>
        private IntPtr devName
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_devname_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a devPath value of UsbDevice object.
        /// </summary>
        /// <value>
        /// An IntPtr value.
        /// </value>
        private IntPtr devPath
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_devpath_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a mountPath value of UsbDevice object.
        /// </summary>
        /// <value>
        /// An IntPtr value.
        /// Returns mountpath of storage formatted system directory, if device is mass storage
        /// otherwise, returns empty string.
        /// </value>
        private IntPtr mountPath
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_mountpath_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a serial value of UsbDevice object.
        /// </summary>
        /// <value>
        /// An IntPtr value.
        /// Returns the serial number of mass storage device,
        /// otherwise, returns empty string.
        /// </value>
        private IntPtr serial
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_serial_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a partLabel value of UsbDevice object.
        /// </summary>
        /// <value>
        /// An IntPtr value.
        /// Returns the partition lable of storage formatted system directory,
        /// if device is mass storage, otherwise, returns empty string.
        /// </value>
        private IntPtr partLabel
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_partlabel_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a model value of UsbDevice object.
        /// </summary>
        /// <value>
        /// An IntPtr value.
        /// Returns the model of storage formatted system directory,
        /// if device is mass storage, otherwise, returns empty string.
        /// </value>
        private IntPtr model
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_model_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// An internal function for getting a deviceId value of UsbDevice object.
        /// </summary>
        /// <value>
        /// An IntPtr value.
        /// Returns the device id of usb device.
        /// </value>
        private IntPtr deviceId
        {
            get
            {
                return Interop.UsbDevice.usb_device_get_device_id_0(devicePtr);
            }
            set
            {
            }
        }

        /// <summary>
        /// Releases allocated resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        private bool disposed;

        /// <summary>
        /// Dispose method implementation (releasing the Native handles, thus removing from the Global mapping table)
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            UsbDeviceData t;
            NativeToManagedMap.TryRemove(this.devicePtr, out t);
            if (__ownsNativeInstance)
            { 
                //Do the memory cleanup for unmanaged memory.
                Marshal.FreeHGlobal(this.devicePtr);
            }
        }

        /// <summary>
        /// Gets the type of the function of an interface, which is assigned by the kernel.
        /// </summary>
        /// <returns>
        /// UsbClassE
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public UsbClassE GetUsbClass()
        {
            return usbClass;
        }

        /// <summary>
        /// Gets type of the filesystem used for mass storage.
        /// </summary>
        /// <returns>
        /// FsTypeE
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public FsTypeE GetFsType()
        {
            return fsType;
        }

        /// <summary>
        /// Gets a disk type of mass storage device.
        /// </summary>
        /// <privilege>
        /// http://tizen.org/privilege/mediastorage
        /// </privilege>
        /// <returns>
        /// DiskTypeE
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public DiskTypeE GetDiskType()
        {
            return diskType;
        }

        /// <summary>
        /// Gets the subclass value assigned to a device by the kernel.
        /// </summary>
        /// <returns>
        /// int
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int GetSubClass()
        {
            return subClass;
        }

        /// <summary>
        /// Gets the protocol value assigned to a device by the kernel.
        /// </summary>
        /// <returns>
        /// int
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int GetProtocol()
        {
            return protocol;
        }

        /// <summary>
        /// Gets the vendor ID assigned to a device.
        /// </summary>
        /// <returns>
        /// int
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int GetVendorId()
        {
            return vendorId;
        }

        /// <summary>
        /// Gets the product ID assigned to a device.
        /// </summary>
        /// <returns>
        /// int
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int GetProductId()
        {
            return productId;
        }

        /// <summary>
        /// Gets the bus number of the device.
        /// </summary>
        /// <returns>
        /// int
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int GetBus()
        {
            return bus;
        }

        /// <summary>
        /// Gets device address assigned on the bus tree by the kernel.
        /// </summary>
        /// <returns>
        /// int
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int GetAddress()
        {
            return address;
        }

        /// <summary>
        /// Gets the number of a device connected to a USB host.
        /// </summary>
        /// <returns>
        /// int
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int GetNumber()
        {
            return number;
        }

        /// <summary>
        /// Gets the port number of the connected device.
        /// </summary>
        /// <returns>
        /// int
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int GetPort()
        {
            return port;
        }

        /// <summary>
        /// Gets the current state of mass storage device.
        /// </summary>
        /// <privilege>
        /// http://tizen.org/privilege/mediastorage
        /// </privilege>
        /// <returns>
        /// UsbMassStorageStateE
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public UsbMassStorageStateE GetState()
        {
            return state;
        }

        /// <summary>
        /// Gets the port of mass storage device.
        /// </summary>
        /// <returns>
        /// string (IntPtr)
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public string GetPorts()
        {
            return UsbDevice.PtrToStringUtf8(ports);
        }

        /// <summary>
        /// Gets the device manufacturer name.
        /// </summary>
        /// <returns>
        /// string(IntPtr)
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public string GetManufacturer()
        {
            return UsbDevice.PtrToStringUtf8(manufacturer);
        }

        /// <summary>
        /// Gets the device name assigned to the device by the platform.
        /// </summary>
        /// <returns>
        /// string(IntPtr)
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public string GetProduct()
        {
            return UsbDevice.PtrToStringUtf8(product);
        }

        /// <summary>
        /// Gets the name of a device assigned to the device by the kernel.
        /// </summary>
        /// <returns>
        /// string(IntPtr)
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public string GetDeviceName()
        {
            return UsbDevice.PtrToStringUtf8(devName);
        }

        /// <summary>
        /// Gets the path of a device connected to a USB host.
        /// </summary>
        /// <returns>
        /// string(IntPtr)
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public string GetDevicePath()
        {
            return UsbDevice.PtrToStringUtf8(devPath);
        }

        /// <summary>
        /// Gets mountpath of storage formatted system directory.
        /// </summary>
        /// <privilege>
        /// http://tizen.org/privilege/mediastorage
        /// </privilege>
        /// <returns>
        /// string(IntPtr)
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public string GetMountPath()
        {
            return UsbDevice.PtrToStringUtf8(mountPath);
        }

        /// <summary>
        /// Gets the serial number of mass storage device.
        /// </summary>
        /// <privilege>
        /// http://tizen.org/privilege/mediastorage
        /// </privilege>
        /// <returns>
        /// string(IntPtr)
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public string GetSerial()
        {
            return UsbDevice.PtrToStringUtf8(serial);
        }

        /// <summary>
        /// Gets the partition label of storage formatted system directory,
        /// if device is mass storage, otherwise, is empty string.
        /// </summary>
        /// <privilege>
        /// http://tizen.org/privilege/mediastorage
        /// </privilege>
        /// <returns>
        /// string (IntPtr)
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public string GetPartLabel()
        {
            return UsbDevice.PtrToStringUtf8(partLabel);
        }

        /// <summary>
        /// Gets the model of storage formatted system directory,
        /// if device is mass storage, otherwise, empty string.
        /// </summary>
        /// <privilege>
        /// http://tizen.org/privilege/mediastorage
        /// </privilege>
        /// <returns>
        /// string (IntPtr)
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public string GetModel()
        {
            return UsbDevice.PtrToStringUtf8(model);
        }

        /// <summary>
        /// Gets the device id of usb device.
        /// </summary>
        /// <returns>
        /// string (IntPtr)
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public string GetDeviceId()
        {
            return UsbDevice.PtrToStringUtf8(deviceId);
        }

        /// <summary>
        /// Checks to determine if mass storage filesystem is supported by the kernel.
        /// </summary>
        /// <privilege>
        /// http://tizen.org/privilege/mediastorage
        /// </privilege>
        /// <returns>
        /// Int (result) 0: File system isn't supported, 1: File system is supported.
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int UsbMassStorageCheckFilesystem()
        {
            return Interop.UsbDevice.usb_mass_storage_check_filesystem_0(devicePtr);
        }

        /// <summary>
        /// Mounts a mass storage device.
        /// </summary>
        /// <privilege>
        /// http://tizen.org/privilege/mediastorage
        /// </privilege>
        /// <returns>
        /// Int (result) 0 on success, -1 on failure.
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int UsbMassStorageMount()
        {
            return Interop.UsbDevice.usb_mass_storage_mount_0(devicePtr);
        }

        /// <summary>
        /// Unmounts the mass storage device.
        /// </summary>
        /// <privilege>
        /// http://tizen.org/privilege/mediastorage
        /// </privilege>
        /// <returns>
        /// Int (result) 0 on success, -1 on failure.
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int UsbMassStorageUnmount()
        {
            return Interop.UsbDevice.usb_mass_storage_unmount_0(devicePtr);
        }

        private FsTypeE formatAsyncFsType;

        /// <summary>
        /// Formats the mass storage device using async.
        /// </summary>
        /// <privilege>
        /// http://tizen.org/privilege/mediastorage
        /// </privilege>
        /// <param name="fsType">
        /// fs type
        /// </param>
        /// <param name="formatEventHandler">
        /// event handler for format
        /// </param>
        /// <returns>
        /// int (result) 0 on success, -1 on failure.
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int UsbMassStorageFormatAsync(FsTypeE fsType, EventHandler<UsbDeviceResultEventArgs> formatEventHandler)
        {
            formatAsyncFsType = fsType;
            formatAsync += formatEventHandler;
            return formatAsyncReturn;
        }

        /// <summary>
        /// Formats the mass storage device using async.
        /// </summary>
        /// <privilege>
        /// http://tizen.org/privilege/mediastorage
        /// </privilege>
        /// <param name="fsType">
        /// fs type
        /// </param>
        /// <returns>
        /// int (result) 0 on success, -1 on failure.
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int UsbMassStorageFormatAsync(FsTypeE fsType)
        {
            return UsbMassStorageFormatAsync(fsType, null);
        }

        private UsbDeviceResultCb mountAsyncEventListener;
        private int mountAsyncReturn;

        /// <summary>
        /// Mounts the mass storage device using async.
        /// </summary>
        /// <privilege>
        /// http://tizen.org/privilege/mediastorage
        /// </privilege>
        /// <param name="mountEventHandler">
        /// event handler for mount
        /// </param>
        /// <returns>
        /// int (result) 0 on success, -1 on failure.
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int UsbMassStorageMountAsync(EventHandler<UsbDeviceResultEventArgs> mountEventHandler)
        {
            mountAsync += mountEventHandler;
            return mountAsyncReturn;
        }

        /// <summary>
        /// Mounts the mass storage device using async.
        /// </summary>
        /// <privilege>
        /// http://tizen.org/privilege/mediastorage
        /// </privilege>
        /// <returns>
        /// int (result) 0 on success, -1 on failure.
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public int UsbMassStorageMountAsync()
        {
            return UsbMassStorageMountAsync(null);
        }

        static EventHandler<UsbDeviceResultEventArgs> formatAsyncHandlers;
        UsbDeviceResultCb formatAsyncEventListener;
        int formatAsyncReturn;
        event EventHandler<UsbDeviceResultEventArgs> formatAsync
        {
            add
            {
                formatAsyncHandlers += value;
                StartFormatAsyncEventListener(value);
            }
            remove
            {
                formatAsyncHandlers -= value;
            }
        }

        private void StartFormatAsyncEventListener(EventHandler<UsbDeviceResultEventArgs> handler)
        {
            UsbDeviceResultCb listener = (_usbDevice, _result, _userData) =>
            {
                // Added for accessing the UsbDeviceResultEventArgs Event.
                UsbDeviceResultEventArgs e = new UsbDeviceResultEventArgs();
                e.UsbDevice = _usbDevice;
                e.Result = _result;
                e.UserData = _userData;
                formatAsyncHandlers -= handler;
                handler?.Invoke(null, e);
            };
            formatAsyncReturn = Interop.UsbDevice.usb_mass_storage_format_async_0(devicePtr, formatAsyncFsType, UsbDevice.DelegateToPtr(listener), IntPtr.Zero);
            if (formatAsyncReturn == 0)
                formatAsyncEventListener = listener;
            else
                formatAsyncHandlers -= handler;

        }

        static EventHandler<UsbDeviceResultEventArgs> mountAsyncHandlers;
        event EventHandler<UsbDeviceResultEventArgs> mountAsync
        {
            add
            {
                mountAsyncHandlers += value;
                StartMountAsyncEventListener(value);
            }
            remove
            {
                mountAsyncHandlers -= value;
            }
        }

        private void StartMountAsyncEventListener(EventHandler<UsbDeviceResultEventArgs> handler)
        {
            UsbDeviceResultCb listener = (_usbDevice, _result, _userData) =>
            {
                // Added for accessing the UsbDeviceResultEventArgs Event.
                UsbDeviceResultEventArgs e = new UsbDeviceResultEventArgs();
                e.UsbDevice = _usbDevice;
                e.Result = _result;
                e.UserData = _userData;
                mountAsyncHandlers -= handler;
                handler?.Invoke(null, e);
            };
            mountAsyncReturn = Interop.UsbDevice.usb_mass_storage_mount_async_0(devicePtr, UsbDevice.DelegateToPtr(listener), IntPtr.Zero);
            if (mountAsyncReturn == 0)
                mountAsyncEventListener = listener;
            else
                mountAsyncHandlers -= handler;

        }

        /// <summary>
        /// Plain holder of the UsbDevice values.
        /// </summary>
        private struct Data
        {
            private UsbClassE usbClass { get; set; }

            private FsTypeE fsType { get; set; }

            private DiskTypeE diskType { get; set; }

            private int subClass { get; set; }

            private int protocol { get; set; }

            private int vendorId { get; set; }

            private int productId { get; set; }

            private int bus { get; set; }

            private int address { get; set; }

            private int number { get; set; }

            private int port { get; set; }

            private UsbMassStorageStateE state { get; set; }

            private IntPtr ports { get; set; }

            private IntPtr manufacturer { get; set; }

            private IntPtr product { get; set; }

            private IntPtr devName { get; set; }

            private IntPtr devPath { get; set; }

            private IntPtr mountPath { get; set; }

            private IntPtr serial { get; set; }

            private IntPtr partLabel { get; set; }

            private IntPtr model { get; set; }

            private IntPtr deviceId { get; set; }
        }
    }
}
