/*
 * Turns a text item style name and a target size into a filled-in TextItem.Attributes object
 * describing background images, a divider line, icons, text fields, embedded controls and focus
 * and selection animation values. Callers reach the one shared instance through Instance and call
 * GetAttr for each item. GetAttr first writes values common to every style, then a switch on the
 * exact style name adds the per-style layout, computing positions from the given width and height
 * and pulling font details from FontStyle. Every call builds a new attributes object, and an
 * unrecognised name yields null instead.
 */
using System.Collections.Generic;

using Tizen.NUI;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// Style subclass holding no per-call state; all layout values are recomputed inside GetAttr
    /// from its arguments, so one instance can serve every text item.
    /// </summary>
    internal class TextItemStyle : Style
    {
        /// <summary>
        /// Lazily creates the single instance on first access and hands the same object back
        /// afterwards; together with the private constructor this is the only way to obtain one.
        /// </summary>
        public static TextItemStyle Instance
        {
            get
            {
                // The null test means creation happens once, on the first read of Instance; later
                // reads skip straight to the return.
                if (instance == null)
                {
                    instance = new TextItemStyle();
                }

                return instance;
            }
        }

        /// <summary>
        /// Private so outside code cannot create extra copies and must go through Instance.
        /// </summary>
        private TextItemStyle(){}

        /// <summary>
        /// Style lookup is an exact, case-sensitive string match in the switch below;
        /// enlargeEnabled and highContrastEnabled play no part in the values produced here. The
        /// returned object is typed as the base Control.Attributes but is always a
        /// TextItem.Attributes, or null when the style name matches no case.
        /// </summary>
        public override Control.Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            // A fresh attributes object per call, so values tuned for one item size never leak
            // into the next item that asks for the same style.
            TextItem.Attributes attrs = new TextItem.Attributes();
            // Logs every request, including names that end up returning null, which helps trace
            // which style strings callers actually pass.
            Tizen.Log.Info("TV.NUI", "GetAttr(), style = " + style);

            // Width and height drive every horizontal and vertical position below; everything is
            // laid out in the item's own coordinates with the origin at the top-left corner.
            float width = newSize.Width;
            float height = newSize.Height;

            // Background border and image arrays are paired by index: slot 0 uses no border with
            // the normal image, slot 1 uses a 7,12,7,12 border with the nine-patch highlight
            // image, so changing one slot's image may need its border changed too.
            attrs.BGImageAttrs.border[0] = new Vector4(0, 0, 0, 0);
            attrs.BGImageAttrs.border[1] = new Vector4(7, 12, 7, 12);

            // Every resource path is built by appending a relative path to GetResourcePath(), so
            // all images here move together if that base path changes.
            attrs.BGImageAttrs.URLArray[0] = GetResourcePath() + "component/c_textitem/c_textitem_normal_transparentbg.png";
            attrs.BGImageAttrs.URLArray[1] = GetResourcePath() + "highlight/r_highlight_bg_focus.9.png";

            // The divider line spans the full item width at 2 pixels high, regardless of style;
            // the switch never overrides it.
            attrs.ListLineImageAttrs.ResourceURL = GetResourcePath() + "component/c_textitem/c_textitem_white_single_line.png";
            // Example: for a 600 by 80 item the line is 600 by 2.
            attrs.ListLineImageAttrs.Size = new Size(width, 2, 0);

            // Focus and dim animation values are identical for all styles and are set before the
            // switch so each branch only has to add its selection animation; the values are plain
            // numbers here and their units depend on how TextItem plays them.
            attrs.AnimationAttrs.FocusedInScaleDuration = 600;
            attrs.AnimationAttrs.FocusedInOpacityDuration = 334;
            attrs.AnimationAttrs.FocusedOutScaleDuration = 850;
            attrs.AnimationAttrs.FocusedOutOpacityDuration = 334;
            attrs.AnimationAttrs.FocusInScale = 1.08f;
            attrs.AnimationAttrs.FocusOutScale = 1.00f;
            attrs.AnimationAttrs.FocusInOpacity = 1.00f;
            attrs.AnimationAttrs.FocusOutOpacity = 0.0f;
            attrs.AnimationAttrs.DimOpacityDuration = 333;
            attrs.AnimationAttrs.DimInOpacity = 0.4f;
            attrs.AnimationAttrs.DimOutOpacity = 1.0f;

            // Each case fills only the fields that style needs; fields a case skips keep whatever
            // the new Attributes object starts with. The default branch returns null before the
            // shared values above are ever handed out.
            switch (style)
            {
                // Single-line layout with a main icon slot, main text, a check icon at the right
                // edge and up to four information icons.
                case "C_TextItem_WhiteSingleline01":
                {
                    // typeState records which layout was chosen, so TextItem can tell styles apart
                    // from the attributes alone.
                    attrs.typeState = TextItem.TypeState.WhiteSingleline01;
                    // The gaps here are numbers for TextItem to use at run time; the sizes and
                    // positions computed below already bake in the same 20 outer margin and 10
                    // spacing directly.
                    attrs.parentGap = 20;
                    attrs.siblingGap = 10;
                    attrs.informationGap = 2;
                    attrs.mainTextStyle = "R_BLACKTEXT_TITLE2";

                    // Selection plays in two stages: a first stage and a second stage with scale
                    // going from 1.00 to 1.08 and opacity moving between 1.00 and 0.00.
                    attrs.AnimationAttrs.SelectedDurationFirst = 167;
                    attrs.AnimationAttrs.SelectedDurationSecond = 417;
                    attrs.AnimationAttrs.SelectedScaleFirst = 1.00f;
                    attrs.AnimationAttrs.SelectedScaleSecond = 1.08f;
                    attrs.AnimationAttrs.SelectedInOpacity = 1.00f;
                    attrs.AnimationAttrs.SelectedOutOpacity = 0.00f;
                    // Only this style and WhiteSingleline03 set a horizontal selection offset; the
                    // other cases leave both offset fields unassigned.
                    attrs.AnimationAttrs.SelectedInOffsetX = -28;
                    attrs.AnimationAttrs.SelectedOutOffsetX = 0;

                    // The main icon sits at the 20 left margin and is centred vertically: for
                    // height 80, y = (80 - 38) / 2 = 21.
                    attrs.MainIconAttrs.Size = new Size(38, 38, 0);
                    // Vertical centring uses (height - elementHeight) / 2 throughout; if height is
                    // smaller than the element the result goes negative and the element overhangs
                    // the top.
                    attrs.MainIconAttrs.Position = new Position(20, (height - 38) / 2, 0);
                    attrs.MainIconAttrs.ResourceURL = "";

                    TextAttributes textAttrisbutes = new TextAttributes();

                    // FontStyle supplies family, size, colour and shadow for the named text style
                    // in its "Normal" state with both flags false; only those five properties are
                    // copied, and alignment, size and position are set locally afterwards.
                    textAttrisbutes = FontStyle.GetAttribute(attrs.mainTextStyle, "Normal", false, false);
                    attrs.MainTextAttrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.MainTextAttrs.PointSize = textAttrisbutes.PointSize;
                    attrs.MainTextAttrs.TextColor = textAttrisbutes.TextColor;
                    attrs.MainTextAttrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.MainTextAttrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    // Alignment is forced here instead of taken from FontStyle so text always
                    // starts at the left and is vertically centred in its box.
                    attrs.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // Text width leaves room for both 20 margins, the 26 check icon and a 10 gap:
                    // for width 600 the box is 600 - 40 - 26 - 10 = 524 wide, 48 high.
                    attrs.MainTextAttrs.Size = new Size(width - 40 - 26 - 10, 48, 0);
                    // The text starts at x = 20, the same place as the main icon, so the two
                    // overlap; any shift of text when an icon is shown is left to TextItem.
                    attrs.MainTextAttrs.Position = new Position(20, (height - 48) / 2, 0);
                    // Text content is cleared; the style only describes appearance, and the caller
                    // supplies the actual string.
                    attrs.MainTextAttrs.Text = null;

                    // The check icon is 26 square and pinned to the right margin: for width 600
                    // and height 80 its position is (554, 27).
                    attrs.CheckIconAttrs.Size = new Size(26, 26, 0);
                    attrs.CheckIconAttrs.Position = new Position(width - 20 - 26, (height - 26) / 2, 0);
                    attrs.CheckIconAttrs.ResourceURL = GetResourcePath() + "icon/r_icon_xs/r_icon_xs_check.png";

                    // Four information icon slots are laid out right to left; their images are
                    // cleared so none show until a caller assigns one.
                    for ( int i=0; i<4; i++ )
                    {
                        attrs.InformationIconAttrs.IconAttributesArray[i].Size = new Size(26, 26, 0);
                        // Each slot steps 28 pixels left of the previous one (26 icon plus 2
                        // spacing): for width 600, x is 554, 526, 498, 470 for i = 0 to 3. Slot 0
                        // shares its x with the check icon, so the two occupy the same spot.
                        attrs.InformationIconAttrs.IconAttributesArray[i].Position = new Position(width - 20 - 26 * (i + 1) - 2 * i, (height - 26) / 2, 0);
                        // A null image means the slot shows nothing by default.
                        attrs.InformationIconAttrs.IconAttributesArray[i].ResourceURL = null;
                    }
                }
                    break;
                // Same single-line arrangement as WhiteSingleline01 but with a 39 main icon, no
                // selection offset and a wider text box.
                case "C_TextItem_WhiteSingleline02":
                {
                    attrs.typeState = TextItem.TypeState.WhiteSingleline02;
                    attrs.parentGap = 20;
                    attrs.siblingGap = 10;
                    attrs.informationGap = 2;
                    attrs.mainTextStyle = "R_BLACKTEXT_TITLE2";

                    attrs.AnimationAttrs.SelectedDurationFirst = 167;
                    attrs.AnimationAttrs.SelectedDurationSecond = 417;
                    attrs.AnimationAttrs.SelectedScaleFirst = 1.00f;
                    attrs.AnimationAttrs.SelectedScaleSecond = 1.08f;
                    attrs.AnimationAttrs.SelectedInOpacity = 1.00f;
                    attrs.AnimationAttrs.SelectedOutOpacity = 0.00f;

                    // For height 80 the 39 icon lands at y = (80 - 39) / 2 = 20.5; positions are
                    // floats, so half pixels are kept as computed.
                    attrs.MainIconAttrs.Size = new Size(39, 39, 0);
                    attrs.MainIconAttrs.Position = new Position(20, (height - 39) / 2, 0);
                    attrs.MainIconAttrs.ResourceURL = "";

                    TextAttributes textAttrisbutes = new TextAttributes();

                    textAttrisbutes = FontStyle.GetAttribute(attrs.mainTextStyle, "Normal", false, false);
                    attrs.MainTextAttrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.MainTextAttrs.PointSize = textAttrisbutes.PointSize;
                    attrs.MainTextAttrs.TextColor = textAttrisbutes.TextColor;
                    attrs.MainTextAttrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.MainTextAttrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // Only the two 20 margins are removed here, so for width 600 the text box is
                    // 560 wide and reaches the right margin.
                    attrs.MainTextAttrs.Size = new Size(width - 40, 48, 0);
                    attrs.MainTextAttrs.Position = new Position(20, (height - 48) / 2, 0);
                    attrs.MainTextAttrs.Text = null;

                    // Only size and image are given to the check icon in this style; its position
                    // is not assigned in this branch.
                    attrs.CheckIconAttrs.Size = new Size(26, 26, 0);
                    attrs.CheckIconAttrs.ResourceURL = GetResourcePath() + "icon/r_icon_xs/r_icon_xs_check.png";

                    for ( int i=0; i<4; i++ )
                    {
                        attrs.InformationIconAttrs.IconAttributesArray[i].Size = new Size(26, 26, 0);
                        attrs.InformationIconAttrs.IconAttributesArray[i].Position = new Position(width - 20 - 26 * (i + 1) - 2 * i, (height - 26) / 2, 0);
                        attrs.InformationIconAttrs.IconAttributesArray[i].ResourceURL = null;
                    }
                }
                    break;
                // Single-line layout with main text plus one sub text, sharing the row according
                // to textAreaRatio and mainSubTextGap.
                case "C_TextItem_WhiteSingleline03":
                {
                    attrs.typeState = TextItem.TypeState.WhiteSingleline03;
                    attrs.parentGap = 20;
                    attrs.siblingGap = 10;
                    attrs.informationGap = 2;
                    attrs.mainTextStyle = "R_BLACKTEXT_TITLE2";
                    // The sub text draws its font details from a different named style than the
                    // main text.
                    attrs.subText1Style = "R_BLACKTEXT_BODY1";
                    // textAreaRatio and mainSubTextGap are stored for TextItem; the boxes below
                    // are not split by the ratio here.
                    attrs.textAreaRatio = 0.30f;
                    attrs.mainSubTextGap = 20;

                    attrs.AnimationAttrs.SelectedDurationFirst = 167;
                    attrs.AnimationAttrs.SelectedDurationSecond = 417;
                    attrs.AnimationAttrs.SelectedScaleFirst = 1.00f;
                    attrs.AnimationAttrs.SelectedScaleSecond = 1.08f;
                    attrs.AnimationAttrs.SelectedInOpacity = 1.00f;
                    attrs.AnimationAttrs.SelectedOutOpacity = 0.00f;
                    attrs.AnimationAttrs.SelectedInOffsetX = -28;
                    attrs.AnimationAttrs.SelectedOutOffsetX = 0;

                    attrs.MainIconAttrs.Size = new Size(38, 38, 0);
                    attrs.MainIconAttrs.Position = new Position(20, (height - 38) / 2, 0);
                    attrs.MainIconAttrs.ResourceURL = "";

                    TextAttributes textAttrisbutes = new TextAttributes();

                    textAttrisbutes = FontStyle.GetAttribute(attrs.mainTextStyle, "Normal", false, false);
                    attrs.MainTextAttrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.MainTextAttrs.PointSize = textAttrisbutes.PointSize;
                    attrs.MainTextAttrs.TextColor = textAttrisbutes.TextColor;
                    attrs.MainTextAttrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.MainTextAttrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // Subtracts margins, check icon, spacing and the 20 text gap: for width 600,
                    // 600 - 40 - 26 - 10 - 20 = 504.
                    attrs.MainTextAttrs.Size = new Size(width - 40 - 26 - 10 - 20, 48, 0);
                    attrs.MainTextAttrs.Position = new Position(20, (height - 48) / 2, 0);
                    attrs.MainTextAttrs.Text = null;

                    // The same local variable is reused for each text style lookup; each block
                    // copies what it needs before the next call replaces it.
                    textAttrisbutes = FontStyle.GetAttribute(attrs.subText1Style, "Normal", false, false);
                    attrs.SubText1Attrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.SubText1Attrs.PointSize = textAttrisbutes.PointSize;
                    attrs.SubText1Attrs.TextColor = textAttrisbutes.TextColor;
                    attrs.SubText1Attrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.SubText1Attrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.SubText1Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.SubText1Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // Sub text gets the same box size as the main text.
                    attrs.SubText1Attrs.Size = new Size(width - 40 - 26 - 10 - 20, 48, 0);
                    // Main and sub text start at the same point and overlap until TextItem places
                    // them using the ratio and gap values.
                    attrs.SubText1Attrs.Position = new Position(20, (height - 48) / 2, 0);
                    attrs.SubText1Attrs.Text = null;

                    attrs.CheckIconAttrs.Size = new Size(26, 26, 0);
                    attrs.CheckIconAttrs.Position = new Position(width - 20 - 26, (height - 26) / 2, 0);
                    attrs.CheckIconAttrs.ResourceURL = GetResourcePath() + "icon/r_icon_xs/r_icon_xs_check.png";

                    for ( int i=0; i<4; i++ )
                    {
                        attrs.InformationIconAttrs.IconAttributesArray[i].Size = new Size(26, 26, 0);
                        attrs.InformationIconAttrs.IconAttributesArray[i].Position = new Position(width - 20 - 26 * (i + 1) - 2 * i, (height - 26) / 2, 0);
                        attrs.InformationIconAttrs.IconAttributesArray[i].ResourceURL = null;
                    }
                }
                    break;
                // Single-line layout with main text, sub text, and a short text label drawn over a
                // default main icon background.
                case "C_TextItem_WhiteSingleline04":
                {
                    attrs.typeState = TextItem.TypeState.WhiteSingleline04;
                    attrs.parentGap = 20;
                    attrs.siblingGap = 10;
                    attrs.informationGap = 2;
                    attrs.mainTextStyle = "R_BLACKTEXT_TITLE2";
                    attrs.subText1Style = "R_BLACKTEXT_BODY1";
                    // A third text style, used for the label inside the icon.
                    attrs.iconTextStyle = "R_BLACKTEXT_BODY2";
                    attrs.textAreaRatio = 0.30f;
                    attrs.mainSubTextGap = 20;
                    attrs.iconTextGap = 3;

                    attrs.AnimationAttrs.SelectedDurationFirst = 167;
                    attrs.AnimationAttrs.SelectedDurationSecond = 417;
                    attrs.AnimationAttrs.SelectedScaleFirst = 1.00f;
                    attrs.AnimationAttrs.SelectedScaleSecond = 1.08f;
                    attrs.AnimationAttrs.SelectedInOpacity = 1.00f;
                    attrs.AnimationAttrs.SelectedOutOpacity = 0.00f;

                    // This style shows a default background image in the main icon slot, where
                    // WhiteSingleline01 to 03 leave the image empty.
                    attrs.MainIconAttrs.Size = new Size(39, 39, 0);
                    attrs.MainIconAttrs.Position = new Position(20, (height - 39) / 2, 0);
                    // Path appended to the resource base exactly as written; the file name must
                    // match the packaged image for the icon background to load.
                    attrs.MainIconAttrs.ResourceURL = GetResourcePath() + "component/c_textitem/c_textitem_icon_defauit_bg_m.png";

                    TextAttributes textAttrisbutes = new TextAttributes();

                    textAttrisbutes = FontStyle.GetAttribute(attrs.mainTextStyle, "Normal", false, false);
                    attrs.MainTextAttrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.MainTextAttrs.PointSize = textAttrisbutes.PointSize;
                    attrs.MainTextAttrs.TextColor = textAttrisbutes.TextColor;
                    attrs.MainTextAttrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.MainTextAttrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // For width 600 both text boxes are 540 wide (600 - 60).
                    attrs.MainTextAttrs.Size = new Size(width - 60, 48, 0);
                    attrs.MainTextAttrs.Position = new Position(20, (height - 48) / 2, 0);
                    attrs.MainTextAttrs.Text = null;

                    textAttrisbutes = FontStyle.GetAttribute(attrs.subText1Style, "Normal", false, false);
                    attrs.SubText1Attrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.SubText1Attrs.PointSize = textAttrisbutes.PointSize;
                    attrs.SubText1Attrs.TextColor = textAttrisbutes.TextColor;
                    attrs.SubText1Attrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.SubText1Attrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.SubText1Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.SubText1Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    attrs.SubText1Attrs.Size = new Size(width - 60, 48, 0);
                    attrs.SubText1Attrs.Position = new Position(20, (height - 48) / 2, 0);
                    attrs.SubText1Attrs.Text = null;

                    // The icon label reads its font from iconTextStyle; its box is then fitted
                    // inside the main icon.
                    textAttrisbutes = FontStyle.GetAttribute(attrs.iconTextStyle, "Normal", false, false);
                    attrs.IconTextAttrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.IconTextAttrs.PointSize = textAttrisbutes.PointSize;
                    attrs.IconTextAttrs.TextColor = textAttrisbutes.TextColor;
                    attrs.IconTextAttrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.IconTextAttrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.IconTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.IconTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // 33 wide inside a 39 icon leaves 3 on each side, matching iconTextGap.
                    attrs.IconTextAttrs.Size = new Size(33, 34, 0);
                    // x = 23 is the icon's x of 20 plus 3, so the label is inset horizontally;
                    // vertically it is centred on its own 34 height: for height 80, y = 23.
                    attrs.IconTextAttrs.Position = new Position(23, (height - 34) / 2, 0);
                    attrs.IconTextAttrs.Text = null;

                    // As in WhiteSingleline02, the check icon gets size and image but no position
                    // in this branch.
                    attrs.CheckIconAttrs.Size = new Size(26, 26, 0);
                    attrs.CheckIconAttrs.ResourceURL = GetResourcePath() + "icon/r_icon_xs/r_icon_xs_check.png";

                    for ( int i=0; i<4; i++ )
                    {
                        attrs.InformationIconAttrs.IconAttributesArray[i].Size = new Size(26, 26, 0);
                        attrs.InformationIconAttrs.IconAttributesArray[i].Position = new Position(width - 20 - 26 * (i + 1) - 2 * i, (height - 26) / 2, 0);
                        attrs.InformationIconAttrs.IconAttributesArray[i].ResourceURL = null;
                    }
                }
                    break;
                // Single-line layout with main text on the left and sub text on the right of the
                // same row; no check icon is configured and informationGap is not set.
                case "C_TextItem_WhiteSingleline05":
                {
                    attrs.typeState = TextItem.TypeState.WhiteSingleline05;
                    attrs.parentGap = 20;
                    attrs.siblingGap = 10;
                    attrs.mainTextStyle = "R_BLACKTEXT_TITLE2";
                    attrs.subText1Style = "R_BLACKTEXT_TITLE2";
                    // Half of the text area is recorded for each text via a 0.50 ratio with a 10
                    // gap.
                    attrs.textAreaRatio = 0.50f;
                    attrs.mainSubTextGap = 10;

                    attrs.AnimationAttrs.SelectedDurationFirst = 167;
                    attrs.AnimationAttrs.SelectedDurationSecond = 417;
                    attrs.AnimationAttrs.SelectedScaleFirst = 1.00f;
                    attrs.AnimationAttrs.SelectedScaleSecond = 1.08f;
                    attrs.AnimationAttrs.SelectedInOpacity = 1.00f;
                    attrs.AnimationAttrs.SelectedOutOpacity = 0.00f;

                    attrs.MainIconAttrs.Size = new Size(38, 38, 0);
                    attrs.MainIconAttrs.Position = new Position(20, (height - 38) / 2, 0);
                    attrs.MainIconAttrs.ResourceURL = "";

                    TextAttributes textAttrisbutes = new TextAttributes();

                    textAttrisbutes = FontStyle.GetAttribute(attrs.mainTextStyle, "Normal", false, false);
                    attrs.MainTextAttrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.MainTextAttrs.PointSize = textAttrisbutes.PointSize;
                    attrs.MainTextAttrs.TextColor = textAttrisbutes.TextColor;
                    attrs.MainTextAttrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.MainTextAttrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // For width 600 the box is 600 - 40 - 10 = 550 wide.
                    attrs.MainTextAttrs.Size = new Size(width - 40 - 10, 48, 0);
                    attrs.MainTextAttrs.Position = new Position(20, (height - 48) / 2, 0);
                    attrs.MainTextAttrs.Text = null;

                    textAttrisbutes = FontStyle.GetAttribute(attrs.subText1Style, "Normal", false, false);
                    attrs.SubText1Attrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.SubText1Attrs.PointSize = textAttrisbutes.PointSize;
                    attrs.SubText1Attrs.TextColor = textAttrisbutes.TextColor;
                    attrs.SubText1Attrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.SubText1Attrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    // End alignment makes the sub text hug the right edge of a box that is the
                    // same as the main text's box, so the two read as left label and right value.
                    attrs.SubText1Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.End;
                    attrs.SubText1Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // Both boxes share size and position; only the alignment separates their text.
                    attrs.SubText1Attrs.Size = new Size(width - 40 - 10, 48, 0);
                    attrs.SubText1Attrs.Position = new Position(20, (height - 48) / 2, 0);
                    attrs.SubText1Attrs.Text = null;

                    // Information icons are still laid out even though this style configures no
                    // check icon.
                    for ( int i=0; i<4; i++ )
                    {
                        attrs.InformationIconAttrs.IconAttributesArray[i].Size = new Size(26, 26, 0);
                        attrs.InformationIconAttrs.IconAttributesArray[i].Position = new Position(width - 20 - 26 * (i + 1) - 2 * i, (height - 26) / 2, 0);
                        attrs.InformationIconAttrs.IconAttributesArray[i].ResourceURL = null;
                    }
                }
                    break;
                // Single-line layout with main text and three embedded controls, each anchored to
                // the right margin and vertically centred.
                case "C_TextItem_WhiteSingleline06":
                {
                    attrs.typeState = TextItem.TypeState.WhiteSingleline06;
                    attrs.parentGap = 20;
                    attrs.siblingGap = 10;
                    attrs.mainTextStyle = "R_BLACKTEXT_TITLE2";
                    attrs.AnimationAttrs.SelectedDurationFirst = 167;
                    attrs.AnimationAttrs.SelectedDurationSecond = 417;
                    attrs.AnimationAttrs.SelectedScaleFirst = 1.00f;
                    attrs.AnimationAttrs.SelectedScaleSecond = 1.08f;
                    attrs.AnimationAttrs.SelectedInOpacity = 1.00f;
                    attrs.AnimationAttrs.SelectedOutOpacity = 0.00f;

                    attrs.MainIconAttrs.Size = new Size(38, 38, 0);
                    attrs.MainIconAttrs.Position = new Position(20, (height - 38) / 2, 0);
                    attrs.MainIconAttrs.ResourceURL = "";

                    TextAttributes textAttrisbutes = new TextAttributes();

                    textAttrisbutes = FontStyle.GetAttribute(attrs.mainTextStyle, "Normal", false, false);
                    attrs.MainTextAttrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.MainTextAttrs.PointSize = textAttrisbutes.PointSize;
                    attrs.MainTextAttrs.TextColor = textAttrisbutes.TextColor;
                    attrs.MainTextAttrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.MainTextAttrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    attrs.MainTextAttrs.Size = new Size(width - 40, 48, 0);
                    attrs.MainTextAttrs.Position = new Position(20, (height - 48) / 2, 0);
                    attrs.MainTextAttrs.Text = null;

                    // Embedded controls are described by a style name plus size and position; the
                    // style string is passed on as written.
                    attrs.ProgressBarViewAttrs.style = "C_ProgressBar_White";
                    attrs.ProgressBarViewAttrs.Size = new Size(100, 3, 0);
                    // Right-anchored at the 20 margin: for width 600 and height 80 the progress
                    // bar sits at (480, 38.5).
                    attrs.ProgressBarViewAttrs.Position = new Position(width - 20 - 100, (height - 3) / 2, 0);

                    // The switch is 60 by 80, so on an item 80 high its y is 0 and on a shorter
                    // item it becomes negative.
                    attrs.SwitchViewAttrs.style = "C_Switch_Whiteh";
                    attrs.SwitchViewAttrs.Size = new Size(60, 80, 0);
                    // For width 600 the switch x is 600 - 20 - 60 = 520.
                    attrs.SwitchViewAttrs.Position = new Position(width - 20 - 60, (height - 80) / 2, 0);

                    // For width 600 the 200-wide slider starts at x = 380, y = 19 on an 80-high
                    // item.
                    attrs.SliderViewAttrs.style = "C_Slider_WhiteH";
                    attrs.SliderViewAttrs.Size = new Size(200, 42, 0);
                    attrs.SliderViewAttrs.Position = new Position(width - 20 - 200, (height - 42) / 2, 0);
                }
                    break;
                // This name is accepted but its branch assigns nothing, so the caller receives
                // only the shared background, divider and focus animation values with typeState
                // not set here.
                case "C_TextItem_WhiteSingleline07":
                {

                }
                    break;
                // Two-line layout: a 48-high main line over a 40-high sub line, the pair centred
                // vertically as one block.
                case "C_TextItem_WhiteMultiline01":
                {
                    attrs.typeState = TextItem.TypeState.WhiteMultiline01;
                    attrs.parentGap = 20;
                    attrs.siblingGap = 10;
                    // A second sibling gap value is stored only for the multi-line styles.
                    attrs.siblingGap2 = 30;
                    attrs.mainTextStyle = "R_BLACKTEXT_TITLE2";
                    attrs.subText1Style = "R_BLACKTEXT_BODY2";
                    attrs.mainSubTextGap = 1;
                    attrs.AnimationAttrs.SelectedDurationFirst = 167;
                    attrs.AnimationAttrs.SelectedDurationSecond = 417;
                    attrs.AnimationAttrs.SelectedScaleFirst = 1.00f;
                    attrs.AnimationAttrs.SelectedScaleSecond = 1.08f;
                    attrs.AnimationAttrs.SelectedInOpacity = 1.00f;
                    attrs.AnimationAttrs.SelectedOutOpacity = 0.00f;

                    attrs.MainIconAttrs.Size = new Size(39, 39, 0);
                    attrs.MainIconAttrs.Position = new Position(20, (height - 39) / 2, 0);
                    attrs.MainIconAttrs.ResourceURL = "";

                    TextAttributes textAttrisbutes = new TextAttributes();

                    textAttrisbutes = FontStyle.GetAttribute(attrs.mainTextStyle, "Normal", false, false);
                    attrs.MainTextAttrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.MainTextAttrs.PointSize = textAttrisbutes.PointSize;
                    attrs.MainTextAttrs.TextColor = textAttrisbutes.TextColor;
                    attrs.MainTextAttrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.MainTextAttrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // Main text uses the full width between the two margins: width 600 gives 560.
                    attrs.MainTextAttrs.Size = new Size(width - 40, 48, 0);
                    // The 48 + 40 + 1 block is centred: for height 120, y = (120 - 89) / 2 = 15.5.
                    attrs.MainTextAttrs.Position = new Position(20, (height - 48 - 40 - 1) / 2, 0);
                    attrs.MainTextAttrs.Text = null;
                    
                    textAttrisbutes = FontStyle.GetAttribute(attrs.subText1Style, "Normal", false, false);
                    attrs.SubText1Attrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.SubText1Attrs.PointSize = textAttrisbutes.PointSize;
                    attrs.SubText1Attrs.TextColor = textAttrisbutes.TextColor;
                    attrs.SubText1Attrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.SubText1Attrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.SubText1Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.SubText1Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // Sub line is 40 high, 8 less than the main line.
                    attrs.SubText1Attrs.Size = new Size(width - 40, 40, 0);
                    // Placed just below the main line with the 1 gap: for height 120, y = 15.5 +
                    // 49 = 64.5.
                    attrs.SubText1Attrs.Position = new Position(20, (height - 48 - 40 - 1) / 2 + 48 + 1, 0);
                    attrs.SubText1Attrs.Text = null;

                    attrs.CheckIconAttrs.Size = new Size(26, 26, 0);
                    attrs.CheckIconAttrs.ResourceURL = GetResourcePath() + "icon/r_icon_xs/r_icon_xs_check.png";

                    // Information icons move to the sub line instead of the item's middle.
                    for ( int i=0; i<4; i++ )
                    {
                        attrs.InformationIconAttrs.IconAttributesArray[i].Size = new Size(26, 26, 0);
                        // The extra 7 centres a 26 icon in the 40 sub line ((40 - 26) / 2 = 7):
                        // for height 120, y = 64.5 + 7 = 71.5.
                        attrs.InformationIconAttrs.IconAttributesArray[i].Position = new Position(width - 20 - 26 * (i + 1) - 2 * i, (height - 48 - 40 - 1) / 2 + 48 + 1 + 7, 0);
                        attrs.InformationIconAttrs.IconAttributesArray[i].ResourceURL = null;
                    }
                }
                    break;
                // Two-line layout with a large 80 main icon, two sub texts sharing the second
                // line, and a label over the icon.
                case "C_TextItem_WhiteMultiline02":
                {
                    attrs.typeState = TextItem.TypeState.WhiteMultiline02;
                    attrs.parentGap = 20;
                    attrs.siblingGap = 10;
                    attrs.siblingGap2 = 40;
                    // checkIconGap is set only by this and the next style.
                    attrs.checkIconGap = 2;
                    attrs.mainTextStyle = "R_BLACKTEXT_TITLE2";
                    attrs.subText1Style = "R_BLACKTEXT_BODY3";
                    attrs.subText2Style = "R_BLACKTEXT_BODY2";
                    attrs.iconTextStyle = "R_BLACKTEXT_BODY3";
                    attrs.mainSubTextGap = 1;
                    attrs.iconTextGap = 3;
                    attrs.textAreaRatio = 0.30f;
                    attrs.AnimationAttrs.SelectedDurationFirst = 167;
                    attrs.AnimationAttrs.SelectedDurationSecond = 417;
                    attrs.AnimationAttrs.SelectedScaleFirst = 1.00f;
                    attrs.AnimationAttrs.SelectedScaleSecond = 1.08f;
                    attrs.AnimationAttrs.SelectedInOpacity = 1.00f;
                    attrs.AnimationAttrs.SelectedOutOpacity = 0.00f;

                    // Large icon centred vertically: for height 120, y = 20.
                    attrs.MainIconAttrs.Size = new Size(80, 80, 0);
                    attrs.MainIconAttrs.Position = new Position(20, (height - 80) / 2, 0);
                    // Both large-icon styles load the same default background for the main icon
                    // slot.
                    attrs.MainIconAttrs.ResourceURL = GetResourcePath() + "component/c_textitem/c_textitem_icon_defauit_bg_l.png";

                    TextAttributes textAttrisbutes = new TextAttributes();

                    textAttrisbutes = FontStyle.GetAttribute(attrs.mainTextStyle, "Normal", false, false);
                    attrs.MainTextAttrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.MainTextAttrs.PointSize = textAttrisbutes.PointSize;
                    attrs.MainTextAttrs.TextColor = textAttrisbutes.TextColor;
                    attrs.MainTextAttrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.MainTextAttrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    attrs.MainTextAttrs.Size = new Size(width - 40, 48, 0);
                    attrs.MainTextAttrs.Position = new Position(20, (height - 48 - 40 - 1) / 2, 0);
                    attrs.MainTextAttrs.Text = null;

                    textAttrisbutes = FontStyle.GetAttribute(attrs.subText1Style, "Normal", false, false);
                    attrs.SubText1Attrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.SubText1Attrs.PointSize = textAttrisbutes.PointSize;
                    attrs.SubText1Attrs.TextColor = textAttrisbutes.TextColor;
                    attrs.SubText1Attrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.SubText1Attrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.SubText1Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.SubText1Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // Sub text boxes are 10 narrower than the main text: width 600 gives 550.
                    attrs.SubText1Attrs.Size = new Size(width - 40 - 10, 40, 0);
                    attrs.SubText1Attrs.Position = new Position(20, (height - 48 - 40 - 1) / 2 + 48 + 1, 0);
                    attrs.SubText1Attrs.Text = null;

                    // A second sub text style, so the two sub texts can look different on the same
                    // line.
                    textAttrisbutes = FontStyle.GetAttribute(attrs.subText2Style, "Normal", false, false);
                    attrs.SubText2Attrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.SubText2Attrs.PointSize = textAttrisbutes.PointSize;
                    attrs.SubText2Attrs.TextColor = textAttrisbutes.TextColor;
                    attrs.SubText2Attrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.SubText2Attrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.SubText2Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.SubText2Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    attrs.SubText2Attrs.Size = new Size(width - 40 - 10, 40, 0);
                    // Sub text 2 shares sub text 1's box and position; placing them apart on the
                    // line is left to TextItem.
                    attrs.SubText2Attrs.Position = new Position(20, (height - 48 - 40 - 1) / 2 + 48 + 1, 0);
                    attrs.SubText2Attrs.Text = null;

                    textAttrisbutes = FontStyle.GetAttribute(attrs.iconTextStyle, "Normal", false, false);
                    attrs.IconTextAttrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.IconTextAttrs.PointSize = textAttrisbutes.PointSize;
                    attrs.IconTextAttrs.TextColor = textAttrisbutes.TextColor;
                    attrs.IconTextAttrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.IconTextAttrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.IconTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.IconTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // 74 wide inside the 80 icon leaves 3 each side, the same inset as in
                    // WhiteSingleline04.
                    attrs.IconTextAttrs.Size = new Size(74, 34, 0);
                    // Centred on its own 34 height: for height 120, y = 43.
                    attrs.IconTextAttrs.Position = new Position(23, (height - 34) / 2, 0);
                    attrs.IconTextAttrs.Text = null;

                    attrs.CheckIconAttrs.Size = new Size(26, 26, 0);
                    attrs.CheckIconAttrs.ResourceURL = GetResourcePath() + "icon/r_icon_xs/r_icon_xs_check.png";

                    for ( int i=0; i<4; i++ )
                    {
                        attrs.InformationIconAttrs.IconAttributesArray[i].Size = new Size(26, 26, 0);
                        attrs.InformationIconAttrs.IconAttributesArray[i].Position = new Position(width - 20 - 26 * (i + 1) - 2 * i, (height - 48 - 40 - 1) / 2 + 48 + 1 + 7, 0);
                        attrs.InformationIconAttrs.IconAttributesArray[i].ResourceURL = null;
                    }
                }
                    break;
                // Three-line layout with a large icon: main line of 48, sub line of 34, then a
                // second sub line of 30, centred as one 113-high block.
                case "C_TextItem_WhiteMultiline03":
                {
                    attrs.typeState = TextItem.TypeState.WhiteMultiline03;
                    attrs.parentGap = 20;
                    attrs.siblingGap = 10;
                    attrs.siblingGap2 = 40;
                    attrs.checkIconGap = 2;
                    attrs.mainTextStyle = "R_BLACKTEXT_TITLE2";
                    attrs.subText1Style = "R_BLACKTEXT_BODY3";
                    attrs.subText2Style = "R_BLACKTEXT_BODY2";
                    attrs.mainSubTextGap = 1;

                    attrs.AnimationAttrs.SelectedDurationFirst = 167;
                    attrs.AnimationAttrs.SelectedDurationSecond = 417;
                    attrs.AnimationAttrs.SelectedScaleFirst = 1.00f;
                    attrs.AnimationAttrs.SelectedScaleSecond = 1.08f;
                    attrs.AnimationAttrs.SelectedInOpacity = 1.00f;
                    attrs.AnimationAttrs.SelectedOutOpacity = 0.00f;

                    attrs.MainIconAttrs.Size = new Size(80, 80, 0);
                    attrs.MainIconAttrs.Position = new Position(20, (height - 80) / 2, 0);
                    attrs.MainIconAttrs.ResourceURL = GetResourcePath() + "component/c_textitem/c_textitem_icon_defauit_bg_l.png";

                    TextAttributes textAttrisbutes = new TextAttributes();

                    textAttrisbutes = FontStyle.GetAttribute(attrs.mainTextStyle, "Normal", false, false);
                    attrs.MainTextAttrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.MainTextAttrs.PointSize = textAttrisbutes.PointSize;
                    attrs.MainTextAttrs.TextColor = textAttrisbutes.TextColor;
                    attrs.MainTextAttrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.MainTextAttrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.MainTextAttrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.MainTextAttrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // Full width between margins, as in the other multi-line styles.
                    attrs.MainTextAttrs.Size = new Size(width - 40, 48, 0);
                    // Block height is 48 + 34 + 30 + 1 = 113: for height 140, y = (140 - 113) / 2
                    // = 13.5.
                    attrs.MainTextAttrs.Position = new Position(20, (height - 48 - 34 - 30 - 1) / 2, 0);
                    attrs.MainTextAttrs.Text = null;

                    textAttrisbutes = FontStyle.GetAttribute(attrs.subText1Style, "Normal", false, false);
                    attrs.SubText1Attrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.SubText1Attrs.PointSize = textAttrisbutes.PointSize;
                    attrs.SubText1Attrs.TextColor = textAttrisbutes.TextColor;
                    attrs.SubText1Attrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.SubText1Attrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.SubText1Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.SubText1Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // The middle line is 34 high.
                    attrs.SubText1Attrs.Size = new Size(width - 40, 34, 0);
                    // Sits directly under the main line with no gap: for height 140, y = 13.5 + 48
                    // = 61.5.
                    attrs.SubText1Attrs.Position = new Position(20, (height - 48 - 34 - 30 - 1) / 2 + 48, 0);
                    attrs.SubText1Attrs.Text = null;

                    textAttrisbutes = FontStyle.GetAttribute(attrs.subText2Style, "Normal", false, false);
                    attrs.SubText2Attrs.FontFamily = textAttrisbutes.FontFamily;
                    attrs.SubText2Attrs.PointSize = textAttrisbutes.PointSize;
                    attrs.SubText2Attrs.TextColor = textAttrisbutes.TextColor;
                    attrs.SubText2Attrs.ShadowColor = textAttrisbutes.ShadowColor;
                    attrs.SubText2Attrs.ShadowOffset = textAttrisbutes.ShadowOffset;
                    attrs.SubText2Attrs.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    attrs.SubText2Attrs.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                    // The bottom line is 30 high.
                    attrs.SubText2Attrs.Size = new Size(width - 40, 30, 0);
                    // The single 1 gap goes between the two sub lines: for height 140, y = 13.5 +
                    // 48 + 34 + 1 = 96.5.
                    attrs.SubText2Attrs.Position = new Position(20, (height - 48 - 34 - 30 - 1) / 2 + 48 + 34 + 1, 0);
                    attrs.SubText2Attrs.Text = null;

                    attrs.CheckIconAttrs.Size = new Size(26, 26, 0);
                    attrs.CheckIconAttrs.ResourceURL = GetResourcePath() + "icon/r_icon_xs/r_icon_xs_check.png";

                    for ( int i=0; i<4; i++ )
                    {
                        attrs.InformationIconAttrs.IconAttributesArray[i].Size = new Size(26, 26, 0);
                        // Icons align with the middle line; the 4 centres a 26 icon in its 34
                        // height ((34 - 26) / 2 = 4): for height 140, y = 65.5.
                        attrs.InformationIconAttrs.IconAttributesArray[i].Position = new Position(width - 20 - 26 * (i + 1) - 2 * i, (height - 48 - 34 - 30 - 1) / 2 + 48 + 4, 0);
                        attrs.InformationIconAttrs.IconAttributesArray[i].ResourceURL = null;
                    }
                }
                    break;
                // Unknown or differently cased names end here; callers must handle the null
                // result.
                default:
                    return null;
            }

            // Reached by every matched case, including the empty WhiteSingleline07 branch.
            return attrs;
        }

        /// <summary>
        /// Backing field for Instance; stays null until the first read of Instance.
        /// </summary>
        private static TextItemStyle instance = null;

        private static Dictionary<string, int> DictionaryOfStyle = null;
    }
}
