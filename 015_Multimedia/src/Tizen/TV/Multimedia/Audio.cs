using System;

namespace Tizen.TV.Multimedia
{
    /// <summary>
    /// The Audio class provides methods like get the master volume, set speaker route and more.
    /// </summary>
    public class Audio
    {
        /// <summary>
        /// Sets the master volume of the audio session.
        /// </summary>
        /// <param name="volume">Volume to set (0~100)</param>
        public static int SoundManagerSetMasterVolume(int volume)
        {
            return Interop.SoundManagerTV.sound_manager_set_master_volume(volume);
        }

        /// <summary>
        /// Gets the master volume.
        /// </summary>
        /// <param name="volume">Volume of current audio session</param>
        public static int SoundManagerGetMasterVolume(ref int volume)
        {
            int result;
            unsafe
            {
                fixed(int* localVolume = &volume)
                {
                    result = Interop.SoundManagerTV.sound_manager_get_master_volume(localVolume);
                }
            }
            return result;
        }

        /// <summary>
        /// Sets the master volume changed callback function.
        /// </summary>
        /// <param name="callback">The callback function to be registered</param>
        /// <param name="userData">Callback fucntion data</param>
        private static int SoundManagerSetMasterVolumeChangedCallback(Interop.SoundManagerTV.SoundManagerMasterVolumeChangedCallback callback, IntPtr userData)
        {
            IntPtr localCallback = callback == null ? IntPtr.Zero : System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(callback);
            return Interop.SoundManagerTV.sound_manager_set_master_volume_changed_cb(localCallback, userData);
        }

        /// <summary>
        /// Unsets the master volume changed callback function.
        /// </summary>
        public static int SoundManagerUnsetMasterVolumeChangedCallback()
        {
            return Interop.SoundManagerTV.sound_manager_unset_master_volume_changed_cb();
        }

        /// <summary>
        /// Sets the speaker changed callback function.
        /// </summary>
        /// <param name="callback">The callback function to be registered</param>
        /// <param name="userData">Callback fucntion data</param>
        private static int SoundManagerSetSpeakerChangedCallback(Interop.SoundManagerTV.SoundManagerSpeakerChangedCallback callback, IntPtr userData)
        {
            IntPtr localCallback = callback == null ? IntPtr.Zero : System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(callback);
            return Interop.SoundManagerTV.sound_manager_set_speaker_changed_cb(localCallback, userData);
        }

        /// <summary>
        /// Unsets the speaker changed callback function.
        /// </summary>
        public static int SoundManagerUnsetSpeakerChangedCallback()
        {
            return Interop.SoundManagerTV.sound_manager_unset_speaker_changed_cb();
        }


        /// <summary>
        /// Sets the speaker selection.
        /// </summary>
        /// <param name="route">specified route about speaker selection</param>
        public static int SoundManagerSetSpeakerSelection(SoundTvOutputRoute route)
        {
            return Interop.SoundManagerTV.sound_manager_set_speaker_selection(route);
        }

        /// <summary>
        /// Gets the speaker selection.
        /// </summary>
        /// <param name="route">contain speaker selection route</param>
        public static int SoundManagerGetSpeakerSelection(ref SoundTvOutputRoute route)
        {
            int result;
            unsafe
            {
                fixed(SoundTvOutputRoute* localRoute = &route)
                {
                    result = Interop.SoundManagerTV.sound_manager_get_speaker_selection(localRoute);
                }
            }
            return result;
        }
    }
}
