/*
 * Builds attributes for the spin control, with one lazily created instance serving every call.
 * Unlike the other handlers here, GetAttr returns an attribute object for every name: only
 * "C_SpinControl_White" fills it, and any other name gets a fresh, unfilled SpinControl.Attributes
 * instead of null. The filled case sets five background images sized from newSize, with slot 1
 * swapped for the focus highlight. It also places up and down arrow images at the right edge and
 * sets a value text area, a mask text area, their margins and placeholder values.
 */
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// spincontrol style.
    /// </summary>
    internal class SpinControlStyle : Style
    {
        /// <summary>
        /// Null until Instance is first read; then the same object is returned on every access.
        /// </summary>
        private static SpinControlStyle instance = null;

        private SpinControlStyle()
        {
        }

        /// <summary>
        /// SpinControlStyle instance.
        /// </summary>
        public static SpinControlStyle Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SpinControlStyle();
                }
                return instance;
            }
        }

        /// <summary>
        /// Gets the attributes of SpinControl.
        /// </summary>
        /// <param name="style">The pre-defined style name</param>
        /// <param name="newSize">The size(container's dynamic size) for calculating the ratio.</param>
        /// <param name="enlargeEnabled">Enlarge enabled state.</param>
        /// <param name="highContrastEnabled">High contrast enabled state.</param>
        /// <returns>The attributes of SpinControl.</returns>
        public override Control.Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            // Logged at debug level on every call, before the name is checked.
            Log.Debug("TV.NUI", $"C_SpinControl  ++++++++++++++++++++++++");
            SpinControl.Attributes attrs = new SpinControl.Attributes();
            switch (style)
            {
                case "C_SpinControl_White":
                    {
                        string resourcePath = Style.GetResourcePath();

                        // Writes five slots into the existing BGAttrsArry. Each slot gets the same
                        // newSize object by reference, so a null newSize, the default in
                        // Style.GetAttribute, is passed through as null.
                        for (int i = 0; i < 5; i++)
                        {
                            ImageAttributes attr1 = new ImageAttributes();
                            attr1.Size = newSize;
                            attr1.ParentOrigin = Tizen.NUI.Position.ParentOriginCenter;
                            attr1.AnchorPoint = Tizen.NUI.Position.AnchorPointCenter;
                            attr1.ResourceURL = resourcePath + "component/c_buttonbasic/c_basic_button_white_bg_normal.9.png";
                            attrs.BGAttrsArry[i] = attr1;
                        }

                        // Only slot 1 switches to the focus highlight; the other four keep the
                        // normal button background.
                        attrs.BGAttrsArry[1].ResourceURL = resourcePath + "highlight/r_highlight_bg_focus.9.png";

                        ImageAttributes arrowUPattrs = new ImageAttributes();
                        arrowUPattrs.Size = new Size(14, 14, 0);
                        // Both arrows hang off the parent's center-right point, 14 in from the
                        // edge. The up arrow sits 4 above center and is anchored by its
                        // bottom-right corner; the down arrow sits 4 below, anchored by its
                        // top-right corner, leaving an 8-unit gap between them.
                        arrowUPattrs.Position = new Position(-14, -4, 0.0f);
                        arrowUPattrs.ParentOrigin = Tizen.NUI.Position.ParentOriginCenterRight;
                        arrowUPattrs.AnchorPoint = Tizen.NUI.Position.AnchorPointBottomRight;
                        arrowUPattrs.ResourceURL = resourcePath + "component/c_spincontrol/c_spincontrol_white_arrow_up_normal.png";
                        attrs.UpImageAttrs = arrowUPattrs;

                        ImageAttributes arrowDOWNattrs = new ImageAttributes();
                        arrowDOWNattrs.Size = new Size(14, 14, 0);
                        arrowDOWNattrs.Position = new Position(-14, 4, 0.0f);
                        arrowDOWNattrs.ParentOrigin = Tizen.NUI.Position.ParentOriginCenterRight;
                        arrowDOWNattrs.AnchorPoint = Tizen.NUI.Position.AnchorPointTopRight;
                        arrowDOWNattrs.ResourceURL = resourcePath + "component/c_spincontrol/c_spincontrol_white_arrow_down_normal.png";
                        attrs.DownImageAttrs = arrowDOWNattrs;

                        TextAttributes textAttr = FontStyle.GetAttribute("R_WHITETEXT_TITLE2", "Normal", false, false);
                        // The value text is a 112 by 48 box placed 10 in from the left center,
                        // with the text centered both ways inside it.
                        textAttr.Size = new Size(112f, 48f, 0);
                        textAttr.Position = new Position(10, 0, 0);
                        textAttr.ParentOrigin = Tizen.NUI.Position.ParentOriginCenterLeft;
                        textAttr.AnchorPoint = Tizen.NUI.Position.AnchorPointCenterLeft;
                        textAttr.VerticalAlignment = VerticalAlignment.Center;
                        textAttr.HorizontalAlignment = HorizontalAlignment.Center;
                        attrs.TextAttrs = textAttr;

                        TextAttributes maskTextAttr = new TextAttributes();
                        // The mask text area is 137 by 47 at 12 from the left center. It is built
                        // fresh rather than taken from FontStyle, so no font settings are set
                        // here.
                        maskTextAttr.Size = new Size(137f, 47f, 0);
                        maskTextAttr.Position = new Position(12, 0, 0);
                        maskTextAttr.ParentOrigin = Tizen.NUI.Position.ParentOriginCenterLeft;
                        maskTextAttr.AnchorPoint = Tizen.NUI.Position.AnchorPointCenterLeft;
                        attrs.MaskTextAttrs = maskTextAttr;

                        attrs.TextMargin = 68.0f;
                        attrs.MaskTextMargin = 43.0f;

                        // Placeholder strings for the number and text values.
                        attrs.DefaultNumberValue = "-";
                        attrs.DefaultTextValue = "----";
                    }
                    // Leaves the switch and reaches the shared return below rather than returning
                    // inside the case.
                    break;
                default:
                    // Unknown names also reach the return below, so the caller gets empty
                    // attributes rather than null.
                    break;
            }
            return attrs;
        }
    }
}
