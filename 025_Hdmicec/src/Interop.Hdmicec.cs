using System;
using System.Runtime.InteropServices;

internal static partial class Interop
{
    internal static partial class Hdmicec
    {
        // cec_signal_handler_cb
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void cec_signal_handler_cb(IntPtr signal_message, IntPtr user_data);

        // cec_subscribe_signal
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_subscribe_signal")]
        internal static extern int cec_subscribe_signal(int signal_id, cec_signal_handler_cb callback_function, IntPtr user_data);

        // cec_unsubscribe_signal
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_unsubscribe_signal")]
        internal static extern int cec_unsubscribe_signal(int signal_id);

        // cec_init_proxy
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_init_proxy")]
        internal static extern void cec_init_proxy();

        // cec_close_proxy
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_close_proxy")]
        internal static extern void cec_close_proxy();

        // cec_check_status
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_check_status")]
        internal static extern int cec_check_status(int status);

        // cec_power_off_proc
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_power_off_proc")]
        internal static extern int cec_power_off_proc();

        // cec_send_key_to_hdmicec
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_send_key_to_hdmicec")]
        internal static extern int cec_send_key_to_hdmicec(int key);

        // cec_release_key_to_hdmicec
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_release_key_to_hdmicec")]
        internal static extern int cec_release_key_to_hdmicec(int key);

        // cec_release_key_to_other_module
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_release_key_to_other_module")]
        internal static extern int cec_release_key_to_other_module(int on_off);

        // cec_check_remocon_key
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_check_remocon_key")]
        internal static extern int cec_check_remocon_key(char[] key_name);

        // cec_get_device_count
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_get_device_count")]
        internal static extern int cec_get_device_count(int is_receiver_included, IntPtr device_count);

        // cec_get_device_name
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_get_device_name")]
        internal static extern int cec_get_device_name(int device_index, ref IntPtr device_name);

        // cec_get_device_port_num
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_get_device_port_num")]
        internal static extern int cec_get_device_port_num(int device_index, IntPtr device_port_num);

        // cec_get_active_device_name
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_get_active_device_name")]
        internal static extern int cec_get_active_device_name(ref IntPtr device_name);

        // cec_get_device_name_by_logical_address
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_get_device_name_by_logical_address")]
        internal static extern int cec_get_device_name_by_logical_address(int logical_address, ref IntPtr device_name);

        // cec_get_device_type
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_get_device_type")]
        internal static extern int cec_get_device_type(int device_index, ref IntPtr device_type);

        // cec_is_tuner_device
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_is_tuner_device")]
        internal static extern int cec_is_tuner_device();

        // cec_is_active_source
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_is_active_source")]
        internal static extern int cec_is_active_source(int device_index);

        // cec_has_active_source
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_has_active_source")]
        internal static extern int cec_has_active_source();

        // cec_set_active_source
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_set_active_source")]
        internal static extern int cec_set_active_source();

        // cec_is_only_receiver_connected
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_is_only_receiver_connected")]
        internal static extern int cec_is_only_receiver_connected(int hdmi_port);

        // cec_is_receiver_available
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_is_receiver_available")]
        internal static extern int cec_is_receiver_available();

        // cec_toggle_receiver
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_toggle_receiver")]
        internal static extern int cec_toggle_receiver();

        // cec_set_receiver_on
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_set_receiver_on")]
        internal static extern int cec_set_receiver_on();

        // cec_set_receiver_off
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_set_receiver_off")]
        internal static extern int cec_set_receiver_off();

        // cec_start_device_searching
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_start_device_searching")]
        internal static extern int cec_start_device_searching();

        // cec_stop_device_searching
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_stop_device_searching")]
        internal static extern int cec_stop_device_searching();

        // cec_process_media_play
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_process_media_play")]
        internal static extern int cec_process_media_play();

        // cec_is_volume_control_enable
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_is_volume_control_enable")]
        internal static extern int cec_is_volume_control_enable();

        // cec_send_routing_change
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_send_routing_change")]
        internal static extern int cec_send_routing_change(int from_source, int to_source);

        // cec_is_enable
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_is_enable")]
        internal static extern int cec_is_enable();

        // cec_set_enable
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_set_enable")]
        internal static extern int cec_set_enable(int is_enable);

        // cec_check_processing
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_check_processing")]
        internal static extern int cec_check_processing();

        // cec_set_virtual_enable
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_set_virtual_enable")]
        internal static extern int cec_set_virtual_enable(int is_enable);

        // cec_determine
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_determine")]
        internal static extern int cec_determine();

        // cec_get_receiver_power_status
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_get_receiver_power_status")]
        internal static extern int cec_get_receiver_power_status();

        // cec_set_sound_mode
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_set_sound_mode")]
        internal static extern int cec_set_sound_mode(int mode);

        // cec_is_receiver_same_vender
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_is_receiver_same_vender")]
        internal static extern int cec_is_receiver_same_vender();

        // cec_set_receiver_power_onoff
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_set_receiver_power_onoff")]
        internal static extern int cec_set_receiver_power_onoff(int onoff);

        // cec_factory_test_start
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_factory_test_start")]
        internal static extern int cec_factory_test_start();

        // cec_has_tuner
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_has_tuner")]
        internal static extern int cec_has_tuner();

        // cec_get_tuner_device_port
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_get_tuner_device_port")]
        internal static extern int cec_get_tuner_device_port();

        // cec_mls_exit
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_mls_exit")]
        internal static extern int cec_mls_exit(int flag);

        // cec_send_receiver_option_data
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_send_receiver_option_data")]
        internal static extern int cec_send_receiver_option_data(int param1, int param2, int param3, int param4, int param5, int size);

        // cec_get_device_info_by_hdmi_port
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_get_device_info_by_hdmi_port")]
        internal static extern int cec_get_device_info_by_hdmi_port(int hdmi_port, ref IntPtr device_name, IntPtr logical_address, IntPtr vendor_para);

        // cec_is_mls_receiver_manual_option_available
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_is_mls_receiver_manual_option_available")]
        internal static extern int cec_is_mls_receiver_manual_option_available();

        // cec_give_osd_name
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_give_osd_name")]
        internal static extern int cec_give_osd_name();

        // cec_get_device_available_tv_remocon
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_get_device_available_tv_remocon")]
        internal static extern int cec_get_device_available_tv_remocon(int hdmi_port);

        // cec_get_activated_device_power_status
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_get_activated_device_power_status")]
        internal static extern int cec_get_activated_device_power_status();

        // cec_get_device_power_status_by_hdmi_port
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_get_device_power_status_by_hdmi_port")]
        internal static extern int cec_get_device_power_status_by_hdmi_port(int hdmi_port);

        // cec_set_device_stream_path_by_hdmi_port
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_set_device_stream_path_by_hdmi_port")]
        internal static extern int cec_set_device_stream_path_by_hdmi_port(int hdmi_port);

        // cec_set_device_info_for_gtest
        [DllImport(Libraries.Hdmicec, EntryPoint = "cec_set_device_info_for_gtest")]
        internal static extern int cec_set_device_info_for_gtest();
    }
}
