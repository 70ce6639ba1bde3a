using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
    internal enum AppEventLifecycle : int
    {
        AppInitCallback = 0,
        Reset = 1,
        AppPauseCallback = 2,
        AppResumeCallback = 3,
        AppTerminateCallback = 4,
        AppMemoryLowCallback = 5,
        AppLanguageChangedCallback = 6,
        AppfwLastEvent = 7,
    }

    public enum NativeEventType : int
    {
        /// <summary>
        /// No event.
        /// </summary>
        Nothing = 0,

        /// <summary>
        /// Key pressed.
        /// </summary>
        KeyPress = 1,

        /// <summary>
        /// Key released.
        /// </summary>
        KeyRelease = 2,

        /// <summary>
        /// Mouse/Pointer moved.
        /// </summary>
        Motion = 3,

        /// <summary>
        /// Pointer entered.
        /// </summary>
        Enter = 4,

        /// <summary>
        /// Pointer left.
        /// </summary>
        Leave = 5,

        /// <summary>
        /// Button pressed.
        /// </summary>
        ButtonPress = 6,

        /// <summary>
        /// Button released.
        /// </summary>
        ButtonRelease = 7,

        /// <summary>
        /// Scroll.
        /// </summary>
        Scroll = 8,

        /// <summary>
        /// Stage hidden or shown.
        /// </summary>
        StageState = 9,

        /// <summary>
        /// Destroy notify.
        /// </summary>
        DestroyNotify = 10,

        /// <summary>
        /// Client Message.
        /// </summary>
        ClientMessage = 11,

        /// <summary>
        /// Delete.
        /// </summary>
        Delete = 12,

        /// <summary>
        /// A touch is started.
        /// </summary>
        TouchBegin = 13,

        /// <summary>
        /// An update on a touch.
        /// </summary>
        TouchUpdate = 14,

        /// <summary>
        /// A touch is ended.
        /// </summary>
        TouchEnd = 15,

        /// <summary>
        /// A touch is cancelled.
        /// </summary>
        TouchCancel = 16,

        // Must always be the last event.
        /// <summary>
        /// InvalidEvent
        /// </summary>
        Last = 17,
    }

    /// <summary>
    /// Scroll direction
    /// </summary>
    public enum NativeScrollDirection
    {
        /// <summary>
        /// Flick up
        /// </summary>
        Up,

        /// <summary>
        /// Flick down
        /// </summary>
        Down,

        /// <summary>
        /// Flick left
        /// </summary>
        Left,

        /// <summary>
        /// Flick right
        /// </summary>
        Right,

        /// <summary>
        /// Smooth flick (no specific direction - for e.g. used with RDP control)
        /// </summary>
        Smooth
    }

    /// <summary>
    /// Types of physics animation.
    /// </summary>
    public enum SPhysicsAnimationType
    {
        /// <summary>
        /// Snap animation.
        /// </summary>
        SNAP = 0,
        /// <summary>
        /// Bounce animation.
        /// </summary>
        BOUNCE = 1,
        /// <summary>
        /// Curve elastic animation.
        /// </summary>
        CURVE_ELASTIC = 2,
        /// <summary>
        /// Curve repeat animation.
        /// </summary>
        CURVE_REPEAT = 3,
        /// <summary>
        /// Curve animation.
        /// </summary>
        CURVE = 4,
        /// <summary>
        /// Snap focus in animation.
        /// </summary>
        SNAP_FOCUSIN_P = 5,
        /// <summary>
        /// Snap focus out animation.
        /// </summary>
        SNAP_FOCUSOUT_P = 6,
        /// <summary>
        /// Snap focus out animation.
        /// </summary>
        SNAP_FOCUSOUT_S = 7,
        /// <summary>
        /// Snap elastic animation.
        /// </summary>
        SNAP_ELASTIC_S = 8,
        /// <summary>
        /// Large bounce back animation.
        /// </summary>
        BOUNCEBACK_L = 9,
        /// <summary>
        /// Small bounce back animation.
        /// </summary>
        BOUNCEBACK_S = 10,
        /// <summary>
        /// Snap move curve animation.
        /// </summary>
        SNAP_MOVE_P = 11,
        /// <summary>
        /// Snap move remove curve animation.
        /// </summary>
        SNAP_REMOVE_P = 12,
        /// <summary>
        /// Snap move optional curve animation.
        /// </summary>
        SNAP_INOUT_P = 13,
        /// <summary>
        /// Snap appear curve animation.
        /// </summary>
        SNAP_APPEAR_P = 14,
        /// <summary>
        /// Snap appear curve animation.
        /// </summary>
        SNAP_APPEAR_S = 15,
        /// <summary>
        /// Bezier Out
        /// </summary>
        BEZIER_OUT = 16,
        /// <summary>
        /// Bezier Basic
        /// </summary>
        BEZIER_BASIC = 17,
        /// <summary>
        /// Bezier Breathin
        /// </summary>
        BEZIER_BREATHIN = 18,
        /// <summary>
        /// Bezier Breathout
        /// </summary>
        BEZIER_BREATHOUT = 19,
    }

    /// <summary>
    /// VideoControllerType
    /// </summary>
    public enum VideoControllerType
    {
        /// <summary>
        /// TVMain type
        /// </summary>
        TVMain,
        /// <summary>
        /// TVPIP type
        /// </summary>
        TVPIP,
        /// <summary>
        /// MMSync type
        /// </summary>
        MMSync,
        /// <summary>
        /// MMAsync type
        /// </summary>
        MMAsync,
        /// <summary>
        /// InvalidType
        /// </summary>
        InvalidType,
    }

    /// <summary>
    /// VideoPlayerState
    /// </summary>
    public enum VideoPlayerState
    {
        /// <summary>
        /// None state
        /// </summary>
        None,

        /// <summary>
        /// Idle state
        /// </summary>
        Idle,

        /// <summary>
        /// Ready state
        /// </summary>
        Ready,

        /// <summary>
        /// Playing state
        /// </summary>
        Playing,

        /// <summary>
        /// Paused state
        /// </summary>
        Paused,
    }
}
