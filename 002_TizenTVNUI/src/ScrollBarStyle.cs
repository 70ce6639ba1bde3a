/*
 * Maps four scroll bar style names to a direction and two colors on a fresh attribute set per
 * call, and returns null for any other name. The White and Black names differ in colors only, and
 * the H and V names differ in direction only.
 */
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// ScrollBarStyle class.
    /// </summary>
    internal class ScrollBarStyle : Style
    {
        /// <summary>
        /// Null until Instance is first read; the object is then reused for every later call.
        /// </summary>
        private static ScrollBarStyle instance = null;

        private ScrollBarStyle()
        {
        }

        /// <summary>
        /// ScrollBarStyle instance.
        /// </summary>
        public static ScrollBarStyle Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ScrollBarStyle();
                }
                return instance;
            }
        }


        public override Control.Attributes GetAttr(string style, Tizen.NUI.Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            ScrollBar.Attributes attrs = new ScrollBar.Attributes();
            switch (style)
            {
                case "C_ScrollBar_WhiteH":
                    attrs.Direction = ScrollBar.DirectionType.Horizontal;
                    // Color channels are byte values divided by 255. The thumb is fully opaque,
                    // while the track has alpha 0.6.
                    attrs.ThumbColor = new Color(0x0D / 255f, 0x0D / 255f, 0x0D / 255f, 1f);
                    attrs.TrackColor = new Color(0x60 / 255f, 0x69 / 255f, 0x6E / 255f, 0.6f);
                    return attrs;
                case "C_ScrollBar_WhiteV":
                    attrs.Direction = ScrollBar.DirectionType.Vertical;
                    attrs.ThumbColor = new Color(0x0D / 255f, 0x0D / 255f, 0x0D / 255f, 1f);
                    attrs.TrackColor = new Color(0x60 / 255f, 0x69 / 255f, 0x6E / 255f, 0.6f);
                    return attrs;
                case "C_ScrollBar_BlackH":
                    attrs.Direction = ScrollBar.DirectionType.Horizontal;
                    // The Black pair uses 0xFF for every thumb channel and its own track channels,
                    // with the same alphas as the White pair.
                    attrs.ThumbColor = new Color(0xFF / 255f, 0xFF / 255f, 0xFF / 255f, 1f);
                    attrs.TrackColor = new Color(0x78 / 255f, 0x81 / 255f, 0x86 / 255f, 0.6f);
                    return attrs;
                case "C_ScrollBar_BlackV":
                    attrs.Direction = ScrollBar.DirectionType.Vertical;
                    attrs.ThumbColor = new Color(0xFF / 255f, 0xFF / 255f, 0xFF / 255f, 1f);
                    attrs.TrackColor = new Color(0x78 / 255f, 0x81 / 255f, 0x86 / 255f, 0.6f);
                    return attrs;
                default:
                    return null;
            }
        }
    }
}
