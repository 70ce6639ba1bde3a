/*
 * Maps a progress bar style name to a ProgressBar Attributes object filled with fixed colours, a
 * track thickness or a buffering image. The three colour styles share the check colour, the track
 * colour and a thickness of 3, and differ only in their progress colour. The buffering style sets
 * an image path plus the track, with no check or progress colour. Any other name returns an object
 * with nothing set here.
 */
using Tizen.TV.Halo;
using static Tizen.TV.Halo.ProgressBar;

namespace Tizen.TV.HaloStyle
{
    /// <summary>
    /// Create a rendering animation style, and set it to Tizen.TV.Halo.ProgressBar.CreateNewProgressBar().
    /// </summary>
    public class ProgressBarStyle
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ProgressBarStyle(){}

        /// <summary>
        /// Gets element of ProgressBar.
        /// </summary>
        /// <param name="style">Name of style.</param>
        public Attributes GetAttribute(string style)
        {
            Attributes attr = new Attributes();

            // Style names must match exactly and case-sensitively. A different name falls to
            // default and returns an untouched Attributes object.
            switch (style)
            {
                case "C_ProgressBar_White":
                    attr.CheckColor = new Color(164, 179, 191, 153);
                    attr.ProgressColor = new Color(0, 0, 0, 255);
                    attr.TrackColor = new Color(164, 179, 191, 153);
                    attr.TrackThick = 3;
                    break;
                case "C_ProgressBar_WhiteRecording":
                    attr.CheckColor = new Color(164, 179, 191, 153);
                    attr.ProgressColor = new Color(241, 61, 61, 255);
                    attr.TrackColor = new Color(164, 179, 191, 153);
                    attr.TrackThick = 3;
                    break;
                case "C_ProgressBar_WhiteTimeShift":
                    attr.CheckColor = new Color(164, 179, 191, 153);
                    attr.ProgressColor = new Color(78, 197, 66, 255);
                    attr.TrackColor = new Color(164, 179, 191, 153);
                    attr.TrackThick = 3;
                    break;
                case "C_ProgressBar_Buffering_White":
                    // Only this case sets BufferingImagePath, and it is built from the resource
                    // path on each call.
                    attr.BufferingImagePath = Style.GetResourcePath()+ "component/c_progressbar/c_progressbar_white_buffering.png";
                    attr.TrackColor = new Color(164, 179, 191, 153);
                    attr.TrackThick = 3;
                    break;
                default:
                    break;
            }          

            return attr;
        }
    }
}
