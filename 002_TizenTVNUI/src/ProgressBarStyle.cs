/*
 * Gives horizontal progress bars a single recognised colour scheme, "C_ProgressBar_White": a
 * translucent track, an opaque progress colour and a more translucent buffer colour. Other names
 * return null.
 */
using Tizen.NUI;
using static Tizen.TV.NUI.Control;

namespace Tizen.TV.NUI
{
    internal class ProgressBarStyle : Style
    {
        private static ProgressBarStyle instance = null;
        private ProgressBarStyle()
        {
        }

        public static ProgressBarStyle Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ProgressBarStyle();
                }
                return instance;
            }
        }
        public override Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            ProgressBar.Attributes attr = new ProgressBar.Attributes();
            // Set before the switch, so every recognised style is horizontal.
            attr.Direction = ProgressBar.DirectionType.Horizontal;
            switch (style)
            {
                case "C_ProgressBar_White":
                    // The components are red, green, blue and alpha in the range 0 to 1. The track
                    // is 60% opaque, the progress colour fully opaque, and the buffer only 30%
                    // opaque.
                    attr.TrackColor = new Color(0.6431373f, 0.7019608f, 0.7490196f, 0.6f);
                    attr.ProgressColor = new Color(0.18039216f, 0.6901961f, 0.78431374f, 1f);
                    attr.BufferColor = new Color(0f, 0.59607846f, 0.7058824f, 0.3f);
                    break;

                default:
                    // Unknown names return null, so callers must check the result.
                    return null;
            }
            return attr;
        }
    }
}
