/*
 * Tests the HDMI-CEC wrapper against three simulated devices plugged on ports 1 to 3: enabling,
 * device search and lookups, routing and active source, receiver power and sound mode, key send
 * and release, and power and tuner queries. xUnit builds a new instance for each test, so the
 * constructor plugs the devices and runs a search before every test. The Out helper reads int
 * results that the wrapper writes through a pointer.
 */
using System;
using System.Runtime.InteropServices;
using Tizen.TV.System.Hdmicec;
using Xunit;

namespace Tizen.TV.Tests.Cec
{
    [Collection("StandIn")]
    public class HdmiCecTests
    {
        [DllImport("libtvstandin.so")]
        private static extern void standin_hdmicec_plug(int port, int la, int type, int vendor, string name);

        // A player on port 1, a set-top box (tuner) on port 2 and an amplifier on port 3, found by a search.
        public HdmiCecTests()
        {
            // Arguments are port, logical address, type, vendor and name, matching the imported
            // signature.
            standin_hdmicec_plug(1, 4, 4, 0x10, "Player");
            standin_hdmicec_plug(2, 3, 3, 0x20, "Box");
            standin_hdmicec_plug(3, 5, 5, 0x30, "Amp");
            HdmiCec.CecInitProxy();
            HdmiCec.CecSetEnable(1);
            // The search has to run while CEC is enabled; once it is disabled the search returns
            // -1.
            Assert.Equal(0, HdmiCec.CecStartDeviceSearching());
            HdmiCec.CecStopDeviceSearching();
        }

        /// <summary>
        /// Allocates 4 bytes, asserts that the call returns 0, reads back the int written there,
        /// and frees the buffer even when the assertion fails.
        /// </summary>
        private static int Out(Func<IntPtr, int> call)
        {
            IntPtr p = Marshal.AllocHGlobal(4);
            try { Assert.Equal(0, call(p)); return Marshal.ReadInt32(p); }
            finally { Marshal.FreeHGlobal(p); }
        }

        [Fact]
        public void EnableAndDisable()
        {
            Assert.Equal(1, HdmiCec.CecIsEnable());
            Assert.Equal(0, HdmiCec.CecSetEnable(0));
            Assert.Equal(0, HdmiCec.CecIsEnable());
            Assert.Equal(-1, HdmiCec.CecStartDeviceSearching());
            // Only 0 and 1 are accepted; 2 throws.
            Assert.Throws<ArgumentException>(() => HdmiCec.CecSetEnable(2));
        }

        [Fact]
        public void SearchFindsDevices()
        {
            Assert.Equal(2, Out(p => HdmiCec.CecGetDeviceCount(0, p)));
            Assert.Equal(3, Out(p => HdmiCec.CecGetDeviceCount(1, p)));
            // Device index 1 is the Box, on port 2 and of type "Tuner".
            Assert.Equal(2, Out(p => HdmiCec.CecGetDevicePortNum(1, p)));
            Assert.Equal("Box", HdmiCec.CecGetDeviceName(1));
            Assert.Equal("Tuner", HdmiCec.CecGetDeviceType(1));
            Assert.Equal("Amp", HdmiCec.CecGetDeviceNameByLogicalAddress(5));
            IntPtr la = Marshal.AllocHGlobal(4), vendor = Marshal.AllocHGlobal(4);
            Assert.Equal("Player", HdmiCec.CecGetDeviceInfoByHDMIPort(1, la, vendor));
            Assert.Equal(4, Marshal.ReadInt32(la));
            Assert.Equal(0x10, Marshal.ReadInt32(vendor));
            Marshal.FreeHGlobal(la);
            Marshal.FreeHGlobal(vendor);
        }

        [Fact]
        public void RoutingChangesActiveSource()
        {
            // Routing from port 1 to port 2 makes the Box the active device. Switching the stream
            // path to port 1 then makes CecIsActiveSource(0) return 1, and CecSetActiveSource
            // brings it back to 0.
            Assert.Equal(0, HdmiCec.CecSendRoutingChange(1, 2));
            Assert.Equal(1, HdmiCec.CecIsActiveSource(1));
            Assert.Equal("Box", HdmiCec.CecGetActiveDeviceName());
            Assert.Equal(1, HdmiCec.CecIsTunerDevice());
            Assert.Equal(0, HdmiCec.CecSetDeviceStreamPathByHdmiPort(1));
            Assert.Equal(1, HdmiCec.CecIsActiveSource(0));
            Assert.Equal(0, HdmiCec.CecSetActiveSource());
            Assert.Equal(1, HdmiCec.CecHasActiveSource());
            Assert.Equal(0, HdmiCec.CecIsActiveSource(0));
        }

        [Fact]
        public void ReceiverPowerAndSoundMode()
        {
            Assert.Equal(1, HdmiCec.CecIsReceiverAvailable());
            Assert.Equal(0, HdmiCec.CecSetReceiverOff());
            Assert.Equal(0, HdmiCec.CecGetReceiverPowerStatus());
            // Sound mode 2 is refused while the receiver is off and accepted after a toggle turns
            // it on.
            Assert.Equal(-1, HdmiCec.CecSetSoundMode(2));
            Assert.Equal(0, HdmiCec.CecToggleReceiver());
            Assert.Equal(1, HdmiCec.CecGetReceiverPowerStatus());
            Assert.Equal(0, HdmiCec.CecSetSoundMode(2));
        }

        [Fact]
        public void KeyIsSentAndReleased()
        {
            HdmiCec.CecSetDeviceStreamPathByHdmiPort(1);
            Assert.Equal(0, HdmiCec.CecSendKeyToHDMICEC(0x44));
            // Releasing a key that was not sent fails; releasing the one that was sent succeeds.
            Assert.Equal(-1, HdmiCec.CecReleaseKeyToHDMICEC(0x45));
            Assert.Equal(0, HdmiCec.CecReleaseKeyToHDMICEC(0x44));
        }

        [Fact]
        public void PowerAndTunerQueries()
        {
            Assert.Equal(1, HdmiCec.CecHasTuner());
            // The tuner is reported on port 2, where the Box is plugged.
            Assert.Equal(2, HdmiCec.CecGetTunerDevicePort());
            HdmiCec.CecSetDeviceStreamPathByHdmiPort(1);
            Assert.Equal(0, HdmiCec.CecPowerOffProc());
            Assert.Equal(0, HdmiCec.CecGetDevicePowerStatusByHdmiPort(2));
            Assert.Equal(0, HdmiCec.CecProcessMediaPlay());
            Assert.Equal(1, HdmiCec.CecGetActivatedDevicePowerStatus());
        }
    }
}
