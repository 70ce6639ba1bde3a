/*
 * Supplies one grid style, C_Grid: a horizontal grid with one column preloaded on each side. Any
 * other name returns null, and newSize and the accessibility flags are not read.
 */
using System;

namespace Tizen.TV.NUI
{
    internal class GridViewStyle : Style
    {
        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static GridViewStyle instance = null;

        public static GridViewStyle Instance {
            get
            {
                if (instance == null)
                    instance = new GridViewStyle();
                return instance;
            }
        }

        private GridViewStyle()
        {
        }

        public override Tizen.TV.NUI.Control.Attributes GetAttr(string style, Tizen.NUI.Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            GridView.Attributes attrs = new GridView.Attributes();
            switch (style)
            {
                case "C_Grid":
                    {
                        attrs.Type = GridView.GridType.Horizontal;
                        // One column is preloaded ahead of the visible area and one behind it.
                        attrs.PreloadFrontColumnSize = 1;
                        attrs.PreloadBackColumnSize = 1;

                        attrs.RowSpace = 70;
                        // Focused items grow to 1.2 times their size on an elastic curve with
                        // duration 600, and shrink back on an out curve with duration 850.
                        attrs.FocusInScaleFactor = 1.2f;
                        attrs.FocusInScaleAnimationAttrs = AnimationStyle.GetAttribute("Elastic");
                        attrs.FocusInScaleAnimationAttrs.Duration = (500 + 100);
                        attrs.FocusOutScaleAnimationAttrs = AnimationStyle.GetAttribute("Out");
                        attrs.FocusOutScaleAnimationAttrs.Duration = (500 + 350);
                        break;
                    }
                default:
                    {
                        return null;
                    }
            }
            return attrs;
        }
    }
}
