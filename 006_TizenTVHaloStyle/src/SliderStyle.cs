/*
 * Builds slider attributes for four style names on top of a common base. GetAttribute first fills
 * the values, colours and thumb settings, the focus-in and focus-out frame lists and their
 * animation timing, all shared by every style. It also prepares one tooltip per orientation from
 * TooltipStyle and a text layout for letter indicators. The switch then applies direction, size,
 * indicators and tooltip for the chosen style. An unknown style returns the common base with none
 * of the per-style fields set.
 */
using System.Collections.Generic;

using Tizen.TV.Halo;
using static Tizen.TV.Halo.Slider;

namespace Tizen.TV.HaloStyle
{
    /// <summary>
    /// Create a rendering animation style, and set it to Tizen.TV.Halo.Slider.CreateNewSlider().
    /// </summary>
    public class SliderStyle
    {
        /// <summary>
        /// Arrow images for the image-based indicators. Only the WHITEH and WHITEV styles use them.
        /// </summary>
        private readonly string horizontalSliderIndicatorLeftFilePath = Style.GetResourcePath() + "component/c_slider/c_slider_white_arrow_left.png";
        private readonly string horizontalSliderIndicatorRightFilePath = Style.GetResourcePath() + "component/c_slider/c_slider_white_arrow_right.png";
        private readonly string verticalSliderIndicatorTopFilePath = Style.GetResourcePath() + "component/c_slider/c_slider_white_arrow_top.png";
        private readonly string verticalSliderIndicatorDownFilePath = Style.GetResourcePath() + "component/c_slider/c_slider_white_arrow_bottom.png";
        /// <summary>
        /// Prefixes for the two frame sequences. GetAttribute appends a two-digit frame number and
        /// .png.
        /// </summary>
        private readonly string horizontalSliderCheckerFocusedFilePath = Style.GetResourcePath() + "component/c_slider/sequence/focused/c_slider_white_focused_";
        private readonly string horizontalSliderCheckerNormalFilePath = Style.GetResourcePath() + "component/c_slider/sequence/normal/c_slider_white_normal_";

        /// <summary>
        /// Constructor.
        /// </summary>
        public SliderStyle() {}

        /// <summary>
        /// Gets element of Slider.
        /// </summary>
        /// <param name="style">Name of style.</param>
        /// <returns> Attributes of Slider to use make rendering animation of Slider </returns>
        public Attributes GetAttribute(string style)
        {
            Attributes attrs = new Attributes();

            attrs.trackColor = new Color(164, 179, 191, 153);
            attrs.slidedTrackColor = new Color(0, 0, 0, 255);
            attrs.thumbSize = new Size(75, 75);
            // The resting thumb is a single file from the normal sequence folder, set apart from
            // the numbered frame lists below.
            attrs.thumbImagePath = Style.GetResourcePath() + "component/c_slider/sequence/normal/c_slider_white_normal_49.png";
            attrs.trackThick = 3;
            attrs.spacing = 16;
            attrs.minValue = 0;
            attrs.maxValue = 100;
            attrs.curValue = 0;

            // The focus-in and focus-out animations share the same duration, zero delay and a loop
            // count of 1. Only their frame lists differ.
            Tizen.TV.Halo.Animation.Attributes aniFocusInAttr = new Tizen.TV.Halo.Animation.Attributes();
            aniFocusInAttr.Duration = 334;
            aniFocusInAttr.Delay = 0;
            aniFocusInAttr.LoopCount = 1;
            attrs.aniFocusInAttr = aniFocusInAttr;

            //sequence image
            attrs.focusInImagePathList = new LinkedList<string>();
            // Builds 65 focus-in frames, _00 to _64. For example, i = 9 gives
            // c_slider_white_focused_09.png.
            for (int i = 0; i <= 64; i++)
            {
                string path = horizontalSliderCheckerFocusedFilePath + string.Format("{0:D2}", i) + ".png";
                attrs.focusInImagePathList.AddLast(path);
            }

            Tizen.TV.Halo.Animation.Attributes aniFocusOutAttr = new Tizen.TV.Halo.Animation.Attributes();
            aniFocusOutAttr.Duration = 334;
            aniFocusOutAttr.Delay = 0;
            aniFocusOutAttr.LoopCount= 1;
            attrs.aniFocusOutAttr = aniFocusOutAttr;

            //sequence image
            attrs.focusOutImagePathList = new LinkedList<string>();
            // The focus-out list has 49 frames, _00 to _48, so it is shorter than the focus-in
            // list.
            for (int i = 0; i <= 48; i++)
            {
                string path = horizontalSliderCheckerNormalFilePath + string.Format("{0:D2}", i) + ".png";
                attrs.focusOutImagePathList.AddLast(path);
            }

            // Each orientation starts from its own one-line tooltip result. Its arrow placement,
            // size, image and margin are then overridden.
            Tizen.TV.Halo.ToolTip.Attributes toolTipAttr_horizontal = new TooltipStyle().GetAttribute("C_TOOLTIP_ONE_LINE");

            toolTipAttr_horizontal.ArrowPosition = Tizen.TV.Halo.ToolTip.ArrowPosition.OverBottomCenter;
            toolTipAttr_horizontal.ArrowSize = new Size(20, 10);
            // The tooltip arrow images are relative paths, not built from Style.GetResourcePath
            // like the other images in this class.
            toolTipAttr_horizontal.ArrowImage = "../../resource/halosharp/ToolTip/tooltip_s_tail_up.png";
            toolTipAttr_horizontal.Margin = new Margin(10, 10, 18, 18);

            Tizen.TV.Halo.ToolTip.Attributes toolTipAttr_vertical = new TooltipStyle().GetAttribute("C_TOOLTIP_ONE_LINE");

            toolTipAttr_vertical.ArrowPosition = Tizen.TV.Halo.ToolTip.ArrowPosition.OverMiddleLeft;
            // The arrow size here is 10x20, against 20x10 for the horizontal tooltip.
            toolTipAttr_vertical.ArrowSize = new Size(10, 20);
            toolTipAttr_vertical.ArrowImage = "../../resource/halosharp/ToolTip/tooltip_s_tail_left.png";
            toolTipAttr_vertical.Margin = new Margin(10, 10, 18, 18);

            // Text layout for the letter indicators. Only the FULL and PLAYBACK styles attach it,
            // paired with the texts L and R in place of arrow images.
            Tizen.TV.Halo.TextContent.Attributes textInputAttr = new Tizen.TV.Halo.TextContent.Attributes();
            textInputAttr.Size = new Size(30, 50);
            textInputAttr.textColor = new Color("black");
            textInputAttr.layout.Font = "Sans 30px";
            textInputAttr.layout.WrapMode = Tizen.TV.Halo.WrapMode.CHAR;
            textInputAttr.hAlignment = Tizen.TV.Halo.HAlignment.Center;
            textInputAttr.vAlignment = Tizen.TV.Halo.VAlignment.Bottom;

            switch (style)
            {
                case "C_SLIDER_WHITEH":
                    attrs.direction = Tizen.TV.Halo.AlignmentDirection.Horizontal;
                    attrs.lowIndicatorImageUri = horizontalSliderIndicatorLeftFilePath;
                    attrs.highIndicatorImageUri = horizontalSliderIndicatorRightFilePath;
                    attrs.indicatorSize = new Size(42, 42);
                    // Horizontal sliders are 500 wide and 75 high, the same height as the 75x75
                    // thumb. The vertical style swaps this to 75x500.
                    attrs.Size = new Size(500, 75);
                    attrs.ToolTipAttribute = toolTipAttr_horizontal;
                    break;
                case "C_SLIDER_WHITEV":
                    attrs.direction = Tizen.TV.Halo.AlignmentDirection.Vertical;
                    // For the vertical style, the low indicator is the top arrow and the high
                    // indicator is the bottom arrow.
                    attrs.lowIndicatorImageUri = verticalSliderIndicatorTopFilePath;
                    attrs.highIndicatorImageUri = verticalSliderIndicatorDownFilePath;
                    attrs.indicatorSize = new Size(42, 42);
                    attrs.Size = new Size(75, 500);
                    attrs.ToolTipAttribute = toolTipAttr_vertical;
                    break;
                case "C_SLIDER_FULL":
                    attrs.direction = Tizen.TV.Halo.AlignmentDirection.Horizontal;
                    attrs.indicatorTextAttribute = textInputAttr;
                    attrs.lowIndicatorText = "L";
                    attrs.highIndicatorText = "R";
                    attrs.indicatorSize = new Size(42, 42);
                    attrs.Size = new Size(500, 75);
                    attrs.ToolTipAttribute = toolTipAttr_horizontal;
                    break;
                // PLAYBACK repeats the FULL settings. It adds an info track colour, turns the
                // state info track on and turns the state indicator off.
                case "C_PLAYBACK_WHITE":
                    attrs.direction = Tizen.TV.Halo.AlignmentDirection.Horizontal;
                    attrs.indicatorTextAttribute = textInputAttr;
                    attrs.lowIndicatorText = "L";
                    attrs.highIndicatorText = "R";
                    attrs.indicatorSize = new Size(42, 42);
                    attrs.Size = new Size(500, 75);
                    attrs.infoTrackColor = new Color(130, 130, 130, 153);
                    attrs.stateInfoTrackEnable = true;
                    attrs.stateIndicatorEnable = false;
                    attrs.ToolTipAttribute = toolTipAttr_horizontal;
                    break;
                // For any other name, no direction, size, indicator or tooltip is set.
                default:
                    break;
            }

            return attrs;
        }
    }
}
