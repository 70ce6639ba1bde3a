/*
 * Builds InputField attributes as three parallel four-entry arrays: text attribute, background
 * image path and nine-patch geometry, all indexed 0 to 3. Index 0 uses unfocused text on the
 * normal background, and indices 1 and 2 use focused text. Index 3 uses faded text with the
 * disabled background.
 */
namespace Tizen.TV.HaloStyle
{
    using global::Tizen.TV.Halo;

    /// <summary>
    /// InputField style is used for InputField style preset.
    /// </summary>
    public class InputFieldStyle
    {
        /// <summary>
        /// Save normal image path.
        /// </summary>
        private readonly string normalBg = Style.GetResourcePath() + "component/c_inputfield/c_inputfield_white_bg_normal_9patch.png";

        /// <summary>
        /// Save focus image path.
        /// </summary>
        private readonly string focusBg = Style.GetResourcePath() + "highlight/r_highlight_bg_focus_9patch.png";

        /// <summary>
        /// Save disable image path.
        /// </summary>
        private readonly string disableBg = Style.GetResourcePath() + "component/c_inputfield/c_inputfield_white_bg_disable_9patch.png";

        /// <summary>
        /// Set attribute.
        /// </summary>
        /// <param name="style">Style value for typecode.</param>
        /// <returns>InputField attributes.</returns>
        public Tizen.TV.Halo.InputField.Attributes GetAttribute(string style)
        {
            // create and update InputField Attributes from the following properties
            Tizen.TV.Halo.InputField.Attributes inputFieldAttributes = new Tizen.TV.Halo.InputField.Attributes();
            
            // Each nine-patch is placed at its negated left and top split sizes. For example,
            // split (4,4,5,5) gives position (-4,-5), and the focus highlight split (14,14,24,24)
            // gives (-14,-24).
            var normalButtonAttributes = new NinePatchContent.Attributes();
            normalButtonAttributes.Size = new Size(232, 84);
            normalButtonAttributes.SplitSize = new SplitSize(4, 4, 5, 5);
            normalButtonAttributes.Position = new Position2D(-4, -5);

            var focusButtonAttributes = new NinePatchContent.Attributes();
            focusButtonAttributes.Size = new Size(232, 84);
            focusButtonAttributes.SplitSize = new SplitSize(14, 14, 24, 24);
            focusButtonAttributes.Position = new Position2D(-14, -24);

            // Focused text uses the TITLE2 preset while the others use BODY1, so font and size can
            // change on focus.
            var textFocus = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Focused);
            var textUnFocus = new TextStyle("R_BLACKTEXT_BODY1").GetTextAttribute(TextStyle.TextState.Normal);
            var textDim = new TextStyle("R_BLACKTEXT_BODY1").GetTextAttribute(TextStyle.TextState.Normal);
            // Alpha is scaled and then truncated to int. With an A of 255, dim text becomes 51
            // (255 x 0.2) and the hint below becomes 127 (127.5 truncated).
            textDim.textColor.A = (int)(textDim.textColor.A * 0.2);
            var textHint = new TextStyle("R_BLACKTEXT_BODY1").GetTextAttribute(TextStyle.TextState.Normal);
            textHint.textColor.A = (int)(textHint.textColor.A * 0.5);

            inputFieldAttributes.HintTextAttr = textHint;
            // Index 2 shows focused text over the normal background. Index 3 pairs the dim text
            // with disableBg.
            inputFieldAttributes.TextAttr[0] = textUnFocus;
            inputFieldAttributes.TextAttr[1] = textFocus;
            inputFieldAttributes.TextAttr[2] = textFocus;
            inputFieldAttributes.TextAttr[3] = textDim;

            inputFieldAttributes.bgImagePath[0] = this.normalBg;
            inputFieldAttributes.bgImagePath[1] = this.focusBg;
            inputFieldAttributes.bgImagePath[2] = this.normalBg;
            inputFieldAttributes.bgImagePath[3] = this.disableBg;
            
            // Indices 0, 2 and 3 receive the same normalButtonAttributes value. Index 3 therefore
            // uses normal geometry together with the disabled image path from bgImagePath.
            inputFieldAttributes.BgNinePatchAttr[0] = normalButtonAttributes;
            inputFieldAttributes.BgNinePatchAttr[1] = focusButtonAttributes;
            inputFieldAttributes.BgNinePatchAttr[2] = normalButtonAttributes;
            inputFieldAttributes.BgNinePatchAttr[3] = normalButtonAttributes;

            return inputFieldAttributes;
        }
    }
}
