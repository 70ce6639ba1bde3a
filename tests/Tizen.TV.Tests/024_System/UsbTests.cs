using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Tizen.TV.System.Manager;
using Xunit;

namespace Tizen.TV.Tests.TvSystem
{
    [Collection("StandIn")]
    public class UsbTests
    {
        [DllImport("libtvstandin.so")]
        static extern void standin_usbdevice_attach(int index, int attached);
        [DllImport("libtvstandin.so")]
        static extern void standin_usbdevice_block(int index, int blocked);

        /// <summary>
        /// Appends the whole list for the class to all, so the caller can dispose every wrapper and
        /// not only the one returned. Returns null when no device has that name.
        /// </summary>
        static UsbDeviceData Find(UsbClassE type, string name, List<UsbDeviceData> all)
        {
            all.AddRange(UsbDevice.GetDeviceList(type));
            return all.FirstOrDefault(d => d.GetDeviceName() == name);
        }

        [Fact]
        public void DeviceListFieldsAndMount()
        {
            var all = new List<UsbDeviceData>();
            UsbDeviceData disk = Find(UsbClassE.USB_MASS_STORAGE, "sda1", all);
            Assert.Equal((UsbClassE.USB_MASS_STORAGE, "/dev/sda1", "Flash Disk"), (disk.GetUsbClass(), disk.GetDevicePath(), disk.GetModel()));
            Assert.Equal((0x1234, 0x5678, "1-1"), (disk.GetVendorId(), disk.GetProductId(), disk.GetPorts()));
            // A class-filtered list holds only that class, while USB_ALL also includes the HID
            // device.
            Assert.DoesNotContain(all, d => d.GetUsbClass() != UsbClassE.USB_MASS_STORAGE);
            Assert.Contains(UsbDevice.GetDeviceList(UsbClassE.USB_ALL), d => d.GetUsbClass() == UsbClassE.USB_HID);

            Assert.Equal("/opt/media/USBDriveA1", disk.GetMountPath());
            // The filesystem check returns DEVICE_BUSY while the disk is mounted. After an unmount
            // the mount path becomes empty and the check succeeds. A second mount in a row is
            // refused as busy.
            Assert.Equal((int)UsbErrorE.USB_ERROR_DEVICE_BUSY, disk.UsbMassStorageCheckFilesystem());
            Assert.Equal(0, disk.UsbMassStorageUnmount());
            Assert.Equal("", disk.GetMountPath());
            Assert.Equal(0, disk.UsbMassStorageCheckFilesystem());
            Assert.Equal(0, disk.UsbMassStorageMount());
            Assert.Equal((int)UsbErrorE.USB_ERROR_DEVICE_BUSY, disk.UsbMassStorageMount());
            all.ForEach(d => d.Dispose());
        }

        [Fact]
        public void FormatAndMountAsyncReportTheirResult()
        {
            var all = new List<UsbDeviceData>();
            UsbDeviceData disk = Find(UsbClassE.USB_MASS_STORAGE, "sda1", all);
            var fsChanges = new List<FsTypeE>();
            EventHandler<UsbDeviceFsTypeEventArgs> onFs = (s, e) => fsChanges.Add(e.FsType);
            UsbDevice.StorageFsTypeChanged += onFs;
            // Each async callback releases this semaphore once. The 5000 ms waits fail the test
            // rather than hang it if a callback never comes.
            var done = new SemaphoreSlim(0);
            int result = -1;
            // The disk is unmounted before formatting.
            disk.UsbMassStorageUnmount();

            Assert.Equal(0, disk.UsbMassStorageFormatAsync(FsTypeE.FS_EXFAT, (s, e) => { result = e.Result; done.Release(); }));
            Assert.True(done.Wait(5000));
            Assert.Equal((0, FsTypeE.FS_EXFAT), (result, disk.GetFsType()));
            // At this point only the exFAT format has run, so one filesystem change has been
            // reported.
            Assert.Equal(new[] { FsTypeE.FS_EXFAT }, fsChanges);
            Assert.Equal(0, disk.UsbMassStorageFormatAsync(FsTypeE.FS_VFAT, (s, e) => { result = e.Result; done.Release(); }));
            Assert.True(done.Wait(5000));
            Assert.Equal(FsTypeE.FS_VFAT, disk.GetFsType());
            // Reset so that the assertion below reads the mount callback's result and not the one
            // left by the format.
            result = -1;
            Assert.Equal(0, disk.UsbMassStorageMountAsync((s, e) => { result = e.Result; done.Release(); }));
            Assert.True(done.Wait(5000));
            Assert.Equal((0, "/opt/media/USBDriveA1"), (result, disk.GetMountPath()));
            UsbDevice.StorageFsTypeChanged -= onFs;
            all.ForEach(d => d.Dispose());
        }

        [Fact]
        public void PlugInRaisesEventsUntilUnsubscribed()
        {
            var seen = new List<string>();
            int signal = 0;
            EventHandler<UsbDeviceSignalIDEventArgs> added = (s, e) => { signal = e.SignalId; seen.Add("added"); };
            EventHandler<UsbDeviceMountPathEventArgs> mounted = (s, e) => seen.Add(e.DevicePath + " at " + e.MountPath);
            EventHandler<UsbDeviceActionEventArgs> connected = (s, e) => seen.Add(e.Action);
            // Subscribing, unsubscribing and subscribing again leaves a single handler, as the
            // count of "added" entries below shows.
            UsbDevice.DeviceAdded += added;
            UsbDevice.DeviceAdded -= added;
            UsbDevice.DeviceAdded += added;
            UsbDevice.StorageMountPathChanged += mounted;
            UsbDevice.UsbConnected += connected;

            standin_usbdevice_attach(2, 1);
            var all = new List<UsbDeviceData>();
            Assert.NotNull(Find(UsbClassE.USB_MASS_STORAGE, "sdb1", all));
            // The connected action "add" arrives before DeviceAdded, followed by the mount-path
            // event for the new device.
            Assert.Equal(new[] { "add", "added", "/dev/sdb1 at /opt/media/USBDriveB1" }, seen);
            // Unsubscribing by the signal id from DeviceAdded stops further added events while the
            // C# handler is still attached. Reusing the same id afterwards returns
            // USB_ERROR_PARAMETER.
            Assert.Equal(0, UsbDevice.UsbHostUnsubscribeSignal(signal));
            standin_usbdevice_attach(2, 0);
            standin_usbdevice_attach(2, 1);
            Assert.Equal(1, seen.Count(x => x == "added"));
            Assert.Equal((int)UsbErrorE.USB_ERROR_PARAMETER, UsbDevice.UsbHostUnsubscribeSignal(signal));
            UsbDevice.DeviceAdded -= added;
            UsbDevice.StorageMountPathChanged -= mounted;
            UsbDevice.UsbConnected -= connected;
            standin_usbdevice_attach(2, 0);
            all.ForEach(d => d.Dispose());
        }

        [Fact]
        public void BlockedStorageIsAnnouncedAndRefused()
        {
            var all = new List<UsbDeviceData>();
            UsbDeviceData disk = Find(UsbClassE.USB_MASS_STORAGE, "sda1", all);
            var blocked = new List<string>();
            // The event carries a device handle, which is wrapped here to read its name.
            EventHandler<UsbDeviceSignalIDEventArgs> onBlocked = (s, e) => blocked.Add(new UsbDeviceData(e.UsbDevice).GetDeviceName());
            UsbDevice.StorageBlocked += onBlocked;

            // Blocking index 0 announces sda1 and makes its mount fail with
            // OPERATION_NOT_SUPPORTED until the block is lifted.
            standin_usbdevice_block(0, 1);
            Assert.Equal(new[] { "sda1" }, blocked);
            Assert.Equal((int)UsbErrorE.USB_ERROR_OPERATION_NOT_SUPPORTED, disk.UsbMassStorageMount());
            standin_usbdevice_block(0, 0);
            Assert.Equal(0, disk.UsbMassStorageMount());
            UsbDevice.StorageBlocked -= onBlocked;
            all.ForEach(d => d.Dispose());
        }
    }
}
