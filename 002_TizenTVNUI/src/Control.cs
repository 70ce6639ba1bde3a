/*
 * The base of every widget: keeps the attributes given or the style named at construction and
 * applies them through OnUpdate on the first layout (when the size is known), routes the view's
 * focus and key events to OnFocusGained, OnFocusLost and OnKey, and copies attributes onto views.
 */
global using Tizen.NUI;
using System;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    public partial class Control : View
    {
        public class Attributes
        {
            public Attributes()
            {
            }

            public Attributes(Attributes attrs)
            {
            }

            public virtual Attributes Clone()
            {
                return new Attributes(this);
            }
        }

        protected Attributes attrs;
        protected string style;
        private Attributes initialAttrs;
        private bool isUpdated;
        private bool isFocused;
        private Control focusedControl;

        /// <summary>
        /// The cast to Attributes makes the call choose the Attributes constructor, since a bare
        /// null would fit the string constructor too.
        /// </summary>
        public Control() : this((Attributes)null)
        {
        }

        public Control(Attributes attrs, string name = null)
        {
            // The attributes are only stored here. They reach OnUpdate on the first relayout, once
            // the size is known.
            initialAttrs = attrs;
            Initialize(name);
        }

        public Control(string style, string name = null)
        {
            this.style = style;
            Initialize(name);
        }

        /// <summary>
        /// Initialize is shared by both constructors. Only one of style and initialAttrs is set by
        /// a constructor, and the relayout handler uses style whenever it is non-null.
        /// </summary>
        private void Initialize(string name)
        {
            Name = name;
            Focusable = true;
            OnRelayoutEvent += (s, e) =>
            {
                // After the first Update, whether it comes from this handler or from an earlier
                // explicit call, later relayouts do not reapply the attributes.
                if (!isUpdated)
                {
                    // The current Size is passed so the style can pick attributes by size. With
                    // neither style nor attributes given, OnUpdate receives null.
                    Update(style != null ? Style.GetAttribute(style, Size) : initialAttrs);
                }
            };
            // The flag is set before the virtual call, so an override that reads IsFocused already
            // sees the new value.
            FocusGained += (s, e) => { isFocused = true; OnFocusGained(); };
            FocusLost += (s, e) => { isFocused = false; OnFocusLost(); };
            KeyEvent += (s, e) => OnKey(e.Key);
        }

        public bool IsFocused
        {
            get
            {
                return isFocused;
            }
        }

        // The child control that has the focus inside this one; it gets the focus-lost and focus-gained calls.
        public Control FocusedControl
        {
            get
            {
                return focusedControl;
            }
            set
            {
                // Assigning the same control again does nothing, so it never gets a lost call
                // followed by a gained call for itself.
                if (focusedControl == value)
                {
                    return;
                }
                // The old control is notified before the new one. For example, moving from A to B
                // calls A.OnFocusLost and then B.OnFocusGained, and setting null only notifies A.
                Control old = focusedControl;
                focusedControl = value;
                if (old != null)
                {
                    old.isFocused = false;
                    old.OnFocusLost();
                }
                if (value != null)
                {
                    value.isFocused = true;
                    value.OnFocusGained();
                }
            }
        }

        public void Update(Attributes attrs)
        {
            // The flag is set before OnUpdate runs, so a relayout started inside OnUpdate does not
            // apply the attributes a second time.
            isUpdated = true;
            OnUpdate(attrs);
        }

        /// <summary>
        /// attrs can be null when the control was built with neither attributes nor a style.
        /// </summary>
        protected virtual void OnUpdate(Attributes attrs)
        {
        }

        public virtual void OnFocusGained()
        {
        }

        public virtual void OnFocusLost()
        {
        }

        public virtual bool OnKey(Key key)
        {
            return false;
        }

        /// <summary>
        /// Only properties that attrs sets are written, and every other view property keeps its
        /// current value. A null view or a null attrs does nothing.
        /// </summary>
        protected static void ApplyAttributes(View view, ViewAttributes attrs)
        {
            if (view == null || attrs == null)
            {
                return;
            }
            if (attrs.Size != null) view.Size = attrs.Size;
            if (attrs.Position != null) view.Position = attrs.Position;
            if (attrs.BackgroundColor != null) view.BackgroundColor = attrs.BackgroundColor;
            if (attrs.PositionUsesAnchorPoint != null) view.PositionUsesAnchorPoint = attrs.PositionUsesAnchorPoint.Value;
            if (attrs.ParentOrigin != null) view.ParentOrigin = attrs.ParentOrigin;
            if (attrs.AnchorPoint != null) view.AnchorPoint = attrs.AnchorPoint;
            if (attrs.WidthResizePolicy != null) view.WidthResizePolicy = attrs.WidthResizePolicy.Value;
            if (attrs.HeightResizePolicy != null) view.HeightResizePolicy = attrs.HeightResizePolicy.Value;
        }

        protected static void ApplyAttributes(ImageView view, ImageAttributes attrs)
        {
            // The cast picks the View overload instead of calling this method again, so the base
            // properties are written first.
            ApplyAttributes((View)view, attrs);
            // The base call's early return does not end this method, so view and attrs are checked
            // again before the URL is read.
            if (view != null && attrs?.ResourceURL != null) view.ResourceUrl = attrs.ResourceURL;
        }

        protected static void ApplyAttributes(TextLabel view, TextAttributes attrs)
        {
            // The View part is applied first, then the text properties below. Each text property
            // follows the same rule of writing only the values that are set.
            ApplyAttributes((View)view, attrs);
            if (view == null || attrs == null)
            {
                return;
            }
            if (attrs.Text != null) view.Text = attrs.Text;
            if (attrs.FontFamily != null) view.FontFamily = attrs.FontFamily;
            if (attrs.PointSize != null) view.PointSize = attrs.PointSize.Value;
            if (attrs.TextColor != null) view.TextColor = attrs.TextColor;
            if (attrs.ShadowColor != null) view.ShadowColor = attrs.ShadowColor;
            if (attrs.ShadowOffset != null) view.ShadowOffset = attrs.ShadowOffset;
            if (attrs.HorizontalAlignment != null) view.HorizontalAlignment = attrs.HorizontalAlignment.Value;
            if (attrs.VerticalAlignment != null) view.VerticalAlignment = attrs.VerticalAlignment.Value;
            if (attrs.LineSpacing != null) view.LineSpacing = attrs.LineSpacing.Value;
            if (attrs.MultiLine != null) view.MultiLine = attrs.MultiLine.Value;
        }

        protected void ShowWithAnimation(string opacityCurve, int opacityStart, int opacityEnd, float opacityFrom, float opacityTo,
            string scaleCurve, int scaleStart, int scaleEnd, float scaleFrom, float scaleTo)
        {
            // The starting opacity and the uniform scale on all three axes are set before Show, so
            // the control appears in its starting state.
            Opacity = opacityFrom;
            Scale = new Vector3(scaleFrom, scaleFrom, scaleFrom);
            Show();
            PlayAnimation(opacityCurve, opacityStart, opacityEnd, opacityTo, scaleCurve, scaleStart, scaleEnd, scaleTo, null);
        }

        protected void HideWithAnimation(string opacityCurve, int opacityStart, int opacityEnd, float opacityFrom, float opacityTo,
            string scaleCurve, int scaleStart, int scaleEnd, float scaleFrom, float scaleTo, bool autoDestroy)
        {
            Opacity = opacityFrom;
            Scale = new Vector3(scaleFrom, scaleFrom, scaleFrom);
            // Hide runs only after the animation finishes, and Dispose runs after Hide, and only
            // when autoDestroy is true.
            PlayAnimation(opacityCurve, opacityStart, opacityEnd, opacityTo, scaleCurve, scaleStart, scaleEnd, scaleTo, () =>
            {
                Hide();
                if (autoDestroy)
                {
                    Dispose();
                }
            });
        }

        private void PlayAnimation(string opacityCurve, int opacityStart, int opacityEnd, float opacityTo,
            string scaleCurve, int scaleStart, int scaleEnd, float scaleTo, Action finished)
        {
            // The animation lasts as long as the later of the two tracks. For example, opacity
            // from 0 to 300 and scale from 100 to 500 give a length of 500.
            Animation ani = new Animation(Math.Max(opacityEnd, scaleEnd));
            ani.AnimateTo(this, "Opacity", opacityTo, opacityStart, opacityEnd, Curve(opacityCurve));
            ani.AnimateTo(this, "Scale", new Vector3(scaleTo, scaleTo, scaleTo), scaleStart, scaleEnd, Curve(scaleCurve));
            // The animation disposes itself before the callback runs. With a null callback, which
            // is what ShowWithAnimation passes, nothing else happens.
            ani.Finished += (s, e) =>
            {
                ani.Dispose();
                finished?.Invoke();
            };
            ani.Play();
        }

        /// <summary>
        /// A name that AnimationStyle does not know gives a linear curve. A known name gives a
        /// cubic Bezier curve built from its two control points.
        /// </summary>
        private static AlphaFunction Curve(string name)
        {
            AnimationAttributes curve = AnimationStyle.GetAttribute(name);
            return curve == null ? new AlphaFunction(AlphaFunction.BuiltinFunctions.Linear) : new AlphaFunction(curve.BezierPoint1, curve.BezierPoint2);
        }
    }

    /// <summary>
    /// The value-type fields are nullable, so an unset field stays null and ApplyAttributes leaves
    /// that view property alone.
    /// </summary>
    public class TextAttributes : ViewAttributes
    {
        public string Text;
        public string FontFamily;
        public float? PointSize;
        public Color TextColor;
        public Color ShadowColor;
        public Vector2 ShadowOffset;
        public HorizontalAlignment? HorizontalAlignment;
        public VerticalAlignment? VerticalAlignment;
        public float? LineSpacing;
        public bool? MultiLine;

        public TextAttributes() : base()
        {
        }

        /// <summary>
        /// The colours and the shadow offset are rebuilt from their components, so the copy owns
        /// its own objects. Strings and nullable values are assigned directly.
        /// </summary>
        public TextAttributes(TextAttributes attrs) : base(attrs)
        {
            if (attrs == null)
            {
                return;
            }
            Text = attrs.Text;
            FontFamily = attrs.FontFamily;
            PointSize = attrs.PointSize;
            TextColor = attrs.TextColor == null ? null : new Color(attrs.TextColor.R, attrs.TextColor.G, attrs.TextColor.B, attrs.TextColor.A);
            ShadowColor = attrs.ShadowColor == null ? null : new Color(attrs.ShadowColor.R, attrs.ShadowColor.G, attrs.ShadowColor.B, attrs.ShadowColor.A);
            ShadowOffset = attrs.ShadowOffset == null ? null : new Vector2(attrs.ShadowOffset.X, attrs.ShadowOffset.Y);
            HorizontalAlignment = attrs.HorizontalAlignment;
            VerticalAlignment = attrs.VerticalAlignment;
            LineSpacing = attrs.LineSpacing;
            MultiLine = attrs.MultiLine;
        }

        /// <summary>
        /// Returns the copy typed as ViewAttributes, so callers cast it back to reach the text
        /// fields.
        /// </summary>
        public override ViewAttributes Clone()
        {
            return new TextAttributes(this);
        }
    }
}
