/*
 * Plain value type for a rectangle stored as two corners, exposed both as public fields and as
 * properties over the same fields. Nothing checks that x1 <= x2 or y1 <= y2, and no width or
 * height is stored. For Rect(10, 20, 110, 70), the width is X2 - X1 = 100 and the height is Y2 -
 * Y1 = 50.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// This interface structure not redundant. And Xamarin does not support 'System.Drawing.Rectangle.
    /// Rectangle that inform of (left, top, right, bottom) coordinates as value type.
    /// </summary>
    public struct Rect
    {
        /// <summary>
        /// Because Rect is a struct, copies are independent: setting X1 on a copy leaves the
        /// original unchanged.
        /// </summary>
        public Single x1, y1, x2, y2;

        /// <summary>
        /// This constructor is Genearal
        /// Defines a Rectangle structure using the left, top, right and bottom coordinates of the rectangle.
        /// </summary>
        /// <param name="x1"></param> x coordinate of the left
        /// <param name="y1"></param> y coordinate of the top
        /// <param name="x2"></param> x coordinate of the right
        /// <param name="y2"></param> y coordinate of the bottom
        public Rect(Single x1, Single y1, Single x2, Single y2)
        {
            this.x1 = x1;
            this.y1 = y1;
            this.x2 = x2;
            this.y2 = y2;
        }

        /// <summary>
        /// The X coordinate of the left.
        /// </summary>
        public Single X1
        {
            get { return x1; }
            set { x1 = value; }
        }
        /// <summary>
        /// The X coordinate of the right.
        /// </summary>
        public Single X2
        {
            get { return x2; }
            set { x2 = value; }
        }
        /// <summary>
        /// The Y coordinate of the top
        /// </summary>
        public Single Y1
        {
            get { return y1; }
            set { y1 = value; }
        }
        /// <summary>
        /// The Y coordinate of the bottom.
        /// </summary>
        public Single Y2
        {
            get { return y2; }
            set { y2 = value; }
        }
    }
}
