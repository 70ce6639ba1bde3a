/*
 * Builds Button attribute sets for named button styles through one lazily created shared instance.
 * GetAttr starts from a tooltip configuration supplied by TooltipStyle. It then adds one
 * background image entry per ToggleButton state, swaps in high-contrast images when asked, and
 * finally adds per-style text or icon entries. Every size is derived from the requested size, and
 * an unrecognised style name makes the whole call return null.
 */
using Tizen.NUI;


namespace Tizen.TV.NUI
{
    /// <summary>
    /// ButtonStyle is the class of Button's Style
    /// </summary>
    internal class ButtonStyle : Style
    {
        /// <summary>
        /// Created on the first read of Instance and reused by every later read.
        /// </summary>
        private static ButtonStyle instance = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        private ButtonStyle() { }

        /// <summary>
        /// Singleton of ButtonStyle
        /// </summary>

        public static ButtonStyle Instance
        {
            get
            {
                // Only the first read constructs the object; after that the same instance is
                // returned.
                if (instance == null)
                {
                    instance = new ButtonStyle();
                }
                return instance;
            }
        }

        /// <summary>
        /// Get Button's attributes by ButtonStyle.
        /// Return's type is Control's Attributes but it contains Button's Atttributes
        /// </summary>

        public override Control.Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {

            //Init Button Attributes
            Tizen.Log.Debug("TV.NUI", "ButtonStyle Attributes ++++++++++++++++++++++++");
            var attrs = new Button.Attributes();
            // Gap between the button edge and its tooltip, in the same units as the sizes below.
            attrs.TooltipGapToButton = 2.0f;
            //Init Button's Tooltip Attributes
            var style1 = TooltipStyle.Instance;
            // The tooltip is as wide as the button but has a fixed height of 116. The `as` cast
            // yields null if TooltipStyle returns anything other than Tooltip attributes, hence
            // the fallback below.
            attrs.TooltipAttrs = style1.GetAttr("C_Tooltip_White", new Size(newSize.Width, 116.0f, 0.0f), enlargeEnabled, highContrastEnabled) as Tooltip.Attributes;
            if (attrs.TooltipAttrs == null)
            {
                attrs.TooltipAttrs = new Tooltip.Attributes();
            }

            //Init Button's Background ImageAttributes
            for (int i = 0; i < (int)ToggleButton.States.StateAll; i++)
            {
                // Each state gets its own ImageAttributes object, so the per-state overrides that
                // follow change only the state they target.
                var bgAttrs = new ImageAttributes();
                bgAttrs.PositionUsesAnchorPoint = true;
                bgAttrs.ParentOrigin = ParentOrigin.Center;
                bgAttrs.AnchorPoint = AnchorPoint.Center;
                bgAttrs.ResourceURL = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_normal.9.png";
                // The background is 8 wider and 10 taller than the button, e.g. a 200x60 button
                // gets a 208x70 background.
                bgAttrs.Size = new Size(newSize.Width + 8, newSize.Height + 10, 0.0f);
                Tizen.Log.Debug("TV.NUI", "ButtonStyle BgAttr ++++++++++++++++++++++++" + (newSize.Width + 8));
                attrs.BGAttrsArry[i] = bgAttrs;
            }

            // The focused state uses a highlight image and a larger frame, e.g. 200x60 becomes
            // 228x100.
            attrs.BGAttrsArry[(int)ToggleButton.States.Focused].ResourceURL = Style.GetResourcePath() + "highlight/r_highlight_bg_focus.9.png";
            attrs.BGAttrsArry[(int)ToggleButton.States.Focused].Size = new Size(newSize.Width + 28, newSize.Height + 40, 0.0f);
            attrs.BGAttrsArry[(int)ToggleButton.States.Disabled].ResourceURL = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_disable.9.png";
            // Dimmed (focused while disabled) shares the disabled image.
            attrs.BGAttrsArry[(int)ToggleButton.States.Dimmed].ResourceURL = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_disable.9.png";

            // High contrast replaces only the Normal, Disabled and Dimmed images; Focused and
            // Clicked keep the images set above.
            if (highContrastEnabled)
            {
                attrs.BGAttrsArry[(int)ToggleButton.States.Normal].ResourceURL = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_highcontrast_bg_normal.9.png";
                attrs.BGAttrsArry[(int)ToggleButton.States.Disabled].ResourceURL = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_highcontrast_bg_disable.9.png";
                attrs.BGAttrsArry[(int)ToggleButton.States.Dimmed].ResourceURL = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_highcontrast_bg_disable.9.png";
            }

            // Only two style names are recognised. For any other name the attributes built so far
            // are discarded and null is returned.
            switch (style)
            {
                //Init Text's Style: C_ButtonBasic_WhiteText
                case "C_ButtonBasic_WhiteText":
                    Tizen.Log.Debug("TV.NUI", "C_BUTTONBASIC_WHITETEXT   ++++++++++++++++++++++++");

                    for (int i = 0; i < (int)ToggleButton.States.StateAll; i++)
                    {
                        // Focused uses the "Focused" font variant, Dimmed uses "DisableFocused",
                        // Clicked uses "Selected", and Normal and Disabled both fall through to
                        // "Normal".
                        if (i == (int)ToggleButton.States.Focused)
                        {
                            attrs.TextAttrsArry[i] = FontStyle.GetAttribute("R_BLACKTEXT_TITLE2", "Focused", enlargeEnabled, highContrastEnabled);
                        }
                        else if (i == (int)ToggleButton.States.Dimmed)
                        {
                            attrs.TextAttrsArry[i] = FontStyle.GetAttribute("R_BLACKTEXT_TITLE2", "DisableFocused", enlargeEnabled, highContrastEnabled);
                        }
                        else if (i == (int)ToggleButton.States.Clicked)
                        {
                            attrs.TextAttrsArry[i] = FontStyle.GetAttribute("R_BLACKTEXT_TITLE2", "Selected", enlargeEnabled, highContrastEnabled);
                        }
                        else
                        {
                            attrs.TextAttrsArry[i] = FontStyle.GetAttribute("R_BLACKTEXT_TITLE2", "Normal", enlargeEnabled, highContrastEnabled);
                        }
                        // Text is centred on the button regardless of which font variant was
                        // chosen.
                        attrs.TextAttrsArry[i].HorizontalAlignment = HorizontalAlignment.Center;
                        attrs.TextAttrsArry[i].VerticalAlignment = VerticalAlignment.Center;
                        attrs.TextAttrsArry[i].PositionUsesAnchorPoint = true;
                        attrs.TextAttrsArry[i].ParentOrigin = ParentOrigin.Center;
                        attrs.TextAttrsArry[i].AnchorPoint = AnchorPoint.Center;
                        Tizen.Log.Debug("TV.NUI", "C_BUTTONBASIC_WHITETEXT   ++++++++++++++++++++++++" + newSize.Width);
                        // The text box is 42 narrower than the button and 48 high, e.g. a width of
                        // 200 gives a 158x48 text area.
                        attrs.TextAttrsArry[i].Size = new Size(newSize.Width - 42, 48, 0.0f);
                    }
                    break;
                //Init Icon's Style: C_ButtonBasic_WhiteIcon
                case "C_ButtonBasic_WhiteIcon":
                    Tizen.Log.Debug("TV.NUI", "C_BUTTONBASIC_WHITEICON   ++++++++++++++++++++++++");

                    for (int i = 0; i < (int)ToggleButton.States.StateAll; i++)
                    {
                        // Only centred placement is set for icons; no image resource is assigned
                        // here.
                        var iconAttrs = new ImageAttributes();
                        iconAttrs.PositionUsesAnchorPoint = true;
                        iconAttrs.ParentOrigin = ParentOrigin.Center;
                        iconAttrs.AnchorPoint = AnchorPoint.Center;
                        attrs.IconAttrsArry[i] = iconAttrs;
                    }
                    break;
                default:
                    // The caller receives null rather than partly built attributes and has to
                    // supply its own defaults.
                    return null;
            }

            return attrs;
        }
    }
}
