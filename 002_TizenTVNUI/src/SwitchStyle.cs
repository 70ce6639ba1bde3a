/*
 * Supplies the single switch look: a 60 frames-per-second setting and two 26-frame image
 * sequences, one under check/ and one under uncheck/, given as full file paths. Each GetAttr call
 * builds a new attribute object, and the shared singleton itself holds no state.
 */
using Tizen.NUI;

namespace Tizen.TV.NUI
{
	/// <summary>
	/// Singleton class SwitchStyle
	/// SwitchStyle is a class to provide all Styles for switch.
	/// </summary>  
	internal class SwitchStyle : Style
    {
        private static SwitchStyle instance = null;   // The singleton instance

        SwitchStyle()
        {
        }

        /// <summary>
        /// Created on first access and reused afterwards; Style.GetAttribute reaches this class
        /// only through it.
        /// </summary>
        public static SwitchStyle Instance
        {
            get
            {
				if (instance == null)
				{
					instance = new SwitchStyle();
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
            Switch.Attributes attrs = new Switch.Attributes();
            // Set before the name check, so for an unknown name this work is simply discarded.
            attrs.FPS = 60;

            switch (style)
            {
                case "C_Switch_Whiteh": {
                        attrs.OnImageArray = new string[26];
                        for (int i = 0; i < 26; i++ ) 
                        {
                            // Pads single digits with a leading zero so frame names run 00 to 25:
                            // i = 7 gives "..._07.png" and i = 12 gives "..._12.png".
                            if ( i < 10 )
                                attrs.OnImageArray[i] = "/usr/share/resources-2017/image/component/c_switch/check/c_switch_check_0" + i + ".png";
                            else
                                attrs.OnImageArray[i] = "/usr/share/resources-2017/image/component/c_switch/check/c_switch_check_" + i + ".png";
                        }
                        // Built the same way as the on frames, with the same 26-frame count and
                        // numbering.
                        attrs.OffImageArray = new string[26];
                        for (int i = 0; i < 26; i++ ) 
                        {
                            if ( i < 10 )
                                attrs.OffImageArray[i] = "/usr/share/resources-2017/image/component/c_switch/uncheck/c_switch_uncheck_0" + i + ".png";
                            else
                                attrs.OffImageArray[i] = "/usr/share/resources-2017/image/component/c_switch/uncheck/c_switch_uncheck_" + i + ".png";
                        }
                        break;
                    }
                default: 
                {
                        // Only the exact name "C_Switch_Whiteh" is accepted; any other name
                        // returns null.
                        return null;
                    }
            }
            return attrs;
        }
    }
}
