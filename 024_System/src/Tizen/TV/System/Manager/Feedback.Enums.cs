using System.Runtime.CompilerServices;

namespace Tizen.TV.System.Manager
{
    /// <summary>
    ///  @file  feedback.h
    ///  @brief This file contains the Common feedback related structures, enumerations, and methods.
    /// </summary>

    public enum FeedbackError
    {
        /// 
        ///  No error detected.
        /// 
        None = 0,

        /// 
        ///  General error.
        /// 
        OperationFailed = -1,

        /// 
        ///  Invalid parameter.
        /// 
        InvalidParameter = -22,

        /// 
        ///  NotSupported.
        /// 
        NotSupported = -1073741822,

        /// 
        ///  No permission to operate privateMessage port.
        /// 
        PermissionDenied = -13,

        /// 
        ///  Not initialized .
        /// 
        NotInitialized = -38404095,
    }

    public enum FeedbackPattern
    {
        None = -1,
        /// 
        ///  Used for key tap, menu selection, popup buttons, and so on.
        /// 
        TAP = 0,

        /// 
        ///  Used for Software Input Panel selection.
        /// 
        SIP = 1,

        /// 
        ///  Used for dial key 0.
        /// 
        Key0 = 6,

        /// 
        ///  Used for dial key 1.
        /// 
        Key1 = 7,

        /// 
        ///  Used for dial key 2.
        /// 
        Key2 = 8,

        /// 
        ///  Used for dial key 3.
        /// 
        Key3 = 9,

        /// 
        ///  Used for dial key 4.
        /// 
        Key4 = 10,

        /// 
        ///  Used for dial key 5.
        /// 
        Key5 = 11,

        /// 
        ///  Used for dial key 6.
        /// 
        Key6 = 12,

        /// 
        ///  Used for dial key 7.
        /// 
        Key7 = 13,

        /// 
        ///  Used for dial key 8.
        /// 
        Key8 = 14,

        /// 
        ///  Used for dial key 9.
        /// 
        Key9 = 15,

        /// 
        ///  Used for dial key *.
        /// 
        KeyStar = 16,

        /// 
        ///  Used for dial key #.
        /// 
        KeySharp = 17,

        /// 
        ///  Used for dial key Back.
        /// 
        KeyBack = 18,

        /// 
        ///  Used for Key hold.
        /// 
        Hold = 19,

        /// 
        ///  Use for H/W tap - stonglevel is MID, but softkey strength is strength level set feedback your feedback system setting.
        /// 
        HWTap = 21,

        /// 
        ///  Use for H/W hold - L strength level set feedback your feedback system setting.
        /// 
        HWHold = 22,

        /// 
        ///  Used for message alerting.
        /// 
        Message = 23,

        /// 
        ///  Used for email alerting.
        /// 
        Email = 25,

        /// 
        ///  Used for wakeup alarm alert.
        /// 
        Wakeup = 27,

        /// 
        ///  Used for schedule alarm alert.
        /// 
        Schedule = 29,

        /// 
        ///  Used for timer alarm alert.
        /// 
        Timer = 31,

        /// 
        ///  Used for general purposes.
        /// 
        General = 33,

        /// 
        ///  Used for powering on the device.
        /// 
        PowerOn = 36,

        /// 
        ///  Used for powering off the device.
        /// 
        PowerOff = 37,

        /// 
        ///  Used for charger connect.
        /// 
        ChargerConn = 38,

        /// 
        ///  Used for charging error.
        /// 
        ChargingError = 40,

        /// 
        ///  Used for battery full.
        /// 
        FullCharged = 42,

        /// 
        ///  Used for low battery.
        /// 
        LowBatt = 44,

        /// 
        ///  Used for device lock.
        /// 
        Lock = 46,

        /// 
        ///  Used for device unlock.
        /// 
        Unlock = 47,

        /// 
        ///  Used for silent mode off.
        /// 
        VibrationOn = 55,

        /// 
        ///  Used for silent mode on.
        /// 
        SilentOff = 56,

        /// 
        ///  Used for Bluetooth connect.
        /// 
        BTConnected = 57,

        /// 
        ///  Used for Bluetooth disconnect.
        /// 
        BTDisconnected = 58,

        /// 
        ///  Used for list item's location change.
        /// 
        ListReorder = 62,

        /// 
        ///  Used for list's left/right boundary.
        /// 
        ListSlider = 63,

        /// 
        ///  Used for volume slider.
        /// 
        VolumeKey = 64,

        /// 
        ///  Used for focus movement normally customized 4 directional - up/down/left/right.
        /// 
        MoveNavigation = 65,

        /// 
        ///  Used for focus changing between navigation items normally customized left/right switch like as category and apps in Home apps.
        /// 
        MovePanel = 66,

        /// 
        ///  Used for moving back on navigation view.
        /// 
        MoveBack = 67,

        /// 
        ///  Used for no key hold.
        /// 
        MoveNokey = 68,

        /// 
        ///  Used for selecting something.
        /// 
        Select = 69,

        /// 
        ///  Used for cancel.
        /// 
        Cancel = 70,

        /// 
        ///  Used for pop up.
        /// 
        Popup = 71,

        /// 
        ///  Used for warning.
        /// 
        Warning = 72,

        /// 
        ///  Used for initial entry.
        /// 
        InitialEntry = 73,

        /// 
        ///  Used for voice response.
        /// 
        VoiceResponse = 74,

        /// 
        ///  Used for key press - BackSpace in booting screen.
        /// 
        OskBackspace = 75,

        /// 
        ///  Used for key press - Enter in booting screen.
        /// 
        OskEnter = 76,

        /// 
        ///  Used for key press - key pad in booting screen.
        /// 
        OskKeypad = 77,

        /// 
        ///  Used for key press - space in booting screen.
        /// 
        OskSpace = 78,

        /// 
        ///  Used for SIP System pop-up - faster feedback is needed since the pop-up should appear as soon as key input is received.
        /// 
        SIPop = 79,

        /// 
        ///  Used for SIP System moving - faster feedback is needed since the pop-up should appear as soon as key LEFT/RIGHT input is received.
        /// 
        SIMove = 80,

        /// 
        ///  Used for Module entry success handling.
        /// 
        SIVoiceSuccess = 81,

        /// 
        ///  Used for Sports Mode On - When use the MOTION while Exercise is active.
        /// 
        SportsModeOn = 82,

        /// 
        ///  Used for Sports Mode Off - When use the MOTION while Exercise is acticated.
        /// 
        SportsModeOff = 83,

        /// 
        ///  Used for BOOTING MELODY - When displaying BOOT screen.
        /// 
        BOOTING = 84,

        /// 
        ///  Used for Module entry failure handling.
        /// 
        SIVpoceFailure = 85,

        /// 
        ///  Used for OOBE Melody.
        /// 
        OOBE = 86,

        /// 
        ///  Used for Tutorial Melody.
        /// 
        Tutorial = 87,

        /// 
        ///  Used for Mutiview home closing.
        /// 
        Home_Close = 88,

        /// 
        ///  Used for Mutiview home opening.
        /// 
        Home_Open = 90,

        /// 
        ///  Used for OSK Text Clear Feedback. not used yet, should be used for changing soundpack names.
        /// 
        IME_BackSpace = 91,

        /// 
        ///  Used for IME Text Clear Feedback. not used yet, should be used for changing soundpack names.
        /// 
        IME_Select = 92,

        End = 93,
    }

    public enum FeedbackType
    {
        None = 0, /**< Used for pattern none */
        Sound, /**< Used for sound pattern */
        Vibration, /**< Used for vibration pattern */
        End = 3, /**< Used for end of types */
        LED = 3, /**< Used for LED pattern */
    }
}
