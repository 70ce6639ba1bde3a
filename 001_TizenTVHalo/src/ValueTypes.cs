// The toolkit's value types over Vector.cs (v[] holds the elements).
using System;
namespace Tizen.TV.Halo
{
    /// <summary>
    /// The elements in v are ordered R, G, B, A.
    /// </summary>
    public class Color : Vector4<int>
    {
        public Color(int r, int g, int b, int a) : base(r, g, b, a) { }
        /// <summary>
        /// Example: 0x336699 gives R 51, G 102, B 153, with A fixed at 255.
        /// </summary>
        public Color(int rgb) : this((rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF, 255) { }
        /// <summary>
        /// Each component comes from System.Drawing.Color.FromName for the same name, looked up
        /// once per component.
        /// </summary>
        public Color(string name) : this(System.Drawing.Color.FromName(name).R, System.Drawing.Color.FromName(name).G, System.Drawing.Color.FromName(name).B, System.Drawing.Color.FromName(name).A) { }
        public Color(Color c) : this(c.v[0], c.v[1], c.v[2], c.v[3]) { }
        public int R { get { return v[0]; } set { v[0] = value; } }
        public int G { get { return v[1]; } set { v[1] = value; } }
        public int B { get { return v[2]; } set { v[2] = value; } }
        public int A { get { return v[3]; } set { v[3] = value; } }
        public Color Clone() { return new Color(this); }
        /// <summary>
        /// Equal by components, and the hash combines the same four components, so equal colors
        /// hash alike.
        /// </summary>
        public override bool Equals(object o) { return o is Color c && R == c.R && G == c.G && B == c.B && A == c.A; }
        public override int GetHashCode() { return (R << 24) ^ (G << 16) ^ (B << 8) ^ A; }
    }

    public class Size : Vector2<int>
    {
        public Size(int w, int h) : base(w, h) { }
        public int W { get { return v[0]; } set { v[0] = value; } }
        public int H { get { return v[1]; } set { v[1] = value; } }
        public Size Clone() { return new Size(W, H); }
        public static Size operator +(Size a, Size b) { return new Size(a.W + b.W, a.H + b.H); }
        public static Size operator -(Size a, Size b) { return new Size(a.W - b.W, a.H - b.H); }
        /// <summary>
        /// Scaling truncates toward zero: (3, 3) × 0.5 gives (1, 1).
        /// </summary>
        public static Size operator *(Size a, double f) { return new Size((int)(a.W * f), (int)(a.H * f)); }
    }

    public class Margin : Vector4<int>
    {
        /// <summary>
        /// The order is top, bottom, left, right, which differs from SplitSize's left, right, top,
        /// bottom.
        /// </summary>
        public Margin(int top, int bottom, int left, int right) : base(top, bottom, left, right) { }
        public int Top { get { return v[0]; } set { v[0] = value; } }
        public int Bottom { get { return v[1]; } set { v[1] = value; } }
        public int Left { get { return v[2]; } set { v[2] = value; } }
        public int Right { get { return v[3]; } set { v[3] = value; } }
    }

    public class Position2D : Vector2<int>
    {
        public Position2D(int x, int y) : base(x, y) { }
        public Position2D Clone() { return new Position2D(X, Y); }
        public static Position2D operator +(Position2D a, Position2D b) { return new Position2D(a.X + b.X, a.Y + b.Y); }
        public static Position2D operator -(Position2D a, Position2D b) { return new Position2D(a.X - b.X, a.Y - b.Y); }
        public static Position2D operator *(Position2D a, double f) { return new Position2D((int)(a.X * f), (int)(a.Y * f)); }
        /// <summary>
        /// Compares squared distances from the origin in long so the squares cannot overflow int.
        /// (3, 4) and (5, 0) are neither less nor greater than each other.
        /// </summary>
        public static bool operator <(Position2D a, Position2D b) { return (long)a.X * a.X + (long)a.Y * a.Y < (long)b.X * b.X + (long)b.Y * b.Y; }
        public static bool operator >(Position2D a, Position2D b) { return b < a; }
    }

    public class Position : Vector3<int>
    {
        public Position(int x, int y, int z) : base(x, y, z) { }
        public Position Clone() { return new Position(X, Y, Z); }
        public static Position operator +(Position a, Position b) { return new Position(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Position operator -(Position a, Position b) { return new Position(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Position operator *(Position a, double f) { return new Position((int)(a.X * f), (int)(a.Y * f), (int)(a.Z * f)); }
    }

    public class Rotation : Vector3<double>
    {
        public Rotation(double x, double y, double z) : base(x, y, z) { }
        public Rotation Clone() { return new Rotation(X, Y, Z); }
    }

    public class Scale : Vector3<double>
    {
        public Scale(double x, double y, double z) : base(x, y, z) { }
        public Scale Clone() { return new Scale(X, Y, Z); }
    }

    public class AnchorPoint : Vector3<float>
    {
        /// <summary>
        /// z defaults to 0 for 2D anchors.
        /// </summary>
        public AnchorPoint(float x, float y, float z = 0) : base(x, y, z) { }
    }

    public class ClipArea : Vector4<int>
    {
        public ClipArea(int x, int y, int w, int h) : base(x, y, w, h) { }
        /// <summary>
        /// new hides the inherited W so it reads v[2]; the elements are x, y, width, height. Clone
        /// returns object, so callers must cast.
        /// </summary>
        public new int W { get { return v[2]; } set { v[2] = value; } }
        public int H { get { return v[3]; } set { v[3] = value; } }
        public object Clone() { return new ClipArea(X, Y, W, H); }
    }

    public class TextureCoords : Vector4<float>
    {
        /// <summary>
        /// Two corner points, (x1, y1) and (x2, y2), stored in that order.
        /// </summary>
        public TextureCoords(float x1, float y1, float x2, float y2) : base(x1, y1, x2, y2) { }
        public float X1 { get { return v[0]; } set { v[0] = value; } }
        public float Y1 { get { return v[1]; } set { v[1] = value; } }
        public float X2 { get { return v[2]; } set { v[2] = value; } }
        public float Y2 { get { return v[3]; } set { v[3] = value; } }
    }

    public class SplitSize : Vector4<int>
    {
        public SplitSize(int left, int right, int top, int bottom) : base(left, right, top, bottom) { }
        public int LeftWidth { get { return v[0]; } set { v[0] = value; } }
        public int RightWidth { get { return v[1]; } set { v[1] = value; } }
        public int TopHeight { get { return v[2]; } set { v[2] = value; } }
        public int BottomHeight { get { return v[3]; } set { v[3] = value; } }
    }

    public class OutlineOpacity : Vector3<float>
    {
        public OutlineOpacity(float v1, float v2, float v3) : base(v1, v2, v3) { }
    }

    /// <summary>
    /// A plain mutable rectangle with its own properties, not backed by a vector.
    /// </summary>
    public class Rect
    {
        public Rect(int x, int y, int w, int h) { X = x; Y = y; W = w; H = h; }
        public int X { get; set; }
        public int Y { get; set; }
        public int W { get; set; }
        public int H { get; set; }
    }

    /// <summary>
    /// Holds one view per direction; each stays null until set.
    /// </summary>
    public class TabViews
    {
        public View Left { get; set; }
        public View Right { get; set; }
        public View Up { get; set; }
        public View Down { get; set; }
    }
}
