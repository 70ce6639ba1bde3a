/*
 * Builds progress-circle attributes for three sizes of the same style. One lazily created instance
 * serves every call. Each call sets a shared text color, and then the chosen case sets the font
 * and fills an image list with 101 frame paths, one for each percentage from 0 to 100, logging
 * each path at debug level. Unknown names return null.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// This class is progresscircle style.
    /// @brief Provide progresscircle's predefined style. 
    /// </summary>
    internal class ProgressCircleStyle : Style
    {
        /// <summary>
        /// Null until Instance is first read; then the same object is returned on every access.
        /// </summary>
        private static ProgressCircleStyle instance = null;

        private ProgressCircleStyle()
        {

        }
        /// <summary>
        /// ProgressCircleStyle instance.
        /// </summary>
        public static ProgressCircleStyle Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ProgressCircleStyle();
                }
                return instance;
            }
        }
        /// <summary>
        /// Gets new ProgressCircle Attributes.
        /// </summary>
        /// <param name="style"> Style name. </param>
        /// <param name="newSize"> New size splited from parent for dynamic size. </param>
        /// <param name="enlargeEnabled"> enlarge enabled state.</param>
        /// <param name="highContrastEnabled"> High contrast enabled state. </param>
        /// <returns> ProgressCircle Attributes. </returns>
        public override Control.Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            ProgressCircle.Attributes attrs = new ProgressCircle.Attributes();
            // Logs the requested name on each call, including names that later fall to the default
            // branch.
            Tizen.Log.Debug("TV.NUI", $"GetAttr(), style = {style};");

            // Each channel is a byte value divided by 255, here 0x11 / 255 ≈ 0.067, with full
            // opacity. Text settings are written into the existing TextAttrs object.
            attrs.TextAttrs.TextColor = new Color(0x11 / 255f, 0x11 / 255f, 0x11 / 255f, 1);
            // A new empty list is made on each call, so the position of an entry in the list
            // equals its frame number.
            attrs.ImageList = new List<string>();

            switch (style)
            {
                case "C_ProgressCircle_WhiteSmall":
                    // The size in the font string matches PointSize: 20 here, 26 for medium and 30
                    // for large.
                    attrs.TextAttrs.FontFamily = "QuavilorOne600 20px";
                    attrs.TextAttrs.PointSize = 20;
                    // Runs from 0 through 100 inclusive, giving 101 frames. Indices below 100 use
                    // two-digit padding, so 5 gives "05"; index 100 uses the three-digit format
                    // and gives "100".
                    for (int index = 0; index < 101; index++)
                    {
                        if (index < 100)
                        {
                            attrs.ImageList.Add(GetResourcePath() + "component/c_progresscircle/circle_progress_s/circle_progress_whites_" + string.Format("{0:00}", index) + ".png");
                        }
                        else
                        {
                            attrs.ImageList.Add(GetResourcePath() + "component/c_progresscircle/circle_progress_s/circle_progress_whites_" + string.Format("{0:000}", index) + ".png");
                        }
                        // Reads back the entry just added. Because the list started empty,
                        // ImageList[index] is that path.
                        Tizen.Log.Debug("TV.NUI", $"image index = {index}, path:{attrs.ImageList[index]};");
                    }
                    return attrs;

                case "C_ProgressCircle_WhiteMedium":
                    // Same pattern as the small case, using the _m folder and the whitem file
                    // prefix.
                    attrs.TextAttrs.FontFamily = "QuavilorOne600 26px";
                    attrs.TextAttrs.PointSize = 26;
                    for (int index = 0; index < 101; index++)
                    {
                        if (index < 100)
                        {
                            attrs.ImageList.Add(GetResourcePath() + "component/c_progresscircle/circle_progress_m/circle_progress_whitem_" + string.Format("{0:00}", index) + ".png");
                        }
                        else
                        {
                            attrs.ImageList.Add(GetResourcePath() + "component/c_progresscircle/circle_progress_m/circle_progress_whitem_" + string.Format("{0:000}", index) + ".png");
                        }
                        Tizen.Log.Debug("TV.NUI", $"image index = {index}, path:{attrs.ImageList[index]};");
                    }
                    return attrs;

                case "C_ProgressCircle_WhiteLarge":
                    // Same pattern again, using the _l folder and the whitel prefix.
                    attrs.TextAttrs.FontFamily = "QuavilorOne600 30px";
                    attrs.TextAttrs.PointSize = 30;
                    for (int index = 0; index < 101; index++)
                    {
                        if (index < 100)
                        {
                            attrs.ImageList.Add(GetResourcePath() + "component/c_progresscircle/circle_progress_l/circle_progress_whitel_" + string.Format("{0:00}", index) + ".png");
                        }
                        else
                        {
                            attrs.ImageList.Add(GetResourcePath() + "component/c_progresscircle/circle_progress_l/circle_progress_whitel_" + string.Format("{0:000}", index) + ".png");
                        }
                        Tizen.Log.Debug("TV.NUI", $"image index = {index}, path:{attrs.ImageList[index]};");
                    }
                    return attrs;
                default:
                    // Names outside the three cases yield null.
                    return null;
            }
        }
    }
}
