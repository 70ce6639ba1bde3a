/*
 * Builds DropDown attributes by combining a button from ButtonStyle, a 14x14 arrow icon and a
 * sublist from SublistStyle's "C_LIST_TEXT_ICON_LEFT" preset. The shared parts are set first. The
 * style code then picks the button variant, the arrow image and position, and for the up codes an
 * upward indicator. Null or unrecognised codes return null instead of a default.
 */
namespace Tizen.TV.HaloStyle
{
    using global::Tizen.TV.Halo;

    /// <summary>
    /// The Style of the drop down for  HaloStyle.
    /// Drop down style can have down or up arrow depends on the style.
    /// </summary>
    internal class DropDownStyle
    {
        /// <summary>
        /// Defining the dropDown instance.
        /// </summary>
        /// <param name="style">The setting value of typecode.</param>
        /// <returns>Get the attribute of the dropdown.</returns>
        public DropDown.Attributes GetAttribute(string style)
        {
            // ButtonStyle is called with its default flags, so dropdown buttons never get enlarged
            // text or high-contrast backgrounds.
            var buttonStyle = new ButtonStyle();
            var dropDownAttribute = new DropDown.Attributes();

            // The open/close animation duration is fixed at 334 for every style.
            dropDownAttribute.AniDuration = 334;

            dropDownAttribute.DropDownIconAttr = new ImageContent.Attributes();
            dropDownAttribute.DropDownIconAttr.Size = new Size(14, 14);

            var sublistStyle = new SublistStyle();
            dropDownAttribute.SublistAttr = sublistStyle.SublistAttrs("C_LIST_TEXT_ICON_LEFT");

            // If SublistStyle returns null for this code, an empty Sublist.Attributes is used so
            // the overrides below still have an object to write into.
            if (dropDownAttribute.SublistAttr == null)
            {
                dropDownAttribute.SublistAttr = new Tizen.TV.Halo.Sublist.Attributes();
            }

            // These overrides run for every style, after the fallback. They set font size 30 for
            // the first sublist text and an X of 30 for both that text and the select button.
            dropDownAttribute.SublistAttr.SubAttrs.TextAttrs1.layout.FontSize = 30;
            dropDownAttribute.SublistAttr.SubAttrs.TextAttrs1.Position.X = 30;
            dropDownAttribute.SublistAttr.SubAttrs.SelectButtonAttr.Position.X = 30;

            if (style != null)
            {
                switch (style)
                {
                    // The text codes reuse the C_BUTTONBASIC_WHITETEXT button and place the arrow
                    // at (360,35). Only the up code sets the Indicator; the down code keeps its
                    // default.
                    case "C_DROPDOWN_WHITEDOWN":
                        dropDownAttribute.DropDownButtonAttr = buttonStyle.GetAttribute("C_BUTTONBASIC_WHITETEXT");
                        dropDownAttribute.DropDownIconAttr.Uri = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_down.png";
                        dropDownAttribute.DropDownIconAttr.Position = new Position2D(360, 35);
                        return dropDownAttribute;

                    case "C_DROPDOWN_WHITEUP":
                        dropDownAttribute.DropDownButtonAttr = buttonStyle.GetAttribute("C_BUTTONBASIC_WHITETEXT");
                        dropDownAttribute.Indicator = global::Tizen.TV.Halo.DropDownIndicator.Upward;
                        dropDownAttribute.DropDownIconAttr.Uri = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_up.png";
                        dropDownAttribute.DropDownIconAttr.Position = new Position2D(360, 35);
                        return dropDownAttribute;

                    // The icon codes take ButtonStyle's icon dropdown button, turn off
                    // StateAutoLayout and set the icon to (14,23) again, the same value
                    // ButtonStyle already gave it. The arrow moves to (57,35).
                    case "C_DROPDOWN_WHITEICONDOWN":
                        dropDownAttribute.DropDownButtonAttr = buttonStyle.GetAttribute("C_BUTTONDROPDOWN_WHITEICONDOWN");
                        dropDownAttribute.DropDownButtonAttr.StateAutoLayout = false;
                        dropDownAttribute.DropDownButtonAttr.IconAttribute.Position = new Position2D(14, 23);
                        dropDownAttribute.DropDownIconAttr.Uri = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_down.png";
                        dropDownAttribute.DropDownIconAttr.Position = new Position2D(57, 35);
                        return dropDownAttribute;

                    case "C_DROPDOWN_WHITEICONUP":
                        dropDownAttribute.DropDownButtonAttr = buttonStyle.GetAttribute("C_BUTTONDROPDOWN_WHITEICONUP");
                        dropDownAttribute.DropDownButtonAttr.StateAutoLayout = false;
                        dropDownAttribute.DropDownButtonAttr.IconAttribute.Position = new Position2D(14, 23);
                        dropDownAttribute.Indicator = global::Tizen.TV.Halo.DropDownIndicator.Upward;
                        dropDownAttribute.DropDownIconAttr.Uri = Style.GetResourcePath() + "component/c_buttondropdown/c_buttondropdown_arrow_up.png";
                        dropDownAttribute.DropDownIconAttr.Position = new Position2D(57, 35);
                        return dropDownAttribute;
                    default:
                        break;
                }
            }

            // Reached when style is null or matches no case, so callers must check for null.
            return null;
        }
    }
}
