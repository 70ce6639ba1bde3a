/*
 * Describes radio button visuals. Every call sets a 38 by 38 box, four static check images and two
 * 20-frame image sequences for checking and unchecking, then the style name decides what else is
 * added. The plain white style returns only those shared parts. The text style adds four-slot
 * backgrounds, fonts, padding and animation timing, and any other name returns null. Image paths
 * start from a folder computed once for the type.
 */
namespace Tizen.TV.NUI
{
    internal class RadioButtonStyle : Style
    {
        private static RadioButtonStyle instance = null;

        /// <summary>
        /// Evaluated once when the type initializes and reused by every call.
        /// </summary>
        private static readonly string radioImgPath = GetResourcePath() + "component/c_radiobutton/";
        private static readonly string radioTextStyle = "R_BLACKTEXT_TITLE2";
        /// <summary>
        /// The frame counts set the array lengths; with 20 frames the file names run from _00 to
        /// _19.
        /// </summary>
        private static readonly int checkInFrameCount = 20;
        private static readonly int checkOutFrameCount = 20;
        private static readonly int spacing = 12;

        public static RadioButtonStyle Instance {
            get
            {
                if (instance == null)
                    instance = new RadioButtonStyle();
                return instance;
            }
        }

        /// <summary>
        /// Exposes the label's text style name so other code can use the same font.
        /// </summary>
        public static string RadioTextStyle
        {
            get
            {
                return radioTextStyle;
            }
        }

        private RadioButtonStyle()
        {
        }

        public override Tizen.TV.NUI.Control.Attributes GetAttr(string style, Tizen.NUI.Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            RadioButton.Attributes attrs = new RadioButton.Attributes();
            // One Size instance is assigned to the box and to all four check images.
            Tizen.NUI.Size size = new Tizen.NUI.Size(38.0f, 38.0f);
            attrs.BoxSize = size;
            attrs.CheckImageAttributes = new ImageAttributes();
            attrs.CheckImageAttributes.ResourceURL = radioImgPath + "c_radiobutton_white_check.png";
            attrs.CheckImageAttributes.Size = size;
            attrs.UnCheckImageAttributes = new ImageAttributes();
            attrs.UnCheckImageAttributes.ResourceURL = radioImgPath + "c_radiobutton_white_uncheck.png";
            attrs.UnCheckImageAttributes.Size = size;
            attrs.DisabledCheckImageAttributes = new ImageAttributes();
            attrs.DisabledCheckImageAttributes.ResourceURL = radioImgPath + "c_radiobutton_white_disable_check.png";
            attrs.DisabledCheckImageAttributes.Size = size;
            attrs.DisabledUnCheckImageAttributes = new ImageAttributes();
            attrs.DisabledUnCheckImageAttributes.ResourceURL = radioImgPath + "c_radiobutton_white_disable_uncheck.png";
            attrs.DisabledUnCheckImageAttributes.Size = size;
            attrs.CheckInImageArray = new string[checkInFrameCount];
            for (int i = 0; i < checkInFrameCount; i++)
            {
                // {0:D2} pads the index to two digits, so frame 5 reads
                // c_radiobutton_white_check_05.png.
                attrs.CheckInImageArray[i] = radioImgPath + "check/c_radiobutton_white_check_" + string.Format("{0:D2}", i) + ".png";
            }
            attrs.CheckOutImageArray = new string[checkOutFrameCount];
            for (int i = 0; i < checkOutFrameCount; i++)
            {
                attrs.CheckOutImageArray[i] = radioImgPath + "uncheck/c_radiobutton_white_uncheck_" + string.Format("{0:D2}", i) + ".png";
            }


            switch (style)
            {
                // Needs nothing beyond the shared box and images set above.
                case "C_RadioButton_White":
                    {
                        Log.Info(NUIApplication.Tag, "Set C_Checkbox_White");
                        
                        break;
                    }
                case "C_RadioButton_WhiteText":
                    {
                        Log.Info(NUIApplication.Tag, "Set C_Checkbox_WhiteText");
                        // Slots 0 and 2 get the transparent normal background and slots 1 and 3
                        // the focus highlight. Only slots 1 and 3 get a split-size entry of 7, 7,
                        // 12, 12; entries 0 and 2 stay null, as a new jagged array starts that
                        // way.
                        attrs.BackgroundImageAttributes = new ImageAttributes[4];
                        attrs.BackgroundImageSpritSize = new float[4][];
                        attrs.BackgroundImageAttributes[0] = new ImageAttributes();
                        attrs.BackgroundImageAttributes[0].ResourceURL = Style.GetResourcePath() + "component/c_textitem/c_textitem_normal_transparentbg.9.png";
                        attrs.BackgroundImageAttributes[2] = new ImageAttributes();
                        attrs.BackgroundImageAttributes[2].ResourceURL = Style.GetResourcePath() + "component/c_textitem/c_textitem_normal_transparentbg.9.png";

                        attrs.BackgroundImageAttributes[1] = new ImageAttributes();
                        attrs.BackgroundImageAttributes[1].ResourceURL = Style.GetResourcePath() + "highlight/r_highlight_bg_focus.9.png";
                        attrs.BackgroundImageSpritSize[1] = new float[] { 7, 7, 12, 12 };
                        attrs.BackgroundImageAttributes[3] = new ImageAttributes();
                        attrs.BackgroundImageAttributes[3].ResourceURL = Style.GetResourcePath() + "highlight/r_highlight_bg_focus.9.png";
                        attrs.BackgroundImageSpritSize[3] = new float[] { 7, 7, 12, 12 };

                        // On focus-in the elastic scale runs for 1100 and the opacity for 334. On
                        // focus-out the scale runs for 850 and the opacity for 334, and
                        // FocusOutOpacityDuration repeats that 334.
                        attrs.FocusInScaleAnimationAttributes = AnimationStyle.GetAttribute("Elastic");

                        attrs.FocusInScaleAnimationAttributes.Duration = (1000 + 100);

                        attrs.FocusInOpacityAnimationAttributes = AnimationStyle.GetAttribute("Basic");
                        attrs.FocusInOpacityAnimationAttributes.Duration = (0 + 334);
                        attrs.FocusOutScaleAnimationAttributes = AnimationStyle.GetAttribute("Out");
                        attrs.FocusOutScaleAnimationAttributes.Duration = (500 + 350);
                        attrs.FocusOutOpacityAnimationAttributes = AnimationStyle.GetAttribute("Basic");
                        attrs.FocusOutOpacityAnimationAttributes.Duration = 334;
                        attrs.FocusOutOpacityDuration = 334;
                        // Focus scales the button by 1.08 on all three axes.
                        attrs.ScaleFactor = new Tizen.NUI.Size(1.08f, 1.08f, 1.08f);
                        attrs.ClickAnimationAttributes = AnimationStyle.GetAttribute("Basic");
                        // The click duration of 584 equals the scale-down 167 plus the scale-up
                        // 417 set below, so the total matches its two parts.
                        attrs.ClickAnimationAttributes.Duration = (167 + 417);

                        attrs.ClickScaleDownDuration = 167;
                        attrs.ClickScaleUpDuration = 417;

                        attrs.TextAttributes = new TextAttributes[4];                       
                        // Fonts are fetched with enlarge and high contrast both false, whatever
                        // flags the caller passed. The slot order follows the backgrounds: Normal,
                        // Focused, Disable, DisableFocused.
                        attrs.TextAttributes[0] = FontStyle.GetAttribute(radioTextStyle, "Normal", false, false);                        
                        attrs.TextAttributes[1] = FontStyle.GetAttribute(radioTextStyle, "Focused", false, false);
                        attrs.TextAttributes[2] = FontStyle.GetAttribute(radioTextStyle, "Disable", false, false);
                        attrs.TextAttributes[3] = FontStyle.GetAttribute(radioTextStyle, "DisableFocused", false, false);

                        // Padding is set to 12, 20, 0 and 0 by index, and spacing comes from the
                        // static value of 12.
                        attrs.Padding[0] = 12;
                        attrs.Padding[1] = 20;
                        attrs.Padding[2] = 0;
                        attrs.Padding[3] = 0;
                        attrs.Spacing = spacing;

                        break;
                    }
                default:
                    {
                        return null;
                    }
            }
            return attrs;
        }
    }
}
