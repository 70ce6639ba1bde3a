using Tizen.TV.Broadcast.Pvr.Types;

namespace Tizen.TV.Broadcast.Pvr
{
    public class PvrAPI
    {
        static PvrAPI instance = null;
        static object looker = new object();
        private PvrAPI() { }
        public static PvrAPI GetInstance()
        {
            if (instance == null)
            {
                lock (looker)
                {
                    if (instance == null)
                    {
                        instance = new PvrAPI();
                        return instance;
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Allocates PVR service handle.
        /// </summary>
        /// <param name="handle">To recorde Pvr Service.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetHandle(ref int handle)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_handle(ref handle);
        }

        /// <summary>
        /// Gets handles for recording.
        /// </summary>
        /// <param name="handleList">Pvr Handle List.</param>
        /// <param name="count">Pvr Handle List count.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetHandleForRecord(int[] handleList, ref int count)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_handle_for_record(handleList, handleList.Length, ref count);
        }

        /// <summary>
        /// Gets handle for playback.
        /// </summary>
        /// <param name="handle">to playback.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetHandleForPlayback(ref int handle)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_handle_for_playback(ref handle);
        }

        /// <summary>
        /// Releases PVR service handle.
        /// </summary>
        /// <param name="handle">the service handle ready to release .</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int ReleaseHandle(int handle)
        {
            return PvrServiceCTypeAPI.svc_pvr_release_handle(handle);
        }

        /// <summary>
        /// Pauses paying.
        /// </summary>
        /// <param name="handle">Request to player's handle.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int PlayPause(int handle)
        {
            return PvrServiceCTypeAPI.svc_pvr_play_pause(handle);
        }

        /// <summary>
        /// Sets step while paying.
        /// </summary>
        /// <param name="handle">Request to player's handle.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int StepFrame(int handle)
        {
            return PvrServiceCTypeAPI.svc_pvr_step_frame(handle);
        }

        /// <summary>
        /// Resumes paying.
        /// </summary>
        /// <param name="handle">Request to player's handle.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int PlayResume(int handle)
        {
            return PvrServiceCTypeAPI.svc_pvr_play_resume(handle);
        }

        /// <summary>
        /// Starts paying fast-forward.
        /// </summary>
        /// <param name="handle">Request to player's handle.</param>
        /// <param name="forwardType"> Fast-Forward speed.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int PlayForward(int handle, PsPlayForwardType forwardType)
        {
            return PvrServiceCTypeAPI.svc_pvr_play_forward(handle, forwardType);
        }

        /// <summary>
        /// Starts paying fast-backward.
        /// </summary>
        /// <param name="handle">Request to player's handle.</param>
        /// <param name="rewindType"> Fast-Backward speed.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int PlayRewind(int handle, PsPlayRewindType rewindType)
        {
            return PvrServiceCTypeAPI.svc_pvr_play_rewind(handle, rewindType);
        }

        /// <summary>
        /// Starts skip paying.
        /// </summary>
        /// <param name="handle">Request to player's handle.</param>
        /// <param name="skipType">Direction of the skip.</param>
        /// <param name="skipPos">Skip length in milliseconds.</param>
        /// <param name="rate">Playback rate.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int PlaySkip(int handle, PsPlaySkipType skipType, int skipPos, int rate)
        {
            return PvrServiceCTypeAPI.svc_pvr_play_skip(handle, skipType, skipPos, rate);
        }

        /// <summary>
        /// Starts paying at specific position.
        /// </summary>
        /// <param name="handle">Request to player's handle.</param>
        /// <param name="uri">the file path to start paying.</param>
        /// <param name="startPos">Start position in milliseconds.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int PlayStart(int handle, string uri, int startPos)
        {
            return PvrServiceCTypeAPI.svc_pvr_play_start(handle, uri, startPos);
        }

        /// <summary>
        /// Stops paying.
        /// </summary>
        /// <param name="handle">Request to player's handle.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int PlayStop(int handle)
        {
            return PvrServiceCTypeAPI.svc_pvr_play_stop(handle);
        }

        /// <summary>
        /// Stop FOR all PVR paying.
        /// </summary>
        /// <returns>0 on success, -1 on failure</returns>
        public int PlayStopAll()
        {
            return PvrServiceCTypeAPI.svc_pvr_play_stop_all();
        }

        /// <summary>
        /// Starts a PVR recording.
        /// </summary>
        /// <param name="handle">Request to recorder's handle.</param>
        /// <param name="serviceId">Target channels for recordings.</param>
        /// <param name="recordType">Whether to make multiple recordings.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int RecordStart(int handle, ulong serviceId, PsRecordType recordType)
        {
            return PvrServiceCTypeAPI.svc_pvr_record_start(handle, serviceId, recordType);
        }

        /// <summary>
        /// Stops a PVR recording.
        /// </summary>
        /// <param name="handle">Request to recorder's handle.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int RecordStop(int handle)
        {
            return PvrServiceCTypeAPI.svc_pvr_record_stop(handle);
        }

        /// <summary> 
        /// Switches existing Timeshift to a record.
        /// </summary>
        /// <param name="handle">Request to recorder's handle.</param>
        /// <param name="switchType">switch type by target channel</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int SwitchToRecord(int handle, PsSwitchType switchType)
        {
            return PvrServiceCTypeAPI.svc_pvr_switch_to_record(handle, switchType);
        }

        /// <summary> 
        /// Stops PVR.
        /// </summary>
        /// <param name="handle">Request to recorder's handle.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int StopPvr(int handle)
        {
            return PvrServiceCTypeAPI.svc_pvr_stop_pvr(handle);
        }

        /// <summary> 
        /// Gets the PVR player's play prograss.
        /// </summary>
        /// <param name="handle">Request to recorder's handle.</param>
        /// <param name="result">Prograce time unit(ms or s).</param>
        /// <param name="time">Current play time.</param>
        /// <param name="duration">Total Time.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetProgress(int handle, ref PsResult result, ref long time, ref long duration)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_progress(handle, ref result, ref time, ref duration);
        }

        /// <summary> 
        /// Sets recording duration.
        /// </summary>
        /// <param name="handle">Request to recorder's handle.</param>
        /// <param name="duration">Maximum duration for the active recording, in minutes</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int SetRecordingDuration(int handle, int duration)
        {
            return PvrServiceCTypeAPI.svc_pvr_set_recording_duration(handle, duration);
        }


        /// <summary> 
        /// Gets the active recording duration.
        /// </summary>
        /// <param name="handle">Request to recorder's handle.</param>
        /// <param name="duration">Maximum duration for the active recording, in minutes</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetRecordingDuration(int handle, ref int duration)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_recording_duration(handle, ref duration);
        }

        /// <summary> 
        /// Whether the channel change is available during recording.
        /// </summary>
        /// <param name="serviceId">Target programId for the recording.</param>
        /// <param name="result">Possibility of availability</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsChChangeAvailableOnRecording(ulong serviceId, ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_ch_change_available_on_recording(serviceId, ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary> 
        /// Gets the recording file path.
        /// </summary>
        /// <param name="handle">Request to recorder's handle.</param>
        /// <param name="uri">a Pointer to receive recording file path.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetRecordingUri(int handle, System.Text.StringBuilder uri)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_recording_uri(handle,  uri);
        }

        /// <summary>
        /// Gets the current recording serviceId.
        /// </summary>
        /// <param name="serviceId">current recording serviceId.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetCurrentServiceId(ref ulong serviceId)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_current_service_id(ref serviceId);
        }

        /// <summary>
        /// Gets the recording file path.
        /// </summary>
        /// <param name="handle">Request to recorder's handle.</param>
        /// <param name="uri">a Pointer to receive recording file path.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetInfUri(int handle, System.Text.StringBuilder uri)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_inf_uri(handle, uri);
        }

        /// <summary>
        /// Checks whether the recording is possible.
        /// </summary>
        /// <param name="serviceId">Target programId for the recording.</param>
        /// <param name="isTimeshift">Target Timeshift mode.</param>
        /// <param name="result">result value for the recording Availability.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int PrecheckRecordingAvailable(ulong serviceId, PsRecordType isTimeshift, ref PsResult result)
        {
            return PvrServiceCTypeAPI.svc_pvr_precheck_recording_available(serviceId, isTimeshift, ref result);
        }

        /// <summary>
        /// Checks whether the service is recording for Timeshift mode.
        /// </summary>
        /// <param name="serviceId">Target programId for the recording.</param>
        /// <param name="result">True, if the service is timeshifting</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsTimeshifting(ulong serviceId, ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_timeshifting(serviceId, ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Checks whether the Service is recording.
        /// </summary>
        /// <param name="serviceId">Target programId for the recording.</param>
        /// <param name="result">True, if the service is recording.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsRecording(ulong serviceId, ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_recording(serviceId, ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Checks whether the Service is timerecording.
        /// </summary>
        /// <param name="serviceId">Target programId for the recording.</param>
        /// <param name="result">True, if the service is timer recording.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsTimerRecording(ulong serviceId, ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_timer_recording(serviceId, ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Checks the whether is the instance recording-ready now.
        /// </summary>
        /// <param name="result">Recording status.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsRecordingNow(ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_recording_now(ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Checks whether the service is playing multimedia.
        /// </summary>
        /// <param name="result">To paying status.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsPlayingMultimedia(ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_playing_multimedia(ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Gets the total number of recordings currently ongoing.
        /// </summary>
        /// <param name="count">Number of recordings that are currently ongoing</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetCurrentRecordingCount(ref int count)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_current_recording_count(ref count);
        }

        /// <summary>
        /// Sets timeshift auto flag.
        /// </summary>
        /// <param name="tsAutoStartFlag">True if auto start is set, otherwise False.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int SetTsAutoStartFlag(int tsAutoStartFlag)
        {
            return PvrServiceCTypeAPI.svc_pvr_set_ts_auto_start_flag(tsAutoStartFlag);
        }

        /// <summary>
        /// Gets timeshift auto flag.
        /// </summary>
        /// <param name="tsAutoStartFlag">True if auto start is set, otherwise False.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetTsAutoStartFlag(ref bool tsAutoStartFlag)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_get_ts_auto_start_flag(ref tsRESULT);
            tsAutoStartFlag = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Gets the recording device key using index.
        /// </summary>
        /// <param name="index">Target Device for index.</param>
        /// <param name="key">deivceKey for index of device.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetRecDeviceKeyByIndex(int index, ref int key)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_rec_device_key_by_index(index, ref key);
        }

        /// <summary>
        /// Gets the recording default device index.
        /// </summary>
        /// <param name="index">Target Device for index.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetRecDefaultDevIndex(ref int index)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_rec_default_dev_index(ref index);
        }
        /// <summary>
        /// Checks whether the recording of selected device is ready.
        /// NOTE: before starting recording of a scheduling recording, you should call this function to check if your device is available or not.
        /// </summary>
        /// <param name="result">Available status .</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsRecordingAvailable(ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_recording_available(ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Checks whether all streams are descrambled.
        /// </summary>
        /// <param name="result">Recordable status.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsAllDescrambled(ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_all_descrambled(ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Gets maximum recording time.
        /// </summary>
        /// <param name="time">Recordable time(hour).</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetMaxRecordableTime(ref int time)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_max_recordable_time(ref time);
        }

        /// <summary>
        /// Checks whether it is timeshifting now.
        /// </summary>
        /// <param name="result">Timeshifting status.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsTimeshiftingNow(ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_timeshifting_now(ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Checks whether channel change is available during recording or not.
        /// </summary>
        /// <param name="sourceType">Service source type</param>
        /// <param name="result">result indicating the connection status</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsSourceChangeAvailableOnRecording(int sourceType, ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_source_change_available_on_recording(sourceType, ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }
    }
}
