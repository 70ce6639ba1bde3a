/*
 * Assembles a whole dropdown's attributes by asking the option-list style and the dropdown button
 * style for their parts, both sized from one newSize, and returns null for unknown style names.
 * The option list gets the full size, while the button keeps the given width at a fixed height of
 * 84.
 */
namespace Tizen.TV.NUI
{
    internal class DropdownStyle : Style
    {
        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static DropdownStyle instance = null;

        public static DropdownStyle Instance
        {
            get
            {
                if (instance == null)
                    instance = new DropdownStyle();
                return instance;
            }
        }

        private DropdownStyle()
        {
        }

        public override Tizen.TV.NUI.Control.Attributes GetAttr(string style, Tizen.NUI.Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {

            Log.Debug(NUIApplication.Tag, "C_Dropdown_WhiteDown   ++++++++++++++++++++++++" + newSize.Width);
            Dropdown.Attributes attrs = new Dropdown.Attributes();
            DropdownButtonStyle buttonStyle = DropdownButtonStyle.Instance;
            OptionListStyle itemStyle = OptionListStyle.Instance;
            // The option-list attributes fall back to a blank object when the list style returns
            // null or another type.
            attrs.OptionlistAttrs = (itemStyle.GetAttr("C_ListOption_White", new Tizen.NUI.Size((float)newSize.Width, (float)newSize.Height, 0), enlargeEnabled, highContrastEnabled)) as OptionList.Attributes;
            if (attrs.OptionlistAttrs == null)
            {
                attrs.OptionlistAttrs = new OptionList.Attributes();
            }

            switch (style)
            {
                case "C_Dropdown_WhiteDown":
                    {
                        Log.Debug(NUIApplication.Tag, "C_Dropdown_WhiteDown   ++++++++++++++++++++++++" + newSize.Width);
                        // A 600 wide dropdown gets a 600 by 84 button built with down-arrow art.
                        attrs.DropdownButtonAttrs = (buttonStyle.GetAttr("C_ButtonDropdown_WhiteDown", new Tizen.NUI.Size((float)newSize.Width, (float)84, 0), enlargeEnabled, highContrastEnabled)) as DropdownButton.Attributes;


                        break;
                    }
                case "C_Dropdown_WhiteUp":
                    {
                        Log.Debug(NUIApplication.Tag, "C_Dropdown_WhiteUp   ++++++++++++++++++++++++" + newSize.Width);
                        // The up variant takes up-arrow button art and sets ListPosition to Up;
                        // the down case never sets ListPosition.
                        attrs.DropdownButtonAttrs = (buttonStyle.GetAttr("C_ButtonDropdown_WhiteUp", new Tizen.NUI.Size((float)newSize.Width, (float)84, 0), enlargeEnabled, highContrastEnabled)) as DropdownButton.Attributes;
                        attrs.ListPosition = Dropdown.ListPosition.Up;



                        break;
                    }


                // Unknown names return null even though the option-list attributes have already
                // been built.
                default:
                    {
                        return null;
                    }
            }
            return attrs;
        }
    }
}
