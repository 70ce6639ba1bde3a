using System;
namespace Tizen.TV.HaloBinder
{
    public enum DeviceType : uint
    {
        Undefined = 0,
        IRRemoteControl,        ///< IR Remote Control
        PanelKey,               ///< Panel key
        Keyboard,               ///< keyboard
        QuavilorBTKeyboard,      ///< Smart BT keyboard
        IRBlaster,              ///< Blaster device
        SmartView,              ///< SmartView
        MineTVDevice,           //Use on mirror device. not use RPC
        Mouse = 101,            ///< mouse event
        TouchScreen,            ///< Touch screen
        Tablet,                 ///< Quavilor Galaxy Tablet
        SmartRC14 = 201,        ///< SMART Remote Controller (Bluetooth 4.1) this model is NFC, Voice, TouchPad Type. Android version. Operate touch with SmartPhone
        SmartRC15,              ///< 2015 Bluetooth Smart Remote
        SmartRC16,              ///< 2016 TouchPad Smart Remote
        VirtualRemoteControl =  301, ///< Virtual remote control - Voice Control
        Motion,                 ///< Motion recognition device - AnyCall
        Voice,                  ///< voice recognition device - Voice
        ScreenMirror,           ///< screen mirror
        SoftKeypad,             ///< VirtualKeypad
        GamePad,                ///< VirtualGamepad
    }
}
