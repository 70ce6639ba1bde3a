/*
 * Provides a text-entry field made of a nine-patch background view and an editable text view, both
 * stretched to fill the layout. Text attributes, background paths and nine-patch attributes are
 * kept in arrays indexed by State, and updateState applies the entry for the current state. Focus
 * in and out move the field to Focused and Normal, and a Return release moves it to Selected. Each
 * change first calls saveEditedText, which records the shown text into latestText while the state
 * is still Selected. The hint is shown outside Selected only while latestText is null. Selected
 * shows latestText, or an empty string when there is none.
 */
using System;
using System.Runtime.CompilerServices;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    public class InputField : FixedLayout
    {
        private EditableTextContent textContent = null;
        private ContentFixedLayout textView = null;
        private NinePatchContent imageContent = null;
        private ContentFixedLayout imageView = null;

        private string text = null;
        //Set attribute according to index
        private TextContent.Attributes[] textAttr = null;
        private string[] bgImagePath;
        private NinePatchContent.Attributes[] bgNinePatchAttr;

        private string hintText = null;
        private TextContent.Attributes hintTextAttr = null;

        private State state;

        /// <summary>
        /// The last text recorded through Text or on leaving Selected. Null means nothing was
        /// entered, which lets the hint show.
        /// </summary>
        private string latestText = null;

        private bool statePasswordEnable = false;

        public class Attributes : View.Attributes
        {
            public string text = null;
            public TextContent.Attributes[] TextAttr;
            public string[] bgImagePath;
            public NinePatchContent.Attributes[] BgNinePatchAttr;

            public string HintText = null;
            public TextContent.Attributes HintTextAttr;

            public Attributes() : base()
            {
                // Each per-state array gets one slot for every State value, which is four.
                int enumSize = Enum.GetNames(typeof(State)).Length;

                TextAttr = new TextContent.Attributes[enumSize];
                bgImagePath = new string[enumSize];
                BgNinePatchAttr = new NinePatchContent.Attributes[enumSize];
                HintTextAttr = new TextContent.Attributes();
            }
        }
        public enum Style
        {
            Blank,
            Hint,
            LatestValue,
            Password
        }

        public enum State
        {
            Normal,
            Focused,
            Selected,
            Disabled
        }

        public InputField() : base()
        {
            int enumSize = Enum.GetNames(typeof(State)).Length;
            textAttr = new TextContent.Attributes[enumSize];
            bgImagePath = new string[enumSize];
            bgNinePatchAttr = new NinePatchContent.Attributes[enumSize];
            // Every array starts with null entries. initial() fills the text attributes, and a
            // null nine-patch entry makes the background stretch to fill.
            state = State.Normal;
            initial();
        }

        public InputField(String style) : base()
        {
            var attr = global::Tizen.TV.Halo.Style.Instance.GetAttribute(style) as Attributes;
            if (attr != null)
            {
                initialAttributes(attr);
            }
            else
            {
                // An unknown style falls back to fresh Attributes whose arrays are all empty.
                initialAttributes(new Attributes());
            }
        }

        public InputField(Attributes attr) : base(attr)
        {
            initialAttributes(attr);
        }

        public string Text
        {
            set
            {
                // Text set from code also counts as recorded text, which stops the hint from
                // replacing it.
                latestText = value;
                textContent.Text = value;
            }

            get
            {
                // Returns what is displayed, which may be the hint.
                return textContent.Text;
            }
        }

        public string HintText
        {
            set
            {
                hintText = value;
                updateHint();
            }

            get
            {
                return hintText;
            }
        }

        public Color TextColor
        {
            set
            {
                textContent.TextColor = value;
            }
            get
            {
                return textContent.TextColor;
            }
        }

        public string Font
        {
            set
            {
                textContent.Layout.Font = value;
            }
            get
            {
                return textContent.Layout.Font;
            }
        }

        public int FontSize
        {
            set
            {
                textContent.Layout.FontSize = value;
            }
            get
            {
                return textContent.Layout.FontSize;
            }
        }

        public string BGImagePath
        {
            set
            {
                imageContent.URI = value;
            }
            get
            {
                return imageContent.URI;
            }
        }

        public NinePatchContent.Attributes[] BGImageAttr
        {
            set
            {
                bgNinePatchAttr = value;
                // Applies the new array's entry for the current state at once.
                imageContent.UpdateAttrs(bgNinePatchAttr[(int)state]);
            }
            get
            {
                return bgNinePatchAttr;
            }
        }

        public bool StatePasswordEnable
        {
            set
            {
                statePasswordEnable = value;
            }
            get
            {
                return statePasswordEnable;
            }
        }

        public State InputState
        {
            set
            {
                // Assigning the current state does nothing. Otherwise the text typed in Selected
                // is saved before the state changes.
                if (state != value)
                {
                    saveEditedText();
                    state = value;
                    updateState();
                }
            }
            get
            {
                return state;
            }
        }

        public void SetFont(State s, String fontName)
        {
            // The font is stored for that state. It is shown at once only when that state is
            // current, and otherwise on the next change to it.
            textAttr[(int)s].layout.Font = fontName;
            if (s == state)
            {
                updateFont();
            }
        }

        public void SetTextColor(State s, Color color)
        {
            textAttr[(int)s].textColor = color;
            if (s == state)
            {
                updateTextColor();
            }
        }

        public void SetBGImagePath(State s, string path)
        {
            bgImagePath[(int)s] = path;
            if (s == state)
            {
                updateBGImage();
            }
        }

        private void initialAttributes(Attributes attr)
        {
            latestText = attr.text;
            int enumSize = Enum.GetNames(typeof(State)).Length;
            // The arrays are reset to empty, then replaced by the attributes' own arrays when
            // present. Those arrays are shared by reference, so initial() fills the caller's
            // arrays.
            textAttr = new TextContent.Attributes[enumSize];
            bgImagePath = new string[enumSize];
            state = State.Normal;
            if (attr.TextAttr != null)
            {
                textAttr = attr.TextAttr;
            }
            if (attr.bgImagePath != null)
            {
                bgImagePath = attr.bgImagePath;
            }
            if (attr.BgNinePatchAttr != null)
            {
                bgNinePatchAttr = attr.BgNinePatchAttr;
            }
            if (attr.HintTextAttr != null)
            {
                hintTextAttr = attr.HintTextAttr;
            }

            this.initial();
        }

        private void initial()
        {
            imageView = new ContentFixedLayout();
            // Both child views take the field's size at construction. Only the nine-patch size is
            // recomputed later.
            imageView.Size = new Size(this.W, this.H);

            imageContent = new NinePatchContent();
            imageView.AddContent(imageContent);
            imageView.ClipArea = null;

            if (bgNinePatchAttr[(int)state] != null)
            {
                // A URI in the nine-patch attributes wins over the plain path for the state.
                if (bgNinePatchAttr[(int)state].Uri != null)
                {
                    imageContent.URI = bgNinePatchAttr[(int)state].Uri;
                }
                else
                {
                    imageContent.URI = bgImagePath[(int)state];
                }

                imageContent.SplitInfo = bgNinePatchAttr[(int)state].SplitSize;
                imageContent.Position2D = bgNinePatchAttr[(int)state].Position;

                // The image is enlarged by its split borders. For example, a 300x60 field with all
                // borders of 12 gets a 324x84 image.
                int outSizeW = this.Size.W + imageContent.SplitInfo.LeftWidth + imageContent.SplitInfo.RightWidth;
                int outSizeH = this.Size.H + imageContent.SplitInfo.TopHeight + imageContent.SplitInfo.BottomHeight;
                imageContent.Size = new Size(outSizeW, outSizeH);
            }
            else
            {
                FixedLayout.LayoutParams imgParam = new FixedLayout.LayoutParams();
                imgParam.HorizontalAlignment = LayoutAlignment.Stretch;
                imgParam.VerticalAlignment = LayoutAlignment.Stretch;
                imageView.SetParams(imageContent, imgParam);
            }

            textView = new ContentFixedLayout();
            textView.Size = new Size(this.W, this.H);
            textView.Margin = new Margin(0, 0, 23, 23);
            textView.ClipArea = null;

            textContent = new EditableTextContent();
            // Recorded text is shown when present. Otherwise the hint is tried.
            if (latestText != null)
            {
                textContent.Text = latestText;
            }
            else
            {
                updateHint();
            }

            // Filling empty slots lets every later textAttr[(int)state] lookup find an object.
            for (int i = 0; i < textAttr.Length; i++)
            {
                if (textAttr[i] == null)
                {
                    textAttr[i] = new TextContent.Attributes();
                }
            }

            if (textAttr[(int)state].layout.Font != null)
            {
                textContent.Layout.Font = textAttr[(int)state].layout.Font;
            }

            // A font size of 0 or less keeps the text content's own size.
            if (textAttr[(int)state].layout.FontSize > 0)
            {
                textContent.Layout.FontSize = textAttr[(int)state].layout.FontSize;
            }

            // A missing colour defaults to opaque black and is written back into the state's
            // attributes.
            if (textAttr[(int)state].textColor == null)
            {
                textAttr[(int)state].textColor = new Color(0, 0, 0, 255);
            }

            textContent.TextColor = textAttr[(int)state].textColor;

            textContent.HAlignment = HAlignment.Left;

            textContent.AutoFitWidth = true;
            textContent.AutoFitHeight = true;
            textView.AddContent(textContent);
            FixedLayout.LayoutParams textParam = new FixedLayout.LayoutParams();
            textParam.HorizontalAlignment = LayoutAlignment.Stretch;
            textParam.VerticalAlignment = LayoutAlignment.Center;
            textView.SetParams(textContent, textParam);

            Add(imageView);
            Add(textView);
            this.ClipArea = null;

            FixedLayout.LayoutParams viewParam = new FixedLayout.LayoutParams();
            viewParam.HorizontalAlignment = LayoutAlignment.Stretch;
            viewParam.VerticalAlignment = LayoutAlignment.Stretch;

            SetParams(imageView, viewParam);
            // Both children are stretched over the whole field.
            SetParams(textView, viewParam);

            this.StateFocusEnable = true;
            this.FocusEvent += onFocus;
            this.KeyEvent += onKeyEvent;
            this.PropertyChangedEvent += this.StateChangeHandler;
        }

        private void onFocus(object o, FocusEventArgs e)
        {
            // The text is saved while state still holds the old value, so only leaving Selected
            // records it.
            saveEditedText();
            switch (e.FocusType)
            {
                case FocusType.In:
                    state = State.Focused;
                    updateState();
                    break;
                case FocusType.Out:
                    state = State.Normal;
                    updateState();
                    break;
            }
        }

        protected bool onKeyEvent(object o, KeyEventArgs e)
        {
            switch (e.Type)
            {
                case KeyEventType.Release:
                    {
                        if (e.Value == KeyCode.Return)
                        {
                            // A Return release always moves to Selected, even from Selected, and
                            // the handler always returns false.
                            saveEditedText();
                            state = State.Selected;
                            updateState();
                        }
                        return false;
                    }
            }
            return false;
        }

        private void StateChangeHandler(object sender, PropertyChangedEventArgs e)
        {
            switch (e.Property)
            {
                case "Size":
                    // A new size changes the enlarged nine-patch size, so the background is
                    // recomputed.
                    updateBGImage();
                    break;
            }
        }

        private void saveEditedText()
        {
            if (state == State.Selected)
            {
                // Empty text is stored as null. For example, clearing the text in Selected and
                // then moving focus away shows the hint again.
                latestText = string.IsNullOrEmpty(textContent.Text) ? null : textContent.Text;
            }
        }

        private void updateState()
        {
            // The hint is applied last, so its colour, font and size override the state's own
            // settings when the hint is shown.
            updateFont();
            updateTextColor();
            updateBGImage();
            updateHint();
        }

        private void updateHint()
        {
            // Selected shows the recorded text or nothing, which clears the hint before editing.
            if (state == State.Selected)
            {
                if (latestText != null)
                {
                    textContent.Text = latestText;
                }
                else
                {
                    textContent.Text = string.Empty;
                }
            }
            else
            {
                if (hintText != null)
                {
                    // When recorded text exists, the displayed text is left as it is outside
                    // Selected.
                    if (latestText == null)
                    {
                        textContent.Text = hintText;
                        if (hintTextAttr != null)
                        {
                            textContent.TextColor = hintTextAttr.textColor;
                            textContent.Layout.Font = hintTextAttr.layout.Font;
                            textContent.Layout.FontSize = hintTextAttr.layout.FontSize;
                        }
                    }
                }
            }
        }

        private void updateFont()
        {
            // The state's font is assigned even when it is null, whereas initial() skips a null
            // font.
            textContent.Layout.Font = textAttr[(int)state].layout.Font;
        }

        private void updateTextColor()
        {
            // color is null: use default.
            // color is not null: use the default or user-defined color
            if (textAttr[(int)state].textColor == null)
            {
                textAttr[(int)state].textColor = new Color(0, 0, 0, 255);
            }
            textContent.TextColor = textAttr[(int)state].textColor;
        }

        private void updateBGImage()
        {
            if (bgNinePatchAttr[(int)state] != null)
            {
                HaloLogger.Log("bg update");
                if (bgNinePatchAttr[(int)state].Uri != null)
                {
                    imageContent.URI = bgNinePatchAttr[(int)state].Uri;
                }
                else
                {
                    imageContent.URI = bgImagePath[(int)state];
                }

                imageContent.SplitInfo = bgNinePatchAttr[(int)state].SplitSize;
                imageContent.Position2D = bgNinePatchAttr[(int)state].Position;

                int outSizeW = this.Size.W + imageContent.SplitInfo.LeftWidth + imageContent.SplitInfo.RightWidth;
                int outSizeH = this.Size.H + imageContent.SplitInfo.TopHeight + imageContent.SplitInfo.BottomHeight;
                imageContent.Size = new Size(outSizeW, outSizeH);
            }
            else
            {
                // Without nine-patch attributes only the URI changes, and the image keeps its
                // current size.
                imageContent.URI = bgImagePath[(int)state];
            }

            this.ClipArea = null;
        }
    }
}
