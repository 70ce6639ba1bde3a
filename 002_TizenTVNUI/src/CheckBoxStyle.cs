/*
 * Builds the attribute set for the three checkbox style names that Style.GetAttribute routes here.
 * One lazily created instance serves every call, and each GetAttr call makes a fresh
 * CheckBox.Attributes. The call first fills what every variant shares: a 38 by 38 box, static
 * images for the checked, unchecked and both disabled states, and two 20-frame animation
 * sequences. The switch then returns that as it is for the plain variant. For the two text
 * variants it adds background, focus, click and text settings, and for the multiline one it also
 * moves the text and turns on multiline.
 */
using System;
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// CheckBoxStyle class.
    /// </summary>
    internal class CheckBoxStyle : Style
    {
        /// <summary>
        /// Stays null until Instance is first read; after that it holds the one object every caller
        /// receives.
        /// </summary>
        private static CheckBoxStyle instance = null;

        /// <summary>
        /// Computed once when the class is first used. It ends with a slash, so the file names
        /// below are appended directly.
        /// </summary>
        private static readonly string checkBoxImgPath = GetResourcePath() + "component/c_checkbox/";
        /// <summary>
        /// Font style key handed to FontStyle.GetAttribute for all four text states of the text
        /// variants.
        /// </summary>
        private static readonly string checkBoxTextStyle = "R_BLACKTEXT_TITLE2";

        /// <summary>
        /// These counts size the frame arrays and bound the loops that fill them, so changing one
        /// changes how many file names are generated.
        /// </summary>
        private static readonly int checkInFrameCount = 20;
        private static readonly int checkOutFrameCount = 20;
        /// <summary>
        /// Used both as attrs.Spacing and in the multiline text x offset, so the two stay in step.
        /// </summary>
        private static readonly int spacing = 12;

        private CheckBoxStyle()
        {
        }

        /// <summary>
        /// CheckBoxStyle instance.
        /// </summary>
        public static CheckBoxStyle Instance
        {
            get
            {
                // Created on first access and returned unchanged on every later access.
                if (instance == null)
                {
                    instance = new CheckBoxStyle();
                }
                return instance;
            }
        }

        /// <summary>
        /// Gets the attributes of CheckBox.
        /// </summary>
        /// <param name="style">The pre-defined style name</param>
        /// <param name="newSize">The size(container's dynamic size) for calculating the ratio.</param>
        /// <param name="enlargeEnabled">Enlarge enabled state.</param>
        /// <param name="highContrastEnabled">High contrast enabled state.</param>
        /// <returns>The attributes of CheckBox.</returns>
        public override Control.Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            CheckBox.Attributes attrs = new CheckBox.Attributes();
            // One Size object is reused for the box and all four static images, and its Width
            // feeds the multiline text offset.
            Size checkSize = new Size(38f, 38f, 0f);

            attrs.BoxSize = checkSize;
            attrs.CheckImageAttributes = new ImageAttributes();
            attrs.CheckImageAttributes.ResourceURL = checkBoxImgPath + "c_checkbox_white_check.png";
            attrs.CheckImageAttributes.Size = checkSize;
            attrs.UnCheckImageAttributes = new ImageAttributes();
            attrs.UnCheckImageAttributes.ResourceURL = checkBoxImgPath + "c_checkbox_white_uncheck.png";
            attrs.UnCheckImageAttributes.Size = checkSize;
            attrs.DisabledCheckImageAttributes = new ImageAttributes();
            attrs.DisabledCheckImageAttributes.ResourceURL = checkBoxImgPath + "c_checkbox_white_disabled_check.png";
            attrs.DisabledCheckImageAttributes.Size = checkSize;
            attrs.DisabledUnCheckImageAttributes = new ImageAttributes();
            attrs.DisabledUnCheckImageAttributes.ResourceURL = checkBoxImgPath + "c_checkbox_white_disabled_uncheck.png";
            attrs.DisabledUnCheckImageAttributes.Size = checkSize;

            // Frame file names are zero-padded to two digits by {0:D2}: i = 3 gives
            // "..._check_03.png", and the 20 frames run from _00 to _19.
            attrs.CheckInImageArray = new string[checkInFrameCount];
            for (int i = 0; i < checkInFrameCount; i++)
            {
                attrs.CheckInImageArray[i] = checkBoxImgPath + "check/c_checkbox_white_check_" + String.Format("{0:D2}", i) + ".png";
            }

            // Same scheme as the check-in frames, taken from the uncheck folder, _00 through _19.
            attrs.CheckOutImageArray = new string[checkOutFrameCount];
            for (int i = 0; i < checkOutFrameCount; i++)
            {
                attrs.CheckOutImageArray[i] = checkBoxImgPath + "uncheck/c_checkbox_white_uncheck_" + String.Format("{0:D2}", i) + ".png";
            }

            switch (style)
            {
                // The plain variant keeps only the shared box images and frames, with no
                // background or text settings.
                case "C_Checkbox_White":
                    {
                        Tizen.Log.Info("TV.NUI", $"Set C_Checkbox_White");
                        return attrs;
                    }
                // Both text names share this block; the multiline name is told apart near the end
                // by comparing the style string.
                case "C_Checkbox_WhiteText":
                case "C_Checkbox_WhiteTextMultiline":
                    {
                        Tizen.Log.Info("TV.NUI", $"Set {style}");
                        // Four slots each for images and slice sizes. Slots 0 and 2 get the
                        // transparent item background and slots 1 and 3 the focus highlight, the
                        // same slots whose text uses the Focused and DisableFocused fonts. Only
                        // slots 1 and 3 get slice sizes, so slots 0 and 2 of
                        // BackgroundImageSpritSize stay null.
                        attrs.BackgroundImageAttributes = new ImageAttributes[4];
                        attrs.BackgroundImageSpritSize = new float[4][];

                        attrs.BackgroundImageAttributes[0] = new ImageAttributes();
                        attrs.BackgroundImageAttributes[0].ResourceURL = GetResourcePath() + "component/c_textitem/c_textitem_normal_transparentbg.9.png";
                        attrs.BackgroundImageAttributes[2] = new ImageAttributes();
                        attrs.BackgroundImageAttributes[2].ResourceURL = GetResourcePath() + "component/c_textitem/c_textitem_normal_transparentbg.9.png";
                        attrs.BackgroundImageAttributes[1] = new ImageAttributes();
                        attrs.BackgroundImageAttributes[1].ResourceURL = GetResourcePath() + "highlight/r_highlight_bg_focus.9.png";
                        attrs.BackgroundImageSpritSize[1] = new float[4] { 7.0f, 7.0f, 12.0f, 12.0f };
                        attrs.BackgroundImageAttributes[3] = new ImageAttributes();
                        attrs.BackgroundImageAttributes[3].ResourceURL = GetResourcePath() + "highlight/r_highlight_bg_focus.9.png";
                        attrs.BackgroundImageSpritSize[3] = new float[4] { 7.0f, 7.0f, 12.0f, 12.0f };

                        // Each animation setting is a preset fetched by name and then given its
                        // own duration in place.
                        attrs.FocusInScaleAnimationAttributes = AnimationStyle.GetAttribute("Elastic");
                        attrs.FocusInScaleAnimationAttributes.Duration = 1100;
                        attrs.FocusInOpacityAnimationAttributes = AnimationStyle.GetAttribute("Basic");
                        attrs.FocusInOpacityAnimationAttributes.Duration = 334;
                        attrs.FocusOutScaleAnimationAttributes = AnimationStyle.GetAttribute("Out");
                        attrs.FocusOutScaleAnimationAttributes.Duration = 850;
                        attrs.FocusOutOpacityAnimationAttributes = AnimationStyle.GetAttribute("Basic");
                        attrs.FocusOutOpacityAnimationAttributes.Duration = 334;
                        // Kept equal to the focus-out opacity animation duration above, 334.
                        attrs.FocusOutOpacityDuration = 334;

                        attrs.ScaleFactor = new Size(1.08f, 1.08f, 1.08f);
                        // The click total of 584 equals the scale-down time of 167 plus the
                        // scale-up time of 417.
                        attrs.ClickAnimationAttributes = AnimationStyle.GetAttribute("Basic");
                        attrs.ClickAnimationAttributes.Duration = 584;
                        attrs.ClickScaleDownDuration = 167;
                        attrs.ClickScaleUpDuration = 417;

                        // Padding is written slot by slot into the existing array rather than
                        // replaced. Slots 2 and 3 start at zero, and only the multiline variant
                        // sets them to 10.
                        attrs.Padding[0] = 12.0f;
                        attrs.Padding[1] = 20.0f;
                        attrs.Padding[2] = 0.0f;
                        attrs.Padding[3] = 0.0f;
                        attrs.Spacing = spacing;
                        // Slot order Normal, Focused, Disable, DisableFocused follows the state
                        // names passed to FontStyle.
                        attrs.TextAttributes = new TextAttributes[4];
                        attrs.TextAttributes[0] = FontStyle.GetAttribute(checkBoxTextStyle, "Normal", false, false);
                        attrs.TextAttributes[1] = FontStyle.GetAttribute(checkBoxTextStyle, "Focused", false, false);
                        attrs.TextAttributes[2] = FontStyle.GetAttribute(checkBoxTextStyle, "Disable", false, false);
                        attrs.TextAttributes[3] = FontStyle.GetAttribute(checkBoxTextStyle, "DisableFocused", false, false);
                        if (style.Equals("C_Checkbox_WhiteTextMultiline"))
                        {
                            // The text starts to the right of the box: 12 padding + 38 box width +
                            // 12 spacing gives x = 62, with y fixed at 10.
                            float x = attrs.Padding[0] + checkSize.Width + spacing;
                            float y = 10.0f;
                            Position textPos = new Position(x, y, 0.0f);
                            // The same Position object is assigned to all four text states, so
                            // changing it for one moves them all.
                            attrs.TextAttributes[0].Position = textPos;
                            attrs.TextAttributes[1].Position = textPos;
                            attrs.TextAttributes[2].Position = textPos;
                            attrs.TextAttributes[3].Position = textPos;
                            attrs.EnableMultilineTextState = true;
                            attrs.TextAttributes[0].MultiLine = true;
                            attrs.TextAttributes[1].MultiLine = true;
                            attrs.TextAttributes[2].MultiLine = true;
                            attrs.TextAttributes[3].MultiLine = true;
                            attrs.Padding[2] = 10.0f;
                            attrs.Padding[3] = 10.0f;
                        }
                        return attrs;
                    }
                default:
                    // Any other name returns null, and the attributes built above are discarded.
                    return null;
            }
        }
    }
}
