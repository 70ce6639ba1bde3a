/*
 * Builds popup attributes in two stages. Every call first sets a title background image, title
 * text, one shared button look and the button offsets and height. The style name then picks
 * whether the buttons sit along the bottom or the right, the gap between them, and the width of
 * each of up to five buttons. An unknown name returns null, and everything built before the switch
 * is dropped.
 */
using Tizen.NUI;
using static Tizen.TV.NUI.Control;


namespace Tizen.TV.NUI
{
    internal class PopupStyle : Style
    {
        private static PopupStyle instance = null;
        public PopupStyle()
        {
        }

        public static PopupStyle Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PopupStyle();
                }
                return instance;
            }
        }
        /// <summary>
        /// newSize, enlargeEnabled and highContrastEnabled are not read, so only the style name
        /// changes the result.
        /// </summary>
        public override Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            Log.Debug("TV.NUI", "GetAttr   ++++++++++++++++++++++++");
            Popup.Attributes attr = new Popup.Attributes();

            ImageAttributes imageStyle = new ImageAttributes();
            imageStyle.ResourceURL = GetResourcePath() + "component/c_popupbasic/c_popup_title_bg_9patch.9.png";
            imageStyle.Position = new Position(0, 0, 0);
            attr.BgImageAttrs = imageStyle;

            TextAttributes textStyle = new TextAttributes();
            textStyle.TextColor = Color.Black;
            // The title text, 30-point size and position are the same for every style. A caller
            // wanting another title must overwrite TitleAttrs.
            textStyle.Text = "hello dali popup title";
            textStyle.PointSize = 30;
            textStyle.Position = new Position(48, 32, 0);
            textStyle.FontFamily = "Sans 30px";
            attr.TitleAttrs = textStyle;
            attr.TitleHeight = 90;

            // One background and one text look, both centred in the button, are shared by every
            // button of the popup.
            ImageAttributes btnBGStyle = new ImageAttributes();
            btnBGStyle.BackgroundColor = Color.White;
            btnBGStyle.PositionUsesAnchorPoint = true;
            btnBGStyle.ParentOrigin = ParentOrigin.Center;
            btnBGStyle.AnchorPoint = AnchorPoint.Center;

            TextAttributes textaAttrs = new TextAttributes();
            textaAttrs.Text = "TextButton";
            textaAttrs.PointSize = 20;
            textaAttrs.FontFamily = "Sans 20px";
            textaAttrs.TextColor = Color.Black;
            textaAttrs.PositionUsesAnchorPoint = true;
            textaAttrs.ParentOrigin = ParentOrigin.Center;
            textaAttrs.AnchorPoint = AnchorPoint.Center;
            textaAttrs.HorizontalAlignment = HorizontalAlignment.Center;
            textaAttrs.VerticalAlignment = VerticalAlignment.Center;

            Button.Attributes btnStyle = new Button.Attributes();
            btnStyle.BGAttrs = btnBGStyle;
            btnStyle.TextAttrs = textaAttrs;
            attr.ButtonAttrs = btnStyle;

            attr.ButtonBottomOffsetY = -48;
            attr.ButtonRightOffsetX = -58;
            // Five nullable slots, one per button. Any slot a style leaves unset stays null, so
            // the plain bottom style fills only slots 0 to 2, while the other three styles fill
            // all five.
            attr.ButtonWidth = new float?[5];
            attr.ButtonHeight = 84;
            switch (style)
            {
                case "C_PopupBasic_WhiteBottom":
                    attr.ButtonStyle = Popup.ButtonPositionStyle.ButtonBottom;
                    attr.ButtonGap = 10;
                    // The three bottom widths and two gaps of 10 add up to 414 + 414 + 272 + 20 =
                    // 1120.
                    attr.ButtonWidth[0] = 414;
                    attr.ButtonWidth[1] = 414;
                    attr.ButtonWidth[2] = 272;
                    break;
                case "C_PopupBasic_WhiteRight":
                    attr.ButtonStyle = Popup.ButtonPositionStyle.ButtonRight;
                    attr.ButtonGap = 8;
                    // The right layout uses five equal widths of 302 with gaps of 8.
                    attr.ButtonWidth[0] = 302;
                    attr.ButtonWidth[1] = 302;
                    attr.ButtonWidth[2] = 302;
                    attr.ButtonWidth[3] = 302;
                    attr.ButtonWidth[4] = 302;
                    break;
                case "C_PopupBasic_WhiteBottomLarge":
                    attr.ButtonStyle = Popup.ButtonPositionStyle.ButtonBottom;
                    attr.ButtonGap = 10;
                    // Differs from WhiteBottom only in the widths and in filling all five slots.
                    // The five widths and four gaps add up to 1849.
                    attr.ButtonWidth[0] = 414;
                    attr.ButtonWidth[1] = 414;
                    attr.ButtonWidth[2] = 420;
                    attr.ButtonWidth[3] = 313;
                    attr.ButtonWidth[4] = 248;
                    break;
                case "C_PopupBasic_WhiteRightLarge":
                    attr.ButtonStyle = Popup.ButtonPositionStyle.ButtonRight;
                    attr.ButtonGap = 8;
                    // Same as WhiteRight except that each of the five widths is 362.
                    attr.ButtonWidth[0] = 362;
                    attr.ButtonWidth[1] = 362;
                    attr.ButtonWidth[2] = 362;
                    attr.ButtonWidth[3] = 362;
                    attr.ButtonWidth[4] = 362;
                    break;

                default:
                    // Returns null for an unknown name, dropping the attributes built before the
                    // switch.
                    return null;
            }
            return attr;
        }

    }
}
