/*
 * Builds the tab header look for three per-header states: index 0 normal, 1 focused and 2
 * selected. Each state gets a background image, an empty icon slot and centred text. All three
 * arrays are filled by index, so Tab.Attributes must provide them with at least three slots.
 * Everything is built before the name is checked, and both accepted names return the same result.
 */
using Tizen.NUI;

namespace Tizen.TV.NUI
{
	/// <summary>
	/// Singleton class TabStyle
	/// TabStyle is a class to provide all Styles for tab.
	/// </summary>  
	internal class TabStyle : Style
	{
		private static TabStyle instance = null;   // The singleton instance

		TabStyle()
		{
		}

		public static TabStyle Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new TabStyle();
				}

				return instance;
			}
		}


		/// <summary>
		/// Get style attribute by searching entry within style maps by it's name.
		/// </summary>
		/// <param name="style">The specified name.</param>
		/// <param name="newSize">The specified size. for gear ui of "chromeless" or "images" it needs to specify extra size.</param>
		/// <param name="enlargeEnabled">Switch to enlarge size.</param> 
		/// <param name="highContrastEnabled">Switch to highContrast ui.</param> 
		public override Control.Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
		{
			Tab.Attributes attrs = new Tab.Attributes();

			// Every slot starts with the normal background, and slots 1 and 2 are overwritten
			// below. So this loop decides only slot 0's image, plus the origin and anchor all
			// three slots share.
			for (int i = 0; i < 3; i++)
			{
				ImageAttributes imageAttrs = new ImageAttributes();
				// normal
				imageAttrs.ParentOrigin = ParentOrigin.TopLeft;
				imageAttrs.AnchorPoint = AnchorPoint.TopLeft;
				imageAttrs.ResourceURL = Style.GetResourcePath() + "component/c_inputfield/" + "c_inputfield_white_bg_normal.9.png";

				attrs.TabHeaderBackgroundAttrsArray[i] = imageAttrs;
			}

			// focused
			attrs.TabHeaderBackgroundAttrsArray[1].ResourceURL = Style.GetResourcePath() + "highlight/" + "r_highlight_bg_focus.9.png";

			// selected
			attrs.TabHeaderBackgroundAttrsArray[2].ResourceURL = Style.GetResourcePath() + "component/c_inputfield/" + "c_inputfield_white_bg_selected.9.png";

			// high contrast
			if (highContrastEnabled == true)
			{
				// High contrast replaces only the normal and selected backgrounds; the focused
				// slot keeps the highlight image.
				attrs.TabHeaderBackgroundAttrsArray[0].ResourceURL = Style.GetResourcePath() + "component/c_inputfield/" + "c_inputfield_highcontrast_bg_normal.9.png";
				attrs.TabHeaderBackgroundAttrsArray[2].ResourceURL = Style.GetResourcePath() + "component/c_inputfield/" + "c_inputfield_highcontrast_bg_selected.9.png";
			}


			for (int i = 0; i < 3; i++)
			{
				ImageAttributes iamgeAttrs = new ImageAttributes();
				iamgeAttrs.ParentOrigin = ParentOrigin.TopLeft;
				iamgeAttrs.AnchorPoint = AnchorPoint.Center;
				// No icon image is set for any state; only the position is prepared.
				iamgeAttrs.ResourceURL = null;

				attrs.TabHeaderIconAttrsArray[i] = iamgeAttrs;
			}

			for (int i = 0; i < 3; i++)
			{
				// Fetched anew for each slot, so each state owns its own object. The call is fixed
				// to "Normal" with high contrast off, so every state gets 0x262626 text and
				// highContrastEnabled never reaches the text.
				TextAttributes textAttrs = FontStyle.GetAttribute("R_BLACKTEXT_TITLE2", "Normal", false, false);
				textAttrs.ParentOrigin = ParentOrigin.TopLeft;
				textAttrs.AnchorPoint = AnchorPoint.Center;
				textAttrs.HorizontalAlignment = HorizontalAlignment.Center;
				textAttrs.VerticalAlignment = VerticalAlignment.Center;

				attrs.TabHeaderTextAttrsArray[i] = textAttrs;
			}

			switch (style)
			{
				case "C_Tab_White":
				case "C_Tab_Black":
					{

						break;
					}
				default:
					{
						// Any other name returns null after the attributes have already been
						// built.
						return null;
					}
			}

			return attrs;
		}
	}
}
