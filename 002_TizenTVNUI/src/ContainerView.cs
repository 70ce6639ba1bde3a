/*
 * Declares two public enums, one naming four docking sides and one naming two layout orientations.
 */
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    public enum Dock
    {
        Left,
        Top,
        Right,
        Bottom
    }

    public enum Orientation
    {
        Hortizontal,
        Vertical
    }
}
