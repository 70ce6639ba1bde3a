namespace Tizen.TV.HaloBinder;
///<since_tizen>3</since_tizen>
public enum PathMode
{
    /// <summary>
    ///Use bezier path type. mPoint1 and mPoint2 is control points.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Bezier,
    /// <summary>
    ///Use linear path type. mPoint1 and mPoint2 is NOT control points.Do not use this type except TextLabel
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Linear,
    /// <summary>
    ///Use easing path type. mPoint1 and mPoint2 is NOT control points.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Ease,
    ///<summary>
    ///Use easing in path type. mPoint1 and mPoint2 is NOT control points.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    EaseIn,
    /// <summary>
    ///Use easing out path type. mPoint1 and mPoint2 is NOT control points. 
    /// </summary>
    /// <since_tizen>3</since_tizen>
    EaseOut,
    /// <summary>
    ///Use easing in/out path type. mPoint1 and mPoint2 is NOT control points.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    EaseInOut
}
