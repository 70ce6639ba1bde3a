/*
 * Supplies fixed LinearView layout values: paddings, spacing, preload counts, the group divider
 * and the arrow images. They are given only for C_LinearView_Default through the shared Instance,
 * and any other name returns null. The size and flag arguments do not change the result.
 */
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    internal class LinearStyle : Style
    {
        private static LinearStyle instance = null;

        private LinearStyle()
        {
        }

        public static LinearStyle Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LinearStyle();
                }
                return instance;
            }
        }

        public override Control.Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            LinearView.Attributes attr = new LinearView.Attributes();

            switch (style)
            {
                case "C_LinearView_Default":

                    //LinearView internal parameter
                    attr.ListLeftPadding = 70;
                    // Paddings and spacing are constants, so the size passed in does not scale
                    // them.
                    attr.ListRightPadding = 70;
                    attr.ItemSpacing = 20;
                    attr.GroupSpacing = 40;
                    attr.ItemTopPad = 70;
                    attr.PreloadFrontItemSize = 3;
                    attr.PreloadBackItemSize = 3;

                    //LinearView divider and arrow
                    attr.GroupDividerURL = "/home/owner/apps_rw/Tizen.TV.NUI.Example/res/images/linearview/line/eden_section_division_line.png";
                    // The divider and arrow URLs are absolute paths, not built from
                    // GetResourcePath as in the other styles.
                    attr.GroupDividerSize = new Size(2, 310, 0);
                    attr.GroupDividerPosY = 10;

                    attr.LeftArrowURL = "/home/owner/apps_rw/Tizen.TV.NUI.Example/res/images/linearview/arrow/r_icon_xs_arrow_l.png";
                    attr.RightArrowURL = "/home/owner/apps_rw/Tizen.TV.NUI.Example/res/images/linearview/arrow/r_icon_xs_arrow_r.png";

                    return attr;

                default:
                    break;
            }
            return null;

        }
    }
}
