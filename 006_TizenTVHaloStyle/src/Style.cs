/*
 * Resolves widget and text style names into Halo attribute objects, and picks the image resource
 * directory for the runtime in use. GetAttribute builds a table that maps each style name to a
 * widget category, creates a new style object for that category and returns its attributes, or
 * logs an error and returns null. GetContentAttribute first turns an optional mode string into a
 * TextStyle.TextState. It then asks a TextStyle built from a listed font name for attributes in
 * that state, or falls back to TextStyle.TextAttributes for any other name. No instance state is
 * shared between calls; the only shared state is the static runtime flag read by GetResourcePath.
 */
using System.Collections.Generic;
using static Tizen.TV.Halo.HaloLogger;

namespace Tizen.TV.HaloStyle
{
    /// <summary>
    /// Style management class.
    /// </summary>
    public class Style : Halo.StyleImpl
    {
        /// <summary>
        /// Type.GetType("Mono.Runtime") returns non-null only when that type can be loaded, which
        /// is the case under the Mono runtime. The check runs once, when the type is initialized,
        /// and GetResourcePath reads the result on every call.
        /// </summary>
        private static bool IsRunningOnMono = (System.Type.GetType("Mono.Runtime") != null);

        /// <summary>
        /// Widget categories used both as dictionary values and as switch labels in GetAttribute.
        /// Several style names share one category. For example, all four C_LOADING_* names map to
        /// Loading, so they reach the same LoadingStyle object and only the name passed on tells
        /// them apart.
        /// </summary>
        private enum AttributeStyleName
        {
            ButtonBasic,
            ToggleButton,
            Dropdown,
            Scroll,
            Slider,
            Checkbox,
            RadioButton,
            InputField,
            TextItem,
            ImageItem,
            ProgressCircle,
            ProgressBar,
            Pagination,
            Popup,
            Loading
        };

        /// <summary>
        /// Mode categories that GetContentAttribute translates one-to-one into TextStyle.TextState
        /// values. Each category is reachable from both a lowercase and an uppercase spelling of
        /// the mode string.
        /// </summary>
        private enum Mode
        {
            Normal, Focused, Disabled, Disabled_focused, Selected
        }

        /// <summary>
        /// This is the only member, and every font name in GetContentAttribute maps to it, so the
        /// font switch has a single case.
        /// </summary>
        private enum FontType
        {
            Dafault
        };

        /// <summary>
        /// Create an instance of Style
        /// </summary>
        public Style() : base()
        {

        }

        /// <summary>
        /// Get the View attributes from style name
        /// </summary>
        /// <param name="style">Style name of the element</param>
        /// <param name="enlargeEnabled">Whether to enlarge the view</param>
        /// <param name="highContrastEnabled">Whether to use high contrast</param>
        /// <returns>Halo view attribute information</returns>
        public Halo.View.Attributes GetAttribute(string style, bool enlargeEnabled = false, bool highContrastEnabled = false)
        {
            // The null check is required because Dictionary.TryGetValue throws
            // ArgumentNullException for a null key. A null style skips the lookup and falls
            // through to the error log and the null return.
            if (style != null) //check "style" is not null
            {
                // Style Name List
                Dictionary<string, int> styleName = new Dictionary<string, int>(39)
                {
                    {"C_BUTTONBASIC_WHITETEXT", (int)AttributeStyleName.ButtonBasic },
                    {"C_BUTTONBASIC_WHITEICON", (int)AttributeStyleName.ButtonBasic },
                    {"C_BUTTONTOGGLE_WHITE", (int)AttributeStyleName.ToggleButton },
                    {"C_DROPDOWN_WHITEDOWN", (int)AttributeStyleName.Dropdown },
                    {"C_DROPDOWN_WHITEUP", (int)AttributeStyleName.Dropdown },
                    {"C_DROPDOWN_WHITEICONDOWN", (int)AttributeStyleName.Dropdown },
                    {"C_DROPDOWN_WHITEICONUP", (int)AttributeStyleName.Dropdown },
                    {"C_SCROLLBAR_WHITEH", (int)AttributeStyleName.Scroll },
                    {"C_SCROLLBAR_WHITEV", (int)AttributeStyleName.Scroll },
                    { "C_SLIDER_WHITEH", (int)AttributeStyleName.Slider },
                    { "C_SLIDER_WHITEV", (int)AttributeStyleName.Slider },
                    { "C_SLIDER_FULL", (int)AttributeStyleName.Slider },
                    { "C_PLAYBACK_WHITE", (int)AttributeStyleName.Slider },
                    { "C_CHECKBOX_WHITE", (int)AttributeStyleName.Checkbox },
                    { "C_CHECKBOX_WHITETEXT", (int)AttributeStyleName.Checkbox },
                    { "C_RADIOBUTTON_WHITE", (int)AttributeStyleName.RadioButton},
                    { "C_RADIOBUTTON_WHITETEXT", (int)AttributeStyleName.RadioButton},
                    { "C_INPUTFIELD_WHITE", (int)AttributeStyleName.InputField },
                    { "C_TextItem_White", (int)AttributeStyleName.TextItem },
                    { "C_TextItem_Whitesingleline01", (int)AttributeStyleName.TextItem },
                    { "C_TextItem_Whitesingleline02", (int)AttributeStyleName.TextItem },
                    { "C_TextItem_Whitesingleline03", (int)AttributeStyleName.TextItem },
                    { "C_TextItem_Whitesingleline04", (int)AttributeStyleName.TextItem },
                    { "C_TextItem_Whitesingleline05", (int)AttributeStyleName.TextItem },
                    { "C_ImageItem_White", (int)AttributeStyleName.ImageItem },
                    { "C_ProgressCircle_WhiteSmall", (int)AttributeStyleName.ProgressCircle },
                    { "C_ProgressCircle_WhiteMedium", (int)AttributeStyleName.ProgressCircle },
                    { "C_ProgressCircle_WhiteLarge", (int)AttributeStyleName.ProgressCircle },
                    { "C_ProgressBar_White", (int)AttributeStyleName.ProgressBar},
                    { "C_ProgressBar_WhiteRecording", (int)AttributeStyleName.ProgressBar},
                    { "C_ProgressBar_WhiteTimeShift", (int)AttributeStyleName.ProgressBar},
                    { "C_ProgressBar_Buffering_White", (int)AttributeStyleName.ProgressBar},
                    { "C_Pagination_WhiteSmall", (int)AttributeStyleName.Pagination },
                    { "C_Pagination_WhiteMedium", (int)AttributeStyleName.Pagination },
                    { "C_PopupBasic_WhiteBottom", (int)AttributeStyleName.Popup},
                    { "C_LOADING_L", (int)AttributeStyleName.Loading},
                    { "C_LOADING_M", (int)AttributeStyleName.Loading},
                    { "C_LOADING_S", (int)AttributeStyleName.Loading},
                    { "C_LOADING_XS", (int)AttributeStyleName.Loading}
                };

                int type;
                // The table is rebuilt on every call, and its capacity of 39 equals its entry
                // count. Lookup uses the default case-sensitive string comparer.
                // "C_TextItem_White" matches, but "C_TEXTITEM_WHITE" does not, so it ends in the
                // error log. A duplicate key added to the initializer would throw
                // ArgumentException at run time.
                if (styleName.TryGetValue(style, out type))
                {
                    // Only the ButtonBasic, ProgressCircle, Pagination and Popup branches pass
                    // enlargeEnabled and highContrastEnabled on. For every other category the two
                    // flags are ignored and only the style name is forwarded. Each branch creates
                    // a fresh style object per call.
                    switch (type)
                    {
                        case (int)AttributeStyleName.ButtonBasic:
                            ButtonStyle button = new ButtonStyle();
                            return button.GetAttribute(style, enlargeEnabled, highContrastEnabled);

                        case (int)AttributeStyleName.ToggleButton:
                            ToggleButtonStyle toggleButton = new ToggleButtonStyle();
                            return toggleButton.GetAttribute(style);

                        case (int)AttributeStyleName.Dropdown:
                            DropDownStyle dropdown = new DropDownStyle();
                            return dropdown.GetAttribute(style);

                        case (int)AttributeStyleName.Scroll:
                            ScrollStyle scroll = new ScrollStyle();
                            return scroll.GetAttribute(style);

                        case (int)AttributeStyleName.Slider:
                            SliderStyle slider = new SliderStyle();
                            return slider.GetAttribute(style);

                        case (int)AttributeStyleName.Checkbox:
                            CheckBoxStyle checkbox = new CheckBoxStyle();
                            return checkbox.GetAttribute(style);

                        case (int)AttributeStyleName.RadioButton:
                            RadioButtonStyle radiobutton = new RadioButtonStyle();
                            return radiobutton.GetAttribute(style);

                        case (int)AttributeStyleName.InputField:
                            InputFieldStyle inputfield = new InputFieldStyle();
                            return inputfield.GetAttribute(style);

                        case (int)AttributeStyleName.TextItem:
                            TextItemStyle textitem = new TextItemStyle();
                            return textitem.GetAttribute(style);

                        case (int)AttributeStyleName.ImageItem:
                            ImageItemStyle imageitem = new ImageItemStyle();
                            return imageitem.GetAttribute(style);

                        case (int)AttributeStyleName.ProgressCircle:
                            ProgressCircleStyle progresscircle = new ProgressCircleStyle();
                            return progresscircle.GetAttribute(style, enlargeEnabled, highContrastEnabled);

                        case (int)AttributeStyleName.ProgressBar:
                            ProgressBarStyle progressbar = new ProgressBarStyle();
                            return progressbar.GetAttribute(style);

                        case (int)AttributeStyleName.Pagination:
                            PaginationStyle pagination = new PaginationStyle();
                            return pagination.GetAttribute(style, enlargeEnabled, highContrastEnabled);

                        case (int)AttributeStyleName.Popup:
                            PopupStyle popup = new PopupStyle();
                            return popup.GetAttribute(style, enlargeEnabled, highContrastEnabled);

                        case (int)AttributeStyleName.Loading:
                            LoadingStyle loading = new LoadingStyle();
                            return loading.GetAttribute(style);
                    }
                }
            }
            // Reached for a null style or for any name missing from the table. Callers get null
            // back and must check for it before using the result.
            Halo.HaloLogger.Log("Error: There is no style name : " + style, "HALO#", LogLevel.LOG_ERROR);
            return null;
        }

        /// <summary>
        /// Get the Content attributes from style name
        /// </summary>
        /// <param name="style">Style name of the element</param>
        /// <param name="mode">Mode of the element</param>
        /// <param name="enlargeEnabled">Whether to enlarge the view</param>
        /// <param name="highContrastEnabled">Whether to apply high contrast</param>
        public Halo.Content.Attributes GetContentAttribute(string style, string mode = null, bool enlargeEnabled = false, bool highContrastEnabled = false)
        {
            // textStyle is assigned on each path below before it is used. state starts at Normal,
            // so a mode that is null or not recognized still yields normal-state text.
            TextStyle textStyle = null;
            TextStyle.TextState state = TextStyle.TextState.Normal;

            // Mode spellings are not symmetric. "disabled" and "DISABLED-NORMAL" map to Disabled,
            // but "DISABLED" is not a key. So mode "DISABLED" leaves state at Normal without any
            // warning.
            if (mode != null)//check "mode" is not null
            {
                // Style Mode List
                Dictionary<string, int> modeName = new Dictionary<string, int>(10)
                {
                    {"normal", (int)Mode.Normal},
                    {"NORMAL", (int)Mode.Normal},
                    {"focused", (int)Mode.Focused},
                    {"FOCUSED", (int)Mode.Focused},
                    {"disabled", (int)Mode.Disabled},
                    {"DISABLED-NORMAL", (int)Mode.Disabled},
                    {"disabledFocused", (int)Mode.Disabled_focused},
                    {"DISABLED-FOCUSED", (int)Mode.Disabled_focused},
                    {"selected", (int)Mode.Selected},
                    {"SELECTED", (int)Mode.Selected}
                };

                int type;
                // When the lookup fails no error is logged, unlike GetAttribute, and the default
                // Normal state is kept.
                if (modeName.TryGetValue(mode, out type))
                {
                    // The switch translates the Mode category into the matching TextState. Every
                    // Mode value has a case, so after a successful lookup state always changes to
                    // the mapped value.
                    switch (type)
                    {
                        case (int)Mode.Normal:
                            state = TextStyle.TextState.Normal;
                            break;
                        case (int)Mode.Focused:
                            state = TextStyle.TextState.Focused;
                            break;
                        case (int)Mode.Disabled:
                            state = TextStyle.TextState.Disabled;
                            break;
                        case (int)Mode.Disabled_focused:
                            state = TextStyle.TextState.Disabled_focused;
                            break;
                        case (int)Mode.Selected:
                            state = TextStyle.TextState.Selected;
                            break;
                    }
                }
            }
            else
            {
                state = TextStyle.TextState.Normal;
            }

            // A null style skips the font lookup, which would otherwise throw on a null key, and
            // goes to the fallback at the end of the method.
            if (style != null)
            {
                // Nine font names, all mapped to the single FontType value. Adding a name here
                // routes it through the state-aware GetTextAttribute path instead of the fallback.
                Dictionary<string, int> fontName = new Dictionary<string, int>(9)
                {
                    {"R_BLACKTEXT_TITLE2", (int)FontType.Dafault},
                    {"R_BLACKTEXT_HEADLINE2", (int)FontType.Dafault },
                    {"R_BLACKTEXT_BODY1", (int)FontType.Dafault },
                    {"R_BLACKTEXT_BODY2", (int)FontType.Dafault },
                    {"R_BLACKTEXT_BODY3", (int)FontType.Dafault },
                    {"R_BLACKTEXT_CALLOUT1", (int)FontType.Dafault },
                    {"R_BLACKTEXT_CALLOUT2", (int)FontType.Dafault },
                    {"R_BLACKTEXT_CAPTION", (int)FontType.Dafault },
                    {"R_WHITETEXT_CALLOUT2", (int)FontType.Dafault }
                };

                int type;

                // A match constructs TextStyle with the style name and calls GetTextAttribute with
                // the resolved state and both flags. For example, style "R_BLACKTEXT_BODY1" with
                // mode "FOCUSED" gives the Focused state for that font.
                if (fontName.TryGetValue(style, out type))
                {
                    switch (type)
                    {
                        case ((int)FontType.Dafault):
                            textStyle = new TextStyle(style);
                            return textStyle.GetTextAttribute(state, enlargeEnabled, highContrastEnabled);
                    }
                }
            }
            // This fallback handles a null style and any unlisted name. It passes the raw style
            // string to TextAttributes on a parameterless TextStyle, so the resolved mode and the
            // enlarge and contrast flags have no effect on this path.
            textStyle = new TextStyle();
            return textStyle.TextAttributes(style);
        }

        /// <summary>
        /// Returns a directory with a trailing slash so callers can append image file names
        /// directly. Under Mono the path is absolute. Otherwise "./image/" is relative and resolves
        /// against the process's current working directory.
        /// </summary>
        public static string GetResourcePath()
        {
            if(IsRunningOnMono)
            {
                return "/usr/share/resources-2017/image/";
            }
            return "./image/";
        }

    }

}
