namespace Tizen.TV.HaloBinder;
/// <summary>
/// Animation Repeat Mode.
/// <para>
/// enum HALO_ANIM_RPT{ HALO_ANIM_RPT_RESTART, HALO_ANIM_RPT_REVERSE,}
/// </para></summary>
/// <since_tizen>3</since_tizen>
public enum AnimationRepeatMode
{
    /// <summary>
    /// Animation restart action.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Restart,
    /// <summary>
    /// Animation Reverse action.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Reverse
}
