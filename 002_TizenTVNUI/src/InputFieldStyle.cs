/*
 * Builds the background image attributes for an InputField, one per style state, choosing
 * nine-patch files by state and by the high-contrast flag. GetAttr is reached through the shared
 * Instance. It fills every state with the normal background, then overrides some states. It
 * returns the result only for C_InputField_White and null for any other name.
 */
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    internal class InputFieldStyle : Style
    {
        private static InputFieldStyle instance = null;

        private InputFieldStyle()
        {
        }

        public static InputFieldStyle Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new InputFieldStyle();
                }
                return instance;
            }
        }

        public override Control.Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            InputField.Attributes attr = new InputField.Attributes();

            // Each state gets a new ImageAttributes, so changing one state's URL below leaves the
            // others untouched. Every state starts with the normal white background filling its
            // parent.
            for(int i=0; i < (int)InputField.StyleState.MAX; i++)
            {
                ImageAttributes imageAttributes = new ImageAttributes();
                imageAttributes.ParentOrigin = ParentOrigin.TopLeft;
                imageAttributes.AnchorPoint = AnchorPoint.Center;
                imageAttributes.ResourceURL = GetResourcePath() + "component/c_inputfield/c_inputfield_white_bg_normal.9.png";
                imageAttributes.WidthResizePolicy = ResizePolicyType.FillToParent;
                imageAttributes.HeightResizePolicy = ResizePolicyType.FillToParent;

                attr.BackgroundAttrsArry[i] = imageAttributes;
            }

            // The normal-focused state uses the highlight image and keeps it in high contrast mode
            // too, since the block below never replaces it.
            attr.BackgroundAttrsArry[(int)InputField.StyleState.NORMAL_FOCUSED].ResourceURL = GetResourcePath() + "highlight/r_highlight_bg_focus.9.png";
            attr.BackgroundAttrsArry[(int)InputField.StyleState.SELECTED_UNFOCUSED].ResourceURL = GetResourcePath() + "component/c_inputfield/c_inputfield_white_bg_selected.9.png";

            attr.BackgroundAttrsArry[(int)InputField.StyleState.SELECTED_FOCUSED].ResourceURL = GetResourcePath() + "component/c_inputfield/c_inputfield_white_bg_disable.9.png";
            attr.BackgroundAttrsArry[(int)InputField.StyleState.DESABLE_UNFOCUSED].ResourceURL = GetResourcePath() + "component/c_inputfield/c_inputfield_white_bg_disable.9.png";
                        
            // High contrast swaps four states to high-contrast files. These overrides must run
            // after the defaults above to take effect.
            if (highContrastEnabled)
            {
                attr.BackgroundAttrsArry[(int)InputField.StyleState.NORMAL_UNFOCUSED].ResourceURL = GetResourcePath() + "component/c_inputfield/c_inputfield_highcontrast_bg_normal.9.png";

                attr.BackgroundAttrsArry[(int)InputField.StyleState.SELECTED_UNFOCUSED].ResourceURL = GetResourcePath() + "component/c_inputfield/c_inputfield_highcontrast_bg_selected.9.png";

                attr.BackgroundAttrsArry[(int)InputField.StyleState.SELECTED_FOCUSED].ResourceURL = GetResourcePath() + "component/c_inputfield/c_inputfield_highcontrast_bg_disable.9.png";
                attr.BackgroundAttrsArry[(int)InputField.StyleState.DESABLE_UNFOCUSED].ResourceURL = GetResourcePath() + "component/c_inputfield/c_inputfield_highcontrast_bg_disable.9.png";
            }

            // The array is built before the name is checked, so an unknown name still does this
            // work before returning null.
            switch (style)
            {
                case "C_InputField_White":
                    return attr;



                default:
                    break;
            }
            return null;

        }
    }
}
