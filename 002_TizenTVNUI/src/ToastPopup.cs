/*
 * Implements a toast popup: a text label centred over a background image that animates in when
 * shown and animates out when its timer fires. The constructors build both child views. OnUpdate
 * copies attribute values into the children and writes only the properties whose values differ.
 * After the first update with ToastPopup.Attributes, setting Text also refreshes the stored text
 * attribute and the alignment. Show starts the show animation and the timer, and the tick handler,
 * CreateTimer and Dispose all share and clear the same timer field.
 */
using System;
using Tizen.NUI.BaseComponents;
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// ToastPopup is a tool tip modal which is invisible to user-interaction
    /// </summary>
    public class ToastPopup : Control
    {
        /// <summary>
        /// Attributes of ToastPopup control
        /// </summary>
        public class Attributes : Control.Attributes
        {
            /// <summary>
            /// Subtracted from the popup width in UpdateTextAlignment to get the width available to
            /// the text.
            /// </summary>
            public float LeftMargin;
            public float RightMargin;

            /// <summary>
            /// Null by default, and the copy constructor copies them only when set, giving the copy
            /// the Clone results instead of the source's references.
            /// </summary>
            public ImageAttributes BackgroundAttrs = null;
            public TextAttributes TextAttrs = null;

            /// <summary>
            /// Constructor
            /// </summary>
            public Attributes() : base()
            {
            }

            /// <summary>
            /// Constructor with source attribute.
            /// </summary>
            /// <param name="attrs"> The source attribute. </param>
            public Attributes(Attributes attrs) : base(attrs)
            {
                // A null source leaves every field at its default value.
                if (null == attrs)
                {
                    return;
                }

                if (null != attrs.BackgroundAttrs)
                {
                    this.BackgroundAttrs = attrs.BackgroundAttrs.Clone() as ImageAttributes;
                }

                if (null != attrs.TextAttrs)
                {
                   this.TextAttrs = attrs.TextAttrs.Clone() as TextAttributes;
                }

                // Margins are copied unconditionally because they are plain floats with no null
                // case.
                this.LeftMargin = attrs.LeftMargin;
                this.RightMargin = attrs.RightMargin;
            }

            /// <summary>
            /// Clone function
            /// </summary>
            public override Control.Attributes Clone()
            {
                // Cloning goes through the copy constructor, so nested attributes are cloned the
                // same way.
                return new Attributes(this) as Control.Attributes;
            }
        }

        private TextLabel textContent = null;
        private ImageView backgroundImage = null;
        private Timer timer = null;
        /// <summary>
        /// Working attributes that UpdateText and UpdateBackgroundImage write accepted values back
        /// into; they stay null until OnUpdate runs.
        /// </summary>
        private Attributes toastPopupAttrs = null;        
        /// <summary>
        /// Becomes true only after OnUpdate receives ToastPopup.Attributes; the Text setter checks
        /// it before touching toastPopupAttrs.
        /// </summary>
        private bool isUpdated = false;
        /// <summary>
        /// Set by Show and read by TimerTick, which passes it to HideWithAnimation.
        /// </summary>
        private bool isAutoDestroy = false;

        /// <param name="attrs"></param>
        public ToastPopup(Attributes attrs = null) : base(attrs)
        {
            Log.Debug("TV.NUI", "Initalize ToastPopup by Attributes! ");

            Initialize();
        }

        /// <param name="style"></param>
        public ToastPopup(string style) : base(style)
        {
            Log.Debug("TV.NUI", "Initalize ToastPopup by style! ");

            // The style name is stored before the child views are created.
            this.style = style;
            Initialize();
        }

        private static ToastPopup CreateInstance()
        {
            return new ToastPopup();
        }

        public string Text
        {
            get
            {
                return textContent.Text;
            }
            set
            {
                Log.Debug("TV.NUI", "Text string is called! ");

                // The label changes at once; the stored attribute and the alignment are updated
                // only after an attributed update, because toastPopupAttrs can be null before
                // then.
                textContent.Text = value;
                if (isUpdated)
                {
                    if (toastPopupAttrs.TextAttrs != null)
                    {
                        toastPopupAttrs.TextAttrs.Text = value;
                        UpdateTextAlignment();
                    }
                }
            }
        }

        /// <summary>
        /// For example, Show(3000) runs the show animation, and about 3000 ms later TimerTick hides
        /// the popup and passes autoDestroy on to the hide animation.
        /// </summary>
        public void Show(uint millisecond, bool autoDestroy = false)
        {
            isAutoDestroy = autoDestroy;
            ShowWithAnimation("Basic", 0, 700, 0.5f, 1.0f, "Elastic", 0, 700, 0.97f, 1.0f);
            // CreateTimer disposes any earlier timer, so a second Show restarts the countdown
            // instead of adding a second timer.
            CreateTimer(millisecond);
        }

        /// <summary>
        /// The timer is stopped and disposed before the base dispose, so a pending tick is halted
        /// first.
        /// </summary>
        public override void Dispose()
        {
            if (timer != null)
            {
                timer.Stop();
            }

            if (timer != null)
            {
                timer.Dispose();
            }
            timer = null;
            base.Dispose();
        }

        /// <summary>
        /// Update ToastPopup attributes
        /// </summary>
        /// <param name="attrs">ToastPopup attribute</param>
        protected override void OnUpdate(Control.Attributes attrs)
        {
            Log.Debug("TV.NUI", "OnUpdate is called! ");
            // The as cast yields null for attributes that are not ToastPopup.Attributes, which
            // sends control to the fallback branch.
            toastPopupAttrs = attrs as Attributes;
            if (null == toastPopupAttrs)
            {
                Log.Debug("TV.NUI", "toastPopupAttrs is null! ");
                // The fallback creates empty attributes but applies nothing and leaves isUpdated
                // false, so the Text setter still skips the attribute sync.
                toastPopupAttrs = new Attributes();
                toastPopupAttrs.BackgroundAttrs = new ImageAttributes();
                toastPopupAttrs.TextAttrs = new TextAttributes();
            }
            else
            {
                // Update object's Text attribute to ToastPopup
                // as we offer the way to set text or set text attribute from ToastPopup.Attributes
                if (null != textContent.Text && null != toastPopupAttrs.TextAttrs)
                {
                    // A non-null label text replaces the attribute's text, so text set through the
                    // Text property wins over text given in the attributes.
                    toastPopupAttrs.TextAttrs.Text = textContent.Text;
                }
                if (null != this.Size && null != toastPopupAttrs.BackgroundAttrs)
                {
                    // The popup's current Size likewise replaces the background size, so
                    // UpdateBackgroundImage then finds no difference and keeps that size.
                    toastPopupAttrs.BackgroundAttrs.Size = this.Size;
                }

                // Both calls receive objects held inside toastPopupAttrs, so their write-backs go
                // to the same objects they compare against.
                UpdateText(toastPopupAttrs.TextAttrs);
                UpdateBackgroundImage(toastPopupAttrs.BackgroundAttrs);

                isUpdated = true;
            }
        }

        /// <summary>
        /// The background image is added before the text label, so the label follows it among the
        /// children.
        /// </summary>
        void Initialize()
        {
            CreateBackgroundImage();
            CreateTextContent();
        }
        void CreateBackgroundImage()
        {
            backgroundImage = new ImageView();
            backgroundImage.Name = "MyBackgroundImageView";
            // The image is centred on the popup and sized from its own natural size.
            backgroundImage.ParentOrigin = ParentOrigin.Center;
            backgroundImage.WidthResizePolicy = ResizePolicyType.UseNaturalSize;
            backgroundImage.HeightResizePolicy = ResizePolicyType.UseNaturalSize;
            backgroundImage.PositionUsesAnchorPoint = true;

            Add(backgroundImage);
        }
        void CreateTextContent()
        {
            textContent = new TextLabel();
            textContent.ParentOrigin = ParentOrigin.Center;
            textContent.AnchorPoint = AnchorPoint.Center;
            textContent.PositionUsesAnchorPoint = true;

            Add(textContent);
        }
        /// <summary>
        /// The 3000 ms default applies only to calls without an argument; Show always passes its
        /// own value.
        /// </summary>
        void CreateTimer(uint millisecond = 3000)
        {
            // Destroy the previous timer
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }

            Log.Debug("TV.NUI", "CreateTimer! ");
            // Start to create a new timer
            timer = new Timer(millisecond);
            timer.Tick += TimerTick;
            timer.Start();
        }
        /// <summary>
        /// Stops, unsubscribes and disposes the timer, then clears the field so a later Dispose
        /// skips it.
        /// </summary>
        bool TimerTick(object source, EventArgs e)
        {
            Log.Debug("TV.NUI", "Time out callback, dispose ToastPopup itself! ");

            timer.Stop();
            timer.Tick -= TimerTick;
            timer.Dispose();
            timer = null;

            // Whether the popup is destroyed after hiding depends on the flag passed to Show.
            HideWithAnimation("Basic", 0, 200, 1.0f, 0.5f, "Out", 0, 200, 1.0f, 0.95f, isAutoDestroy);

            // Returning false tells the timer not to fire again.
            return false;
        }
        void UpdateBackgroundImage(ImageAttributes attr)
        {
            // A null attribute leaves the background untouched.
            if (null == attr)
            {
                return;
            }

            Log.Debug("TV.NUI", "UpdateBackgroundImage! ");
            if (attr.ResourceURL != null)
            {
                // Only a changed URL is written, to both the stored attribute and the view.
                if (backgroundImage.ResourceUrl != attr.ResourceURL)
                {
                    toastPopupAttrs.BackgroundAttrs.ResourceURL = attr.ResourceURL;
                    backgroundImage.ResourceUrl = toastPopupAttrs.BackgroundAttrs.ResourceURL;
                }
            }

            if (attr.Size != null)
            {
                // EqualTo compares size values; a differing size resizes the whole popup, not just
                // the image.
                if (!this.Size.EqualTo(attr.Size))
                {
                    toastPopupAttrs.BackgroundAttrs.Size = attr.Size;
                    this.Size = toastPopupAttrs.BackgroundAttrs.Size;
                }
            }
        }
        void UpdateText(TextAttributes attr)
        {
            if (null == attr)
            {
                return;
            }

            Log.Debug("TV.NUI", "UpdateText! ");
            if (attr.MultiLine != null)
            {
                // Each nullable attribute is cast to compare it with the label's property and is
                // applied only when it differs.
                if ((bool)textContent.MultiLine != (bool)attr.MultiLine)
                {
                    toastPopupAttrs.TextAttrs.MultiLine = attr.MultiLine;
                    textContent.MultiLine = (bool)toastPopupAttrs.TextAttrs.MultiLine;
                }
            }

            if (attr.LineSpacing != null)
            {
                if ((float)textContent.LineSpacing != (float)attr.LineSpacing)
                {
                    toastPopupAttrs.TextAttrs.LineSpacing = attr.LineSpacing;
                    textContent.LineSpacing = (float)toastPopupAttrs.TextAttrs.LineSpacing;
                }
            }

            if (attr.Text != null)
            {
                if (textContent.Text != attr.Text)
                {
                    toastPopupAttrs.TextAttrs.Text = attr.Text;
                    textContent.Text = toastPopupAttrs.TextAttrs.Text;
                }
            }

            if (attr.TextColor != null)
            {
                if (!textContent.TextColor.EqualTo(attr.TextColor))
                {
                    toastPopupAttrs.TextAttrs.TextColor = attr.TextColor;
                    textContent.TextColor = toastPopupAttrs.TextAttrs.TextColor;
                }
            }

            if (attr.PointSize != null)
            {
                if ((float)textContent.PointSize != (float)attr.PointSize)
                {
                    toastPopupAttrs.TextAttrs.PointSize = attr.PointSize;
                    textContent.PointSize = (float)toastPopupAttrs.TextAttrs.PointSize;
                }
            }

            if (attr.FontFamily != null)
            {
                if (textContent.FontFamily != attr.FontFamily)
                {
                    toastPopupAttrs.TextAttrs.FontFamily = attr.FontFamily;
                    textContent.FontFamily = toastPopupAttrs.TextAttrs.FontFamily;
                }
            }

            if (attr.ShadowOffset != null)
            {
                // The object casts make this a reference comparison, so an equal-valued but
                // distinct offset object still counts as changed and is reassigned.
                if ((object)textContent.ShadowOffset != (object)attr.ShadowOffset)
                {
                    toastPopupAttrs.TextAttrs.ShadowOffset = attr.ShadowOffset;
                    textContent.ShadowOffset = toastPopupAttrs.TextAttrs.ShadowOffset;
                }
            }

            // Logs the label's natural size, which UpdateTextAlignment uses next to choose the
            // layout.
            Log.Debug("TV.NUI", "w: " + textContent.NaturalSize.Width + "h: " + textContent.NaturalSize.Height);
            UpdateTextAlignment();
        }
        void UpdateTextAlignment()
        {
            // Available text width; for example, a width of 400 with margins of 20 and 20 gives
            // 360.
            float margin = this.Size.Width - toastPopupAttrs.LeftMargin - toastPopupAttrs.RightMargin;
            // A natural width of 300 fits within 360, so the text is centred on both axes; a width
            // of 500 does not.
            if (textContent.NaturalSize.Width <= margin)
            {
                // It means ToastPopup only has one line
                textContent.HorizontalAlignment = HorizontalAlignment.Center;
                textContent.VerticalAlignment = VerticalAlignment.Center;
            }
            else
            {
                // Text too wide for one line gets a label fixed to the available width and full
                // popup height, aligned to the start horizontally.
                textContent.Size = new Size(margin, this.Size.Height, 0.0f);
                textContent.HorizontalAlignment = HorizontalAlignment.Begin;
                textContent.VerticalAlignment = VerticalAlignment.Center;
            }
        }
    }
}
