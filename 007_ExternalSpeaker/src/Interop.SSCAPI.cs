/*
 * Declares the native entry points of one shared library, each a plain P/Invoke that the sound-bar
 * wrapper calls directly. Most return an int code, which the wrapper either returns as is or casts
 * to one of its enums. The two list getters hand back a buffer pointer and an element count by
 * reference, and the wrapper copies the data out before freeing the buffer.
 */
using System;
using System.Runtime.InteropServices;

internal static partial class Interop
{
    internal static partial class BridgeAPI
    {
        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "InitDbusConnection")]
        internal static extern int InitDbusConnection();

        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "IsSoundBarConnected")]
        internal static extern int IsSoundBarConnected();

        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "IsFeatureSupported")]
        internal static extern int IsFeatureSupported();

        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "GetMode")]
        internal static extern int GetMode();

        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "GetWooferLevel")]
        internal static extern int GetWooferLevel();

        /// <summary>
        /// The bool return uses default P/Invoke marshaling, so the native side returns a 4-byte
        /// value.
        /// </summary>
        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "IsAvailableEqualizer")]
        internal static extern bool IsAvailableEqualizer();

        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "IsSSCReady")]
        internal static extern int IsSSCReady();

        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "SetMode")]
        internal static extern int SetMode(int mode);

        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "SetWooferLevel")]
        internal static extern int SetWooferLevel(int wooferLevel);

        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "FiniDbusConnection")]
        internal static extern void FiniDbusConnection();

        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "IsAvailableWooferMode")]
        internal static extern bool IsAvailableWooferMode();

        /// <summary>
        /// The wrapper pins a managed int[] so the native code reads the array in place, and the
        /// pointer is valid only during this call.
        /// </summary>
        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "SetEqualizerLevel")]
        internal static extern void SetEqualizerLevel(IntPtr eqLevels, int length);

        /// <summary>
        /// The caller passes a buffer and its capacity, which is 10 here. The wrapper then copies
        /// the returned length of ints from the returned pointer.
        /// </summary>
        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "GetEqualizerLevel")]
        internal static extern void GetEqualizerLevel(ref IntPtr eqLevel, ref int length);

        /// <summary>
        /// Same buffer and count pattern as GetEqualizerLevel, with the wrapper passing a capacity
        /// of 100.
        /// </summary>
        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "GetModeList")]
        internal static extern void GetModeList(ref IntPtr modeList, ref int length);

        [DllImport(ExternalSpeakerLibraries.Bridge, EntryPoint = "GetWooferState")]
        internal static extern int GetWooferState();
    }
    internal static partial class ExternalSpeakerLibraries
    {
        /// <summary>
        /// Every DllImport above binds to this file name.
        /// </summary>
        public const string Bridge = "libsscservice-api.so";
    }
}
