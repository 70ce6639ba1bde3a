/*
 * Declares P/Invoke entry points into libavoc_dotnet for reading, setting and checking picture,
 * game, sound, senior and welcome modes and HDR status, and for registering native callbacks.
 * Getters return the mode through an out parameter, and each call reports its status as an error
 * enum or a plain int. Picture and game calls take a desktop id, and picture, game and sound get
 * and set calls take a save type. All three register declarations bind to the same native
 * avoc_register_callback_id entry point and differ only in the delegate type marshalled.
 */
using System;
using System.Runtime.InteropServices;
using Tizen.TV.System.Avoc;
using LibavocOriginEnum = Tizen.TV.System.Avoc.LibavocOriginEnum;
using LibavocEnum = Tizen.TV.System.Avoc.LibavocEnum;


internal static partial class Interop
{
    internal static partial class avoc
    {
        /// <summary>
        /// The three callback delegates share one signature: element pointer, int value, stream
        /// data pointer. Separate types let each register overload marshal its own delegate.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void AvocHdrModeCallback(IntPtr element, int value, IntPtr streamData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void AvocPictureModeCallback(IntPtr element, int value, IntPtr streamData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void AvocSoundModeCallback(IntPtr element, int value, IntPtr streamData);

        /// <summary>
        /// Welcome and senior mode calls return avoc_error_e directly. The picture, game and sound
        /// get and set calls, and the game-mode check, return a plain int instead.
        /// </summary>
        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_set_welcome_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_set_welcome_mode(LibavocOriginEnum.avoc_setting_on_off_e on_off);

        /// <summary>
        /// The getter reads into a LibavocEnum type while the setter takes a LibavocOriginEnum
        /// type, so a value read here needs an explicit enum cast before it is passed to the
        /// setter.
        /// </summary>
        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_get_picture_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int avoc_get_picture_mode(int desktop_id, out LibavocEnum.AvocPictureModee mode, LibavocOriginEnum.avoc_save_type_e save_type);

        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_set_picture_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int avoc_set_picture_mode(int desktop_id, LibavocOriginEnum.avoc_picture_mode_e mode, LibavocOriginEnum.avoc_save_type_e save_type);

        /// <summary>
        /// Unlike the picture-mode calls, both game-mode calls take save_type before the mode, so
        /// arguments must follow this order.
        /// </summary>
        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_get_game_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int avoc_get_game_mode(int desktop_id, LibavocOriginEnum.avoc_save_type_e save_type, out LibavocEnum.AvocGameModee mode);

        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_set_game_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int avoc_set_game_mode(int desktop_id, LibavocOriginEnum.avoc_save_type_e save_type, LibavocOriginEnum.avoc_game_mode_e mode);

        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_set_sound_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int avoc_set_sound_mode(LibavocOriginEnum.avoc_audio_sound_mode_e mode, LibavocOriginEnum.avoc_save_type_e save_type);

        /// <summary>
        /// Sound mode calls take no desktop id. Here the out mode comes first and save_type last,
        /// the reverse of the picture getter.
        /// </summary>
        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_get_sound_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int avoc_get_sound_mode(out LibavocEnum.AvocAudioSoundModee mode, LibavocOriginEnum.avoc_save_type_e save_type);

        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_set_senior_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_set_senior_mode(LibavocOriginEnum.avoc_setting_on_off_e on_off);

        /// <summary>
        /// Senior mode and HDR status reads return their on/off state through the LibavocEnum
        /// setting type.
        /// </summary>
        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_get_senior_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_get_senior_mode(out LibavocEnum.AvocSettingOnOffe on_off);

        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_get_hdr_status", CallingConvention = CallingConvention.Cdecl)]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_get_hdr_status(out LibavocEnum.AvocSettingOnOffe on_off);

        /// <summary>
        /// The check calls return no out value, so their whole result is the returned status.
        /// </summary>
        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_check_senior_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_check_senior_mode();

        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_check_picture_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_check_picture_mode(int desktop_id);

        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_check_picture_mode_by_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_check_picture_mode_by_mode(int desktop_id, LibavocOriginEnum.avoc_picture_mode_e mode);

        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_check_game_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int avoc_check_game_mode(int desktop_id);

        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_check_sound_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_check_sound_mode();

        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_check_sound_mode_by_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern LibavocOriginEnum.avoc_error_e avoc_check_sound_mode_by_mode(LibavocOriginEnum.avoc_audio_sound_mode_e mode);

        /// <summary>
        /// C# overload resolution on the delegate type chooses between this and the next
        /// declaration. Only a function pointer reaches native code, so the delegate passed must
        /// stay referenced while it is registered.
        /// </summary>
        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_register_callback_id", CallingConvention = CallingConvention.Cdecl)]
        internal static extern LibavocEnum.AvocErrore avoc_register_callback_id(string signalName, AvocPictureModeCallback av, IntPtr data);

        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_register_callback_id", CallingConvention = CallingConvention.Cdecl)]
        internal static extern LibavocEnum.AvocErrore avoc_register_callback_id(string signalName, AvocSoundModeCallback av, IntPtr data);

        /// <summary>
        /// Although the managed name is avoc_register_callback, EntryPoint binds it to
        /// avoc_register_callback_id, the same native function used by the two overloads above.
        /// </summary>
        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_register_callback_id", CallingConvention = CallingConvention.Cdecl)]
        internal static extern LibavocEnum.AvocErrore avoc_register_callback(string signalName, AvocHdrModeCallback av, IntPtr data);

        /// <summary>
        /// Unregistration is passed only a data pointer, with no signal name or delegate.
        /// </summary>
        [DllImport(Interop.Libraries.libavoc_dotnet, EntryPoint = "avoc_unregister_callback_id", CallingConvention = CallingConvention.Cdecl)]
        internal static extern LibavocEnum.AvocErrore avoc_unregister_callback_id(IntPtr data);
    }
}
