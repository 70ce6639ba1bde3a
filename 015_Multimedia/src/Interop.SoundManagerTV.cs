using System;
using System.Runtime.InteropServices;
using Tizen.TV.Multimedia;


internal static class Interop
{
    internal static class Libraries
    {
        /// <summary>
        /// Library path of the media player CAPI.
        /// </summary>
        public const string CapiMediaPlayer = "/usr/lib/libcapi-media-player.so";

        /// <summary>
        /// Libraries filePath for CAPI dependency.
        /// </summary>
        public const string filePath = "libcapi-media-sound-manager-tv.so.0";
    }

    /// <summary>
    /// CAPI bindings for SoundManagerTV
    /// </summary>
    internal static class SoundManagerTV
    {
        /// <summary>
        /// Called when the master volume is changed.
        /// </summary>
        /// <param name="volume">The master volume of the audio session</param>
        /// <param name="user_data">Userdata</param>
        /// <since_tizen> 3 </since_tizen>
        public delegate void SoundManagerMasterVolumeChangedCallback(uint volume, IntPtr user_data);

        /// <summary>
        /// Called when the speaker is changed.
        /// </summary>
        /// <param name="route">speaker output route</param>
        /// <param name="user_data">Userdata</param>
        /// <since_tizen> 3 </since_tizen>
        public delegate void SoundManagerSpeakerChangedCallback(SoundTvOutputRoute route, IntPtr user_data);

        /// <summary>
        /// Sets the master volume of the audio session.
        /// </summary>
        /// <param name="volume">Volume to set (0~100)</param>
        /// <return>0 on success, otherwise a negative error value.</return>
        /// <retval>#SOUND_MANAGER_ERROR_NONE Successful</retval>
        /// <retval>#SOUND_MANAGER_ERROR_INVALID_PARAMETER Invalid parameter</retval>
        /// <since_tizen> 3 </since_tizen>
        [DllImport(Libraries.filePath, EntryPoint = "sound_manager_set_master_volume")]
        public static extern int sound_manager_set_master_volume(int volume);

        /// <summary>
        /// Gets the master volume.
        /// </summary>
        /// <param name="volume">Volume of current audio session</param>
        /// <return>0 on success, otherwise a negative error value.</return>
        /// <retval>#SOUND_MANAGER_ERROR_NONE Successful</retval>
        /// <retval>#SOUND_MANAGER_ERROR_INVALID_PARAMETER Invalid parameter</retval>
        /// <since_tizen> 3 </since_tizen>
        [DllImport(Libraries.filePath, EntryPoint = "sound_manager_get_master_volume")]
        public static extern unsafe int sound_manager_get_master_volume(int* volume);

        /// <summary>
        /// Sets the master volume changed callback function.
        /// </summary>
        /// <param name="callback">The callback function to be registered</param>
        /// <param name="user_data">Callback fucntion data</param>
        /// <return>0 on success, otherwise a negative error value.</return>
        /// <retval>#SOUND_MANAGER_ERROR_NONE Successful</retval>
        /// <retval>#SOUND_MANAGER_ERROR_INVALID_PARAMETER Invalid parameter</retval>
        /// <since_tizen> 3 </since_tizen>
        [DllImport(Libraries.filePath, EntryPoint = "sound_manager_set_master_volume_changed_cb")]
        public static extern int sound_manager_set_master_volume_changed_cb(IntPtr callback, IntPtr user_data);

        /// <summary>
        /// Unsets the master volume changed callback function.
        /// </summary>
        /// <return>0 on success, otherwise a negative error value.</return>
        /// <retval>#SOUND_MANAGER_ERROR_NONE Successful</retval>
        /// <retval>#SOUND_MANAGER_ERROR_INVALID_PARAMETER Invalid parameter</retval>
        /// <since_tizen> 3 </since_tizen>
        [DllImport(Libraries.filePath, EntryPoint = "sound_manager_unset_master_volume_changed_cb")]
        public static extern int sound_manager_unset_master_volume_changed_cb();

        /// <summary>
        /// Sets the speaker changed callback function.
        /// </summary>
        /// <param name="callback">The callback function to be registered</param>
        /// <param name="user_data">Callback fucntion data</param>
        /// <return>0 on success, otherwise a negative error value.</return>
        /// <retval>#SOUND_MANAGER_ERROR_NONE Successful</retval>
        /// <retval>#SOUND_MANAGER_ERROR_INVALID_PARAMETER Invalid parameter</retval>
        /// <since_tizen> 3 </since_tizen>
        [DllImport(Libraries.filePath, EntryPoint = "sound_manager_set_speaker_changed_cb")]
        public static extern int sound_manager_set_speaker_changed_cb(IntPtr callback, IntPtr user_data);

        /// <summary>
        /// Unsets the speaker changed callback function.
        /// </summary>
        /// <return>0 on success, otherwise a negative error value.</return>
        /// <retval>#SOUND_MANAGER_ERROR_NONE Successful</retval>
        /// <retval>#SOUND_MANAGER_ERROR_INVALID_PARAMETER Invalid parameter</retval>
        /// <since_tizen> 3 </since_tizen>
        [DllImport(Libraries.filePath, EntryPoint = "sound_manager_unset_speaker_changed_cb")]
        public static extern int sound_manager_unset_speaker_changed_cb();

        /// <summary>
        /// Sets the speaker selection.
        /// </summary>
        /// <param name="route">specified route about speaker selection</param>
        /// <return>0 on success, otherwise a negative error value.</return>
        /// <retval>#SOUND_MANAGER_ERROR_NONE Successful</retval>
        /// <retval>#SOUND_MANAGER_ERROR_INVALID_PARAMETER Invalid parameter</retval>
        /// <since_tizen> 3 </since_tizen>
        [DllImport(Libraries.filePath, EntryPoint = "sound_manager_set_speaker_selection")]
        public static extern int sound_manager_set_speaker_selection(SoundTvOutputRoute route);

        /// <summary>
        /// Gets the speaker selection.
        /// </summary>
        /// <param name="route">contain speaker selection route</param>
        /// <return>0 on success, otherwise a negative error value.</return>
        /// <retval>#SOUND_MANAGER_ERROR_NONE Successful</retval>
        /// <retval>#SOUND_MANAGER_ERROR_INVALID_PARAMETER Invalid parameter</retval>
        /// <since_tizen> 3 </since_tizen>
        [DllImport(Libraries.filePath, EntryPoint = "sound_manager_get_speaker_selection")]
        public static extern unsafe int sound_manager_get_speaker_selection(SoundTvOutputRoute* route);
    }
}
