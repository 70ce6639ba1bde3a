/*
 * Resolves a control style name to the singleton style object that handles it, then asks that
 * object for the finished attribute set. GetAttribute's switch only picks the handler. The
 * handler's own GetAttr receives the same name, size and flags and picks the variant, so a name
 * must appear in both switches to produce anything. The base GetAttr returns null for any subclass
 * that does not override it. GetResourcePath supplies the image root that handlers put in front of
 * relative image paths. For example, "C_Tab_Black" selects TabStyle.Instance, whose GetAttr builds
 * the tab attributes.
 */
using System;
using System.Collections.Generic;
using Tizen.NUI;

namespace Tizen.TV.NUI
{
	/// <summary>
	/// Style is base class for all Style types. When We want to get a specific style, we only need to call function GetStyle
	/// with related name which defined in tizen-ux-tv-stylesheet-2017-common.json.
	/// </summary>  
	internal class Style
	{
		/// <summary>
		/// The array of STYLE_NAME
		/// </summary>
		static Dictionary<string, int> STYLE_NAME;

		/// <summary>
		/// Constructor.
		/// </summary>
		public Style()
        {
        }

        /// <summary>
        /// Get style attribute by searching entry within style maps by it's name.
        /// </summary>
        /// <param name="style">The specified name.</param>
        /// <param name="newSize">The specified size. for gear ui of "chromeless" or "images" it needs to specify extra size.</param>
        /// <param name="enlargeEnabled">Switch to enlarge size.</param> 
        /// <param name="highContrastEnabled">Switch to highContrast ui.</param> 
        public static Control.Attributes GetAttribute(string style, Size newSize = null, bool enlargeEnabled = false, bool highContrastEnabled = false)
		{
			// Stays null unless a case below matches; the final return then yields null for
			// unknown names.
			Style s = null;

			// Matching is exact and case-sensitive. A null style matches no case and takes the
			// default branch.
			switch (style)
			{
				case "C_ButtonBasic_WhiteText":
				// Names stacked on one case share a handler. The handler still receives the
				// original name, so it can tell them apart.
				case "C_ButtonBasic_WhiteIcon":
					{
						s = ButtonStyle.Instance;
						break;
					}
				case "C_Loading_WhiteXsmall":
				case "C_Loading_WhiteSmall":
				case "C_Loading_WhiteMedium":
				case "C_Loading_WhiteLarge":
					{
						s = LoadingStyle.Instance;
						break;
					}
				case "C_ProgressBar_White":
					{
						s = ProgressBarStyle.Instance;
						break;
					}
				case "C_ProgressCircle_WhiteSmall":
				case "C_ProgressCircle_WhiteMedium":
				case "C_ProgressCircle_WhiteLarge":
					{
						s = ProgressCircleStyle.Instance;
						break;
					}
				case "C_Pagination_WhiteSmall":
					{
						s = PaginationStyle.Instance;
						break;
					}
				case "C_ScrollBar_WhiteH":
				case "C_ScrollBar_WhiteV":
				case "C_ScrollBar_BlackH":
				case "C_ScrollBar_BlackV":
					{
                        s = ScrollBarStyle.Instance;
						break;
                    }
                case "C_LinearView_Default":
                    {
                        s = LinearStyle.Instance;
                        break;
                    }
                case "C_PopupToast_White":
                    {
                        s = ToastPopupStyle.Instance;
                        break;
                    }
                case "C_Tooltip_White":
                case "C_Tooltip_WhiteIcon":
                case "C_Tooltip_WhiteMultiLine":
                case "C_Tooltip_WhiteMultiLineIcon":
                    {
                        s = TooltipStyle.Instance;
                        break;
                    }
                case "C_ListBasic_White":
                    {
                        s = ListViewStyle.Instance;
                        break;
                    }
                case "C_ListOption_White":
                    {
                        s = OptionListStyle.Instance;
                        break;
                    }
                case "C_Grid":
                    {
                        s = GridViewStyle.Instance;
                        break;
                    }
                case "C_ButtonDropdown_WhiteDown":
                case "C_ButtonDropdown_WhiteUp":
                case "C_ButtonDropdown_WhiteIconDown":
                case "C_ButtonDropdown_WhiteIconUp":
                    {
                        s = DropdownButtonStyle.Instance;
                        break;
                    }
                case "C_ImageItem_WhiteSingleline01":
                case "C_ImageItem_WhiteSingleline02":
                case "C_ImageItem_WhiteMultiline01":
                case "C_ImageItem_WhiteMultiline02":
                case "C_ImageItem_WhiteMultiline03":
                case "C_ImageItem_WhiteMultiline04":
                case "C_ImageItem_WhiteMultiline05":
                    {
                        s = ImageItemStyle.Instance;
                        break;
                    }
                case "C_TextItem_WhiteSingleline01":
                case "C_TextItem_WhiteSingleline02":
                case "C_TextItem_WhiteSingleline03":
                case "C_TextItem_WhiteSingleline04":
                case "C_TextItem_WhiteSingleline05":
                case "C_TextItem_WhiteSingleline06":
                case "C_TextItem_WhiteSingleline07":
                case "C_TextItem_WhiteMultiline01":
                case "C_TextItem_WhiteMultiline02":
                case "C_TextItem_WhiteMultiline03":
                    {
                        s = TextItemStyle.Instance;
                        break;
                    }
                case "C_ButtonToggle_White":
                    {
                        s = ToggleButtonStyle.Instance;
                        break;
                    }
                // The slider names do not follow one pattern: "C_SliderPlayback_White" sits beside
                // the C_Slider_ forms, and each must be spelled exactly as listed.
                case "C_Slider_WhiteH":
                case "C_SliderPlayback_White":
                case "C_Slider_WhiteFull":
                case "C_Slider_WhiteV":
                    {
                        s = SliderStyle.Instance;
                        break;
                    }
                case "C_StepIndicator_White":
                    {
                        s = StepIndicatorStyle.Instance;
                        break;
                    }
                case "C_PopupBasic_WhiteBottom":
                case "C_PopupBasic_WhiteRight":
                case "C_PopupBasic_WhiteBottomLarge":
                case "C_PopupBasic_WhiteRightLarge":
                    {
                        s = PopupStyle.Instance;
                        break;
                    }
                case "C_Dropdown_WhiteDown":
                case "C_Dropdown_WhiteUp":
                    {
                        s = DropdownStyle.Instance;
                        break;
                    }
                case "C_SpinControl_White":
                    {
                        s = SpinControlStyle.Instance;
                        break;
                    }
                // The lower-case trailing h is part of the name. SwitchStyle.GetAttr accepts only
                // this exact spelling, and "C_Switch_WhiteH" lands in the default branch here.
                case "C_Switch_Whiteh":
                    {
                        s = SwitchStyle.Instance;
                        break;
                    }
                case "C_InputField_White":
                    {
                        s = InputFieldStyle.Instance;
                        break;
                    }
                // TabStyle.GetAttr treats both names identically, so white and black tabs get the
                // same attributes.
                case "C_Tab_White":
                case "C_Tab_Black":
                    {
                        s = TabStyle.Instance;
                        break;
                    }
                case "C_Checkbox_White":
                case "C_Checkbox_WhiteText":
                case "C_Checkbox_WhiteTextMultiline":
                    {
                        s = CheckBoxStyle.Instance;
                        break;
                    }
                case "C_RadioButton_White":
                case "C_RadioButton_WhiteText":
                    {
                        s = RadioButtonStyle.Instance;
                        break;
                    }
                // Any name not listed, including null, is logged at fatal level with the name
                // appended. s stays null, so the method returns null and callers must handle that.
                default:
                    {
                        Tizen.Log.Fatal("TV.NUI", "Invalid style :" + style);
                        break;
                    }
			}

			// The size and both flags are passed through untouched. A handler whose own switch
			// rejects the name also returns null, so a non-null result means both switches
			// accepted the name.
			return s != null ? s.GetAttr(style, newSize, enlargeEnabled, highContrastEnabled) : null;
		}


		/// <summary>
		/// Get a specific style by style name
		/// </summary>
		/// <param name="style">The specified name.</param>
		/// <param name="newSize">The specified size. for gear ui of "chromeless" or "images" it needs to specify extra size.</param>
		/// <param name="enlargeEnabled">Switch to enlarge size.</param> 
		/// <param name="highContrastEnabled">Switch to highContrast ui.</param> 
		/// <returns>Attribute Or null</returns>
		public virtual Control.Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
		{
			// Base behaviour for handlers that do not override it: every name yields null.
			Control.Attributes retAttr = null;

			return retAttr;
		}

		/// <summary>
		/// Get resource path
		/// </summary>
		/// <returns>Resource path</returns>
		public static string GetResourcePath()
		{
			// The root ends with a slash, so callers append relative paths directly, as TabStyle
			// does with "highlight/" plus a file name. SwitchStyle writes the same root out in
			// full, so changing it here does not move those images.
			string path = "/usr/share/resources-2017/image/";
			return path;
		}
	} // class Style
} // namespace Tizen.TV.NUI
