using System;
using System.Runtime.InteropServices;
using Tizen.TV.Broadcast.Pvr.Types;

namespace Tizen.TV.Broadcast.Pvr
{
    public class PvrServiceCTypeAPI
    {
        /// <summary>
        /// Initialize pvr service.
        /// </summary>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_service_init();

        /// <summary>
        /// Destroy the pvr service
        /// </summary>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_service_destroy();

        /// <summary>
        /// Return the first valid handle(player or recorder)
        /// </summary>
        /// <param name="handle"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_handle(ref int handle);

        /// <summary>
        /// Return the valid recorder handle for record
        /// </summary>
        /// <param name="handle_list"></param>
        /// <param name="length"></param>
        /// <param name="count"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_handle_for_record(int[] handle_list, int length, ref int count);

        /// <summary>
        /// Return the valid player handle for playback
        /// </summary>
        /// <param name="handle"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_handle_for_playback(ref int handle);

        /// <summary>
        /// Release specific handle which get by "svc_pvr_get_handle()" API.
        /// </summary>
        /// <param name="handle"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_release_handle(int handle);

        /// <summary>
        /// Toggles playing status of player.
        /// </summary>
        /// <param name="handle"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_play_pause(int handle);

        /// <summary>
        /// frame by frame for playback when speed is 0.
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_step_frame(int handle);

        /// <summary>
        /// Toggles timeshift mode.
        /// </summary>
        /// <param name="handle"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_play_resume(int handle);

        /// <param name="handle"></param>
        /// <param name="forward_type"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_play_forward(int handle, PsPlayForwardType forward_type);

        /// <param name="handle"></param>
        /// <param name="rewind_type"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_play_rewind(int handle, PsPlayRewindType rewind_type);

        /// <summary>
        /// Skip multimedia's playing position - absolute position(second) or offset(second)
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="skip_type"></param>
        /// <param name="skip_pos"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_play_skip(int handle, PsPlaySkipType skip_type, int skip_pos, int rate);

        /// <summary>
        /// Play the playback from specific position.
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="uri"></param>
        /// <param name="start_pos"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_play_start(int handle, string uri, int start_pos);

        /// <summary>
        /// Stop playback that specified handle's.
        /// </summary>
        /// <param name="handle"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_play_stop(int handle);

        /// <summary>
        /// Stop all handle
        /// </summary>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_play_stop_all();

        /// <summary>
        /// Start recording that found which service id handle can be recorded.
        /// If not specifies service id, player must run, If run player, can record its service id
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="service_id"></param>
        /// <param name="record_type"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_record_start(int handle, ulong service_id, PsRecordType record_type);

        /// <summary>
        /// Stop recording that specified hanlde's.
        /// </summary>
        /// <param name="handle"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_record_stop(int handle);

        /// <summary>
        /// Turn timeshifting status to recording
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="switch_type"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_switch_to_record(int handle, PsSwitchType switch_type);

        /// <summary>
        /// Stop PVR Engine LiveTV/Playback (Record is not included).
        /// </summary>
        /// <param name="handle"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_stop_pvr(int handle);

        /// <summary>
        /// Stop PVR Engine LiveTV/Playback (Record is not included) and wait until completely handled.
        /// </summary>
        /// <param name="serviceID"></param>
        /// <param name="called_app"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_stop_pvr_sync(long serviceID, string called_app);

        /// <summary>
        /// Return current multimedia playing time(second) and total duration time(second).
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="result"></param>
        /// <param name="time"></param>
        /// <param name="duration"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_progress(int handle, ref PsResult result, ref long time, ref long duration);

        /// <summary>
        /// Set recording duration time(second).
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="duration"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_set_recording_duration(int handle, int duration);

        /// <summary>
        /// Get recording duration time(second)
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="duration"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_recording_duration(int handle, ref int duration);

        /// <summary>
        /// Check possibility of channel changing during record
        /// </summary>
        /// <param name="service_id"></param>
        /// <param name="result"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_ch_change_available_on_recording(UInt64 service_id, ref uint result);

        /// <summary>
        /// Check the channel change is available during record and pre-change channel
        /// </summary>
        /// <param name="service_id"></param>
        /// <param name="result"></param>
        /// <param name="iHandle"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_pre_channel_change_on_recording(UInt64 service_id, ref int result, ref int iHandle);

        /// <summary>
        /// Get uri path of current recording
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="uri"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_recording_uri(int handle, System.Text.StringBuilder uri);

        /// <summary>
        /// Get uri path of current recording using servic id
        /// </summary>
        /// <param name="service_id"></param>
        /// <param name="uri"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_recording_uri_by_service_id(UInt64 service_id, System.Text.StringBuilder uri);

        /// <summary>
        /// Get Service ID of current channel
        /// </summary>
        /// <param name="service_id"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_current_service_id(ref UInt64 service_id);

        /// <summary>
        /// Gets the service ID of the current Live TV channel which is always one of the multi-view channels.
        /// </summary>
        /// <param name="service_id"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_current_livetv_service_id(ref UInt64 service_id);

        /// <summary>
        /// Get OIPF recording uri path
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="uri"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_inf_uri(int handle, System.Text.StringBuilder uri);

        /// <summary>
        ///  Check a possibility of recording according to device state
        /// </summary>
        /// <param name="service_id"></param>
        /// <param name="is_timeshift"></param>
        /// <param name="result"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_precheck_recording_available(UInt64 service_id, PsRecordType is_timeshift, ref PsResult result);

        /// <summary>
        /// Set current default recording storage device
        /// </summary>
        /// <param name="dev_handle"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_set_default_rec_device(int dev_handle);

        /// <summary>
        /// Get current default recording storage device.
        /// </summary>
        /// <param name="dev_handle"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_default_rec_device(ref int dev_handle);

        /// <summary>
        /// Get the storage device which will be selected automatically as default one after the last USB or PVR disk is removed.
        /// </summary>
        /// <param name="dev_handle"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_potential_rec_dev(ref int dev_handle);

        /// <summary>
        /// Perform to select and return a storage device after setting a PVR storage device as a system default one.
        /// </summary>
        /// <param name="dev_handle"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_next_def_rec_dev(ref int dev_handle);

        /// <summary>
        /// Get mounted storage devices
        /// </summary>
        /// <param name="device_handle_list"></param>
        /// <param name="length"></param>
        /// <param name="num_of_list"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_device_list([Out] int[] device_handle_list, int length, ref int num_of_list);

        /// <summary>
        /// Get only PVR-formatted storage devices
        /// </summary>
        /// <param name="device_handle_list"></param>
        /// <param name="length"></param>
        /// <param name="num_of_list"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_rec_device_list([Out] int[] device_handle_list, int length, ref int num_of_list);

        /// <summary>
        /// Get device information
        /// </summary>
        /// <param name="dev_handle"></param>
        /// <param name="dev_info"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_device_info(int dev_handle, ref PsDeviceInfo dev_info);

        /// <summary>
        /// Get all storage devices
        /// </summary>
        /// <param name="dev_total"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_dev_total(ref int dev_total);

        /// <summary>
        /// Get only PVR-formatted storage devices
        /// </summary>
        /// <param name="rec_dev_total"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_rec_dev_total(ref int rec_dev_total);

        /// <summary>
        /// Get storage device name
        /// </summary>
        /// <param name="dev_name"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_default_rec_dev_name(System.Text.StringBuilder dev_name);

        /// <summary>
        /// Get name of the specific PVR-formatted storage device
        /// </summary>
        /// <param name="device_key"></param>
        /// <param name="dev_name"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_rec_dev_name(int device_key, System.Text.StringBuilder dev_name);

        /// <summary>
        /// Get product name of the PVR-formatted storage device
        /// </summary>
        /// <param name="mnt_path"></param>
        /// <param name="product_name"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_rec_product_name(string mnt_path, System.Text.StringBuilder product_name);

        /// <summary>
        /// Check current status of timeshifting specified serviceId(timeshifting or not)
        /// </summary>
        /// <param name="service_id"></param>
        /// <param name="result"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_timeshifting(UInt64 service_id, ref uint result);

        /// <summary>
        /// Check current status of recording specified service id(recording or not)
        /// </summary>
        /// <param name="service_id"></param>
        /// <param name="result"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_recording(UInt64 service_id, ref uint result);

        /// <summary>
        /// Check current status of timer recording specified service id(timer recording or not)
        /// </summary>
        /// <param name="service_id"></param>
        /// <param name="result"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_timer_recording(UInt64 service_id, ref uint result);

        /// <summary>
        /// Check whether any player handle is recording
        /// </summary>
        /// <param name="result"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_recording_now(ref uint result);

        /// <summary>
        /// Check whether player is playing,except timeshift
        /// </summary>
        /// <param name="result"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_playing_multimedia(ref uint result);

        /// <summary>
        /// Set PVR file name and status.
        /// </summary>
        /// <param name="file_path"></param>
        /// <param name="pvr_info"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_set_pvr_file_info_ex(string file_path, ref PvrFileInfo pvr_info);

        /// <summary>
        /// Get PVR status.
        /// </summary>
        /// <param name="file_path"></param>
        /// <param name="pvr_info"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_pvr_file_info(string file_path, ref PvrFileInfo pvr_info);

        /// <summary>
        /// Get recording device capacity. (Unit : KB)
        /// </summary>
        /// <param name="total_size"></param>
        /// <param name="avail_size"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_rec_dev_capacity(ref Int64 total_size, ref Int64 avail_size);

        /// <summary>
        /// Check whether any recording-available device is connected
        /// </summary>
        /// <param name="result"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_exist_rec_device(ref uint result);

        /// <summary>
        /// Check whether any recording-available device is connected and its available space is greater than zero.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_available_device(ref uint result);

        /// <summary>
        /// Get count of current recording item
        /// </summary>
        /// <param name="count"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_current_recording_count(ref int count);

        /// <summary>
        /// Delete file in PVR storage device
        /// </summary>
        /// <param name="file_path"></param>
        /// <param name="result"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_delete_record_file(string file_path, ref uint result);

        /// <summary>
        /// Check whether a specific file is a local PVR file
        /// </summary>
        /// <param name="file_path"></param>
        /// <param name="result"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_file_recorded_local(string file_path, ref uint result);

        /// <summary>
        /// Check whether a specific file is recording
        /// </summary>
        /// <param name="file_path"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_recording_file(string file_path, ref uint result);

        /// <summary>
        /// Check whether PVR is support or not
        /// </summary>
        /// <param name="result"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_support_pvr(ref uint result);

        /// <summary>
        /// Get number of system record slot
        /// </summary>
        /// <param name="count"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_system_record_num(ref int count);

        //Timeshifting
        /// <summary>
        /// Enalbes/Disables timeshift while watching live TV. Default is enabled.
        /// </summary>
        /// <param name="ts_auto_start_flag"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_set_ts_auto_start_flag(int ts_auto_start_flag);

        /// <summary>
        /// Check auto-run timeshift flag for live TV.
        /// </summary>
        /// <param name="ts_auto_start_flag"></param>
        /// <returns>PsResult</returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_ts_auto_start_flag(ref uint ts_auto_start_flag);

        /// <summary>
        /// Get cicam thumb type.
        /// </summary>
        /// <param name="file_name"></param>
        /// <param name="thumb_type"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_ci_thumb_type(string file_name, ref PsPvrThumbType thumb_type, ref uint result);

        /// <summary>
        /// Get content info.
        /// </summary>
        /// <param name="file_name"></param>
        /// <param name="info_type"></param>
        /// <param name="play_count"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_content_info(string file_name, ref PsPvrInfoType info_type, ref int play_count, ref uint result);

        /// <summary>
        /// Check whether file exceeded retention limit.
        /// </summary>
        /// <param name="file_name"></param>
        /// <param name="limit_file"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_this_whole_file_exceeded_retention_limit(string file_name, ref uint limit_file);

        /// <summary>
        /// Get expired content sections.
        /// </summary>
        /// <param name="file_name"></param>
        /// <param name="expired_content_sections"></param>
        /// <param name="expired_content_sections_len"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_expired_content_sections(string file_name, ref PsExpiredContentSection expired_content_sections, ref int expired_content_sections_len, ref uint result);

        // Parental control
        /// <summary>
        /// Check blocked by parental control or not.
        /// </summary>
        /// <param name="file_name"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_blocked_by_parental_control(string file_name, ref uint result);

        /// <summary>
        /// Check thumbnail is valid.
        /// </summary>
        /// <param name="file_name"></param>
        /// <param name="position"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_thumbnail_valid(string file_name, int position, ref uint result);

        /// <summary>
        /// Get a recording device key by Index.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_rec_device_key_by_index(int index, ref int key);

        /// <summary>
        /// Get a index of the recording default device.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_rec_default_dev_index(ref int index);

        /// <summary>
        /// Checks whether recording is available.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_recording_available(ref uint result);

        /// <summary>
        /// Checks whether the live TV is all descrambled.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_all_descrambled(ref uint result);

        /// <summary>
        /// Get maximum recordable time.
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_get_max_recordable_time(ref int time);

        /// <summary>
        /// Checks whether timeshift is running now.
        /// </summary>
        /// <param name="result"></param>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_timeshifting_now(ref uint result);

        /// <summary>
        /// Checks source change is available during recording.
        /// </summary>
        /// <param name="source_type"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int svc_pvr_is_source_change_available_on_recording(int source_type, ref uint result);

        /// <param name="source_type"></param>
        /// <param name="enum_value"></param>
        /// <returns></returns>
        [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int _get_pvr_macro_name(int source_type, int enum_value);

        /// <summary>
        /// Register and unregister PVR signal callback.
        /// </summary>
        public struct Internal
        {
            [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
            internal extern static int svc_pvr_register_signal_cb(IntPtr func, IntPtr user_data);

            [DllImport("/usr/lib/libpvr-service-api.so", CallingConvention = CallingConvention.Cdecl)]
            internal extern static int svc_pvr_unregister_signal_cb(IntPtr func);
        }
    }
}
