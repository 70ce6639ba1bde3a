/*
 * Base per-item layout settings holding a horizontal and a vertical alignment, both starting at
 * the enum's default value. GridLayout.LayoutParams extends it with a grid position and span.
 */
using System.Diagnostics;

namespace Tizen.TV.Halo
{
    public class LayoutParams
    {
        /// <summary>
        /// Hidden from the debugger view; the public properties show the same values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LayoutAlignment horizontalAlignment;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LayoutAlignment verticalAlignment;

        public LayoutParams()
        {
        }

        public LayoutAlignment HorizontalAlignment
        {
            get
            {
                return horizontalAlignment;
            }
            set
            {
                horizontalAlignment = value;
            }
        }

        public LayoutAlignment VerticalAlignment
        {
            get
            {
                return verticalAlignment;
            }
            set
            {
                verticalAlignment = value;
            }
        }
    }
}
