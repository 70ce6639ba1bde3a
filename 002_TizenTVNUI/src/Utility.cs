/*
 * Offers a hex-to-Color conversion and a debug dump of a view tree. The dump walks the tree depth
 * first and logs each descendant's name, type, anchoring, box and natural size through
 * Logger.Debug.
 */
using System;
using System.Linq;
using Tizen.NUI.BaseComponents;


namespace Tizen.TV.NUI
{
    public class Utility
    {
        public Utility() { }

        /**
         * Convert the C# color(Normalize) from hex, a
         * param[in] hex hex value.
         * param[in] a Alpha value
         * return A color value using hex code
         */
        public static Tizen.NUI.Color Hex2Color(uint hex, float a)
        {
            float r = 0.0f;
            float g = 0.0f;
            float b = 0.0f;
            // Each channel is masked out and scaled to 0..1; 0x3366CC gives r = 0.2, g = 0.4, b =
            // 0.8. Bits above the low 24 are ignored, and a is passed through unchanged.
            b = (hex & 0x0000FF) / 255.0f;
            g = ((hex & 0x00FF00) >> 8) / 255.0f;
            r = ((hex & 0xFF0000) >> 16) / 255.0f;
            Tizen.NUI.Color color = new Tizen.NUI.Color(r, g, b, a);
            return color;
        }

        /**
         * Print all child name and type
         * param[in] parent Parent View
         */
        public static void ObjectDump(View parent = null)
        {
            if (parent == null)
            {
                return;
            }
            // Only descendants are logged; the parent itself produces no line.
            int depth = 0;
            Dump(parent, depth);
        }

        private static void Dump(View parent = null, int depth = 0)
        {
            string padding = "";
            // Each depth level adds one "- " prefix, so direct children have none and
            // grandchildren get "- ".
            for (int i = 0; i < depth; i++)
            {
                padding += "- ";
            }

            for (uint i = 0; i < parent.GetChildCount(); i++)
            {
                View child = parent.GetChildAt(i);
                Tizen.NUI.Size naturalSize = child.NaturalSize;
                string info = padding +
                              "Name[" + child.Name + "] " + "Type[" + child.GetTypeName() + "] " +
                              "ParentOrigin[" + child.ParentOrigin.X + "," + child.ParentOrigin.Y + "] " +
                              "AnchorPoint[ " + child.AnchorPoint.X + ", " + child.AnchorPoint.Y + "] " +
                              "Box[" + child.PositionX + ", " + child.PositionY + ", " + child.SizeWidth + ", " + child.SizeHeight + "] " +
                              "NaturalSize[" + naturalSize.Width + ", " + naturalSize.Height + "]";
                Logger.Debug(info);
                // Recursion happens right after each child's line, so a whole subtree prints
                // before the next sibling.
                Dump(child, depth + 1);
            }
        }
    }
}
