using Tizen.TV.Halo;
using static Tizen.TV.Halo.Scroll;

namespace Tizen.TV.HaloStyle
{
    /// <summary>
    /// Create a rendering animation style, and set it to Tizen.TV.Halo.Scroll.CreateNewScroll().
    /// </summary>
    public class ScrollStyle
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ScrollStyle() { }

        /// <summary>
        /// Gets element of Scroll.
        /// </summary>
        /// <param name="style">Name of style.</param>
        /// <returns> Attributes of Scroll to use make rendering animation of Scroll </returns>
        public Attributes GetAttribute(string style)
        {
            Attributes attr = new Attributes();

            attr.FillColor = new Color(200, 208, 212, 255);
            attr.ThumbColor = new Color(0, 0, 0, 255);
            attr.MinValue = 0;
            attr.MaxValue = 100;
            attr.CurValue = 0;

            switch (style)
            {
                case "C_SCROLLBAR_WHITEH":
                    attr.Direction = Tizen.TV.Halo.AlignmentDirection.Horizontal;
                    attr.ThumbSize = new Size(-1, 3);
                    attr.Size = new Size(-1, 3);
                    break;
                case "C_SCROLLBAR_WHITEV":
                    attr.Direction = Tizen.TV.Halo.AlignmentDirection.Vertical;
                    attr.ThumbSize = new Size(3, -1);
                    attr.Size = new Size(3, -1);
                    break;
            }

            return attr;
        }
    }
}
