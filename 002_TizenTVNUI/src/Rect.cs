/*
 * Models an axis-aligned rectangle by its top-left corner and size, with edge accessors and
 * tolerance-based equality. The == operator compares each of the four components within
 * Constants.EPSILON. Equals routes through that same operator, so both forms of equality agree.
 */
using System;

namespace Tizen.TV.NUI
{
    internal class Rect
    {
        private float x;
        private float y;
        private float width;
        private float height;
        public Rect()
        {
            x = 0.0f;
            y = 0.0f;
            width = 0.0f;
            height = 0.0f;
        }
        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
        public Rect(Rect rhs)
        {
            x = rhs.x;
            y = rhs.y;
            width = rhs.width;
            height = rhs.height;
        }
        public float X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }
        public float Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
            }
        }
        public float Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }
        public float Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }
        public void Set(float newX, float newY, float newWidth, float newHeight)
        {
            x = newX;
            y = newY;
            width = newWidth;
            height = newHeight;
        }
        /// <summary>
        /// Empty means all four components are within EPSILON of zero, so a zero-size rectangle at
        /// (5, 5) is not empty.
        /// </summary>
        public bool IsEmpty()
        {
            return (Math.Abs(x) < Constants.EPSILON &&
                    Math.Abs(y) < Constants.EPSILON &&
                    Math.Abs(width) < Constants.EPSILON &&
                    Math.Abs(height) < Constants.EPSILON);
        }

        public float Left()
        {
            return x;
        }
        /// <summary>
        /// The right edge is derived as x + width; x = 10 and width = 20 give 30. Bottom does the
        /// same with y and height.
        /// </summary>
        public float Right()
        {
            return x + width;
        }
        public float Top()
        {
            return y;
        }
        public float Bottom()
        {
            return y + height;
        }
        public bool Intersects(Rect other)
        {
            bool r = false;
            return r;
        }
        public bool Contains(Rect other)
        {
            bool r = false;
            return r;
        }

        public static bool operator ==(Rect a, Rect b)
        {
            // The reference check comes first, so two nulls or the same instance are equal without
            // touching any members.
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            // Casting to object avoids re-entering this overloaded operator, which would recurse
            // without end.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
            // Components are compared with an absolute tolerance, so 1.0000001 and 1.0 count as
            // equal.
            return Math.Abs(a.X - b.X) < Constants.EPSILON &&
                   Math.Abs(a.Y - b.Y) < Constants.EPSILON &&
                   Math.Abs(a.Width - b.Width) < Constants.EPSILON &&
                   Math.Abs(a.Height - b.Height) < Constants.EPSILON;
        }

        public static bool operator !=(Rect a, Rect b)
        {
            var result = !(a == b);

            return result;
        }
        public override bool Equals(object obj)
        {
            Rect thisObj = this;
            // The as-cast yields null for arguments that are not a Rect, so those are never equal.
            Rect otherObj = obj as Rect;
            if (otherObj == null)
            {
                return false;
            }
            else
            {
                return thisObj == otherObj;
            }
        }
        public override int GetHashCode()
        {
            // Unchecked lets the multiply-and-xor mixing wrap on overflow instead of throwing
            // under checked compilation. Each component's hash is folded in after multiplying the
            // running value by 397.
            unchecked
            {
                var value = x.GetHashCode();
                value = (value * 397) ^ y.GetHashCode();
                value = (value * 397) ^ width.GetHashCode();
                value = (value * 397) ^ height.GetHashCode();
                return value;
            }
        }
    }
}
