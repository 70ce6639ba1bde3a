// Stand-in for the platform UI framework's value types, enums and handles (Tizen.NUI).
using System;

namespace Tizen.NUI
{
    public partial class BaseHandle : IDisposable
    {
        public bool Disposed { get; private set; }
        public virtual void Dispose() { Disposed = true; }
        /// <summary>
        /// True here means not disposed; in NUI a handle is true while it still has a native body.
        /// </summary>
        public static bool operator true(BaseHandle h) => h is object && !h.Disposed;
        public static bool operator false(BaseHandle h) => !(h is object && !h.Disposed);
    }

    public partial class Size
    {
        public float Width, Height, Depth;
        public Size() { }
        public Size(float w, float h, float d = 0) { Width = w; Height = h; Depth = d; }
        public bool EqualTo(Size s) => s != null && Width == s.Width && Height == s.Height && Depth == s.Depth;
        public bool NotEqualTo(Size s) => !EqualTo(s);
    }

    public partial class Position
    {
        public float X, Y, Z;
        public Position() { }
        public Position(float x, float y, float z = 0) { X = x; Y = y; Z = z; }
        public static Position ParentOriginCenter => ParentOrigin.Center;
        public static Position ParentOriginCenterLeft => ParentOrigin.CenterLeft;
        public static Position ParentOriginCenterRight => ParentOrigin.CenterRight;
        public static Position AnchorPointCenter => AnchorPoint.Center;
        public static Position AnchorPointCenterLeft => AnchorPoint.CenterLeft;
        public static Position AnchorPointTopRight => AnchorPoint.TopRight;
        public static Position AnchorPointBottomRight => AnchorPoint.BottomRight;
        // Views read ParentOrigin.X / AnchorPoint.X through their own Position-typed properties.
        public Position TopLeft => ParentOrigin.TopLeft;
        public Position TopCenter => ParentOrigin.TopCenter;
        public Position TopRight => ParentOrigin.TopRight;
        public Position CenterLeft => ParentOrigin.CenterLeft;
        public Position Center => ParentOrigin.Center;
        public Position CenterRight => ParentOrigin.CenterRight;
        public Position BottomLeft => ParentOrigin.BottomLeft;
        public Position BottomCenter => ParentOrigin.BottomCenter;
        public Position BottomRight => ParentOrigin.BottomRight;
    }

    public static partial class ParentOrigin
    {
        /// <summary>
        /// Z is 0 here for these and for the anchor points; in NUI both have Z 0.5.
        /// </summary>
        public static Position TopLeft => new Position(0, 0);
        public static Position TopCenter => new Position(0.5f, 0);
        public static Position TopRight => new Position(1, 0);
        public static Position CenterLeft => new Position(0, 0.5f);
        public static Position Center => new Position(0.5f, 0.5f);
        public static Position CenterRight => new Position(1, 0.5f);
        public static Position BottomLeft => new Position(0, 1);
        public static Position BottomCenter => new Position(0.5f, 1);
        public static Position BottomRight => new Position(1, 1);
    }

    public static partial class AnchorPoint
    {
        public static Position TopLeft => ParentOrigin.TopLeft;
        public static Position TopCenter => ParentOrigin.TopCenter;
        public static Position TopRight => ParentOrigin.TopRight;
        public static Position CenterLeft => ParentOrigin.CenterLeft;
        public static Position Center => ParentOrigin.Center;
        public static Position CenterRight => ParentOrigin.CenterRight;
        public static Position BottomLeft => ParentOrigin.BottomLeft;
        public static Position BottomCenter => ParentOrigin.BottomCenter;
        public static Position BottomRight => ParentOrigin.BottomRight;
    }

    public partial class Position2D
    {
        public int X, Y;
        public Position2D(int x, int y) { X = x; Y = y; }
    }

    public partial class Color
    {
        public float R, G, B, A;
        public Color(float r, float g, float b, float a) { R = r; G = g; B = b; A = a; }
        public static Color Black => new Color(0, 0, 0, 1);
        public static Color White => new Color(1, 1, 1, 1);
        public bool EqualTo(Color c) => c != null && R == c.R && G == c.G && B == c.B && A == c.A;
        public static implicit operator Vector4(Color c) => c == null ? null : new Vector4(c.R, c.G, c.B, c.A);
        public static implicit operator Color(Vector4 v) => v == null ? null : new Color(v.X, v.Y, v.Z, v.W);
    }

    public partial class Vector2
    {
        public float X, Y;
        public Vector2(float x, float y) { X = x; Y = y; }
        public float this[uint i] => i == 0 ? X : Y;
        public static Vector2 operator /(Vector2 v, float f) => new Vector2(v.X / f, v.Y / f);
    }

    public partial class Vector3
    {
        public float X, Y, Z;
        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
        public float this[uint i] => i == 0 ? X : i == 1 ? Y : Z;
    }

    public partial class Vector4
    {
        public float X, Y, Z, W;
        public Vector4(float x, float y, float z, float w) { X = x; Y = y; Z = z; W = w; }
        public float this[uint i] => i == 0 ? X : i == 1 ? Y : i == 2 ? Z : W;
    }

    /// <summary>
    /// Lacks SizeRelativeToParent and NUI's later policies, so SizeFixedOffsetFromParent is 3 here
    /// but 4 in NUI.
    /// </summary>
    public enum ResizePolicyType { Fixed, UseNaturalSize, FillToParent, SizeFixedOffsetFromParent }
    public enum HorizontalAlignment { Begin, Center, End }
    public enum VerticalAlignment { Top, Center, Bottom }
    public enum ClippingModeType { Disabled, ClipChildren }

    public partial class Key
    {
        public enum StateType { Unknown, Down, Up }
        public string KeyPressedName { get; set; }
        public StateType State { get; set; }
    }

    public partial class AlphaFunction
    {
        /// <summary>
        /// Only three of NUI's built-in alpha functions exist here.
        /// </summary>
        public enum BuiltinFunctions { Default, Linear, Bounce }
        public BuiltinFunctions Builtin;
        public Vector2 ControlPoint1, ControlPoint2;
        public AlphaFunction(BuiltinFunctions f) { Builtin = f; }
        public AlphaFunction(Vector2 p1, Vector2 p2) { ControlPoint1 = p1; ControlPoint2 = p2; }
    }

    public delegate R EventHandlerWithReturnType<T, U, R>(T source, U e);
}

namespace Tizen.NUI.Binding
{
    internal static class BindingNamespace { }
}
