/*
 * Builds page-control dot attributes for two dot sizes from parallel static tables indexed by the
 * size type. GetAttribute allocates the 20-entry next and previous path arrays and maps the style
 * name to an index. It then passes both to getAttribute, which fills the arrays with numbered
 * frame files from either the regular or the high-contrast folders and copies in the size and gap
 * entries. The static tables are never written after initialisation, so instances carry no state
 * of their own.
 */
using Tizen.TV.Halo;
using static Tizen.TV.Halo.Pagination;


namespace Tizen.TV.HaloStyle
{
    /// <summary>
    /// Create a rendering animation style, and set it to Tizen.TV.Halo.Pagination.CreatePageControl().
    /// </summary>
    public class PaginationStyle
    {
        /// <summary>
        /// Small and Medium serve as indexes into every two-element table below, so their values
        /// must stay 0 and 1. TypeMax equals the table length.
        /// </summary>
        private enum PaginationType
        {
            TypeMax = 2,
            Small = 0,
            Medium = 1
        }
        /// <summary>
        /// Number of frames in each next and previous dot sequence, so the frame files are numbered
        /// 00 to 19.
        /// </summary>
        const int maxCount = 20;

        /// <summary>
        /// Index 0 is small and index 1 is medium. Small uses 9x9 normal dots, 26x9 sequence dots
        /// and a gap of 8; medium uses 15x15, 44x15 and 14.
        /// </summary>
        private static Size[] normalDotSize = new Size[] { new Size(9, 9), new Size(15, 15) };
        private static Size[] SequenceDotSize = new Size[] { new Size(26, 9), new Size(44, 15) };
        private static int[] gap = new int[] { 8, 14 };

        /// <summary>
        /// Static initialisers run in declaration order, so resourceDir must stay above the path
        /// arrays that concatenate it. Otherwise those paths would be built with no directory
        /// prefix.
        /// </summary>
        private static string resourceDir = Style.GetResourcePath() + "component/c_pagination/";

        private static string[] resourceNormalPath = new string[]
        {
            resourceDir + "c_paganation_small_dot_normal.png",
            resourceDir + "c_paganation_medium_dot_normal.png"
        };

        /// <summary>
        /// The next and previous entries are file-name prefixes, not full paths. getAttribute
        /// appends a two-digit frame number and .png.
        /// </summary>
        private static string[] resourceNextPath = new string[]
        {
            resourceDir + "next/small/c_paganation_whitesmall_next_dot_",
            resourceDir + "next/medium/c_paganation_whitemedium_next_dot_"
        };

        private static string[] resourcePrevPath = new string[]
        {
            resourceDir + "previous/small/c_paganation_whitesmall_prev_dot_",
            resourceDir + "previous/medium/c_paganation_whitemedium_prev_dot_"
        };

        private static string[] highContrastNormalPath = new string[]
        {
            resourceDir + "c_pagination_highcontast_small_dot_normal.png",
            resourceDir + "c_pagination_highcontast_medium_dot_normal.png"
        };

        private static string[] highContrastNextPath = new string[]
        {
            resourceDir + "highcontrast_next/small/c_pagination_highcontrastsmall_next_dot_",
            resourceDir + "highcontrast_next/medium/c_pagination_highcontrastmedium_next_dot_"
        };

        private static string[] highContrastPrevPath = new string[]
        {
            resourceDir + "highcontrast_previous/small/c_pagination_highcontrastsmall_prev_dot_",
            resourceDir + "highcontrast_previous/medium/c_pagination_highcontrastmedium_prev_dot_"
        };
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public PaginationStyle()
        {

        }

        /// <summary>
        /// Gets element of PageControl.
        /// </summary>
        /// <param name="style">Name of style.</param>
        /// <param name="enlargeEnabled">Enable of enlarge option.</param>
        /// <param name="highContrastEnabled">Enable of highContrast option.></param>
        /// <returns> Attributes of PageControl to use make rendering animation of PageControl </returns>
        public Attributes GetAttribute(string style, bool enlargeEnabled = false, bool highContrastEnabled = false)
        {
            Attributes attr = new Attributes();

            // The arrays are allocated before the switch. An unknown style therefore still returns
            // two arrays of 20 null entries, with every other field left at its default.
            attr.PrevDotsPath = new string[maxCount];
            attr.NextDotsPath = new string[maxCount];

            switch (style)
            {
                case "C_Pagination_WhiteSmall":
                    getAttribute((int)PaginationType.Small, attr, enlargeEnabled, highContrastEnabled);                    
                    break;
                case "C_Pagination_WhiteMedium":
                    getAttribute((int)PaginationType.Medium, attr, enlargeEnabled, highContrastEnabled);
                    break;
                default:
                    break;
            }

            return attr;
        }

        private void getAttribute(int index, Attributes attrs, bool enlargeEnabled, bool highContrastEnabled )
        {
            if (highContrastEnabled)
            {
                for (int i = 0; i < maxCount; i++)
                {
                    // For the medium high-contrast case at i = 3, this gives
                    // .../c_pagination_highcontrastmedium_next_dot_03.png. The next and previous
                    // arrays share the same frame numbering.
                    attrs.NextDotsPath[i] = highContrastNextPath[index] + string.Format("{0:D2}", i) + ".png";
                    attrs.PrevDotsPath[i] = highContrastPrevPath[index] + string.Format("{0:D2}", i) + ".png";
                }
                attrs.NormalDotPath = highContrastNormalPath[index];
            }
            else
            {
                for (int i = 0; i < maxCount; i++)
                {
                    attrs.NextDotsPath[i] = resourceNextPath[index] + string.Format("{0:D2}", i) + ".png";
                    attrs.PrevDotsPath[i] = resourcePrevPath[index] + string.Format("{0:D2}", i) + ".png";
                }
                attrs.NormalDotPath = resourceNormalPath[index];
            }

            // Gap and dot sizes depend only on the size index, not on the high-contrast choice.
            attrs.Gap = gap[index];
            attrs.NormalDotSize = normalDotSize[index];
            // Next and previous dots both receive the same sequence-size entry.
            attrs.NextDotsSize = attrs.PrevDotsSize = SequenceDotSize[index];
        }
    }
}
