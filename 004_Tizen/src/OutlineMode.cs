using System;

namespace Tizen.TV.HaloBinder;
///<since_tizen>3</since_tizen>
public enum OutlineMode
{
    /// <summary>
    /// Single Outline.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Single,
    /// <summary>
    /// Dual Outline.(Default option)
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Dual,
    /// <summary>
    /// Triple Outline.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Triple
}
