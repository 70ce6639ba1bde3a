namespace Tizen.TV.HaloBinder;
/// <summary>
/// Animation set option.
/// <para>
/// enum HALO_ANIM_SET{ HALO_ANIM_SET_FROM, HALO_ANIM_SET_TO,}
/// </para></summary>
/// <since_tizen>3</since_tizen>
public enum AnimationSet
{
    /// <summary>
    /// Set it as From value when mAnimTo is NULL. And vice versa.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    From,
    /// <summary>
    /// Set it as To value when mAnimTo is NULL. And vice versa.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    To
}
