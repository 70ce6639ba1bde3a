namespace Tizen.TV.HaloBinder;
///<since_tizen>5</since_tizen>
public enum TextAlign
{
    /// <summary>Align text to the left of target box.</summary>
    /// <since_tizen>5</since_tizen>
    Left,
    /// <summary>Align text to the center of target box.</summary>
    /// <since_tizen>5</since_tizen>
    Center,
    /// <summary>Align text to the right of target box.</summary>
    /// <since_tizen>5</since_tizen>
    Right
}
