/*
 * Holds a rectangle as four ints, X, Y, Width and Height, each settable on its own or all at once.
 * CopyToRect and CopyToValue both overwrite this instance, either from another rectangle or from
 * four values. Initialization returns it to the all-zero state that the parameterless constructor
 * starts in.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.Types

{
    public class TSRectInfo
    {
        [TagAttribute(Tag.TAG_X)]
        private int _x;
        [TagAttribute(Tag.TAG_Y)]
        private int _y;
        [TagAttribute(Tag.TAG_HEIGHT)]
        private int _width;
        [TagAttribute(Tag.TAG_WIDTH)]
        private int _height;

        public enum Tag
        {
            TAG_X = 0,
            TAG_Y,
            TAG_HEIGHT,
            TAG_WIDTH
        }

        public TSRectInfo()
        {
            _x = 0;
            _y = 0;
            _width = 0;
            _height = 0;

        }

        /// <summary>
        /// Values are stored as given, and negative positions or sizes are not rejected.
        /// </summary>
        public TSRectInfo(int dataX, int dataY, int dataWidth, int dataHeight)
        {
            _x = dataX;
            _y = dataY;
            _width = dataWidth;
            _height = dataHeight;
        }

        public int X
        {
            get { return _x; }
            set { _x = value; }
        }

        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// Reads from rect into this instance, not the other way round; a null rect throws
        /// NullReferenceException.
        /// </summary>
        public void CopyToRect(TSRectInfo rect)
        {
            _x = rect.X;
            _y = rect.Y;
            _width = rect.Width;
            _height = rect.Height;
        }

        /// <summary>
        /// Has the same effect as the four-argument constructor, applied to an existing instance.
        /// </summary>
        public void CopyToValue(int cx, int cy, int cwidth, int cheight)
        {
            _x = cx;
            _y = cy;
            _width = cwidth;
            _height = cheight;
        }

        public void Initialization()
        {
            _x = 0;
            _y = 0;
            _width = 0;
            _height = 0;
        }
    }
}
