using System.Runtime.InteropServices;
using Tizen.TV.System.Avoc.LibavocEnum;
using Tizen.TV.System.Avoc.LibavocBdEnum;

namespace Tizen.TV.System.Avoc
{
    /// <summary>
    /// The avoc_bd API is an extension of the AVoc API for Tizen BD profile. \n
    /// Currently, it provides Dolby Vision related API.
    /// </summary>
    public class avoc_bd
    {
        /// <summary>
        /// Registers a callback.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public static unsafe AvocErrore AvocRegisterCallback(char * signal_name, void * callback, void * data)
        {
           void * __local_callback = callback;
           void * __local_data = data;
           return (AvocErrore)Interop.avoc_bd.avoc_register_callback(new string(signal_name), __local_callback, __local_data);
        }

        /// <summary>
        /// Gets the current picture mode in Audio/Visual pipeline.
        /// </summary>
        /// <precondition> AvocAvVideoGetPictureMode can only call after AvocSetPictureMode to AVOC_AV_VIDEO_PICTURE_MODE_USER. </precondition>
        /// <postcondition> This value of AvocAvVideoGetPictureMode will be initialized when user set new program, then elements of picture will transite to bypass mode. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static unsafe AvocErrore AvocAvVideoGetPictureMode(AvocAvVideoPictureModee * type)
        {
            AvocAvVideoPictureModee* __local_type = type;
            return (AvocErrore)Interop.avoc_bd.avoc_av_video_get_picture_mode((Tizen.TV.System.Avoc.LibavocBdOriginEnum.avoc_av_video_picture_mode_e*)__local_type);
        }

        /// <summary>
        /// Sets picture mode in Audio/Visual pipeline.
        /// </summary>
        /// <precondition> AvocAvVideoSetPictureMode, AvocAvVideoGetPictureMode, AvocAvVideoSetDynamicRange, and AvocAvVideoGetDynamicRange can only call after AvocSetPictureMode to AVOC_AV_VIDEO_PICTURE_MODE_USER. </precondition>
        /// <postcondition> - AvocAvVideoSetPictureMode can override AvocSetPictureMode.
        /// - This value of AvocAvVideoSetDynamicRange will be initialized when user set new program, then contrast ratio will transince to bypass mode.
        /// </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocAvVideoSetPictureMode(AvocAvVideoPictureModee type)
        {
            AvocAvVideoPictureModee __local_type = type;
            return (AvocErrore)Interop.avoc_bd.avoc_av_video_set_picture_mode((Tizen.TV.System.Avoc.LibavocBdOriginEnum.avoc_av_video_picture_mode_e)__local_type);
        }

        /// <summary>
        /// Gets digital audio output mode in Audio/Visual pipeline.
        /// </summary>
        /// <precondition> AvocAvAudioSetDigitalOutput and AvocAvAudioGetDigitalOutput can only call after AvocSetUiOn and AvocFeatureInit. </precondition>
        /// <postcondition> When AvocAvVideoSetTunnelingMode turns on, this setting changes into AVOC_AV_AUDIO_DIGITAL_OUTPUT_OFF. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static unsafe AvocErrore AvocAvAudioGetDigitalOutput(AvocAvAudioDigitalOutpute * type)
        {
            AvocAvAudioDigitalOutpute* __local_type = type;
            return (AvocErrore)Interop.avoc_bd.avoc_av_audio_get_digital_output((Tizen.TV.System.Avoc.LibavocBdOriginEnum.avoc_av_audio_digital_output_e*)__local_type);
        }

        /// <summary>
        /// Sets the digital audio output mode in Audio/Visual pipeline.
        /// </summary>
        /// <precondition> AvocAvAudioSetDigitalOutput and AvocAvAudioGetDigitalOutput can only call after AvocSetUiOn and AvocFeatureInit. </precondition>
        /// <postcondition> When AvocAvVideoSetTunnelingMode turns on, this setting changes into AVOC_AV_AUDIO_DIGITAL_OUTPUT_OFF. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocAvAudioSetDigitalOutput(AvocAvAudioDigitalOutpute type)
        {
            AvocAvAudioDigitalOutpute __local_type = type;
            return (AvocErrore)Interop.avoc_bd.avoc_av_audio_set_digital_output((Tizen.TV.System.Avoc.LibavocBdOriginEnum.avoc_av_audio_digital_output_e)__local_type);
        }

        /// <summary>
        /// Gets the audio-video sync delay in Audio/Visual pipeline.
        /// </summary>
        /// <precondition> AvocAvAudioSetAvSyncDelay and AvocAvAudioGetAvSyncDelay can only call after AvocFeatureInit. </precondition>
        /// <postcondition> Delay value between audio & video synchronization. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static unsafe AvocErrore AvocAvAudioGetAvSyncDelay(int * delay)
        {
            return (AvocErrore)Interop.avoc_bd.avoc_av_audio_get_av_sync_delay(delay);
        }

        /// <summary>
        /// Sets the audio-video sync delay in Audio/Visual pipeline.
        /// </summary>
        /// <precondition> AvocAvAudioSetAvSyncDelay and AvocAvAudioGetAvSyncDelay can only call after AvocFeatureInit. </precondition>
        /// <postcondition> Delay value between audio & video synchronization. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocAvAudioSetAvSyncDelay(int delay)
        {
            return (AvocErrore)Interop.avoc_bd.avoc_av_audio_set_av_sync_delay(delay);
        }

        /// <summary>
        /// Gets audio out mode of Dual HDMI.
        /// </summary>
        /// <precondition> AvocAvAudioSetDualHdmiAudioOutMode and AvocAvAudioGetDualHdmiAudioOutMode can only call after AvocSetUiOn and AvocFeatureInit. </precondition>
        /// <postcondition> - C-Note: This function does not do anything for changing actual audio output.
        /// In order to change the actual audio output, call Av_Audio_Set_Digital_Output.
        /// Since Av_Audio_Set_Digital_Output triggers this function, user can listen response msg to get value.
        /// </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static unsafe AvocErrore AvocAvAudioGetDualHdmiAudioOutMode(AvocAvAudioDualHdmiAudioOute * type)
        {
            AvocAvAudioDualHdmiAudioOute* __local_type = type;
            return (AvocErrore)Interop.avoc_bd.avoc_av_audio_get_dual_hdmi_audio_out_mode((Tizen.TV.System.Avoc.LibavocBdOriginEnum.avoc_av_audio_dual_hdmi_audio_out_e*)__local_type);
        }

        /// <summary>
        /// Sets audio out mode of Dual HDMI. \n
        /// It determines which HDMI to output audio when output connectors with Dual HDMI are used at same. \n
        /// Dual means that the application uses different audio paths and Primary is the default HDMI.
        /// </summary>
        /// <precondition> AvocAvAudioSetDualHdmiAudioOutMode and AvocAvAudioGetDualHdmiAudioOutMode can only call after AvocSetUiOn and AvocFeatureInit. </precondition>
        /// <postcondition> C-Note: This function does not do anything for changing actual audio output.
        /// In order to change the actual audio output, call Av_Audio_Set_Digital_Output.
        /// Since Av_Audio_Set_Digital_Output triggers this function, user can listen response msg to get value.
        /// </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocAvAudioSetDualHdmiAudioOutMode(AvocAvAudioDualHdmiAudioOute type)
        {
            AvocAvAudioDualHdmiAudioOute __local_type = type;
            return (AvocErrore)Interop.avoc_bd.avoc_av_audio_set_dual_hdmi_audio_out_mode((Tizen.TV.System.Avoc.LibavocBdOriginEnum.avoc_av_audio_dual_hdmi_audio_out_e)__local_type);
        }

        /// <summary>
        /// Sets graphic conversion of HDR.
        /// </summary>
        /// <precondition> AvocAvHdmiConvertGraphicToHdr can only call after AvocFeatureInit. </precondition>
        /// <postcondition> - Both set to either AvocAvVideoSetHdrMode and AvocAvHdmiConvertGraphicToHdr, the order of calls does not matters
        /// .
        /// - This value of AvocAvHdmiConvertGraphicToHdr will be initialized when user set new program, then graphic conversion will transite
        /// to bypass mode. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocAvHdmiConvertGraphicToHdr(bool on)
        {
            bool __local_on = on;
            return (AvocErrore)Interop.avoc_bd.avoc_av_hdmi_convert_graphic_to_hdr(__local_on);
        }

        /// <summary>
        /// Gets the support information of the EDIDs of the HDMI TV.
        /// </summary>
        /// <precondition> AvocAvHdmiGetSinkEdenUiSupported can only call after HDMI connection. </precondition>
        /// <postcondition> SINK's EDID supports ETUIDs. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static unsafe AvocErrore AvocAvHdmiGetSinkEdenUiSupported(AvocAvHdmiOutPorte port, int * info)
        {
           AvocAvHdmiOutPorte __local_port = port;
           int * __local_info = info;
           return (AvocErrore)Interop.avoc_bd.avoc_av_hdmi_get_sink_eden_ui_supported((Tizen.TV.System.Avoc.LibavocBdOriginEnum.avoc_av_hdmi_out_port_e)__local_port, __local_info);
        }

        /// <summary>
        /// Sets HDR contents or Dolby Vision contents to HDMI output.
        /// </summary>
        /// <precondition> If DV content is played in HDR mode, this API should be called in order to intercept SDR mode. </precondition>
        /// <postcondition> To transite to output, Both set AvocAvVideoSetHdrMode and AvocAvHdmiConvertGraphicToHdr no matter whether is setting first.If transitted to HDR mode,it supports preferentially Dolby standard. If DV displays is converted to HDR display, it does not output into HDMI output, because DV contents are already Bypassed. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocAvVideoSetHdrMode(AvocAvVideoHdrModee mode)
        {
            AvocAvVideoHdrModee __local_mode = mode;
            return (AvocErrore)Interop.avoc_bd.avoc_av_video_set_hdr_mode((Tizen.TV.System.Avoc.LibavocBdOriginEnum.avoc_av_video_hdr_mode_e)__local_mode);
        }
    }
}
