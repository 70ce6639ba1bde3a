/*
 * Builds toggle button attributes from a style name through a lazily created single instance, and
 * takes its tooltip attributes from TooltipStyle. The background array is first filled at five
 * indices with one common image and size. Individual indices are then given different images, and
 * index 1 a larger size. High-contrast images replace most of them when that option is set.
 */
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    internal class ToggleButtonStyle : Style
    {
        private static ToggleButtonStyle instance = null;

        private ToggleButtonStyle()
        {

        }

        public static ToggleButtonStyle Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ToggleButtonStyle();
                }
                return instance;
            }
        }

        public override Control.Attributes GetAttr(string style, Tizen.NUI.Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            // A null size falls back to 82x84, which also sets the tooltip width below.
            if (newSize == null)
            {
                newSize = new Tizen.NUI.Size(82, 84);
            }
            ToggleButton.Attributes attribute = new ToggleButton.Attributes();
            attribute.TooltipGapToButton = 2;

            TooltipStyle tooltipStyle = TooltipStyle.Instance;
            // The tooltip gets the button's width and a fixed height of 116. Because TooltipStyle
            // raises widths under 50 to 50, a narrow button still gets a 50-wide tooltip.
            attribute.TooltipAttrs = tooltipStyle.GetAttr("C_Tooltip_White", new Tizen.NUI.Size(newSize.Width, 116), enlargeEnabled, highContrastEnabled) as Tooltip.Attributes;

            // Falls back to default tooltip attributes if TooltipStyle returns null.
            if (attribute.TooltipAttrs == null)
            {
                attribute.TooltipAttrs = new Tooltip.Attributes();
            }

            for (int i = 0; i < 5; ++i)
            {
                ImageAttributes temp = new ImageAttributes();
                temp.ParentOrigin = Tizen.NUI.ParentOrigin.Center;
                temp.AnchorPoint = Tizen.NUI.AnchorPoint.Center;
                temp.ResourceURL = GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_normal.9.png";
                // Each background is 8 wider and 10 taller than the button, so 82x84 becomes
                // 90x94.
                temp.Size = new Tizen.NUI.Size(newSize.Width + 8, newSize.Height + 10);
                attribute.BackgroundAttrsArry[i] = temp;
            }
            attribute.BackgroundAttrsArry[1].ResourceURL = GetResourcePath() + "highlight/r_highlight_bg_focus.9.png";
            // Index 1 uses the focus highlight image and is 28 wider and 40 taller than the
            // button, giving 110x124 for the default size.
            attribute.BackgroundAttrsArry[1].Size = new Tizen.NUI.Size(newSize.Width + 28, newSize.Height + 40);
            attribute.BackgroundAttrsArry[4].ResourceURL = GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_select.9.png";

            attribute.BackgroundAttrsArry[2].ResourceURL = GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_disable.9.png";
            attribute.BackgroundAttrsArry[3].ResourceURL = GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_disable.9.png";
            // High contrast swaps the images at indices 0, 2, 3 and 4 but leaves the highlight
            // image at index 1 unchanged.
            if (highContrastEnabled)
            {
                attribute.BackgroundAttrsArry[0].ResourceURL = GetResourcePath() + "component/c_buttonbasic/c_basic_button_highcontrast_bg_normal.9.png";
                attribute.BackgroundAttrsArry[4].ResourceURL = GetResourcePath() + "component/c_buttonbasic/c_basic_button_highcontrast_bg_select.9.png";

                attribute.BackgroundAttrsArry[2].ResourceURL = GetResourcePath() + "component/c_buttonbasic/c_basic_button_highcontrast_bg_disable.9.png";
                attribute.BackgroundAttrsArry[3].ResourceURL = GetResourcePath() + "component/c_buttonbasic/c_basic_button_highcontrast_bg_disable.9.png";
            }

            // The style name is checked only after all attributes are built. An unknown name
            // therefore does the full work and then returns null.
            switch (style)
            {
                case ("C_ButtonToggle_White"):
                    break;
                default:
                    {
                        return null;
                    }
            }
            return attribute;
        }
    }
}
