/*
 * Builds slider attributes for four style names, with one lazily created instance serving all
 * calls. Each call fills a fresh Slider.Attributes with settings all four share: track thickness,
 * a value range of 0 to 100, focus-in and focus-out frame sequences, the tooltip, track colors and
 * thumb size. The switch then sets direction and indicator: the two arrow variants get arrow
 * images, while the full and playback variants get a text indicator. Unknown names return null
 * after the shared part has been built.
 */
using System;
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// SliderStyle class.
    /// </summary>
    internal class SliderStyle : Style
    {
        /// <summary>
        /// Null until Instance is first read; then the same object is handed out on every access.
        /// </summary>
        private static SliderStyle instance = null;

        /// <summary>
        /// The frame counts size the path arrays and bound the loops. The 66 focus-in frames run
        /// from _00 to _65, and the 50 focus-out frames from _00 to _49.
        /// </summary>
        private static readonly int focusInFrameCount = 66;
        private static readonly int focusOutFrameCount = 50;
        /// <summary>
        /// Text indicator dimensions, reused for IndicatorSize and for the text attribute size in
        /// the text variants.
        /// </summary>
        private static readonly float textWidth = 100f;
        private static readonly float textHeight = 48f;
        private static readonly string sliderTextStyle = "R_BLACKTEXT_TITLE2";

        private SliderStyle()
        {
        }

        /// <summary>
        /// SliderStyle instance.
        /// </summary>
        public static SliderStyle Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SliderStyle();
                }
                return instance;
            }
        }

        /// <summary>
        /// Gets the attributes of Slider.
        /// </summary>
        /// <param name="style">The pre-defined style name</param>
        /// <param name="newSize">The size(container's dynamic size) for calculating the ratio.</param>
        /// <param name="enlargeEnabled">Enlarge enabled state.</param>
        /// <param name="highContrastEnabled">High contrast enabled state.</param>
        /// <returns>The attributes of Slider.</returns>
        public override Control.Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            Slider.Attributes attrs = new Slider.Attributes();
            // Shared by every variant; none of the cases below change the track thickness or the
            // value range.
            attrs.TrackThick = 3;
            attrs.MinValue = 0;
            attrs.MaxValue = 100;

            attrs.FocusInImagePathList = new string[focusInFrameCount];
            attrs.FocusOutImagePathList = new string[focusOutFrameCount];

            for (int i = 0; i < focusInFrameCount; i++)
            {
                // {0:D2} pads to two digits, so i = 7 gives "..._focused_07.png". Both counts stay
                // below 100, so every name has exactly two digits.
                attrs.FocusInImagePathList[i] = GetResourcePath() + "component/c_slider/focused/c_slider_white_focused_" + String.Format("{0:D2}", i) + ".png";
            }

            for (int i = 0; i < focusOutFrameCount; i++)
            {
                attrs.FocusOutImagePathList[i] = GetResourcePath() + "component/c_slider/normal/c_slider_white_normal_" + String.Format("{0:D2}", i) + ".png";
            }

            attrs.TooltipSize = new Size(200.0f, 116.0f, 0f);
            attrs.TooltipPosition = Slider.TooltipDirection.Top;

            // Channels are byte values over 255. Alpha is 0.6 for the background track, 1 for the
            // slided part and 0.3 for loading.
            attrs.BackgroundTrackColor = new Color(0xa4 / 255f, 0xb3 / 255f, 0xbf / 255f, 0.6f);
            attrs.SlidedTrackColor = new Color(0x2e / 255f, 0xB0 / 255f, 0xc8 / 255f, 1f);
            attrs.LoadingTrackColor = new Color(0, 0x98 / 255f, 0xb4 / 255f, 0.3f);

            attrs.ThumbSize = new Size(75.0f, 75.0f, 0f);

            switch (style)
            {
                case "C_Slider_WhiteH":
                    {
                        Tizen.Log.Info("TV.NUI", $"Set C_Slider_WhiteH");
                        attrs.Direction = Slider.DirectionType.Horizontal;
                        attrs.IndicatorSize = new Size(42, 42, 0f);
                        attrs.IndicatorType = Slider.IndicatorStyle.Arrow;
                        // High and Low arrows follow the direction. Horizontally, High is the
                        // right arrow and Low the left; the vertical case uses bottom for High and
                        // top for Low. The plus and minus images are the same in both.
                        attrs.ArrowHighImageURL = GetResourcePath() + "component/c_slider/c_slider_white_arrow_right.png";
                        attrs.ArrowLowImageURL = GetResourcePath() + "component/c_slider/c_slider_white_arrow_left.png";
                        attrs.ArrowPlusImageURL = GetResourcePath() + "component/c_slider/c_slider_white_arrow_plus.png";
                        attrs.ArrowMinusImageURL = GetResourcePath() + "component/c_slider/c_slider_white_arrow_minus.png";
                        attrs.Spacing = 11;
                        return attrs;
                    }
                case "C_Slider_WhiteV":
                    {
                        Tizen.Log.Info("TV.NUI", $"Set C_Slider_WhiteV");
                        attrs.Direction = Slider.DirectionType.Vertical;
                        attrs.IndicatorSize = new Size(42, 42, 0f);
                        attrs.IndicatorType = Slider.IndicatorStyle.Arrow;
                        attrs.ArrowHighImageURL = GetResourcePath() + "component/c_slider/c_slider_white_arrow_bottom.png";
                        attrs.ArrowLowImageURL = GetResourcePath() + "component/c_slider/c_slider_white_arrow_top.png";
                        attrs.ArrowPlusImageURL = GetResourcePath() + "component/c_slider/c_slider_white_arrow_plus.png";
                        attrs.ArrowMinusImageURL = GetResourcePath() + "component/c_slider/c_slider_white_arrow_minus.png";
                        attrs.Spacing = 11;
                        return attrs;
                    }
                case "C_Slider_WhiteFull": 
                    {
                        Tizen.Log.Info("TV.NUI", $"Set C_Slider_WhiteFull");
                        attrs.Direction = Slider.DirectionType.Horizontal;
                        // The indicator is a 100 by 48 text area instead of a 42 by 42 arrow, and
                        // spacing grows from 11 to 16.
                        attrs.IndicatorSize = new Size(textWidth, textHeight, 0f);
                        attrs.IndicatorType = Slider.IndicatorStyle.Text;
                        attrs.IndicatorTextAttribute = FontStyle.GetAttribute(sliderTextStyle, "Normal", false, false);
                        // Only this variant sizes IndicatorTextAttribute. The playback case sizes
                        // SubTextAttribute instead and leaves the indicator text as FontStyle
                        // returned it.
                        attrs.IndicatorTextAttribute.Size = new Size(textWidth, textHeight, 0f);
                        attrs.Spacing = 16;
                        return attrs;
                    }
                case "C_SliderPlayback_White":
                    {
                        Tizen.Log.Info("TV.NUI", $"Set C_SliderPlayback_White");
                        attrs.Direction = Slider.DirectionType.Horizontal;
                        attrs.IndicatorSize = new Size(textWidth, textHeight, 0f);
                        attrs.IndicatorType = Slider.IndicatorStyle.Text;
                        attrs.IndicatorTextAttribute = FontStyle.GetAttribute(sliderTextStyle, "Normal", false, false);
                        // The sub text is fetched by a separate FontStyle call with the same style
                        // key and state as the indicator text.
                        attrs.SubTextAttribute = FontStyle.GetAttribute(sliderTextStyle, "Normal", false, false);
                        attrs.SubTextAttribute.Size = new Size(textWidth, textHeight, 0f);
                        attrs.Spacing = 16;
                        return attrs;
                    }
                default:
                    // Names outside the four cases return null.
                    return null;
            }
        }
    }
}
