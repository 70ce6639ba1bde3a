/*
 * Builds the layout and resource attributes for an ImageItem from a style name and an item size.
 * GetAttr is reached through the shared Instance. It first fills settings common to every
 * ImageItem style: margins, nine-patch borders, the dim animation, the loading view and the
 * information icon slots. A switch on the style name then adds the backgrounds and the image,
 * text, sub image and progress bar geometry of one of seven variants. All geometry is measured
 * inside an image area that is the item size minus 4 on each axis, so a resized item needs a fresh
 * call. An unrecognised style name yields null.
 */
using System.Collections.Generic;
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    internal class ImageItemStyle : Style
    {

        private static Dictionary<string, int> bg;
        private static ImageItemStyle instance = null;

        /// <summary>
        /// The private constructor keeps other code from creating instances, so every caller gets
        /// the one object handed out by Instance.
        /// </summary>
        private ImageItemStyle()
        {
        }

        /// <summary>
        /// Creates the instance on the first read and returns that same object on every later read.
        /// </summary>
        public static ImageItemStyle Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ImageItemStyle();
                }
                return instance;
            }
        }

        /// <summary>
        /// Each call builds a new ImageItem.Attributes, so one item's result is a separate object
        /// from another's. Only the style names matched in the switch produce a non-null result.
        /// </summary>
        public override Control.Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            ImageItem.Attributes attr = new ImageItem.Attributes();
            float newWidth = newSize.Width;
            float newHeight = newSize.Height;
            // The image area is 4 smaller than the item on each axis, matching the 2 rootMargin on
            // every side set below. Example: a 400x300 item gives a 396x296 area, and every offset
            // in the switch is measured inside that area.
            Size imageSize = new Size((float)(newWidth - 4), (float)(newHeight - 4));
            // Logs the style name and size of every request at fatal level.
            Tizen.Log.Fatal("TV.NUI", "GetAttr(), style = " + style + ", newWidth = " + newWidth + ", newHeight = " + newHeight);

            attr.rootMargin = new Vector4(2, 2, 2, 2);

            // Index 0 pairs with URLArray[0] and index 1 with URLArray[1], which each case sets.
            // The first nine-patch gets no border and the second gets (5, 10, 5, 10).
            attr.BGImageAttrs.borderArray[0] = new Vector4(0, 0, 0, 0);
            attr.BGImageAttrs.borderArray[1] = new Vector4(5, 10, 5, 10);

            // Dimming lowers opacity to 0.4 and undimming restores it to 1.0, each with a duration
            // of 333.
            attr.AnimationAttrs.DimInDuration = 333;
            attr.AnimationAttrs.DimInOpacity = 0.4f;
            attr.AnimationAttrs.DimOutDuration = 333;
            attr.AnimationAttrs.DimOutOpacity = 1.0f;

            attr.LoadingViewAttrs.BackgroundColor = new Color(0.0f, 0.0f, 0.0f, 0.5f);
            attr.LoadingViewAttrs.Size = new Size(90, 90);
            // The loading view reuses the white medium Loading and ProgressCircle styles through
            // GetAttribute, then turns on the circle's state text.
            attr.LoadingViewAttrs.LoadingAttrs = GetAttribute("C_Loading_WhiteMedium") as Loading.Attributes;
            attr.LoadingViewAttrs.ProgressCircleAttrs = GetAttribute("C_ProgressCircle_WhiteMedium") as ProgressCircle.Attributes;
            attr.LoadingViewAttrs.ProgressCircleAttrs.StateTextEnable = true;

            // Gives one 38 square slot to each information icon kind, placed right to left from
            // the area's right edge, 42 apart and 4 from the top. Example: in a 396 wide area,
            // slot 0 is at x 354 and ends 4 before the edge, and slot 1 is at x 312 and ends 4
            // before slot 0.
            for(int i=0;i<(int)ImageItem.InfoIconDefine.MAX;i++)
            {
                attr.InformationIconAttrs.IconAttributesArray[i].Size = new Size(38, 38);
                attr.InformationIconAttrs.IconAttributesArray[i].Position = new Position(imageSize.Width - 42*(i+1), 4);
            }

            // Each case sets typeState, which marks the variant, and returns at once. The common
            // settings above are already in attr.
            switch (style)
            {
                /*
                 * ImageItem with WhiteSingleline01
                 */
                case "C_ImageItem_WhiteSingleline01":
                    // Singleline01 keeps all but the bottom 60 of the area for the image, leaving
                    // one 40 high text row that starts 10 below the image. Example: a 296 high
                    // area gives a 236 high image and text at y 246.
                    attr.typeState = ImageItem.TypeState.WhiteSingleline01;
                    attr.mainTextStyle = "R_BLACKTEXT_CALLOUT1";

                    attr.BGImageAttrs.URLArray[0] = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_normal_singleline_9patch.9.png";
                    attr.BGImageAttrs.URLArray[1] = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_focus_singleline_9patch.9.png";

                    attr.MainImageAttrs.Size = new Size(imageSize.Width, imageSize.Height - 60);
                    attr.MainImageAttrs.Position = new Position(0, 0);

                    // The 38 square sub image sits at x 20, one below the top of the text row.
                    attr.SubImageAttrs.Size = new Size(38, 38);
                    attr.SubImageAttrs.Position = new Position(20, imageSize.Height - 60 + 11);

                    attr.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attr.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // The text has two layouts. Index 0 spans the row with 20 margins. Index 1
                    // starts at x 68 (20 margin, 38 sub image and a 10 gap) and is 48 narrower:
                    // 308 instead of 356 in a 396 wide area.
                    attr.MainTextAttrs.size[0] = new Size(imageSize.Width - 40, 40);
                    attr.MainTextAttrs.size[1] = new Size(imageSize.Width - 40 - 38 - 10, 40);
                    attr.MainTextAttrs.position[0] = new Position(20, imageSize.Height - 60 + 10);
                    attr.MainTextAttrs.position[1] = new Position(68, imageSize.Height - 60 + 10);

                    return attr;

                /*
                 * ImageItem with WhiteSingleline02
                 */
                case "C_ImageItem_WhiteSingleline02":
                    // Singleline02 is an inline variant. The image fills the whole area, a dim
                    // overlay of the same size covers it, and the text and progress bar are drawn
                    // over both near the bottom.
                    attr.typeState = ImageItem.TypeState.WhiteSingleline02;
                    attr.mainTextStyle = "R_WHITETEXT_CALLOUT2";

                    attr.BGImageAttrs.URLArray[0] = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_normal_inline_9patch.9.png";
                    attr.BGImageAttrs.URLArray[1] = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_focus_inline_9patch.9.png";

                    attr.MainImageAttrs.Size = new Size(imageSize.Width, imageSize.Height);
                    attr.MainImageAttrs.Position = new Position(0, 0);

                    attr.InlineBGImageAttrs.Size = new Size(imageSize.Width, imageSize.Height);
                    attr.InlineBGImageAttrs.Position = new Position(0, 0);
                    attr.InlineBGImageAttrs.URL = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_normal_inline_dim.9.png";
                    
                    // MainTextAttrs is replaced with a fresh TextAttributes. It is then set
                    // through the single Size and Position instead of the two-layout arrays.
                    attr.MainTextAttrs = new ImageItem.TextAttributes();

                    attr.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Center;
                    attr.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    attr.MainTextAttrs.BackgroundColor = new Color(0.0f, 0.3f, 0.0f, 0.3f);
                    attr.MainTextAttrs.Size = new Size(imageSize.Width - 40, 40);
                    // The text sits 52 above the area bottom (40 text, then 7, the 3 bar and 2).
                    // In a 296 high area it spans y 244 to 284, which is where the progress bar
                    // starts.
                    attr.MainTextAttrs.Position = new Position(20, imageSize.Height - 40 - 7 - 3 - 2);

                    attr.ProgressBarViewAttrs = new ImageItem.ProgressBarViewAttributes();
                    // The progress bar style is requested at the area width minus 24. Its view is
                    // 40 narrower than the area and sits 20 in from the left and 12 above the
                    // bottom.
                    attr.ProgressBarViewAttrs.ProgressBarAttrs = GetAttribute("C_ProgressBar_White", new Size(imageSize.Width - 24, 3)) as ProgressBar.Attributes;
                    attr.ProgressBarViewAttrs.Size = new Size(imageSize.Width - 40, 3);
                    attr.ProgressBarViewAttrs.Position = new Position(20, imageSize.Height - 7 - 3 - 2);

                    return attr;

                /*
                * ImageItem with WhiteMultiline01
                */
                case "C_ImageItem_WhiteMultiline01":
                    // Multiline01 leaves an 84 high strip under the image for a 44 high main text
                    // line and a 28 high caption line, both starting 6 into the strip. Example: in
                    // a 296 high area the image is 212 high, the main text is at y 218 and the
                    // caption at y 262.
                    attr.typeState = ImageItem.TypeState.WhiteMultiline01;
                    attr.mainTextStyle = "R_BLACKTEXT_CALLOUT1";
                    attr.subText1Style = "R_BLACKTEXT_CAPTION";

                    attr.BGImageAttrs.URLArray[0] = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_normal_multline_9patch.9.png";
                    attr.BGImageAttrs.URLArray[1] = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_focus_multline_9patch.9.png";

                    attr.MainImageAttrs.Size = new Size(imageSize.Width, imageSize.Height - 84);
                    attr.MainImageAttrs.Position = new Position(0, 0);

                    attr.MainTextAttrs = new ImageItem.TextAttributes();

                    attr.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attr.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    attr.MainTextAttrs.size[0] = new Size(imageSize.Width - 40, 44);
                    // The index 1 layouts start at x 80, right of the 68 square sub image at x 6
                    // plus a 6 gap, and are 90 narrower than the area.
                    attr.MainTextAttrs.size[1] = new Size(imageSize.Width - 6 - 68 - 6 - 10, 44);
                    attr.MainTextAttrs.position[0] = new Position(20, imageSize.Height - 84 + 6);
                    attr.MainTextAttrs.position[1] = new Position(80, imageSize.Height - 84 + 6);

                    attr.SubText1Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attr.SubText1Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    attr.SubText1Attrs.size[0] = new Size(imageSize.Width - 40, 28);
                    attr.SubText1Attrs.size[1] = new Size(imageSize.Width - 6 - 68 - 6 - 10, 28);
                    attr.SubText1Attrs.position[0] = new Position(20, imageSize.Height - 84 + 6 + 44);
                    attr.SubText1Attrs.position[1] = new Position(80, imageSize.Height - 84 + 6 + 44);

                    // The sub image starts 2 below the top of the text strip, beside both text
                    // lines.
                    attr.SubImageAttrs.Size = new Size(68, 68);
                    attr.SubImageAttrs.Position = new Position(6, imageSize.Height - 84 + 8);

                    attr.ProgressBarViewAttrs = new ImageItem.ProgressBarViewAttributes();
                    attr.ProgressBarViewAttrs.ProgressBarAttrs = GetAttribute("C_ProgressBar_White", new Size(imageSize.Width - 24, 3)) as ProgressBar.Attributes;
                    attr.ProgressBarViewAttrs.Size = new Size(imageSize.Width - 24, 3);
                    // The bar lies 7 above the strip (a 4 gap plus its 3 height), just inside the
                    // bottom of the image, and 12 in from each side. That is y 205 in a 296 high
                    // area.
                    attr.ProgressBarViewAttrs.Position = new Position(12, imageSize.Height - 84 - 4 - 3);

                    return attr;

                /*
                 * ImageItem with WhiteMultiline02
                 */
                case "C_ImageItem_WhiteMultiline02":

                    // Multiline02 uses the same strip as Multiline01 but has no sub image. The
                    // caption line is split into two equal halves with a 10 gap.
                    attr.typeState = ImageItem.TypeState.WhiteMultiline02;
                    attr.mainTextStyle = "R_BLACKTEXT_CALLOUT1";
                    attr.subText1Style = "R_BLACKTEXT_CAPTION";
                    attr.subText2Style = "R_BLACKTEXT_CAPTION";

                    attr.BGImageAttrs.URLArray[0] = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_normal_multline_9patch.9.png";
                    attr.BGImageAttrs.URLArray[1] = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_focus_multline_9patch.9.png";

                    attr.MainImageAttrs.Size = new Size(imageSize.Width, imageSize.Height - 84);
                    attr.MainImageAttrs.Position = new Position(0, 0);

                    attr.MainTextAttrs = new ImageItem.TextAttributes();
                    attr.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attr.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    attr.MainTextAttrs.Size = new Size(imageSize.Width - 40, 44);
                    attr.MainTextAttrs.Position = new Position(20, imageSize.Height - 84 + 6);

                    attr.SubText1Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attr.SubText1Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // Each caption gets half of the width left after the 20 margins and the gap.
                    // Example: a 396 wide area gives 173 each. SubText2 starts at 173 + 30 = 203,
                    // ends at 376 (20 from the right edge) and is end aligned.
                    attr.SubText1Attrs.Size = new Size((imageSize.Width - 40 - 10)/2, 28);
                    attr.SubText1Attrs.Position = new Position(20, imageSize.Height - 84 + 6 + 44);

                    attr.SubText2Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.End;
                    attr.SubText2Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    attr.SubText2Attrs.Size = new Size((imageSize.Width - 40 - 10) / 2, 28);
                    attr.SubText2Attrs.Position = new Position((imageSize.Width - 40 - 10) / 2 + 20 + 10, imageSize.Height - 84 + 6 + 44);


                    attr.ProgressBarViewAttrs = new ImageItem.ProgressBarViewAttributes();
                    attr.ProgressBarViewAttrs.ProgressBarAttrs = GetAttribute("C_ProgressBar_White", new Size(imageSize.Width - 24, 3)) as ProgressBar.Attributes;
                    attr.ProgressBarViewAttrs.Size = new Size(imageSize.Width - 24, 3);
                    attr.ProgressBarViewAttrs.Position = new Position(12, imageSize.Height - 84 - 4 - 3);

                    return attr;

                /*
                 * ImageItem with WhiteMultiline03
                 */

                case "C_ImageItem_WhiteMultiline03":

                    // Multiline03 is like Multiline02 but has a single caption followed by a sub
                    // icon. The two gap values and the icon y are set only for this style.
                    attr.typeState = ImageItem.TypeState.WhiteMultiline03;
                    attr.mainTextStyle = "R_BLACKTEXT_CALLOUT1";
                    attr.subText1Style = "R_BLACKTEXT_CAPTION";
                    attr.gap1ForMultiline03 = 20;
                    attr.gap2ForMultiline03 = 10;

                    attr.BGImageAttrs.URLArray[0] = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_normal_multline_9patch.9.png";
                    attr.BGImageAttrs.URLArray[1] = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_focus_multline_9patch.9.png";

                    attr.MainImageAttrs.Size = new Size(imageSize.Width, imageSize.Height - 84);
                    attr.MainImageAttrs.Position = new Position(0, 0);

                    attr.MainTextAttrs = new ImageItem.TextAttributes();
                    attr.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attr.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    attr.MainTextAttrs.Size = new Size(imageSize.Width - 40, 44);
                    attr.MainTextAttrs.Position = new Position(20, imageSize.Height - 84 + 6);

                    attr.SubText1Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attr.SubText1Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // Only the caption height is given here, not a full size.
                    attr.SubText1Attrs.height = 28;
                    attr.SubText1Attrs.Position = new Position(20, imageSize.Height - 84 + 6 + 44);

                    attr.SubIconAttrs.height = 26;
                    // The icon y is one below the caption top: 263 in a 296 high area. The 26 high
                    // icon therefore fits inside the 28 high caption line.
                    attr.subIconYForMultiline03 = imageSize.Height - 84 + 6 + 44+1;
                    attr.SubIconAttrs.BackgroundColor = new Color(0.0f, 0.5f, 0.0f, 0.5f);

                    attr.ProgressBarViewAttrs = new ImageItem.ProgressBarViewAttributes();
                    attr.ProgressBarViewAttrs.ProgressBarAttrs = GetAttribute("C_ProgressBar_White", new Size(imageSize.Width - 24, 3)) as ProgressBar.Attributes;
                    attr.ProgressBarViewAttrs.Size = new Size(imageSize.Width - 24, 3);
                    attr.ProgressBarViewAttrs.Position = new Position(12, imageSize.Height - 84 - 4 - 3);

                    return attr;

                /*
                 * ImageItem with WhiteMultiline04
                 */

                case "C_ImageItem_WhiteMultiline04":

                    // Multiline04 is an inline variant with two centred 40 high lines over the
                    // dimmed image, starting 82 and 42 above the bottom. Example: in a 296 high
                    // area they start at y 214 and y 254, and the second ends 2 above the bottom.
                    attr.typeState = ImageItem.TypeState.WhiteMultiline04;
                    attr.mainTextStyle = "R_WHITETEXT_CALLOUT2";
                    attr.subText1Style = "R_WHITETEXT_CAPTION";

                    attr.BGImageAttrs.URLArray[0] = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_normal_inline_9patch.9.png";
                    attr.BGImageAttrs.URLArray[1] = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_focus_inline_9patch.9.png";

                    attr.MainImageAttrs.Size = new Size(imageSize.Width, imageSize.Height);
                    attr.MainImageAttrs.Position = new Position(0, 0);

                    attr.InlineBGImageAttrs.Size = new Size(imageSize.Width, imageSize.Height);
                    attr.InlineBGImageAttrs.Position = new Position(0, 0);
                    attr.InlineBGImageAttrs.URL = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_normal_inline_dim.9.png";

                    attr.MainTextAttrs = new ImageItem.TextAttributes();
                    attr.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Center;
                    attr.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    attr.MainTextAttrs.Size = new Size(imageSize.Width - 40, 40);
                    attr.MainTextAttrs.Position = new Position(20, imageSize.Height - 82);

                    attr.SubText1Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Center;
                    attr.SubText1Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    attr.SubText1Attrs.Size = new Size(imageSize.Width - 40, 40);
                    attr.SubText1Attrs.Position = new Position(20, imageSize.Height - 42);

                    attr.ProgressBarViewAttrs.ProgressBarAttrs = GetAttribute("C_ProgressBar_White", new Size(imageSize.Width - 24, 3)) as ProgressBar.Attributes;
                    attr.ProgressBarViewAttrs.Size = new Size(imageSize.Width - 40, 3);
                    // The bar starts 8 above the area bottom and is inset 20 from each side.
                    attr.ProgressBarViewAttrs.Position = new Position(20, imageSize.Height - 8);

                    return attr;

                /*
                 * ImageItem with WhiteMultiline05
                 */

                case "C_ImageItem_WhiteMultiline05":

                    // Multiline05 is an inline variant that combines the Multiline04 text rows
                    // with a 68 square sub image at x 20 and two split captions.
                    attr.typeState = ImageItem.TypeState.WhiteMultiline05;
                    attr.mainTextStyle = "R_WHITETEXT_CALLOUT2";
                    attr.subText1Style = "R_WHITETEXT_CAPTION";
                    attr.subText2Style = "R_WHITETEXT_CAPTION";

                    attr.BGImageAttrs.URLArray[0] = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_normal_inline_9patch.9.png";
                    attr.BGImageAttrs.URLArray[1] = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_focus_inline_9patch.9.png";

                    attr.MainImageAttrs.Size = new Size(imageSize.Width, imageSize.Height);
                    attr.MainImageAttrs.Position = new Position(0, 0);

                    attr.InlineBGImageAttrs.Size = new Size(imageSize.Width, imageSize.Height);
                    attr.InlineBGImageAttrs.Position = new Position(0, 0);
                    attr.InlineBGImageAttrs.URL = GetResourcePath() + "component/c_imageitem/c_imageitem_white_bg_normal_inline_dim.9.png";

                    attr.SubImageAttrs.Size = new Size(68, 68);
                    attr.SubImageAttrs.Position = new Position(20, imageSize.Height - 82 + 1);

                    attr.MainTextAttrs = new ImageItem.TextAttributes();
                    attr.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attr.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // The index 1 layouts start at x 94 (20 margin, 68 sub image and a 6 gap) and
                    // lose 74 of width.
                    attr.MainTextAttrs.size[0] = new Size(imageSize.Width - 40, 40);
                    attr.MainTextAttrs.size[1] = new Size(imageSize.Width - 40 - 6 - 68, 40);
                    attr.MainTextAttrs.position[0] = new Position(20, imageSize.Height - 82);
                    attr.MainTextAttrs.position[1] = new Position(94, imageSize.Height - 82);

                    attr.SubText1Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attr.SubText1Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // The captions split their row in halves. In the index 1 layout for a 396 wide
                    // area, each half is (396 - 124) / 2 = 136. SubText1 starts at x 94, and
                    // SubText2 starts at 104 + 136 = 240 and ends at 376.
                    attr.SubText1Attrs.size[0] = new Size((imageSize.Width - 40 - 10) / 2, 32);
                    attr.SubText1Attrs.size[1] = new Size((imageSize.Width - 40 - 68 - 6 - 10) / 2, 32);
                    attr.SubText1Attrs.position[0] = new Position(20, imageSize.Height - 42);
                    attr.SubText1Attrs.position[1] = new Position(94, imageSize.Height - 42);

                    attr.SubText2Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.End;
                    attr.SubText2Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    attr.SubText2Attrs.size[0] = new Size((imageSize.Width - 40 - 10) / 2, 32);
                    attr.SubText2Attrs.size[1] = new Size((imageSize.Width - 40 - 68 - 6 - 10) / 2, 32);
                    // Without the sub image, SubText2 starts after the 20 margin, one half width
                    // and the 10 gap, which is 30 plus a half.
                    attr.SubText2Attrs.position[0] = new Position(30 + (imageSize.Width - 40 - 10) / 2, imageSize.Height - 42);
                    attr.SubText2Attrs.position[1] = new Position(104 + (imageSize.Width - 40 - 68 - 6 - 10) / 2, imageSize.Height - 42);

                    attr.ProgressBarViewAttrs.ProgressBarAttrs = GetAttribute("C_ProgressBar_White", new Size(imageSize.Width - 24, 3)) as ProgressBar.Attributes;
                    attr.ProgressBarViewAttrs.Size = new Size(imageSize.Width - 40, 3);
                    attr.ProgressBarViewAttrs.Position = new Position(20, imageSize.Height - 5 - 3);

                    return attr;
                // An unrecognised style name falls through to return null, and the attributes
                // built above are dropped.
                default:
                    break;
            }
            return null;

        }
    }
}
