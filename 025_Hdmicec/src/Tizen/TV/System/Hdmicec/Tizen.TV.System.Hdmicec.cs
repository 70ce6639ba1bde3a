/*
 * Exposes HDMI-CEC operations as static methods on HdmiCec. Each method logs an entry under the
 * "cs_cec" tag and forwards its arguments to the matching native function in Interop.Hdmicec, and
 * most return that function's integer result. The only state is one static callback field, which
 * is used when subscribing to signals. Methods that return text allocate a 256-byte unmanaged
 * buffer, let the native call fill it or replace the pointer, copy the UTF-16 string out and free
 * the buffer. CecSetEnable is the only method that checks its argument, and the class enforces no
 * call order between CecInitProxy, CecCloseProxy and the other wrappers.
 */
using System;
using System.Runtime.InteropServices;
using Tizen;
namespace Tizen.TV.System.Hdmicec
{
    public class HdmiCec
    {
        /// <summary>
        /// The constructor does nothing; every member is static, so an instance carries no state of
        /// its own.
        /// </summary>
        public HdmiCec()
        {
        }

        /// <summary>
        /// The callback handed to the native layer by CecSubscribeSignal. Because it is static,
        /// every subscription made through this class shares this one delegate, and the field keeps
        /// it referenced from managed code.
        /// </summary>
        static Interop.Hdmicec.cec_signal_handler_cb _cec_signal_handler_cb=null;

        /// <summary>
        /// Registers for one signal id with the shared callback field and IntPtr.Zero as user data,
        /// then returns the native result.
        /// </summary>
        public static int CecSubscribeSignal(int signal_id)
        {
            Log.Info("cs_cec", "CecUnsubscribeSignal Called!!!");
            return Interop.Hdmicec.cec_subscribe_signal(signal_id, _cec_signal_handler_cb, IntPtr.Zero);
        }
        /// <summary>
        /// Only the id is passed, so the native side must find the registration itself; the
        /// callback field is not involved here.
        /// </summary>
        public static int CecUnsubscribeSignal(int signal_id)
        {
            Log.Info("cs_cec", "CecUnsubscribeSignal Called!!!");
            return Interop.Hdmicec.cec_unsubscribe_signal(signal_id);
        }
        /// <summary>
        /// Returns void, so unlike most wrappers here no native result reaches the caller.
        /// </summary>
        public static void CecInitProxy()
        {
            Log.Info("cs_cec", "CecInitProxy Called!!!");
            Interop.Hdmicec.cec_init_proxy();
        }
        /// <summary>
        /// The counterpart of CecInitProxy; it also returns no result to the caller.
        /// </summary>
        public static void CecCloseProxy()
        {
            Log.Info("cs_cec", "CecCloseProxy Called!!!");
            Interop.Hdmicec.cec_close_proxy();
        }

        public static int CecCheckStatus(int status)
        {
            Log.Info("cs_cec", "CecCheckStatus Called!!!");
            return Interop.Hdmicec.cec_check_status(status);
        }
        public static int CecPowerOffProc()
        {
            Log.Info("cs_cec", "CecPowerOffProc Called!!!");
            return Interop.Hdmicec.cec_power_off_proc();
        }

        /// <summary>
        /// Passes the key value through unchanged; CecReleaseKeyToHDMICEC takes the same kind of
        /// int key.
        /// </summary>
        public static int CecSendKeyToHDMICEC(int key)
        {
            Log.Info("cs_cec", "CecSendKeyToHDMICEC Called!!!");
            return Interop.Hdmicec.cec_send_key_to_hdmicec(key);
        }

        public static int CecReleaseKeyToHDMICEC(int key)
        {
            Log.Info("cs_cec", "CecReleaseKeyToHDMICEC Called!!!");
            return Interop.Hdmicec.cec_release_key_to_hdmicec(key);
        }

        /// <summary>
        /// on_off is forwarded without any range check.
        /// </summary>
        public static int CecReleaseKeyToOtherModule(int on_off)
        {
            Log.Info("cs_cec", "CecReleaseKeyToOtherModule Called!!!");
            return Interop.Hdmicec.cec_release_key_to_other_module(on_off);
        }

        /// <summary>
        /// The char array is handed to the interop declaration as-is; its marshalling is set by
        /// that declaration, not here.
        /// </summary>
        public static int CecCheckRemoconKey(char[] key_name)
        {
            Log.Info("cs_cec", "CecIsTunerDevice Called!!!");
            return Interop.Hdmicec.cec_check_remocon_key(key_name);
        }

        /// <summary>
        /// device_count is a caller-owned pointer passed through untouched; this method neither
        /// allocates nor reads it, so the caller supplies and frees that memory.
        /// </summary>
        public static int CecGetDeviceCount(int is_receiver_included, IntPtr device_count)
        {
            Log.Info("cs_cec", "CecGetDeviceCount Called!!!");
            return Interop.Hdmicec.cec_get_device_count(is_receiver_included, device_count);
        }

        public static string CecGetDeviceName(int device_index)
        {
            Log.Info("cs_cec", "CecGetDeviceCount Called!!!");
            IntPtr device_name;

            // 256 bytes holds up to 128 UTF-16 code units including the terminating zero, for
            // example a 127-character name plus terminator.
            device_name = Marshal.AllocCoTaskMem(256);
            // Keep the original address: device_name is passed by ref and may be replaced by the
            // native call, and the block freed later must be the one allocated here.
            IntPtr buffer = device_name;
            // A zero first character makes the buffer read as an empty string if the native call
            // writes nothing into it.
            Marshal.WriteInt16(buffer, 0);
            int result = Interop.Hdmicec.cec_get_device_name(device_index, ref device_name);

            // Reads UTF-16 text up to the first zero from whatever address device_name holds after
            // the call, which may differ from buffer.
            string displayString = Marshal.PtrToStringUni(device_name);
            // Frees only the block allocated above; the managed string was already copied out, so
            // it no longer depends on that memory.
            Marshal.FreeCoTaskMem(buffer);
            return displayString;
        }

        /// <summary>
        /// device_port_num is handled like device_count in CecGetDeviceCount: passed through, owned
        /// by the caller.
        /// </summary>
        public static int CecGetDevicePortNum(int device_index, IntPtr device_port_num)
        {
            Log.Info("cs_cec", "CecGetDevicePortNum Called!!!");
            return Interop.Hdmicec.cec_get_device_port_num(device_index, device_port_num);
        }

        /// <summary>
        /// Uses the same buffer, ref-pointer and copy steps as CecGetDeviceName, but takes no
        /// device index.
        /// </summary>
        public static string CecGetActiveDeviceName()
        {
            Log.Info("cs_cec", "CecGetActiveDeviceName Called!!!");
            IntPtr device_name;

            device_name = Marshal.AllocCoTaskMem(256);
            IntPtr buffer = device_name;
            Marshal.WriteInt16(buffer, 0);
            int result = Interop.Hdmicec.cec_get_active_device_name(ref device_name);

            string displayString = Marshal.PtrToStringUni(device_name);
            Marshal.FreeCoTaskMem(buffer);
            return displayString;
        }

        /// <summary>
        /// Uses the same buffer steps as CecGetDeviceName; the device is chosen by logical address
        /// rather than by index.
        /// </summary>
        public static string CecGetDeviceNameByLogicalAddress(int logical_address)
        {
            Log.Info("cs_cec", "CecGetDeviceNameByLogicalAddress Called!!!");
            IntPtr device_name;

            device_name = Marshal.AllocCoTaskMem(256);
            IntPtr buffer = device_name;
            Marshal.WriteInt16(buffer, 0);
            int result = Interop.Hdmicec.cec_get_device_name_by_logical_address(logical_address, ref device_name);

            string displayString = Marshal.PtrToStringUni(device_name);
            Marshal.FreeCoTaskMem(buffer);
            return displayString;
        }

        /// <summary>
        /// Returns the type as text through the same 256-byte buffer pattern used for device names.
        /// </summary>
        public static string CecGetDeviceType(int device_index)
        {
            Log.Info("cs_cec", "CecGetDeviceNameByLogicalAddress Called!!!");
            IntPtr device_type;

            device_type = Marshal.AllocCoTaskMem(256);
            IntPtr buffer = device_type;
            Marshal.WriteInt16(buffer, 0);
            int result = Interop.Hdmicec.cec_get_device_type(device_index, ref device_type);

            string displayString = Marshal.PtrToStringUni(device_type);
            Marshal.FreeCoTaskMem(buffer);
            return displayString;
        }

        /// <summary>
        /// Returns the native int unchanged; the managed side does not turn it into a bool.
        /// </summary>
        public static int CecIsTunerDevice()
        {
            Log.Info("cs_cec", "CecIsTunerDevice Called!!!");
            return Interop.Hdmicec.cec_is_tuner_device();
        }

        public static int CecIsActiveSource(int device_index)
        {
            Log.Info("cs_cec", "CecIsActiveSource Called!!!");
            return Interop.Hdmicec.cec_is_active_source(device_index);
        }

        public static int CecHasActiveSource()
        {
            Log.Info("cs_cec", "CecHasActiveSource Called!!!");
            return Interop.Hdmicec.cec_has_active_source();
        }
        public static int CecSetActiveSource()
        {
            Log.Info("cs_cec", "CecSetActiveSource Called!!!");
            return Interop.Hdmicec.cec_set_active_source();
        }

        /// <summary>
        /// hdmi_port is forwarded without checking that it names a real port.
        /// </summary>
        public static int CecIsOnlyReceiverConnected(int hdmi_port)
        {
            Log.Info("cs_cec", "CecIsOnlyReceiverConnected Called!!!");
            return Interop.Hdmicec.cec_is_only_receiver_connected(hdmi_port);
        }
        public static int CecIsReceiverAvailable()
        {
            Log.Info("cs_cec", "CecIsReceiverAvailable Called!!!");
            return Interop.Hdmicec.cec_is_receiver_available();
        }

        public static int CecToggleReceiver()
        {
            Log.Info("cs_cec", "CecToggleReceiver Called!!!");
            return Interop.Hdmicec.cec_toggle_receiver();
        }

        public static int CecSetReceiverOn()
        {
            Log.Info("cs_cec", "CecSetReceiverOn Called!!!");
            return Interop.Hdmicec.cec_set_receiver_on();
        }

        public static int CecSetReceiverOff()
        {
            Log.Info("cs_cec", "CecSetReceiverOff Called!!!");
            return Interop.Hdmicec.cec_set_receiver_off();
        }

        public static int CecStartDeviceSearching()
        {
            Log.Info("cs_cec", "CecStartDeviceSearching Called!!!");
            return Interop.Hdmicec.cec_start_device_searching();
        }

        public static int CecStopDeviceSearching()
        {
            Log.Info("cs_cec", "CecStopDeviceSearching Called!!!");
            return Interop.Hdmicec.cec_stop_device_searching();
        }

        public static int CecProcessMediaPlay()
        {
            Log.Info("cs_cec", "CecProcessMediaPlay Called!!!");
            return Interop.Hdmicec.cec_process_media_play();
        }

        public static int CecIsVolumeControlEnable()
        {
            Log.Info("cs_cec", "CecIsVolumeControlEnable Called!!!");
            return Interop.Hdmicec.cec_is_volume_control_enable();
        }

        /// <summary>
        /// Both source values go to the native call unchanged and in the same order.
        /// </summary>
        public static int CecSendRoutingChange(int from_source, int to_source)
        {
            Log.Info("cs_cec", "CecSendRoutingChange Called!!!");
            return Interop.Hdmicec.cec_send_routing_change(from_source, to_source);
        }
        public static int CecIsEnable()
        {
            Log.Info("cs_cec", "CecIsEnable Called!!!");
            return Interop.Hdmicec.cec_is_enable();
        }

        /// <summary>
        /// Accepts only 0 or 1, and both are passed straight to cec_set_enable. Any other value,
        /// such as 2, is logged and raises ArgumentException without calling the native layer.
        /// </summary>
        public static int CecSetEnable(int is_enable)
        {
            Log.Info("cs_cec", "CecSetEnable Called with param is_enable: " + is_enable);
            switch (is_enable)
            {
                case 0:
                    {
                        return Interop.Hdmicec.cec_set_enable(is_enable);
                    }
                case 1:
                    {
                        return Interop.Hdmicec.cec_set_enable(is_enable);
                    }
            }

            // Reached only when neither case returned, that is, for any value other than 0 or 1.
            Log.Info("cs_cec", "wrong parameter!!! is_enable: " + is_enable);
            throw new ArgumentException("Wrong parameter passed");
        }
        public static int CecCheckProcessing()
        {
            Log.Info("cs_cec", "CecCheckProcessing Called!!!");
            return Interop.Hdmicec.cec_check_processing();
        }
        /// <summary>
        /// Unlike CecSetEnable, this method passes is_enable through without checking its range.
        /// </summary>
        public static int CecSetVirtualEnable(int is_enable)
        {
            Log.Info("cs_cec", "CecSetVirtualEnable Called!!!");
            return Interop.Hdmicec.cec_set_virtual_enable(is_enable);
        }
        public static int CecDetermine()
        {
            Log.Info("cs_cec", "CecDetermine Called!!!");
            return Interop.Hdmicec.cec_determine();
        }
        public static int CecGetReceiverPowerStatus()
        {
            Log.Info("cs_cec", "CecGetReceiverPowerStatus Called!!!");
            return Interop.Hdmicec.cec_get_receiver_power_status();
        }
        public static int CecSetSoundMode(int mode)
        {
            Log.Info("cs_cec", "CecSetSoundMode Called!!!");
            return Interop.Hdmicec.cec_set_sound_mode(mode);
        }
        public static int CecIsReceiverSameVender()
        {
            Log.Info("cs_cec", "CecIsReceiverSameVender Called!!!");
            return Interop.Hdmicec.cec_is_receiver_same_vender();
        }
        /// <summary>
        /// onoff is forwarded unchecked, so the native function decides which values it accepts.
        /// </summary>
        public static int CecSetReceiverPowerOnoff(int onoff)
        {
            Log.Info("cs_cec", "CecSetReceiverPowerOnoff Called!!!");
            return Interop.Hdmicec.cec_set_receiver_power_onoff(onoff);
        }
        public static int CecFactoryTestStart()
        {
            Log.Info("cs_cec", "CecFactoryTestStart Called!!!");
            return Interop.Hdmicec.cec_factory_test_start();
        }
        public static int CecHasTuner()
        {
            Log.Info("cs_cec", "CecHasTuner Called!!!");
            return Interop.Hdmicec.cec_has_tuner();
        }
        public static int CecGetTunerDevicePort()
        {
            Log.Info("cs_cec", "CecGetTunerDevicePort Called!!!");
            return Interop.Hdmicec.cec_get_tuner_device_port();
        }
        /// <summary>
        /// flag is forwarded as-is to the native call.
        /// </summary>
        public static int CecMlsExit(int flag)
        {
            Log.Info("cs_cec", "CecMlsExit Called!!!");
            return Interop.Hdmicec.cec_mls_exit(flag);
        }

        /// <summary>
        /// Combines the string-buffer pattern with two caller-owned pointers, logical_address and
        /// vendor_para, which are passed through untouched. Only the name comes back as the return
        /// value; any data for the other two stays in memory the caller owns.
        /// </summary>
        public static string CecGetDeviceInfoByHDMIPort(int hdmi_port, IntPtr logical_address, IntPtr vendor_para)
        {
            Log.Info("cs_cec", "CecGetDeviceInfoByHDMIPort Called!!!");
            IntPtr device_name;
            device_name = Marshal.AllocCoTaskMem(256);
            IntPtr buffer = device_name;
            Marshal.WriteInt16(buffer, 0);
            // As in the other text getters, device_name may be replaced by this call, which is why
            // the original address was saved in buffer.
            int result = Interop.Hdmicec.cec_get_device_info_by_hdmi_port(hdmi_port, ref device_name, logical_address, vendor_para);

            string displayString = Marshal.PtrToStringUni(device_name);
            Marshal.FreeCoTaskMem(buffer);

            return displayString;
  
        }

        public static int CecIsMlsReceiverManualOptionAvailable()
        {
            Log.Info("cs_cec", "CecIsMlsReceiverManualOptionAvailable Called!!!");
            return Interop.Hdmicec.cec_is_mls_receiver_manual_option_available();

        }
        public static int CecGiveOsdName()
        {
            Log.Info("cs_cec", "CecGiveOsdName Called!!!");
            return Interop.Hdmicec.cec_give_osd_name();
        }

        /// <summary>
        /// hdmi_port is forwarded unchecked, as in the other port-based calls.
        /// </summary>
        public static int CecGetDeviceAvailableTvRemocon(int hdmi_port)
        {
            Log.Info("cs_cec", "CecGetDeviceAvailableTvRemocon Called!!!");
            return Interop.Hdmicec.cec_get_device_available_tv_remocon(hdmi_port);
        }

        public static int CecGetActivatedDevicePowerStatus()
        {
            Log.Info("cs_cec", "CecGetActivatedDevicePowerStatus Called!!!");
            return Interop.Hdmicec.cec_get_activated_device_power_status();
        }

        public static int CecGetDevicePowerStatusByHdmiPort(int hdmi_port)
        {
            Log.Info("cs_cec", "CecGetDevicePowerStatusByHdmiPort Called!!!");
            return Interop.Hdmicec.cec_get_device_power_status_by_hdmi_port(hdmi_port);
        }

        /// <summary>
        /// Like the other port-based wrappers, this method only logs and forwards the port number.
        /// </summary>
        public static int CecSetDeviceStreamPathByHdmiPort(int hdmi_port)
        {
            Log.Info("cs_cec", "CecSetDeviceStreamPathByHdmiPort Called!!!");
            return Interop.Hdmicec.cec_set_device_stream_path_by_hdmi_port(hdmi_port);
        }
        public static int CecSetDeviceInfoForGtest()
        {
            Log.Info("cs_cec", "CecSetDeviceInfoForGtest Called!!!");
            return Interop.Hdmicec.cec_set_device_info_for_gtest();
        }
        /// <summary>
        /// Forwards five integer parameters and a size in order without checking them, so their
        /// meaning and valid ranges rest with the native function.
        /// </summary>
        public static int CecSendReceiverOptionData(int param1, int param2, int param3, int param4,
        int param5, int size)
        {
            Log.Info("cs_cec", "CecSendReceiverOptionData Called!!!");
            return Interop.Hdmicec.cec_send_receiver_option_data(param1, param2, param3, param4, param5, size);
        }
    }
}
