namespace Tizen.TV.HaloBinder;
/// <summary>
/// Animation direction.
/// <para>
/// enum HALO_ANIM_DIR{ HALO_ANIM_DIR_FORWARD, HALO_ANIM_DIR_BACKWARD,}
/// </para></summary>
/// <since_tizen>3</since_tizen>
public enum AnimationDirection
{
    /// <summary>
    /// Forward direction animation.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Forword,
    /// <summary>
    /// Backward direction animation.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Backward
}
