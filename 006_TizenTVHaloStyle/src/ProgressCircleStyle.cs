/*
 * Builds progress-circle attributes for three circle sizes. GetAttribute sets the value range and
 * text display, then maps the style name to a size index. getAttribute uses that index to pick the
 * size, the font size and the frame folder from parallel static arrays. It chooses regular or
 * high-contrast frames and text styling, and scales both size and font when enlargement is on.
 */
using System.Collections.Generic;

using Tizen.TV.Halo;
using static Tizen.TV.Halo.ProgressCircle;

namespace Tizen.TV.HaloStyle
{
    /// <summary>
    /// Create a rendering animation style, and set it to Tizen.TV.Halo.ProgressCircle.CreateNewProgressCircle().
    /// </summary>
    public class ProgressCircleStyle
    {
        /// <summary>
        /// Circle Size type
        /// </summary>
        private enum CircleType
        {
            /// <summary>
            /// Small, Medium and Large index the three-entry size, fontSize and path arrays, so
            /// their order must match those arrays. TypeMax equals the array length.
            /// </summary>
            Small,
            Medium,
            Large,
            TypeMax
        }

        private static Size[] size = new[] {
                new Size(52, 52),
                new Size(90, 90),
                new Size(133, 133)
        };

        private static int[] fontSize = new[] {
                20,
                26,
                30
        };

        /// <summary>
        /// This field must stay above the path arrays, because static initialisers run in
        /// declaration order. Moved below them, it would still be null when they are built, and the
        /// paths would lose their directory.
        /// </summary>
        private static string resourceDir = Style.GetResourcePath() + "component/c_progresscircle/";

        private static string[] resourcePath = new string[]
{
            resourceDir + "circle_progress_s/circle_progress_whites_",
            resourceDir + "circle_progress_m/circle_progress_whitem_",
            resourceDir + "circle_progress_l/circle_progress_whitel_",
};

        private static string[] highContrastResourcePath = new string[]
{
            resourceDir + "highcontrast_circle_progress_s/circle_progress_highcontrasts_",
            resourceDir + "highcontrast_circle_progress_m/circle_progress_highcontrastm_",
            resourceDir + "highcontrast_circle_progress_l/circle_progress_highcontrastl_"
};

        /// <summary>
        /// Constructor.
        /// </summary>
        public ProgressCircleStyle() { }

        /// <summary>
        /// Gets element of ProgressCircle.
        /// </summary>
        /// <param name="style">Name of style.</param>
        /// <param name="enlargeEnabled">Enable of enlarge option.</param>
        /// <param name="highContrastEnabled">Enable of highContrast option.></param>
        /// <returns> Attributes of ProgressCircle to use make rendering animation of ProgressCircle </returns>
        public Attributes GetAttribute(string style, bool enlargeEnabled = false, bool highContrastEnabled = false)
        {
            Attributes attr = new Attributes();

            // The list is created here, so a name that matches no case, for which there is no
            // default, still returns an empty list rather than null.
            attr.imagePathList = new List<string>();
            attr.maxValue = 100;
            attr.curValue = 0;
            attr.enableShowText = true;

            switch (style)
            {
                case "C_ProgressCircle_WhiteSmall":
                    getAttribute((int)CircleType.Small, attr, enlargeEnabled, highContrastEnabled);
                    break;
                case "C_ProgressCircle_WhiteMedium":
                    getAttribute((int)CircleType.Medium, attr, enlargeEnabled, highContrastEnabled);
                    break;
                case "C_ProgressCircle_WhiteLarge":
                    getAttribute((int)CircleType.Large, attr, enlargeEnabled, highContrastEnabled);
                    break;
            }

            return attr;
        }

        private void getAttribute(int index, Attributes attr, bool enlargeEnabled, bool highContrastEnabled)
        {
            if (highContrastEnabled)
            {
                // Adds 101 frames, with i from 0 to 100. D2 pads only to a minimum of two digits,
                // so the names run _00 to _99 and then _100.
                for (int i = 0; i <= 100; i++)
                {
                    attr.imagePathList.Add(highContrastResourcePath[index] + string.Format("{0:D2}", i) + ".png");
                }
                attr.textColor = new Color(0xffffff);
                attr.textOutline = new Tizen.TV.Halo.TextContent.OutlineAttributes();
                attr.textOutline.enable = true;
                attr.textOutline.color = new Color(0x223036);
                attr.textOutline.type = Tizen.TV.Halo.TextContent.OutlineAttributes.Type.Overlay;
                // Only the high-contrast branch sets an outline. The regular branch changes just
                // the text colour and leaves textOutline as the constructor left it.
                attr.textOutline.opacity = new OutlineOpacity(0.4f, 0.0f, 0.0f);
            }
            else
            {
                for (int i = 0; i <= 100; i++)
                {
                    attr.imagePathList.Add(resourcePath[index] + string.Format("{0:D2}", i) + ".png");
                }
                attr.textColor = new Color(0x111111);
            }

            // Enlargement multiplies both the circle size and the font size by 1.2.
            double scale = 1.0;

            if (enlargeEnabled)
            {
                scale = 1.2;
            }

            attr.Size = size[index] * scale;
            // The scaled font size is cut to an int. Medium with enlargement gives 26 * 1.2 =
            // 31.2, written as 31px; small gives 24px, and without enlargement small stays 20px.
            attr.font = "QuavilorOne600 " + string.Format("{0:D2}", (int)(fontSize[index] * scale)) + "px";
        }
    }
}
