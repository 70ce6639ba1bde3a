/*
 * Builds the text attributes for a named typography role: font family, point size, text colour
 * and, in some cases, a drop shadow. Each role fixes the family and size. The colour depends on
 * the role, the widget state string and the high-contrast flag, and those same branches decide
 * whether a shadow is wanted. One step after the switch turns that decision into a shadow offset
 * and colour, so the shadow parameters live in one place. Unknown style names return null before
 * any shadow is applied.
 */
using System.Collections.Generic;
using Tizen.NUI;

namespace Tizen.TV.NUI
{
	/// <summary>
	/// FontStyle is a class to provide specified text attribute like font size, font family and font color. 
	/// </summary>  
	internal class FontStyle
	{
		/// <summary>
		/// The array of FONT_STYLE_NAME
		/// </summary>
		static Dictionary<string, int> FONT_STYLE_NAME;

		/// <summary>
		/// Constructor.
		/// </summary>
		public FontStyle()
		{
		}

        
        /// <summary>
        /// Get style attribute by searching entry within style maps by it's name.
        /// </summary>
        /// <param name="style">The specified name.</param>
        /// <param name="state">The State of ImageItem</param>
        /// <param name="enlargeEnabled">Switch to enlarge size.</param> 
        /// <param name="highContrastEnabled">Switch to highContrast ui.</param> 
        public static TextAttributes GetAttribute(string style, string state = "Normal", bool enlargeEnabled = false, bool highContrastEnabled = false)
		{
			// A fresh object is built per call, so a caller may modify the result without
			// affecting other callers; TabStyle sets alignment on it.
			TextAttributes attr = new TextAttributes();
			// Set only by colour branches that want a drop shadow, and read once after the switch.
			bool needShadow = false;

			// Exact, case-sensitive match on the name. Each role has the same family and size in
			// the R_BLACKTEXT_ and R_WHITETEXT_ groups; the groups differ only in their colour and
			// shadow rules.
			switch (style)
			{
				//DISPLAY
				case "R_BLACKTEXT_DISPLAY":
					{
						// In the black group, display, both headlines, title1 and caption ignore
						// state; only the high-contrast flag changes them.
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 74.0f;
						

						// Black-group styles get a shadow only in high contrast, where the text
						// switches to 0xFFFFFF. With the flag off, needShadow stays false and no
						// shadow fields are set.
						if (highContrastEnabled == true)
						{
							// Example: R_BLACKTEXT_DISPLAY with the flag on yields 0xFFFFFF at 1.0
							// and size 74, plus offset (1,1) and shadow 0x223036 at 0.4. With the
							// flag off it yields 0x000000 and no shadow.
							attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
							needShadow = true;
						}
						else
						{
							attr.TextColor = Utility.Hex2Color(0x000000, 1.0f);
						}
						break;
					}
				case "R_BLACKTEXT_HEADLINE1":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 52.0f;

						if (highContrastEnabled == true)
						{
							attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
							needShadow = true;
						}
						else
						{
							attr.TextColor = Utility.Hex2Color(0x262626, 1.0f);
						}

						break;
					}
				case "R_BLACKTEXT_HEADLINE2":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 46.0f;
						

						if (highContrastEnabled == true)
						{
							attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
							needShadow = true;
						}
						else
						{
							attr.TextColor = Utility.Hex2Color(0x262626, 1.0f);
						}
						break;
					}
				case "R_BLACKTEXT_TITLE1":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 52.0f;
						

						if (highContrastEnabled == true)
						{
							attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
							needShadow = true;
						}
						else
						{
							attr.TextColor = Utility.Hex2Color(0x000000, 1.0f);
						}
						break;
					}
				case "R_BLACKTEXT_TITLE2":
					{
						// TabStyle asks for this role with state "Normal" and the flag off. That
						// lands in the default branch below, giving 0x262626 at 1.0 and no shadow.
						attr.FontFamily = "QuavilorOneUI_600";
						attr.PointSize = 30.0f;
						

						// State is matched exactly. "Focused" and "DisableFocused" share a branch
						// and "Selected" has its own. Everything else, including "Normal", null or
						// an unrecognised state, falls to the default.
						switch (state)
						{
							case "Focused":
							case "DisableFocused":
								{
									// Focused text never gets a shadow here, even in high
									// contrast, so needShadow stays false on this path.
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x000000, 1.0f);
									}

									break;
								}
							case "Selected":
								{
									// Selected text in high contrast uses 0xFFFF00, not the
									// 0xFFFFFF used for Normal, and takes a shadow. Without high
									// contrast it stays 0x000000 with no shadow.
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFF00, 1.0f);
										needShadow = true;
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x000000, 1.0f);
									}
									break;
								}
							default: //Normal
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
										needShadow = true;
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x262626, 1.0f);
									}
									break;
								}
						}

						break;
					}
				case "R_BLACKTEXT_BODY1":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 30.0f;
						

						switch (state)
						{
							case "Focused":
							case "DisableFocused":
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x000000, 1.0f);
									}

									break;
								}
							case "Selected":
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFF00, 1.0f);
										needShadow = true;
									}
									else
									{
										// Unlike title2, body1's selected text without high
										// contrast uses the same 0x262626 as Normal.
										attr.TextColor = Utility.Hex2Color(0x262626, 1.0f);
									}

									break;
								}
							default: //Normal
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
										needShadow = true;
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x262626, 1.0f);
									}
									break;
								}
						}
						break;
					}
				case "R_BLACKTEXT_BODY2":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 24.0f;
						

						switch (state)
						{
							case "Focused":
							case "DisableFocused":
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
									}
									else
									{
										// Body2 lowers the second Hex2Color argument to 0.9 for
										// every colour chosen with the flag off; the high-contrast
										// colours keep 1.0.
										attr.TextColor = Utility.Hex2Color(0x000000, 0.9f);
									}

									break;
								}
							case "Selected":
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFF00, 1.0f);
										needShadow = true;
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x000000, 0.9f);
									}

									break;
								}
							default: //Normal
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
										needShadow = true;
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x262626, 0.9f);
									}
									break;
								}
						}
						break;
					}
				case "R_BLACKTEXT_BODY3":
					{
						attr.FontFamily = "QuavilorOneUI_600";
						attr.PointSize = 24.0f;
						

						switch (state)
						{
							case "Focused":
							case "DisableFocused":
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x000000, 0.9f);
									}

									break;
								}
							case "Selected":
								{
									if (highContrastEnabled == true)
									{
										// Body3 is the only black-group role whose high-contrast
										// selected colour is 0x00FFFF rather than 0xFFFF00.
										attr.TextColor = Utility.Hex2Color(0x00FFFF, 1.0f);
										needShadow = true;
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x000000, 0.9f);
									}

									break;
								}
							default: //Normal
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
										needShadow = true;
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x262626, 0.9f);
									}
									break;
								}
						}
						break;
					}
				case "R_BLACKTEXT_CALLOUT1":
					{
						attr.FontFamily = "QuavilorOneUI_600";
						attr.PointSize = 26.0f;
						

						switch (state)
						{
							case "Focused":
							case "DisableFocused":
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x000000, 1.0f);
									}

									break;
								}
							case "Selected":
								{
									if (highContrastEnabled == true)
									{
										// Callout1 keeps 1.0 in every branch, unlike callout2,
										// which drops to 0.9 when the flag is off.
										attr.TextColor = Utility.Hex2Color(0xFFFF00, 1.0f);
										needShadow = true;
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x000000, 1.0f);
									}

									break;
								}
							default: //Normal
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
										needShadow = true;
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x262626, 1.0f);
									}
									break;
								}
						}
						break;
					}
				case "R_BLACKTEXT_CALLOUT2":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 22.0f;
						

						switch (state)
						{
							case "Focused":
							case "DisableFocused":
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x000000, 0.9f);
									}

									break;
								}
							case "Selected":
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFF00, 1.0f);
										needShadow = true;
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x000000, 0.9f);
									}

									break;
								}
							default: //Normal
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
										needShadow = true;
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0x262626, 0.9f);
									}
									break;
								}
						}
						break;
					}
				case "R_BLACKTEXT_CAPTION":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 20.0f;
						

						if (highContrastEnabled == true)
						{
							attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
							needShadow = true;
						}
						else
						{
							// Caption passes 0.8 as the second argument, the lowest value in the
							// table; the white caption does the same.
							attr.TextColor = Utility.Hex2Color(0x262626, 0.8f);
						}

						break;
					}
				// White-group display, both headlines, title1 and caption ignore both state and
				// the flag for colour, and always request a shadow. The flag still sets the
				// shadow's strength in the final step.
				case "R_WHITETEXT_DISPLAY":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 74.0f;
						

						attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
						needShadow = true;

						break;
					}
				case "R_WHITETEXT_HEADLINE1":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 52.0f;
						

						attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
						needShadow = true;

						break;
					}
				case "R_WHITETEXT_HEADLINE2":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 46.0f;
						

						attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
						needShadow = true;

						break;
					}
				case "R_WHITETEXT_TITLE1":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 52.0f;
						

						attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
						attr.ShadowOffset = new Vector2(1.0f, 1.0f);
						needShadow = true;

						break;
					}
				case "R_WHITETEXT_TITLE2":
					{
						attr.FontFamily = "QuavilorOneUI_600";
						attr.PointSize = 30.0f;
						

						// In the white group, focused text flips to 0x000000 with no shadow
						// whatever the flag. Selected and normal always request a shadow, and only
						// selected reacts to high contrast.
						switch (state)
						{
							case "Focused":
							case "DisableFocused":
								{
									attr.TextColor = Utility.Hex2Color(0x000000, 1.0f);
									break;
								}
							case "Selected":
								{
									if (highContrastEnabled == true)
									{
										// Example: R_WHITETEXT_TITLE2 with "Selected" and high
										// contrast on gives 0xFFFF00 at 1.0. The final step then
										// adds offset (1,1) and shadow colour 0x223036 at 0.4.
										attr.TextColor = Utility.Hex2Color(0xFFFF00, 1.0f);
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
									}

									needShadow = true;
									break;
								}
							default: //Normal
								{
									attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
									needShadow = true;
									break;
								}
						}
						break;
					}
				case "R_WHITETEXT_BODY1":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 30.0f;
						

						switch (state)
						{
							case "Focused":
							case "DisableFocused":
								{
									attr.TextColor = Utility.Hex2Color(0x000000, 1.0f);
									break;
								}
							case "Selected":
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFF00, 1.0f);
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
									}

									needShadow = true;
									break;
								}
							default: //Normal
								{
									attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
									needShadow = true;
									break;
								}
						}
						break;
					}
				case "R_WHITETEXT_BODY2":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 24.0f;
						

						switch (state)
						{
							case "Focused":
							case "DisableFocused":
								{
									// Body2 focused text uses 0x000000 at 0.9, whatever the flag.
									attr.TextColor = Utility.Hex2Color(0x000000, 0.9f);
									break;
								}
							case "Selected":
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFF00, 1.0f);
									}
									else
									{
										// With the flag off, the selected colour and shadow equal
										// the normal ones, so Selected and Normal return identical
										// attributes for this role.
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 0.9f);
									}

									needShadow = true;
									break;
								}
							default: //Normal
								{
									attr.TextColor = Utility.Hex2Color(0xFFFFFF, 0.9f);
									needShadow = true;
									break;
								}
						}
						break;
					}
				case "R_WHITETEXT_BODY3":
					{
						attr.FontFamily = "QuavilorOneUI_600";
						attr.PointSize = 24.0f;
						

						switch (state)
						{
							case "Focused":
							case "DisableFocused":
								{
									attr.TextColor = Utility.Hex2Color(0x000000, 0.9f);
									break;
								}
							case "Selected":
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFF00, 1.0f);
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 0.9f);
									}

									needShadow = true;
									break;
								}
							default: //Normal
								{
									attr.TextColor = Utility.Hex2Color(0xFFFFFF, 0.9f);
									needShadow = true;
									break;
								}
						}
						break;
					}
				case "R_WHITETEXT_CALLOUT1":
					{
						attr.FontFamily = "QuavilorOneUI_600";
						attr.PointSize = 26.0f;
						

						switch (state)
						{
							case "Focused":
							case "DisableFocused":
								{
									attr.TextColor = Utility.Hex2Color(0x000000, 1.0f);
									break;
								}
							case "Selected":
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFF00, 1.0f);
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
									}

									needShadow = true;
									break;
								}
							default: //Normal
								{
									attr.TextColor = Utility.Hex2Color(0xFFFFFF, 1.0f);
									needShadow = true;
									break;
								}
						}
						break;
					}
				case "R_WHITETEXT_CALLOUT2":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 22.0f;
						

						switch (state)
						{
							case "Focused":
							case "DisableFocused":
								{
									attr.TextColor = Utility.Hex2Color(0x000000, 0.9f);
									break;
								}
							case "Selected":
								{
									if (highContrastEnabled == true)
									{
										attr.TextColor = Utility.Hex2Color(0xFFFF00, 1.0f);
									}
									else
									{
										attr.TextColor = Utility.Hex2Color(0xFFFFFF, 0.9f);
									}

									needShadow = true;
									break;
								}
							default: //Normal
								{
									attr.TextColor = Utility.Hex2Color(0xFFFFFF, 0.9f);
									needShadow = true;
									break;
								}
						}
						break;
					}
				case "R_WHITETEXT_CAPTION":
					{
						attr.FontFamily = "QuavilorOneUI_400";
						attr.PointSize = 20.0f;
						

						attr.TextColor = Utility.Hex2Color(0xFFFFFF, 0.8f);
						needShadow = true;
						break;
					}
				default:
					{
						// Unknown or null style names return null here and skip the shadow step;
						// callers must check the result before using it.
						return null;
					}
			}

			// The shadow step is shared by all styles. The offset is always (1,1); the flag only
			// changes the second Hex2Color argument for 0x223036, 0.4 with high contrast and 0.25
			// without.
			if (needShadow == true)
			{
				// Overwrites any offset a case set earlier, so the offset has to be changed here
				// to take effect.
				attr.ShadowOffset = new Vector2(1.0f, 1.0f);

				if (highContrastEnabled == true)
				{
					attr.ShadowColor = Utility.Hex2Color(0x223036, 0.4f);
				}
				else
				{
					// Reached only by white-group styles, since black-group styles request a
					// shadow only when the flag is on.
					attr.ShadowColor = Utility.Hex2Color(0x223036, 0.25f);
				}
			}

			// When needShadow is false, no shadow offset or colour is assigned, so the
			// TextAttributes defaults stand.
			return attr;
		}
	}
}
