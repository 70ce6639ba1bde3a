/*
 * Builds attributes for one small page-indicator style: a fixed dot size and gap, a normal dot
 * image, and two 20-frame animations for focus in and focus out, each run at 60 frames per second.
 * highContrastEnabled selects one of two parallel sets of folders and file prefixes, and the loops
 * and counts are identical in both branches. Other names return null. The instance is created
 * lazily and shared.
 */
using Tizen.NUI;
using static Tizen.TV.NUI.Control;

namespace Tizen.TV.NUI
{
    internal class PaginationStyle : Style
    {
        private static PaginationStyle instance = null;
        private PaginationStyle()
        {
        }

        public static PaginationStyle Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PaginationStyle();
                }
                return instance;
            }
        }
        /// <summary>
        /// A new object is built on each call. newSize and enlargeEnabled are not read.
        /// </summary>
        public override Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            Pagination.Attributes attr = new Pagination.Attributes();

            switch (style)
            {
                case "C_Pagination_WhiteSmall":
                    // Each dot is 9 by 9 with 8 between neighbours, so five dots span 5 * 9 + 4 *
                    // 8 = 77.
                    attr.IndicatorSize = new Size(9, 9, 0);
                    attr.IndicatorGap = 8;
                    if (!highContrastEnabled)
                    {
                        attr.IndicatorNormalBG = GetResourcePath() + "component/c_pagination/c_paganation_small_dot_normal.png";
                        // The array length and the loop bound must both stay 20. A larger loop
                        // bound would throw IndexOutOfRangeException.
                        attr.IndicatorFocusInImages = new string[20];
                        for (int i = 0; i < 20; i++)
                        {
                            // Pads single digits with a leading 0 so file names run from 00 to 19:
                            // i = 3 gives ..._dot_03.png and i = 12 gives ..._dot_12.png.
                            if (i < 10)
                            {
                                attr.IndicatorFocusInImages[i] = GetResourcePath() + "component/c_pagination/start/small/c_paganation_whitesmall_start_dot_0" + i + ".png";
                            }
                            else
                            {
                                attr.IndicatorFocusInImages[i] = GetResourcePath() + "component/c_pagination/start/small/c_paganation_whitesmall_start_dot_" + i + ".png";
                            }
                        }
                        // Twenty frames at 60 per second play in about 0.33 seconds.
                        attr.IndicatorFocusInFPS = 60;
                        // Focus-out frames come from the end folder and use the same 00 to 19
                        // numbering.
                        attr.IndicatorFocusOutImages = new string[20];
                        for (int i = 0; i < 20; i++)
                        {
                            if (i < 10)
                            {
                                attr.IndicatorFocusOutImages[i] = GetResourcePath() + "component/c_pagination/end/small/c_paganation_whitesmall_end_dot_0" + i + ".png";
                            }
                            else
                            {
                                attr.IndicatorFocusOutImages[i] = GetResourcePath() + "component/c_pagination/end/small/c_paganation_whitesmall_end_dot_" + i + ".png";
                            }
                        }
                        attr.IndicatorFocusOutFPS = 60;
                    }
                    else
                    {
                        // High-contrast branch: the same counts, rates and padding rule, with
                        // different folders and file prefixes.
                        attr.IndicatorNormalBG = GetResourcePath() + "component/c_pagination/c_pagination_highcontast_small_dot_normal.png";
                        attr.IndicatorFocusInImages = new string[20];
                        for (int i = 0; i < 20; i++)
                        {
                            if (i < 10)
                            {
                                attr.IndicatorFocusInImages[i] = GetResourcePath() + "component/c_pagination/highcontrast_start/small/c_pagination_highcontrastsmall_start_dot_0" + i + ".png";
                            }
                            else
                            {
                                attr.IndicatorFocusInImages[i] = GetResourcePath() + "component/c_pagination/highcontrast_start/small/c_pagination_highcontrastsmall_start_dot_" + i + ".png";
                            }
                        }
                        attr.IndicatorFocusInFPS = 60;
                        // Same 20-slot, 00 to 19 pattern as the focus-in set above, built from the
                        // high-contrast end folder.
                        attr.IndicatorFocusOutImages = new string[20];
                        for (int i = 0; i < 20; i++)
                        {
                            if (i < 10)
                            {
                                attr.IndicatorFocusOutImages[i] = GetResourcePath() + "component/c_pagination/highcontrast_end/small/c_pagination_highcontrastsmall_end_dot_0" + i + ".png";
                            }
                            else
                            {
                                attr.IndicatorFocusOutImages[i] = GetResourcePath() + "component/c_pagination/highcontrast_end/small/c_pagination_highcontrastsmall_end_dot_" + i + ".png";
                            }
                        }
                        attr.IndicatorFocusOutFPS = 60;
                    }

                    break;

                default:
                    // Unknown names return null, so no indicator images are supplied.
                    return null;
            }
            return attr;
        }

    }
}
