/*
 * Lists three texture filtering modes: linear, nearest and trilinear.
 */
namespace Tizen.TV.HaloBinder;
public enum FilterMode
{
    Linear,
    Nearest,
    TriLinear
}
