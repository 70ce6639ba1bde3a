namespace Tizen.TV.HaloBinder;
///<since_tizen>5</since_tizen>
public enum ShadowType
{
    /// <summary>Invalid shadow type. </summary>
    /// <since_tizen>5</since_tizen>
    Invalid = 0,
    /// <summary>Static shadow type.</summary>
    /// <since_tizen>5</since_tizen>
    Static  = 1,
    /// <summary>Dynamic shadow type.</summary>
    /// <since_tizen>5</since_tizen>
    Dynamic = 2
}
