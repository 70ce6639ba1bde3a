// Stand-in for the platform UI framework's views (Tizen.NUI.BaseComponents): they keep what is set and their children.
using System;
using System.Collections.Generic;
using Tizen.NUI;

namespace Tizen.NUI.BaseComponents
{
    public partial class View : BaseHandle
    {
        public class KeyEventArgs : EventArgs { public Key Key { get; set; } }

        private Size size = new Size();
        private Position position = new Position();
        internal readonly List<View> children = new List<View>();

        public string Name { get; set; }
        public Size Size { get => new Size(size.Width, size.Height, size.Depth); set => SetSize(value == null ? new Size() : new Size(value.Width, value.Height, value.Depth)); }
        public float SizeWidth { get => size.Width; set => SetSize(new Size(value, size.Height, size.Depth)); }
        public float SizeHeight { get => size.Height; set => SetSize(new Size(size.Width, value, size.Depth)); }
        public Position Position { get => new Position(position.X, position.Y, position.Z); set => position = value == null ? new Position() : new Position(value.X, value.Y, value.Z); }
        public float PositionX { get => position.X; set => position.X = value; }
        public float PositionY { get => position.Y; set => position.Y = value; }
        public Position ParentOrigin { get; set; } = Tizen.NUI.ParentOrigin.TopLeft;
        public Position AnchorPoint { get; set; } = Tizen.NUI.AnchorPoint.Center;
        public bool PositionUsesAnchorPoint { get; set; } = true;
        public ResizePolicyType WidthResizePolicy { get; set; }
        public ResizePolicyType HeightResizePolicy { get; set; }
        public Color BackgroundColor { get; set; } = new Color(0, 0, 0, 0);
        public float Opacity { get; set; } = 1;
        public bool Focusable { get; set; }
        public ClippingModeType ClippingMode { get; set; }
        public Vector3 Scale { get; set; } = new Vector3(1, 1, 1);
        public bool Visible { get; private set; } = true;
        public View Parent { get; private set; }
        public View UpFocusableView { get; set; }
        public View DownFocusableView { get; set; }
        public View LeftFocusableView { get; set; }
        public View RightFocusableView { get; set; }
        public virtual Size NaturalSize => Size;
        /// <summary>
        /// This stub sums PositionX and PositionY up the parent chain and truncates to int,
        /// ignoring anchor point, parent origin and scale, whereas NUI reports the position the
        /// renderer computed on screen.
        /// </summary>
        public Position2D ScreenPosition
        {
            get
            {
                float x = 0, y = 0;
                for (View v = this; v != null; v = v.Parent) { x += v.PositionX; y += v.PositionY; }
                return new Position2D((int)x, (int)y);
            }
        }

        public event EventHandler FocusGained;
        public event EventHandler FocusLost;
        public event EventHandler OnRelayoutEvent;
        public event EventHandlerWithReturnType<object, KeyEventArgs, bool> KeyEvent;

        private void SetSize(Size s) => size = s;

        public void Add(View child)
        {
            child.Parent?.Remove(child);
            children.Add(child);
            child.Parent = this;
        }

        public void Remove(View child)
        {
            if (children.Remove(child)) child.Parent = null;
        }

        public void Show() => Visible = true;
        public void Hide() => Visible = false;
        public void RaiseToTop() { if (Parent != null) { Parent.children.Remove(this); Parent.children.Add(this); } }
        public void LowerToBottom() { if (Parent != null) { Parent.children.Remove(this); Parent.children.Insert(0, this); } }
        public bool HasFocus() => FocusManager.Instance.GetCurrentFocusView() == this;
        public uint GetChildCount() => (uint)children.Count;
        public View GetChildAt(uint index) => index < children.Count ? children[(int)index] : null;
        public string GetTypeName() => GetType().Name;

        public override void Dispose()
        {
            Parent?.Remove(this);
            base.Dispose();
        }

        // The platform's part: layout, focus changes and key delivery.
        internal void RaiseRelayout()
        {
            OnRelayoutEvent?.Invoke(this, EventArgs.Empty);
            foreach (View child in children.ToArray()) child.RaiseRelayout();
        }
        internal void RaiseFocus(bool gained) => (gained ? FocusGained : FocusLost)?.Invoke(this, EventArgs.Empty);
        internal bool RaiseKey(Key key) => KeyEvent != null && KeyEvent(this, new KeyEventArgs { Key = key });
    }

    public partial class ImageView : View
    {
        public ImageView() { }
        public ImageView(string url) { ResourceUrl = url; }
        public string ResourceUrl { get; set; }
        public void SetImage(string url) => ResourceUrl = url;
    }

    public partial class TextLabel : View
    {
        public TextLabel() { }
        public TextLabel(string text) { Text = text; }
        public string Text { get; set; }
        public string FontFamily { get; set; }
        public float PointSize { get; set; }
        public Color TextColor { get; set; } = Color.Black;
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public Color ShadowColor { get; set; } = Color.Black;
        public Vector2 ShadowOffset { get; set; } = new Vector2(0, 0);
        public float LineSpacing { get; set; }
        public bool MultiLine { get; set; }
        /// <summary>
        /// This stub guesses the natural size from the character count, not from font metrics as
        /// NUI does: the width is length times PointSize and the height is PointSize plus
        /// LineSpacing, so "Hello" at 10 gives 50 by 10.
        /// </summary>
        public override Size NaturalSize => new Size((Text ?? "").Length * PointSize, PointSize + LineSpacing);
        public float GetHeightForWidth(float width)
        {
            // Line count is the ceiling of natural width over the given width, at least 1, and
            // only when MultiLine is set and width is positive; 50 wide at width 20 gives 3 lines,
            // where NUI would lay the text out.
            float w = NaturalSize.Width, lines = MultiLine && width > 0 ? Math.Max(1, (float)Math.Ceiling(w / width)) : 1;
            return lines * NaturalSize.Height;
        }
    }

    public partial class TextField : View
    {
        public class TextChangedEventArgs : EventArgs { public TextField TextField { get; set; } }
        private string text;
        public string Text { get => text; set { if (text == value) return; text = value; TextChanged?.Invoke(this, new TextChangedEventArgs { TextField = this }); } }
        public string FontFamily { get; set; }
        public float PointSize { get; set; }
        public Color TextColor { get; set; } = Color.Black;
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public bool EnableCursorBlink { get; set; }
        public Vector4 Padding { get; set; } = new Vector4(0, 0, 0, 0);
        public string PlaceholderText { get; set; }
        public string PlaceholderTextFocused { get; set; }
        public Color PlaceholderTextColor { get; set; } = Color.Black;
        public event EventHandler<TextChangedEventArgs> TextChanged;
    }

    public partial class TextEditor : View
    {
        public class TextChangedEventArgs : EventArgs { public TextEditor TextEditor { get; set; } }
        private string text;
        public string Text { get => text; set { if (text == value) return; text = value; TextChanged?.Invoke(this, new TextChangedEventArgs { TextEditor = this }); } }
        public string FontFamily { get; set; }
        public float PointSize { get; set; }
        public Color TextColor { get; set; } = Color.Black;
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public bool EnableCursorBlink { get; set; }
        public Vector4 Padding { get; set; } = new Vector4(0, 0, 0, 0);
        public event EventHandler<TextChangedEventArgs> TextChanged;
    }
}

namespace Tizen.NUI
{
    using Tizen.NUI.BaseComponents;

    public partial class FlexContainer : View
    {
        public enum FlexDirectionType { Column, Row }
        public FlexDirectionType FlexDirection { get; set; }
    }
}
