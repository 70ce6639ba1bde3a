/*
 * Builds the look of a dropdown button for a given size and accessibility flags, and returns a
 * DropdownButton.Attributes that holds five per-state slots, or null for a style name it doesn't
 * know. One lazily created instance serves every call. GetAttr first fetches tooltip attributes
 * from the tooltip style, then fills the shared background images and swaps in high-contrast art
 * when asked. Last, the style name picks either a text-and-arrow layout or an icon-and-arrow
 * layout. Every offset is derived from newSize, so the same style follows the size of the button
 * it is applied to.
 */
namespace Tizen.TV.NUI
{
    internal class DropdownButtonStyle : Style
    {
        /// <summary>
        /// Stays null until Instance is first read; because the constructor is private, Instance is
        /// the only way to get an object.
        /// </summary>
        private static DropdownButtonStyle instance = null;

        public static DropdownButtonStyle Instance {
            get
            {
                // The first read creates the object, and every later read returns that same one.
                if (instance == null)
                    instance = new DropdownButtonStyle();
                return instance;
            }
        }

        private DropdownButtonStyle()
        {
        }

        /// <summary>
        /// The five-entry arrays are filled per slot: slot 1 gets the focus highlight, slots 2 and
        /// 3 the disable background, slot 4 the select background and slot 0 the normal background,
        /// with matching font states in the text styles.
        /// </summary>
        public override Tizen.TV.NUI.Control.Attributes GetAttr(string style, Tizen.NUI.Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {

            Log.Debug(NUIApplication.Tag, "DropdownButtonStyle GetAttr begin ++++++++++++++++++++++++");
            DropdownButton.Attributes attrs = new DropdownButton.Attributes();
            // The tooltip takes the button's width and a fixed height of 116, so a 400 wide button
            // asks for a 400 by 116 tooltip.
            attrs.TooltipGapToButton = 2.0f;
            TooltipStyle tooltipStyle = TooltipStyle.Instance;
            attrs.TooltipAttrs = (tooltipStyle.GetAttr("C_Tooltip_White", new Tizen.NUI.Size((float)newSize.Width, 116, 0), enlargeEnabled, highContrastEnabled)) as Tooltip.Attributes;
            // The as cast yields null when the tooltip style returns null or another attribute
            // type, so a blank Tooltip.Attributes keeps TooltipAttrs non-null either way.
            if (attrs.TooltipAttrs == null)
            {
                attrs.TooltipAttrs = new Tooltip.Attributes();
            }

            // Each slot gets its own ImageAttributes, so the per-slot edits below don't leak into
            // other slots. Each background is centred on the button and is 8 wider and 10 taller,
            // so 400 by 84 becomes 408 by 94.
            for (int i = 0; i < 5; i++)
            {
                ImageAttributes bgAttrs = new ImageAttributes();
                bgAttrs.PositionUsesAnchorPoint = true;
                bgAttrs.ParentOrigin = ParentOrigin.Center;
                bgAttrs.AnchorPoint = AnchorPoint.Center;
                bgAttrs.ResourceURL = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_normal.9.png";
                bgAttrs.Size = new Tizen.NUI.Size(newSize.Width + 8, newSize.Height + 10);
                attrs.BGAttrsArry[i] = bgAttrs;
            }
            // The focus slot uses the highlight image on a bigger frame, 28 wider and 40 taller,
            // so a 400 by 84 button gets a 428 by 124 highlight that spreads past its edges.
            attrs.BGAttrsArry[1].ResourceURL = Style.GetResourcePath() + "highlight/r_highlight_bg_focus.9.png";
            attrs.BGAttrsArry[1].Size = new Tizen.NUI.Size(newSize.Width + 28, newSize.Height + 40);
            float fnewSizeW1 = newSize.Width + 28;
            float fnewSizeH1 = newSize.Height + 40;

            Log.Debug(NUIApplication.Tag, "DropdownButtonStyle GetAttr BGAttrsSize ++++++++++++++++++++++++" + fnewSizeW1 + " " + fnewSizeH1);
            // Slots 2 and 3 share the disable image and slot 4 takes the select image; slot 0
            // keeps the white normal image set in the loop.
            attrs.BGAttrsArry[4].ResourceURL = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_select.9.png";
            attrs.BGAttrsArry[2].ResourceURL = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_disable.9.png";
            attrs.BGAttrsArry[3].ResourceURL = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_disable.9.png";
            // High contrast replaces the art of slots 0, 2, 3 and 4 but leaves the focus highlight
            // of slot 1 as it is.
            if (highContrastEnabled)
            {
                attrs.BGAttrsArry[0].ResourceURL = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_highcontrast_bg_normal.9.png";
                attrs.BGAttrsArry[4].ResourceURL = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_highcontrast_bg_select.9.png";
                attrs.BGAttrsArry[2].ResourceURL = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_highcontrast_bg_disable.9.png";
                attrs.BGAttrsArry[3].ResourceURL = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_highcontrast_bg_disable.9.png";
            }


            // A 14 by 14 arrow is the starting size; the icon styles below can change it.
            attrs.DropDownIconAttrs = new ImageAttributes();
            attrs.DropDownIconAttrs.Size = new Tizen.NUI.Size(14, 14, 0);

            // Unknown names fall through to default and return null, which throws away the tooltip
            // and background work done above.
            switch (style)
            {
                case "C_ButtonDropdown_WhiteDown":
                    {

                        Log.Debug(NUIApplication.Tag, "DropDownStyle C_DROPDOWN_WHITEDOWN...");
                        // Slot 1 takes the Focused font state, slot 3 DisableFocused and slot 4
                        // Selected; slots 0 and 2 both take Normal.
                        for (int i = 0; i < 5; i++)
                        {
                            if (i == 1)
                            {
                                attrs.TextAttrsArry[i] = FontStyle.GetAttribute("R_BLACKTEXT_TITLE2", "Focused", enlargeEnabled, highContrastEnabled);
                            }
                            else if (i == 3)
                            {
                                attrs.TextAttrsArry[i] = FontStyle.GetAttribute("R_BLACKTEXT_TITLE2", "DisableFocused", enlargeEnabled, highContrastEnabled);
                            }
                            else if (i == 4)
                            {
                                attrs.TextAttrsArry[i] = FontStyle.GetAttribute("R_BLACKTEXT_TITLE2", "Selected", enlargeEnabled, highContrastEnabled);
                            }
                            else
                            {
                                attrs.TextAttrsArry[i] = FontStyle.GetAttribute("R_BLACKTEXT_TITLE2", "Normal", enlargeEnabled, highContrastEnabled);
                            }

                            // Text starts at x 25 in a 48 high box centred on the button height.
                            // For 400 by 84 its top is 84/2 - 24 = 18 and its width is 400 - 126 =
                            // 274, which leaves room on the right for the divider and arrow.
                            attrs.TextAttrsArry[i].PositionUsesAnchorPoint = true;
                            attrs.TextAttrsArry[i].ParentOrigin = ParentOrigin.TopLeft;
                            attrs.TextAttrsArry[i].AnchorPoint = AnchorPoint.TopLeft;
                            Log.Debug(NUIApplication.Tag, "C_BUTTONBASIC_WHITETEXT   ++++++++++++++++++++++++" + newSize.Height);
                            attrs.TextAttrsArry[i].Position = new Tizen.NUI.Position((float)25, (float)(newSize.Height / 2) - 24, 0);
                            attrs.TextAttrsArry[i].HorizontalAlignment = HorizontalAlignment.Center;
                            attrs.TextAttrsArry[i].VerticalAlignment = VerticalAlignment.Center;
                            attrs.TextAttrsArry[i].Size = new Tizen.NUI.Size((float)(newSize.Width - 126), (float)48, 0);

                            // The arrow and divider attributes are reassigned on every pass with
                            // values that don't depend on i, so the final pass leaves them just as
                            // the first pass set them.
                            attrs.DropDownIconAttrs.ResourceURL = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_down.png";
                            attrs.DropDownIconAttrs.PositionUsesAnchorPoint = true;
                            attrs.DropDownIconAttrs.ParentOrigin = ParentOrigin.TopLeft;
                            attrs.DropDownIconAttrs.AnchorPoint = AnchorPoint.TopLeft;
                            // The arrow's left edge is 44 in from the right and its 14 high box is
                            // centred vertically, so for 400 by 84 it lands at 356, 35.
                            attrs.DropDownIconAttrs.Position = new Tizen.NUI.Position((float)(newSize.Width - 44), (float)(newSize.Height / 2) - 7, 0);
                            attrs.DropdownIcons[i] = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_down.png";

                            // The 2 by 64 divider sits 76 in from the right and is centred
                            // vertically: at 324, 10 for a 400 by 84 button. That places it
                            // between the text box, which ends at 299, and the arrow.
                            attrs.DropDownLineAttrs = new ImageAttributes();
                            attrs.DropDownLineAttrs.Size = new Tizen.NUI.Size((float)2, (float)64, 0);
                            attrs.DropDownLineAttrs.ResourceURL = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_bar.png";
                            attrs.DropDownLineAttrs.PositionUsesAnchorPoint = true;
                            attrs.DropDownLineAttrs.ParentOrigin = ParentOrigin.TopLeft;
                            attrs.DropDownLineAttrs.AnchorPoint = AnchorPoint.TopLeft;
                            attrs.DropDownLineAttrs.Position = new Tizen.NUI.Position((float)(newSize.Width - 76), (float)(newSize.Height / 2) - 32, 0);

                        }
                        // After the loop, the focused slot gets the focus arrow and the selected
                        // slot the up arrow, while slots 0, 2 and 3 keep the plain down arrow.
                        attrs.DropdownIcons[1] = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_down_focus.png";
                        attrs.DropdownIcons[4] = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_up.png";
                        Log.Debug(NUIApplication.Tag, "DropDownStyle C_DROPDOWN_WHITEDOWN...");
                        break;
                    }
                // Mirrors the down style with the arrow images swapped, so the selected slot shows
                // a down arrow here.
                case "C_ButtonDropdown_WhiteUp":
                    {
                        Log.Debug(NUIApplication.Tag, "DropDownStyle C_DROPDOWN_WHITEUP...");
                        for (int i = 0; i < 5; i++)
                        {

                            if (i == 1)
                            {
                                attrs.TextAttrsArry[i] = FontStyle.GetAttribute("R_BLACKTEXT_TITLE2", "Focused", enlargeEnabled, highContrastEnabled);
                            }
                            else if (i == 3)
                            {
                                attrs.TextAttrsArry[i] = FontStyle.GetAttribute("R_BLACKTEXT_TITLE2", "DisableFocused", enlargeEnabled, highContrastEnabled);
                            }
                            else if (i == 4)
                            {
                                attrs.TextAttrsArry[i] = FontStyle.GetAttribute("R_BLACKTEXT_TITLE2", "Selected", enlargeEnabled, highContrastEnabled);
                            }
                            else
                            {
                                attrs.TextAttrsArry[i] = FontStyle.GetAttribute("R_BLACKTEXT_TITLE2", "Normal", enlargeEnabled, highContrastEnabled);
                            }
                            attrs.TextAttrsArry[i].PositionUsesAnchorPoint = true;
                            attrs.TextAttrsArry[i].ParentOrigin = ParentOrigin.TopLeft;
                            attrs.TextAttrsArry[i].AnchorPoint = AnchorPoint.TopLeft;
                            // Uses the same offsets as the down style; for height 84 the text top
                            // is again 18.
                            attrs.TextAttrsArry[i].Position = new Tizen.NUI.Position((float)25, (float)(newSize.Height / 2 - 24), 0);
                            attrs.TextAttrsArry[i].HorizontalAlignment = HorizontalAlignment.Center;
                            attrs.TextAttrsArry[i].VerticalAlignment = VerticalAlignment.Center;
                            Log.Debug(NUIApplication.Tag, "C_BUTTONBASIC_WHITETEXT   ++++++++++++++++++++++++" + newSize.Width);
                            attrs.TextAttrsArry[i].Size = new Tizen.NUI.Size((float)(newSize.Width - 126), (float)48, 0);

                            attrs.DropDownIconAttrs.ResourceURL = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_up.png";
                            attrs.DropDownIconAttrs.PositionUsesAnchorPoint = true;
                            attrs.DropDownIconAttrs.ParentOrigin = ParentOrigin.TopLeft;
                            attrs.DropDownIconAttrs.AnchorPoint = AnchorPoint.TopLeft;
                            attrs.DropDownIconAttrs.Position = new Tizen.NUI.Position((float)(newSize.Width - 44), (float)(newSize.Height / 2) - 7, 0);
                            attrs.DropdownIcons[i] = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_up.png";

                            attrs.DropDownLineAttrs = new ImageAttributes();
                            attrs.DropDownLineAttrs.Size = new Tizen.NUI.Size((float)2, (float)64, 0);
                            attrs.DropDownLineAttrs.ResourceURL = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_bar.png";
                            attrs.DropDownLineAttrs.PositionUsesAnchorPoint = true;
                            attrs.DropDownLineAttrs.ParentOrigin = ParentOrigin.TopLeft;
                            attrs.DropDownLineAttrs.AnchorPoint = AnchorPoint.TopLeft;
                            attrs.DropDownLineAttrs.Position = new Tizen.NUI.Position((float)(newSize.Width - 76), (float)(newSize.Height / 2) - 32, 0);

                        }
                        // The focused slot gets the up focus arrow and the selected slot the down
                        // arrow.
                        attrs.DropdownIcons[1] = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_up_focus.png";
                        attrs.DropdownIcons[4] = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_down.png";
                        Log.Debug(NUIApplication.Tag, "DropDownStyle C_DROPDOWN_WHITEUP end ...");
                        break;
                    }
                // These icon styles fill IconAttrsArry instead of the text slots and assign no
                // text or divider attributes.
                case "C_ButtonDropdown_WhiteIconDown":
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            ImageAttributes iconAttrs = new ImageAttributes();
                            iconAttrs.PositionUsesAnchorPoint = true;
                            iconAttrs.ParentOrigin = ParentOrigin.TopLeft;
                            iconAttrs.AnchorPoint = AnchorPoint.TopLeft;
                            // Each state icon sits 14 from the left, with its top at half the
                            // height minus 19; for height 84 that is 23.
                            iconAttrs.Position = new Tizen.NUI.Position(14, newSize.Height / 2 - 19, 0);
                            attrs.IconAttrsArry[i] = iconAttrs;
                            attrs.DropDownIconAttrs.ResourceURL = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_down.png";
                            attrs.DropDownIconAttrs.PositionUsesAnchorPoint = true;
                            attrs.DropDownIconAttrs.ParentOrigin = ParentOrigin.TopLeft;
                            attrs.DropDownIconAttrs.AnchorPoint = AnchorPoint.TopLeft;
                            // The arrow uses a fixed x of 57 and a top of half the height minus 7,
                            // which is 35 for height 84.
                            attrs.DropDownIconAttrs.Position = new Tizen.NUI.Position(57, (float)newSize.Height / 2 - 7, 0);
                            // At exactly 82 by 84 the arrow is 14 square. Otherwise it scales with
                            // width as Width / 82 * 14, so a 164 wide button gets a 28 by 28 arrow
                            // and a 41 wide one a 7 by 7 arrow; height plays no part in that
                            // branch.
                            if (newSize.Width == 82 && newSize.Height == 84)
                                attrs.DropDownIconAttrs.Size = new Tizen.NUI.Size((float)14, (float)14, 0);
                            else
                                attrs.DropDownIconAttrs.Size = new Tizen.NUI.Size((float)(newSize.Width / 82 * 14), (newSize.Width / 82 * 14), 0);


                            attrs.DropdownIcons[i] = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_down.png";

                        }
                        // The focused slot gets the down focus arrow and the selected slot the up
                        // arrow.
                        attrs.DropdownIcons[1] = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_down_focus.png";
                        attrs.DropdownIcons[4] = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_up.png";
                        Log.Debug(NUIApplication.Tag, "DropDownStyle C_DROPDOWN_WHITEICONDOWN end ...");

                        break;
                    }
                // Same layout as the icon-down style but with up arrows, and the selected slot
                // shows the down arrow.
                case "C_ButtonDropdown_WhiteIconUp":
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            ImageAttributes iconAttrs = new ImageAttributes();
                            iconAttrs.PositionUsesAnchorPoint = true;
                            iconAttrs.ParentOrigin = ParentOrigin.TopLeft;
                            iconAttrs.AnchorPoint = AnchorPoint.TopLeft;
                            iconAttrs.Position = new Tizen.NUI.Position(14, newSize.Height / 2 - 19, 0);
                            attrs.IconAttrsArry[i] = iconAttrs;
                            attrs.DropDownIconAttrs.ResourceURL = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_up.png";
                            attrs.DropDownIconAttrs.PositionUsesAnchorPoint = true;
                            attrs.DropDownIconAttrs.ParentOrigin = ParentOrigin.TopLeft;
                            attrs.DropDownIconAttrs.AnchorPoint = AnchorPoint.TopLeft;
                            attrs.DropDownIconAttrs.Position = new Tizen.NUI.Position(57, (float)newSize.Height / 2 - 7, 0);
                            if (newSize.Width == 82 && newSize.Height == 84)
                                attrs.DropDownIconAttrs.Size = new Tizen.NUI.Size((float)14, (float)14, 0);
                            else
                                attrs.DropDownIconAttrs.Size = new Tizen.NUI.Size((float)(newSize.Width / 82 * 14), (newSize.Width / 82 * 14), 0);
                            attrs.DropdownIcons[i] = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_up.png";

                        }
                        // The focused slot gets the up focus arrow and the selected slot the down
                        // arrow.
                        attrs.DropdownIcons[1] = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_up_focus.png";
                        attrs.DropdownIcons[4] = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_down.png";
                        Log.Debug(NUIApplication.Tag, "DropDownStyle C_DROPDOWN_WHITEICONUP end ...");


                        break;
                    }
                default:
                    {
                        return null;
                    }
            }
            // Reached only for the four style names handled above.
            return attrs;
        }


    }
}
