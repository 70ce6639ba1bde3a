using System;
using Tizen.TV.System.Avoc.LibavocEnum;

namespace Tizen.TV.System.Avoc
{
    /// <summary>
    /// The avoc API provides function to control system display.
    /// </summary>
    /// <remarks>
    /// This applies to TV 3.0 profile only.
    /// </remarks>
    public class avoc
    {
        static readonly object s_lock = new object();
        static Interop.avoc.AvocPictureModeCallback pictureModeChangedEventListener;
        static Interop.avoc.AvocSoundModeCallback soundModeChangedEventListener;
        static Interop.avoc.AvocHdrModeCallback hdrModeChangedEventListener;

        /// <summary>
        /// Occurs when picture mode property changes.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public static event EventHandler<AvocPictureModeChangedEvent> pictureModeHandler;

        /// <summary>
        /// Occurs when picture mode property changes.
        /// </summary>
        /// <privlevel>public</privlevel>
        /// <privilege></privilege>
        /// <remarks>
        /// <para> Using this method, you will be notified when the picture mode changes. </para>
        /// </remarks>
        /// <example>
        /// A code of an example:
        /// <code>
        ///     using Tizen.TV.System.Avoc;
        ///
        ///     AvocPictureModee mypictureModee;
        ///
        ///     // Callback handler of an event handler
        ///     void OnPictureModeEventFired(object sender, EventArgs args)
        ///     {
        ///         Console.WriteLine("Picture mode changed");
        ///     }
        ///
        ///     void Register()
        ///     {
        ///         // Subscribe for an event and provide an event handler.
        ///         avoc.pictureModeChanged += OnPictureModeEventFired;
        ///
        ///         // Get the current picture mode 
        ///         int ret = avoc.AvocGetPictureMode(out mypictureModee,
        ///             AvocSaveTypee.AvocSaveTypeCurrent);
        ///
        ///         // Set the current picture mode to STADARD 
        ///         ret = avoc.AvocSetPictureMode(AvocPictureModee.AvocPictureModeStandard,
        ///             AvocSaveTypee.AvocSaveTypeCurrent);
        ///     }
        ///
        /// </code>
        /// </example>
        /// <feature>http://tizen.org/feature/tv.tizen_generic</feature>
        /// <param name="sender">The event sender object.</param>
        /// <param name="e">The event data class instance.</param>
        /// <since_tizen> 3 </since_tizen>
        public static event EventHandler<AvocPictureModeChangedEvent> pictureModeChanged
        {
            add
            {
                lock (s_lock)
                {
                    if (pictureModeHandler == null)
                    {
                        pictureModeSubscribeEventListener();
                    }

                    pictureModeHandler += value;
                }
            }
            remove
            {
                lock (s_lock)
                {
                    pictureModeHandler -= value;

                    if (pictureModeHandler == null)
                    {
                        pictureModeUnSubscribeEventListener();
                    }
                }
            }
        }

        static void pictureModeSubscribeEventListener()
        {
            pictureModeChangedEventListener = (data, option, user_data) =>
            { 
                AvocPictureModeChangedEvent expression = new AvocPictureModeChangedEvent();
                EventHandler<AvocPictureModeChangedEvent> handler = pictureModeHandler;
                if (handler != null)
                {
                    handler(null, expression);
                }
            };

            Interop.avoc.avoc_register_callback_id("picture-mode-changed", pictureModeChangedEventListener, IntPtr.Zero);
        }

        static void pictureModeUnSubscribeEventListener()
        {
            Interop.avoc.avoc_unregister_callback_id(IntPtr.Zero);
        }

        /// <summary>
        /// Occurs when the sound mode property changes.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public static event EventHandler<AvocSoundModeChangedEvent> soundModeHandler;

        /// <summary>
        /// Registers for the event notification which is generated when the sound mode property changes.
        /// </summary>
        /// <privlevel>public</privlevel>
        /// <privilege>http://tizen.org/privilege/system.get</privilege>
        /// <remarks>
        /// <para> Using this method, you will be notified when the sound mode changes. </para>
        /// </remarks>
        /// <example>
        /// A code of an example:
        /// <code>
        ///     using Tizen.TV.System.Avoc;
        ///
        ///     AvocAudioSoundModee mysoundModee;
        ///
        ///     // Callback handler of an event handler
        ///     void OnSoundModeEventFired(object sender, EventArgs args)
        ///     {
        ///         Console.WriteLine("Sound mode changed");
        ///     }
        ///
        ///     void Register()
        ///     {
        ///         // Subscribe for an event and provide an event handler.
        ///         avoc.soundModeChanged += OnSoundModeEventFired;
        ///
        ///         // Get the current sound mode 
        ///         int ret = avoc.AvocGetSoundMode(out mysoundModee,
        ///             AvocSaveTypee.AvocSaveTypeCurrent);
        ///
        ///         // Set the current sound mode to Standard 
        ///         ret = avoc.AvocSetSoundMode(AvocAudioSoundModee.AvocAudioSoundModeStandard,
        ///             AvocSaveTypee.AvocSaveTypeCurrent);
        ///     }
        /// </code>
        /// </example>
        /// <feature>http://tizen.org/feature/tv.tizen_generic</feature>
        /// <param name="sender">The event sender object.</param>
        /// <param name="e">The event data class instance.</param>
        /// <since_tizen> 3 </since_tizen>
        public static event EventHandler<AvocSoundModeChangedEvent> soundModeChanged 
        {
            add
            {
                lock (s_lock)
                {
                    if (soundModeHandler == null)
                    {
                        soundModeSubscribeEventListener();
                    }

                    soundModeHandler += value;
                }
            }
            remove
            {
                lock (s_lock)
                {
                    soundModeHandler -= value;

                    if (soundModeHandler == null)
                    {
                        soundModeUnSubscribeEventListener();
                    }
                }
            }
        }

        static void soundModeSubscribeEventListener()
        {
            soundModeChangedEventListener = (data, option, user_data) =>
            { 
                AvocSoundModeChangedEvent e = new AvocSoundModeChangedEvent();
                EventHandler<AvocSoundModeChangedEvent> handler = soundModeHandler;
                if (handler != null)
                {
                    handler(null, e);
                }
            };

            Interop.avoc.avoc_register_callback_id("sound-mode-changed", soundModeChangedEventListener, IntPtr.Zero);
        }

        static void soundModeUnSubscribeEventListener(){
            Interop.avoc.avoc_unregister_callback_id(IntPtr.Zero);
        }

        /// <summary>
        /// Occurs when the HDR mode property of AVOC changes.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public static event EventHandler<AvocHdrModeChangedEvent> hdrModeHandler;

        /// <summary>
        /// Registers for the event notification which is generated when the HDR mode property of AVOC changes.
        /// </summary>
        /// <privlevel>public</privlevel>
        /// <privilege></privilege>
        /// <remarks>
        /// <para> Using this method, you will be notified when the HDR mode changes. </para>
        /// </remarks>
        /// <example>
        /// <code>
        ///     using Tizen.TV.System.Avoc;
        ///
        ///     AvocSettingOnOffe onOff;
        ///
        ///     // Callback handler of an event handler
        ///     void OnHdrModeEventFired(object sender, EventArgs args)
        ///     {
        ///         Console.WriteLine("Hdr mode changed");
        ///     }
        ///
        ///     void Register()
        ///     {
        ///         // Subscribe for an event and provide an event handler.
        ///         avoc.hdrModeChanged += OnHdrModeEventFired;
        ///
        ///         // Check Hdr mode 
        ///         int ret = avoc.AvocGetHdrStatus(out onOff);
        ///     }
        /// </code>
        /// </example>
        /// <feature>http://tizen.org/feature/tv.tizen_generic</feature>
        /// <param name="sender">The event sender object.</param>
        /// <param name="e">The event data class instance.</param>
        /// <since_tizen> 3 </since_tizen>
        public static event EventHandler<AvocHdrModeChangedEvent> hdrModeChanged
        {
            add
            {
                lock (s_lock)
                {
                    if (hdrModeHandler == null)
                    {
                        hdrModeSubscribeEventListener();
                    }

                    hdrModeHandler += value;
                }
            }
            remove
            {
                lock (s_lock)
                {
                    hdrModeHandler -= value;

                    if (hdrModeHandler == null)
                    {
                        hdrModeUnSubscribeEventListener();
                    }
                }
            }
        }

        static void hdrModeSubscribeEventListener()
        {
            hdrModeChangedEventListener = (data, option, user_data) =>
            { 
                AvocHdrModeChangedEvent e = new AvocHdrModeChangedEvent();
                EventHandler<AvocHdrModeChangedEvent> handler = hdrModeHandler;
                if (handler != null)
                {
                    handler(null, e);
                }
            };

            Interop.avoc.avoc_register_callback("hdr-mode-changed", hdrModeChangedEventListener, IntPtr.Zero);
        }

        static void hdrModeUnSubscribeEventListener()
        {
            Interop.avoc.avoc_unregister_callback_id(IntPtr.Zero);
        }

        /// <summary>
        /// Checks if the senior mode is used.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocCheckSeniorMode()
        {
            return (AvocErrore)Interop.avoc.avoc_check_senior_mode();
        }

        /// <summary>
        /// Check if the standard picture mode is currently used.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocCheckPictureMode()
        {
            return (AvocErrore)Interop.avoc.avoc_check_picture_mode(0);
        }

        /// <summary>
        /// Checks whether the picture mode is set to the standard mode.
        /// </summary>
        /// <precondition> AvocCheckPictureModeByMode can only call after AvocSetPictureMode. </precondition>
        /// <postcondition> Determines whether the picture mode is set to the standard mode. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocCheckPictureModeByMode(AvocPictureModee mode)
        {
            AvocPictureModee __local_mode = mode;
            return (AvocErrore)Interop.avoc.avoc_check_picture_mode_by_mode(0, (Tizen.TV.System.Avoc.LibavocOriginEnum.avoc_picture_mode_e)__local_mode);
        }

        /// <summary>
        /// Indicates whether the game mode is currently used.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public static int AvocCheckGameMode()
        {
            return Interop.avoc.avoc_check_game_mode(0);
        }

        /// <summary>
        /// Indicates whether the standard sound mode is currently used.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocCheckSoundMode()
        {
            return (AvocErrore)Interop.avoc.avoc_check_sound_mode();
        }

        /// <summary>
        /// Checks whether the sound mode is set to standard mode.
        /// </summary>
        /// <precondition> AvocCheckSoundModeByMode can only call after AvocSetSoundMode. </precondition>
        /// <postcondition> Determines whether the sound mode is set to the standard mode. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocCheckSoundModeByMode(AvocAudioSoundModee mode)
        {
            AvocAudioSoundModee __local_mode = mode;
            return (AvocErrore)Interop.avoc.avoc_check_sound_mode_by_mode((Tizen.TV.System.Avoc.LibavocOriginEnum.avoc_audio_sound_mode_e)__local_mode);
        }

        /// <summary>
        /// Sets the welcome mode.
        /// </summary>
        /// <precondition> AvocSetWelcomeMode can only call after AvocSetSeniorMode. </precondition>
        /// <postcondition> Turn ON or OFF the welcome mode. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocSetWelcomeMode(AvocSettingOnOffe onOff)
        {
            AvocSettingOnOffe __local_onOff = onOff;
            return (AvocErrore)Interop.avoc.avoc_set_welcome_mode((Tizen.TV.System.Avoc.LibavocOriginEnum.avoc_setting_on_off_e)__local_onOff);
        }

        /// <summary>
        /// Gets the current picture mode.
        /// </summary>
        /// <precondition> AvocSetPictureMode can only call after AvocCheckSeniorMode. </precondition>
        /// <postcondition> If AvocSetPictureMode is used without setting mode when user set new program, the picture mode will changed into set value when program was called. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static int AvocGetPictureMode(out AvocPictureModee mode, AvocSaveTypee saveType)
        {
            AvocSaveTypee __local_saveType = saveType;
            return Interop.avoc.avoc_get_picture_mode(0, out mode, (Tizen.TV.System.Avoc.LibavocOriginEnum.avoc_save_type_e)__local_saveType);
        }

        /// <summary>
        /// Sets picture mode to a target picture mode.
        /// </summary>
        /// <precondition> AvocSetPictureMode can only call after AvocCheckSeniorMode. </precondition>
        /// <postcondition> If AvocSetPictureMode is used without setting mode when user set new program, the picture mode will changed into set value when program was called. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static int AvocSetPictureMode(AvocPictureModee mode, AvocSaveTypee saveType)
        {
            AvocPictureModee __local_mode = mode;
            AvocSaveTypee __local_saveType = saveType;
            return Interop.avoc.avoc_set_picture_mode(0, (Tizen.TV.System.Avoc.LibavocOriginEnum.avoc_picture_mode_e)__local_mode, (Tizen.TV.System.Avoc.LibavocOriginEnum.avoc_save_type_e)__local_saveType);
        }

        /// <summary>
        /// Gets the current game mode.
        /// </summary>
        /// <precondition> AvocGetGameMode and AvocSetGameMode can only call after AvocCheckSeniorMode. </precondition>
        /// <postcondition> This value of AvocSetGameMode will be initialized when user set new program, then game mode will set as
        /// default setting. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static int AvocGetGameMode(AvocSaveTypee saveType, out AvocGameModee mode)
        {
            AvocSaveTypee __local_saveType = saveType;
            return Interop.avoc.avoc_get_game_mode(0, (Tizen.TV.System.Avoc.LibavocOriginEnum.avoc_save_type_e)__local_saveType, out mode);
        }

        /// <summary>
        /// Sets the current game mode.
        /// </summary>
        /// <precondition> AvocGetGameMode and AvocSetGameMode can only call after AvocCheckSeniorMode. </precondition>
        /// <postcondition> This value of AvocSetGameMode will be initialized when user set new program, then game mode will set as
        /// default setting. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static int AvocSetGameMode(AvocSaveTypee saveType, AvocGameModee mode)
        {
            AvocSaveTypee __local_saveType = saveType;
            AvocGameModee __local_mode = mode;
            return Interop.avoc.avoc_set_game_mode(0, (Tizen.TV.System.Avoc.LibavocOriginEnum.avoc_save_type_e)__local_saveType, (Tizen.TV.System.Avoc.LibavocOriginEnum.avoc_game_mode_e)__local_mode);
        }

        /// <summary>
        /// Sets the current sound mode.
        /// </summary>
        /// <precondition> AvocSetSoundMode can only call after AvocCheckSeniorMode. </precondition>
        /// <postcondition> This value of AvocSetSoundMode will be initialized when user set new program, then sound mode will set as
        /// default setting. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static int AvocSetSoundMode(AvocAudioSoundModee mode, AvocSaveTypee saveType)
        {
            AvocAudioSoundModee __local_mode = mode;
            AvocSaveTypee __local_saveType = saveType;
            return Interop.avoc.avoc_set_sound_mode((Tizen.TV.System.Avoc.LibavocOriginEnum.avoc_audio_sound_mode_e)__local_mode, (Tizen.TV.System.Avoc.LibavocOriginEnum.avoc_save_type_e)__local_saveType);
        }

        /// <summary>
        /// Gets the current sound mode.
        /// </summary>
        /// <precondition> AvocGetSoundMode can only call after AvocCheckSeniorMode. </precondition>
        /// <postcondition> Gets current sound mode. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static int AvocGetSoundMode(out AvocAudioSoundModee mode, AvocSaveTypee saveType)
        {
            AvocSaveTypee __local_saveType = saveType;
            return Interop.avoc.avoc_get_sound_mode(out mode, (Tizen.TV.System.Avoc.LibavocOriginEnum.avoc_save_type_e)__local_saveType);
        }

        /// <summary>
        /// Sets the senior mode.
        /// </summary>
        /// <precondition> To use senior mode, the standard picture mode should be ON</precondition>
        /// <postcondition> This value of AvocSetSeniorMode will be initialized when user set new program, then senior mode will set
        /// as default setting. </postcondition>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocSetSeniorMode(AvocSettingOnOffe onOff)
        {
            AvocSettingOnOffe __local_onOff = onOff;
            return (AvocErrore)Interop.avoc.avoc_set_senior_mode((Tizen.TV.System.Avoc.LibavocOriginEnum.avoc_setting_on_off_e)__local_onOff);
        }

        /// <summary>
        /// Gets the current senior mode.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocGetSeniorMode(out AvocSettingOnOffe onOff)
        {
            return (AvocErrore)Interop.avoc.avoc_get_senior_mode(out onOff);
        }

        /// <summary>
        /// Gets the current HDR mode of AVOC.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public static AvocErrore AvocGetHdrStatus(out AvocSettingOnOffe onOff)
        {
            return (AvocErrore)Interop.avoc.avoc_get_hdr_status(out onOff);
        }
    }
}
