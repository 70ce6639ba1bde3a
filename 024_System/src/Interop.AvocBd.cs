/*
 * Declares P/Invoke entry points into libavoc_ubd for the video picture and HDR modes, audio
 * digital output, AV sync delay, dual HDMI audio output and an HDMI sink query, plus callback
 * registration. Setters pass their value as an enum, int or bool. Getters write through
 * caller-supplied pointers, so those declarations are unsafe and must be called from an unsafe
 * context. Every function returns avoc_error_e, and none sets CallingConvention, so the DllImport
 * default applies.
 */
using System.Runtime.InteropServices;
using Tizen.TV.System.Avoc;
using LibavocOriginEnum = Tizen.TV.System.Avoc.LibavocOriginEnum;
using LibavocBdOriginEnum = Tizen.TV.System.Avoc.LibavocBdOriginEnum;


internal static partial class Interop
{
    internal static partial class avoc_bd
    {
        /// <summary>
        /// The callback and user data are raw void pointers, so no delegate marshalling happens
        /// here. The caller must supply a native function pointer and keep whatever it points to
        /// alive while it is registered.
        /// </summary>
        [DllImport(Interop.Libraries.libavoc_ubd, EntryPoint = "avoc_register_callback")]
        internal static extern unsafe LibavocOriginEnum.avoc_error_e avoc_register_callback(string signal_name, void* callback, void* data);

        [DllImport(Interop.Libraries.libavoc_ubd, EntryPoint = "avoc_av_video_set_picture_mode")]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_av_video_set_picture_mode(LibavocBdOriginEnum.avoc_av_video_picture_mode_e picture_mode);

        /// <summary>
        /// To use a getter, declare a local of the enum type and pass its address, as in &amp;mode.
        /// Read mode only after the returned status has been checked.
        /// </summary>
        [DllImport(Interop.Libraries.libavoc_ubd, EntryPoint = "avoc_av_video_get_picture_mode")]
        internal static extern unsafe LibavocOriginEnum.avoc_error_e avoc_av_video_get_picture_mode(LibavocBdOriginEnum.avoc_av_video_picture_mode_e* picture_mode);

        [DllImport(Interop.Libraries.libavoc_ubd, EntryPoint = "avoc_av_audio_set_digital_output")]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_av_audio_set_digital_output(LibavocBdOriginEnum.avoc_av_audio_digital_output_e mode);

        [DllImport(Interop.Libraries.libavoc_ubd, EntryPoint = "avoc_av_audio_get_digital_output")]
        internal static extern unsafe LibavocOriginEnum.avoc_error_e avoc_av_audio_get_digital_output(LibavocBdOriginEnum.avoc_av_audio_digital_output_e* mode);

        /// <summary>
        /// The delay is passed as a plain int, and no unit or range is checked on the managed side.
        /// </summary>
        [DllImport(Interop.Libraries.libavoc_ubd, EntryPoint = "avoc_av_audio_set_av_sync_delay")]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_av_audio_set_av_sync_delay(int delay);

        [DllImport(Interop.Libraries.libavoc_ubd, EntryPoint = "avoc_av_audio_get_av_sync_delay")]
        internal static extern unsafe LibavocOriginEnum.avoc_error_e avoc_av_audio_get_av_sync_delay(int* delay);

        [DllImport(Interop.Libraries.libavoc_ubd, EntryPoint = "avoc_av_audio_set_dual_hdmi_audio_out_mode")]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_av_audio_set_dual_hdmi_audio_out_mode(LibavocBdOriginEnum.avoc_av_audio_dual_hdmi_audio_out_e mode);

        [DllImport(Interop.Libraries.libavoc_ubd, EntryPoint = "avoc_av_audio_get_dual_hdmi_audio_out_mode")]
        internal static extern unsafe LibavocOriginEnum.avoc_error_e avoc_av_audio_get_dual_hdmi_audio_out_mode(LibavocBdOriginEnum.avoc_av_audio_dual_hdmi_audio_out_e* mode);

        /// <summary>
        /// With no MarshalAs attribute, a bool parameter is marshalled by default as a four-byte
        /// Win32 BOOL, so the native side receives 0 or 1 as an int.
        /// </summary>
        [DllImport(Interop.Libraries.libavoc_ubd, EntryPoint = "avoc_av_hdmi_convert_graphic_to_hdr")]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_av_hdmi_convert_graphic_to_hdr(bool delay);

        /// <summary>
        /// The port enum selects which HDMI output is queried, and the result is written through
        /// info as an int rather than an enum.
        /// </summary>
        [DllImport(Interop.Libraries.libavoc_ubd, EntryPoint = "avoc_av_hdmi_get_sink_eden_ui_supported")]
        internal static extern unsafe LibavocOriginEnum.avoc_error_e avoc_av_hdmi_get_sink_eden_ui_supported(LibavocBdOriginEnum.avoc_av_hdmi_out_port_e port, int* info);

        [DllImport(Interop.Libraries.libavoc_ubd, EntryPoint = "avoc_av_video_set_hdr_mode")]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_av_video_set_hdr_mode(LibavocBdOriginEnum.avoc_av_video_hdr_mode_e hdr_mode);
    }
}
