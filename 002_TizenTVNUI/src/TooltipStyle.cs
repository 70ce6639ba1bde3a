/*
 * Maps four tooltip style names to Tooltip attributes through a lazily created single instance.
 * Shared settings come first: a nine-patch bubble background sized from the requested size or
 * 132x116, and title text from FontStyle. They also include four arrow images with a 42x30 size
 * and fixed offsets, plus an 852 text length limit. The style switch then sizes and positions the
 * text from the background size already chosen, and the icon styles add an icon.
 */
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    internal class TooltipStyle : Style
    {
        /// <summary>
        /// Bubble and arrow image paths are resolved once per instance from the resource path.
        /// </summary>
        private readonly string BackgroundImageResourceURL = GetResourcePath() + "component/c_tooltip/c_tooltip_white_bubble_bg.9.png";
        private readonly string ArrowBottomImageResourceURL = GetResourcePath() + "component/c_tooltip/c_tooltip_white_bubble_arrow_bottom.png";
        private readonly string ArrowTopImageResourceURL = GetResourcePath() + "component/c_tooltip/c_tooltip_white_bubble_arrow_top.png";
        private readonly string ArrowLeftImageResourceURL = GetResourcePath() + "component/c_tooltip/c_tooltip_white_bubble_arrow_left.png";
        private readonly string ArrowRightImageResourceURL = GetResourcePath() + "component/c_tooltip/c_tooltip_white_bubble_arrow_right.png";

        private static TooltipStyle instance = null;

        private TooltipStyle()
        {

        }

        public static TooltipStyle Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TooltipStyle();
                }
                return instance;
            }
        }

        public override Control.Attributes GetAttr(string style, Tizen.NUI.Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            Tooltip.Attributes attr = new Tooltip.Attributes();
            attr.BackgroundAttrs = new ImageAttributes();

            attr.BackgroundAttrs.Size = new Tizen.NUI.Size(132, 116);

            // Without a size, the background stays 132x116. With one, a width under 50 is raised
            // to 50 on the passed Size object before it is copied.
            if (newSize != null)
            {
                if (newSize.Width < 50.0f)
                {
                    newSize.Width = 50.0f;
                }
                attr.BackgroundAttrs.Size = new Tizen.NUI.Size(newSize.Width, newSize.Height);
            }

            attr.TextAttrs = FontStyle.GetAttribute("R_WHITETEXT_TITLE2", "Normal", false, false);

            attr.BackgroundAttrs.ResourceURL = BackgroundImageResourceURL;

            attr.ArrowAttrs = new Tooltip.Attributes.ArrowAttributes();
            // Arrow image slots are filled in the order bottom, top, left, right.
            attr.ArrowAttrs.ResourceUrl[0] = ArrowBottomImageResourceURL;
            attr.ArrowAttrs.ResourceUrl[1] = ArrowTopImageResourceURL;
            attr.ArrowAttrs.ResourceUrl[2] = ArrowLeftImageResourceURL;
            attr.ArrowAttrs.ResourceUrl[3] = ArrowRightImageResourceURL;
            attr.ArrowAttrs.Size = new Tizen.NUI.Size(42, 30);
            attr.ArrowAttrs.XOffset = 22;
            attr.ArrowAttrs.YOffset = 7;

            attr.TextMaxLength = 852;
            switch (style)
            {
                case ("C_Tooltip_White"):
                    {
                        // Text width leaves 21 on each side plus 8, i.e. 50 less than the
                        // background, and height matches the background. A 132-wide bubble gives
                        // 82, and a bubble at the 50 minimum gives 0.
                        attr.TextAttrs.Size = new Tizen.NUI.Size(attr.BackgroundAttrs.Size.Width - (21 * 2 + 8), attr.BackgroundAttrs.Size.Height);
                        // The plain white style explicitly turns multi-line off.
                        attr.TextAttrs.MultiLine = false;
                    }
                    break;
                case ("C_Tooltip_WhiteIcon"):
                    {
                        // Icon variants reserve 59 of the width and shift the text 34 to the
                        // right; a 132-wide bubble gives 73-wide text.
                        attr.TextAttrs.Size = new Tizen.NUI.Size(attr.BackgroundAttrs.Size.Width - 59, attr.BackgroundAttrs.Size.Height);
                        attr.TextAttrs.Position = new Tizen.NUI.Position(34, 0);

                        // The icon is created with a 0x0 size and placed at x = 28, i.e. 21 plus
                        // 7; only its size and position are set here.
                        attr.IconAttrs = new ImageAttributes();
                        attr.IconAttrs.Size = new Tizen.NUI.Size(0, 0);
                        attr.IconAttrs.Position = new Tizen.NUI.Position(21 + 7, 0);
                    }
                    break;
                case ("C_Tooltip_WhiteMultiLine"):
                    {
                        attr.TextAttrs.MultiLine = true;
                        // Multi-line variants add 10 units of line spacing between text lines.
                        attr.TextAttrs.LineSpacing = 10.0f;
                        attr.TextAttrs.Size = new Tizen.NUI.Size(attr.BackgroundAttrs.Size.Width - (21 * 2 + 8), attr.BackgroundAttrs.Size.Height);
                    }
                    break;
                case ("C_Tooltip_WhiteMultiLineIcon"):
                    {
                        attr.IconAttrs = new ImageAttributes();
                        attr.IconAttrs.Size = new Tizen.NUI.Size(0, 0);
                        attr.IconAttrs.Position = new Tizen.NUI.Position(21 + 7, 0);

                        attr.TextAttrs.MultiLine = true;
                        attr.TextAttrs.LineSpacing = 10.0f;
                        attr.TextAttrs.Size = new Tizen.NUI.Size(attr.BackgroundAttrs.Size.Width - 59, attr.BackgroundAttrs.Size.Height);
                        attr.TextAttrs.Position = new Tizen.NUI.Position(34, 0);
                    }
                    break;
                // Any other style name returns null even though the shared attributes were already
                // built.
                default:
                    {
                        return null;
                    }
            }

            return attr;
        }
    }
}
