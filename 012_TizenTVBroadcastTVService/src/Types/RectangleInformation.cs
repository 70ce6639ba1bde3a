/*
 * Holds a rectangle's position and size as four ints, each private field marked with a
 * TagAttribute, and offers property access plus methods to copy and reset all four values at once.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public class RectangleInformation
    {
        /// <summary>
        /// Values run from 0 for X to 3 for Width, in declaration order, and are referenced by the
        /// TagAttribute marks on the fields.
        /// </summary>
        public enum Tag
        {
            X,
            Y,
            Height,
            Width,
        }

        /// <summary>
        /// x-coordinate
        /// </summary>
        [TagAttribute(Tag.X)]
        int _x;

        /// <summary>
        /// y-coordinate
        /// </summary>
        [TagAttribute(Tag.Y)]
        int _y;

        /// <summary>
        /// width
        /// </summary>
        [TagAttribute(Tag.Height)]
        int _width;

        /// <summary>
        /// height
        /// </summary>
        [TagAttribute(Tag.Width)]
        int _height;

        /// <summary>
        /// All four fields start at zero, the same state that Initialization restores.
        /// </summary>
        public RectangleInformation()
        {
            this._x = 0;
            this._y = 0;
            this._width = 0;
            this._height = 0;
        }

        /// <summary>
        /// Arguments come in x, y, width, height order and are stored as given without checks, so
        /// negative sizes are kept.
        /// </summary>
        public RectangleInformation(int dataX, int dataY, int dataWidth, int dataHeight)
        {
            this._x = dataX;
            this._y = dataY;
            this._width = dataWidth;
            this._height = dataHeight;
        }

        /// <summary>
        /// x-coordinate
        /// </summary>
        public int X
        {
            get { return _x; }
            set { _x = value; }
        }

        /// <summary>
        /// y-coordinate
        /// </summary>
        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }

        /// <summary>
        /// width
        /// </summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// height
        /// </summary>
        public int Height
        {
            get { return _height; }

            set { _height = value; }
        }

        /// <summary>
        /// Copies the argument's four values into this instance; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public void CopyToRect(RectangleInformation rect)
        {
            this._x = rect.X;
            this._y = rect.Y;
            this._width = rect.Width;
            this._height = rect.Height;
        }

        /// <summary>
        /// Sets all four fields in one call, in x, y, width, height order.
        /// </summary>
        public void CopyToValue(int cx, int cy, int cwidth, int cheight)
        {
            this._x = cx;
            this._y = cy;
            this._width = cwidth;
            this._height = cheight;
        }

        /// <summary>
        /// Initialization
        /// </summary>
        public void Initialization()
        {
            // Resets to the same all-zero state that the parameterless constructor gives.
            this._x = 0;
            this._y = 0;
            this._width = 0;
            this._height = 0;
        }
    }
}
