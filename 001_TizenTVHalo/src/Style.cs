/*
 * Static entry point for style attributes. It forwards to a StyleImpl assigned to Instance from
 * outside and returns null while none is set.
 */
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    public class Style
    {
        public static StyleImpl Instance;
        
        private Style()
        {
        }

        public static View.Attributes GetAttribute(string style, bool enlargeEnabled = false, bool highContrastEnabled = false)
        {
            return Instance == null ? null : Instance.GetAttribute(style, enlargeEnabled, highContrastEnabled);
        }

        /// <summary>
        /// Passes null and false for the impl's remaining parameters.
        /// </summary>
        public static Content.Attributes GetContentAttribute(string style)
        {
            return Instance == null ? null : Instance.GetContentAttribute(style, null, false, false);
        }

    }
}
