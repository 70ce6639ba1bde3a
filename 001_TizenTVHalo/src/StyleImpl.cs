using System.Linq;

namespace Tizen.TV.Halo
{
    /// <summary> Style implementation </summary>
    public interface StyleImpl
    {
        /// <summary> Gets attribute from the context </summary>
        /// <param name="style"> The style to look up </param>
        /// <param name="enlargeEnabled"> The enlarge enabled flage </param>
        /// <param name="highContrastEnabled"> The highcontrast enabled flag </param>
        /// <returns> A View.Attributes instance </returns>
        View.Attributes GetAttribute(string style, bool enlargeEnabled = false, bool highContrastEnabled = false);

        /// <summary> Gets content attribute from the context </summary>
        /// <param name="style"> The style to look up </param>
        /// <param name="mode"></param>
        /// <param name="enlargeEnabled"> The enlarge enabled flage </param>
        /// <param name="highContrastEnabled"> The highcontrast enabled flag </param>
        /// <returns> A Content.Attributes instance </returns>
        Content.Attributes GetContentAttribute(string style, string mode = null, bool enlargeEnabled = false, bool highContrastEnabled = false);
    }
}
