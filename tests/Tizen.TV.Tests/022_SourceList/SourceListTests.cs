/*
 * Tests SourceList reading, switching, editing and change notifications against two sources: HDMI
 * 1 (type 1, key "hdmi1") and USB Drive (key "usb-7", vendor "Acme"). Bad arguments throw
 * ArgumentException, while requests that the source list refuses throw InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Tizen.TV.Service.SourceList;
using Xunit;
using Sources = Tizen.TV.Service.SourceList.SourceList;

namespace Tizen.TV.Tests.SourceList
{
    [Collection("StandIn")]
    public class SourceListTests
    {
        [DllImport("libtvstandin.so")]
        private static extern void standin_source_api_plug(int type, string detected, string key, string vendor);

        /// <summary>
        /// The static constructor runs once, before the first test of the class, so both sources
        /// are registered only once and every test sees them.
        /// </summary>
        static SourceListTests()
        {
            // The HDMI source is given no vendor name.
            standin_source_api_plug(1, "HDMI 1", "hdmi1", null);
            standin_source_api_plug((int)SourceType.USB, "USB Drive", "usb-7", "Acme");
        }

        [Fact]
        public void ReadSourceListAndUsbData()
        {
            Sources.GetSourceList(out List<SourceItem> list);
            SourceItem hdmi = list.Find(s => s.uniqueKey == "hdmi1");
            Assert.Equal("HDMI 1", hdmi.detectedName);
            Assert.Equal(1, hdmi.sourceType);
            Assert.Equal(-2, hdmi.mbrActivityIndex);

            Sources.GetUsbData("usb-7", out USBData usb);
            Assert.Equal("Acme", usb.vendorName);
            Assert.Equal("USB Drive", usb.deviceName);
            // hdmi1 is not a USB source, so asking for its USB data throws.
            Assert.Throws<InvalidOperationException>(() => Sources.GetUsbData("hdmi1", out usb));
        }

        [Fact]
        public void ChangeSource()
        {
            Sources.ChangeSource(1);
            Sources.ChangeSourceWithUniqueKey((int)SourceType.USB, "usb-7");
            // No source has type 99, and "usb-7" does not belong to type 1, so both switches are
            // refused.
            Assert.Throws<InvalidOperationException>(() => Sources.ChangeSource(99));
            Assert.Throws<InvalidOperationException>(() => Sources.ChangeSourceWithUniqueKey(1, "usb-7"));
        }

        [Fact]
        public void EditNameAndDeviceType()
        {
            Sources.SetSourceEditName(1, "Game box");
            Sources.GetSourceEditName(1, out string name);
            Assert.Equal("Game box", name);
            Sources.GetSourceList(out List<SourceItem> list);
            Assert.Equal("Game box", list.Find(s => s.uniqueKey == "hdmi1").editName);

            Sources.SetSourceDeviceType(1, (int)DeviceType.Game);
            Sources.GetSourceDeviceType(1, out int device);
            Assert.Equal((int)DeviceType.Game, device);
            // A call with the extra argument 3 is refused.
            Assert.Throws<InvalidOperationException>(() => Sources.SetSourceEditName(1, "x", 3));
        }

        [Fact]
        public void NotifiesChangesUntilIgnored()
        {
            int changes = 0;
            // Counts only callbacks of type changed, so any other event kind leaves changes as it
            // is.
            Sources.NotifySourceListChanged((type, data) => changes += type == SourceChangedEventType.changed ? 1 : 0);
            Sources.SetSourceDeviceType(1, (int)DeviceType.PC);
            Assert.Equal(1, changes);

            // After IgnoreSourceListChanged, the DVD change no longer increments changes.
            Sources.IgnoreSourceListChanged((type, data) => { });
            Sources.SetSourceDeviceType(1, (int)DeviceType.DVD);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void RejectsNegativeTypeAndBlankKey()
        {
            // A negative type, a blank key of " " and an empty key are all rejected with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => Sources.ChangeSource(-1));
            Assert.Throws<ArgumentException>(() => Sources.ChangeSourceWithUniqueKey(1, " "));
            Assert.Throws<ArgumentException>(() => Sources.GetUsbData("", out USBData usb));
        }
    }
}
