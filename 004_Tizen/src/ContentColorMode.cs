namespace Tizen.TV.HaloBinder;
///<since_tizen>5</since_tizen>
public enum ContentColorMode
{
    /// no color blend
    ContentNoBlend = 0,
    /// <summary>blend single color</summary>
    /// <since_tizen>5</since_tizen>
    ContentBlendOneColor,
    /// <summary>blend two color horizontally</summary>
    /// <since_tizen>5</since_tizen>
    ContentBlendTwoColorHorizontally,
    /// <summary>blend two color vertically</summary>
    /// <since_tizen>5</since_tizen>
    ContentBlendTwoColorVertically,
    /// <summary>blend four color</summary>
    /// <since_tizen>5</since_tizen>
    ContentBlendFourColor,
    None = ContentNoBlend, Solid = ContentBlendOneColor, HorizontalGradient = ContentBlendTwoColorHorizontally,
    VerticalGradient = ContentBlendTwoColorVertically, FourEdgeGradient = ContentBlendFourColor,
};
