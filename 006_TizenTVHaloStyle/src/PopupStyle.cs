using Tizen.TV.Halo;
using static Tizen.TV.Halo.Popup;

namespace Tizen.TV.HaloStyle
{
    /// <summary>
    /// Create a rendering style of Popup.
    /// </summary>
    public class PopupStyle
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PopupStyle() { }

        /// <summary>
        /// Gets element of Popup.
        /// </summary>
        /// <param name="style">Name of style.</param>
        /// <param name="enlargeEnabled">Enable of enlarge option.</param>
        /// <param name="highContrastEnabled">Enable of highContrast option.</param>
        /// <returns> Attributes of Popup to use make rendering of Popup </returns>
        public Attributes GetAttribute(string style, bool enlargeEnabled = false, bool highContrastEnabled = false)
        {
            Attributes attr = new Attributes();

            switch (style)
            {
                case "C_PopupBasic_WhiteBottom":
                    attr.Style = PopupDirection.Bottom;
                    attr.ColorPickPadding = new Margin(20, 20, 48, 48);
                    attr.BGImagURI = Style.GetResourcePath() + "component/c_popupbasic/c_popup_title_bg_9patch.png";
                    attr.BGImageSplitInfo = new SplitSize(482, 481, 219, 218);
                    attr.BGPadding = new Margin(24, 24, 24, 24);
                    attr.MaskImageURI = Style.GetResourcePath() + "component/c_popupbasic/c_popup_mask_9patch.png";

                    if (enlargeEnabled)
                    {
                        attr.ColorPickPadding = new Margin(24, 24, 58, 58);
                        attr.BGPadding = new Margin(28, 28, 28, 28);
                    }

                    if (highContrastEnabled)
                    {
                        attr.BGImagURI = Style.GetResourcePath() + "component/c_popupbasic/c_popup_title_highcontrast_bg_9patch.png";
                        attr.MaskImageURI = null;
                    }
                    break;
                default:
                    break;
            }

            return attr;
        }
    }
}
