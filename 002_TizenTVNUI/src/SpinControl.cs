/*
 * Implements a TV spin control: a button that shows one value from a numeric range or a string
 * list and lets the remote step it up or down, with sliding text and arrow animations. Settings
 * live in one SpinControl.Attributes object that the constructors adopt, OnUpdate merges into and
 * the value properties read and write. CurrentValue clamps the value, turns it into the shown text
 * through TextValue and recomputes the up/down flags that OnKeyPressed checks before stepping. In
 * the Selected state, digit keys build a number as text, which is parsed back into CurrentValue
 * when Return leaves that state. SpinType must be set before MinValue, MaxValue, Step or
 * TextArray, because setting it clears the range.
 */
using System;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    public class SpinControl : Button
    {
        /// <summary>
        /// Holds every setting of the control; the nullable fields mean "not given", which lets
        /// UpdateAttribute merge only the fields a caller actually set.
        /// </summary>
        public new class Attributes : Button.Attributes
        {
            public int? MinValue = null;
            public int? MaxValue = null;
            public int? CurrentValue = null;
            public int? Step = null;
            public float? TextMargin = null;
            public float? MaskTextMargin = null;
            public string DefaultTextValue = null;
            public string DefaultNumberValue = null;

            public ImageAttributes UpImageAttrs = null;
            public ImageAttributes DownImageAttrs = null;
            public TextAttributes MaskTextAttrs = null;
            public Attributes() { }
            /// <summary>
            /// Copy constructor used by Clone: the attribute objects are cloned so the copy can be
            /// edited without touching the source, and the plain values are copied as they are.
            /// With a null source only the base part is built and every field here stays null.
            /// </summary>
            public Attributes(SpinControl.Attributes attrs) : base(attrs)
            {
                if (attrs == null)
                {
                    return;
                }

                for (int i = 0; i < 5; i++)
                {
                    BGAttrsArry[i] = (BGAttrsArry[i]?.Clone() as ImageAttributes);
                }
                UpImageAttrs = (attrs.UpImageAttrs?.Clone() as ImageAttributes);
                DownImageAttrs = (attrs.DownImageAttrs?.Clone() as ImageAttributes);
                TextAttrs = (attrs.TextAttrs?.Clone() as TextAttributes);
                MaskTextAttrs = (attrs.MaskTextAttrs?.Clone() as TextAttributes);
                MinValue = attrs.MinValue;
                MaxValue = attrs.MaxValue;
                CurrentValue = attrs.CurrentValue;
                Step = attrs.Step;
                TextMargin = attrs.TextMargin;
                MaskTextMargin = attrs.MaskTextMargin;
                DefaultTextValue = attrs.DefaultTextValue;
                DefaultNumberValue = attrs.DefaultNumberValue;
            }
            /// <summary>
            /// Returns a new SpinControl.Attributes built by the copy constructor, so the result
            /// keeps the spin-specific fields and not just the base Button ones.
            /// </summary>
            public override Control.Attributes Clone()
            {
                return new SpinControl.Attributes(this);
            }
        }
        /// <summary>
        /// The control's live settings; the value properties read and write it directly, so min,
        /// max, current value and step all live here rather than in fields of the control.
        /// </summary>
        private SpinControl.Attributes spinControlAttrs = null;

        private string textValue = null;
        /// <summary>
        /// Strings shown in Text mode; CurrentValue is used as an index into this array.
        /// </summary>
        public string[] textArray = null;
        public enum SpinTypes
        {
            Text,
            Number,
        };
        private Tizen.NUI.BaseComponents.ImageView backGroundImage = null;
        private Tizen.NUI.BaseComponents.ImageView upImage = null;
        private Tizen.NUI.BaseComponents.ImageView downImage = null;
        private Tizen.NUI.BaseComponents.TextLabel textContent = null;
        private Tizen.NUI.BaseComponents.TextLabel previousTextContent = null;
        private Tizen.NUI.BaseComponents.TextLabel maskTextContent = null;

        /// <summary>
        /// Null until SpinType is assigned; while it is null, key handling is ignored and
        /// CurrentValue assignments are dropped.
        /// </summary>
        private SpinTypes? spinType = null;
        /// <summary>
        /// Text shown before the latest TextValue change; the text slide animations put it on
        /// previousTextContent so it can move out while the new text moves in.
        /// </summary>
        private string previousTextValue;
        private Animation selectedInAni;
        private Animation selectedOutAni;
        private Animation upImageUpAni;
        private Animation upImageDownAni;
        private Animation downImageUpAni;
        private Animation downImageDownAni;
        private Animation previousTextUpAni;
        private Animation previousTextDownAni;
        private Animation textUpAni;
        private Animation textDownAni;

        /// <summary>
        /// Set only by UpDownEnable; OnKeyPressed steps up or down only while the matching flag is
        /// true.
        /// </summary>
        private bool upEnable = false;
        private bool downEnable = false;
        /// <summary>
        /// True when the next digit typed in the Selected state should replace the whole text
        /// instead of being appended to it.
        /// </summary>
        private bool firstInsert = false;

        private bool mStateEnlargeEnable = false;
        public bool StateEnlargeEnable
        {
            get
            {
                return mStateEnlargeEnable;
            }
            set
            {
                mStateEnlargeEnable = value;
            }
        }

        private bool mStateEnlargeTextEnable = false;
        public bool StateEnlargeTextEnable
        {
            get
            {
                return mStateEnlargeTextEnable;
            }
            set
            {
                mStateEnlargeTextEnable = value;
            }
        }
        /// <summary>
        /// Reading this before any value is assigned throws InvalidOperationException, because a
        /// null nullable is cast to the enum. Assigning it shows the matching default text and
        /// clears the current, min and max values, which turns both arrow directions off until a
        /// new range is given.
        /// </summary>
        public SpinTypes SpinType
        {
            get
            {
                return (SpinTypes)spinType;
            }
            set
            {
                spinType = value;
                if (value == SpinTypes.Number)
                {
                    TextValue = spinControlAttrs.DefaultNumberValue;
                }
                else if (value == SpinTypes.Text)
                {
                    TextValue = spinControlAttrs.DefaultTextValue;
                }

                spinControlAttrs.CurrentValue = null;
                spinControlAttrs.MinValue = null;
                spinControlAttrs.MaxValue = null;
                UpDownEnable();
            }
        }
        /// <summary>
        /// Sets the index range to cover the array with a step of 1; for 3 strings MinValue becomes
        /// 0 and MaxValue becomes 2. It has to be assigned after SpinType, because the SpinType
        /// setter clears MinValue and MaxValue again.
        /// </summary>
        public string[] TextArray
        {
            get
            {
                return textArray;
            }
            set
            {
                textArray = value;
                spinControlAttrs.MinValue = 0;
                spinControlAttrs.MaxValue = value.Length - 1;
                spinControlAttrs.Step = 1;
            }
        }
        /// <summary>
        /// Writes straight to textContent, so it only works once Initialize has created the labels.
        /// Changes are ignored while the control is disabled, and each accepted change saves the
        /// old text for the slide animation.
        /// </summary>
        public string TextValue
        {
            get
            {
                return textValue;
            }
            set
            {
                if (CurrentState == States.Disabled || CurrentState == States.Disabled_focused)
                    return;
                previousTextValue = TextValue;
                textValue = value;
                textContent.Text = textValue;
            }
        }
        /// <summary>
        /// The getter casts a nullable, so it throws while no minimum is set; the setter only has
        /// an effect in Number mode and then updates the arrow flags.
        /// </summary>
        public int MinValue
        {
            get
            {
                return (int)(spinControlAttrs.MinValue);
            }
            set
            {
                if (spinType == SpinTypes.Number)
                {
                    spinControlAttrs.MinValue = value;
                    UpDownEnable();
                }
            }
        }
        /// <summary>
        /// Same rules as MinValue: readable only once a maximum is set, writable only in Number
        /// mode.
        /// </summary>
        public int MaxValue
        {
            get
            {
                return (int)(spinControlAttrs.MaxValue);
            }
            set
            {
                if (spinType == SpinTypes.Number)
                {
                    spinControlAttrs.MaxValue = value;
                    UpDownEnable();
                }
            }
        }
        /// <summary>
        /// The getter throws until a current value exists. The setter clamps into the range, shows
        /// the result and updates the arrow flags. For example, with MinValue 0 and MaxValue 10,
        /// assigning 12 stores and shows 10. It reads MinValue and MaxValue, so both must be set
        /// first.
        /// </summary>
        public int CurrentValue
        {
            get
            {
                return (int)spinControlAttrs.CurrentValue;
            }
            set
            {
                // Values are ignored until a spin type is chosen or while the control is disabled;
                // the text and arrow state stay as they were.
                if (!spinType.HasValue || CurrentState == States.Disabled || CurrentState == States.Disabled_focused)
                    return;

                if (value < MinValue)
                {
                    spinControlAttrs.CurrentValue = MinValue;
                }
                else if (value > MaxValue)
                {
                    spinControlAttrs.CurrentValue = MaxValue;
                }
                else
                {
                    spinControlAttrs.CurrentValue = value;
                }

                // In Number mode the clamped number itself is shown; in Text mode it is used as
                // the index into TextArray.
                if (SpinType == SpinTypes.Number)
                {
                    TextValue = CurrentValue.ToString();
                }
                else
                {
                    TextValue = TextArray[CurrentValue];
                }
                UpDownEnable();
            }
        }
        /// <summary>
        /// Amount added or taken away by each Up or Down key; only writable in Number mode, while
        /// Text mode gets 1 from the TextArray setter.
        /// </summary>
        public int Step
        {
            get
            {
                return (int)spinControlAttrs.Step;
            }
            set
            {
                if (spinType == SpinTypes.Number)
                {
                    spinControlAttrs.Step = value;
                }
            }
        }
        /// <summary>
        /// Uses the attributes registered for the style name when there are any, and otherwise an
        /// empty set, so spinControlAttrs is never null after construction.
        /// </summary>
        public SpinControl(string style) : base(style)
        {
            SpinControl.Attributes attr = Style.GetAttribute(style, null) as SpinControl.Attributes;
            if (attr != null)
            {
                this.spinControlAttrs = attr;
            }
            else
            {
                this.spinControlAttrs = new SpinControl.Attributes();
            }
            Initialize();
        }
        /// <summary>
        /// The given attributes object is kept as it is, not copied, so later changes made through
        /// this control's properties also change the caller's object.
        /// </summary>
        public SpinControl(Attributes attributes = null) : base(attributes)
        {
            if (attributes != null)
            {
                this.spinControlAttrs = attributes;
            }
            else
            {
                this.spinControlAttrs = new SpinControl.Attributes();
            }

            Initialize();
        }
        /// <summary>
        /// Runs the steps in order: merge the given fields into the live settings, push them onto
        /// the child views, then check that the resulting range is consistent.
        /// </summary>
        protected override void OnUpdate(Control.Attributes attrs)
        {
            Tizen.Log.Debug("TV.NUI", "OnUpdate();");
            SpinControl.Attributes spinAttrs = attrs as SpinControl.Attributes;
            if (spinAttrs != null)
            {
                Tizen.Log.Debug("TV.NUI", "OnUpdate(); pAttrs != null");
                UpdateAttribute(spinAttrs);
                ApplyAttributes();
                UpdateValue();
            }
        }
        /// <summary>
        /// Scales the control back to normal size over 850 ms. The animation is built once and then
        /// reused; one that is still playing is stopped first, so a new call restarts it instead of
        /// stacking a second run.
        /// </summary>
        protected override void PlaySelectedInMotion()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into spinControl PlaySelectedInMotion ------]");
            if (selectedInAni != null && selectedInAni.State == Animation.States.Playing)
            {
                Log.Debug("TV.NUI", " [------enter into spincontrol selectedInAni ------]");
                selectedInAni.Stop();
            }
            if (selectedInAni == null)
            {
                selectedInAni = new Animation(850);
                selectedInAni.AnimateTo(this, "Scale", new Size(1, 1, 1));
                // The alpha function is a curve built from two control points; both points are
                // divided by 100 to get fractions.
                selectedInAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(21f, 200f) / 100f, new Vector2(14f, 100f) / 100f);
            }
            selectedInAni.Play();
            Tizen.Log.Debug("TV.NUI", " [------enter into spincontrol PlaySelectedInMotion selectedInAni Play ------]");
        }
        /// <summary>
        /// Mirror of PlaySelectedInMotion: scales the control up to 1.08 with the same timing and
        /// curve, again on one cached animation.
        /// </summary>
        protected override void PlaySelectedOutMotion()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into spinControl PlaySelectedOutMotion ------]");
            if (selectedOutAni != null && selectedOutAni.State == Animation.States.Playing)
            {
                Tizen.Log.Debug("TV.NUI", " [------enter into spincontrol selectedOutAni ------]");
                selectedOutAni.Stop();
            }
            if (selectedOutAni == null)
            {
                selectedOutAni = new Animation(850);
                selectedOutAni.AnimateTo(this, "Scale", new Size(1.08f, 1.08f, 1.08f));
                selectedOutAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(21, 200) / 100, new Vector2(14, 100) / 100);
            }
            selectedOutAni.Play();
            Tizen.Log.Debug("TV.NUI", " [------enter into spincontrol PlaySelectedOutMotion selectedOutAni Play ------]");
        }

        /// <summary>
        /// Copies only the fields that are non-null in the incoming attributes and keeps clones of
        /// the attribute objects. A field that is null in the input keeps its current value, so
        /// this path cannot clear a setting.
        /// </summary>
        private void UpdateAttribute(SpinControl.Attributes attrs)
        {
            Log.Debug("TV.NUI", "UpdateAttribute(attrs);");
            for (int i = 0; i < 5; i++)
            {
                if (attrs.BGAttrsArry[i] != null)
                {
                    this.spinControlAttrs.BGAttrsArry[i] = (attrs.BGAttrsArry[i].Clone() as ImageAttributes);
                }
            }
            if (attrs.UpImageAttrs != null)
            {
                this.spinControlAttrs.UpImageAttrs = (attrs.UpImageAttrs.Clone() as ImageAttributes);
            }
            if (attrs.DownImageAttrs != null)
            {
                this.spinControlAttrs.DownImageAttrs = (attrs.DownImageAttrs.Clone() as ImageAttributes);
            }
            if (attrs.TextAttrs != null)
            {
                this.spinControlAttrs.TextAttrs = (attrs.TextAttrs.Clone() as TextAttributes);
            }
            if (attrs.MaskTextAttrs != null)
            {
                this.spinControlAttrs.MaskTextAttrs = (attrs.MaskTextAttrs.Clone() as TextAttributes);
            }
            if (attrs.MaskTextMargin != null)
            {
                this.spinControlAttrs.MaskTextMargin = attrs.MaskTextMargin;
            }
            if (attrs.TextMargin != null)
            {
                this.spinControlAttrs.TextMargin = attrs.TextMargin;
            }
            if (attrs.MinValue != null)
            {
                this.spinControlAttrs.MinValue = attrs.MinValue;
            }
            if (attrs.MaxValue != null)
            {
                this.spinControlAttrs.MaxValue = attrs.MaxValue;
            }
            if (attrs.CurrentValue != null)
            {
                this.spinControlAttrs.CurrentValue = attrs.CurrentValue;
            }
            if (attrs.Step != null)
            {
                this.spinControlAttrs.Step = attrs.Step;
            }
            if (attrs.DefaultNumberValue != null)
            {
                this.spinControlAttrs.DefaultNumberValue = attrs.DefaultNumberValue;
            }
            if (attrs.DefaultTextValue != null)
            {
                this.spinControlAttrs.DefaultTextValue = attrs.DefaultTextValue;
            }
        }
        /// <summary>
        /// Pushes the stored visual attributes onto the child views, sizes the labels and then
        /// applies the stored text and value. The current value is applied last, so its text
        /// replaces any text set from TextAttrs.
        /// </summary>
        private void ApplyAttributes()
        {
            Log.Debug("TV.NUI", "ApplyAttributes();");
            for (int i = 0; i < 5; i++)
            {
                Control.ApplyAttributes(this.backGroundImage, this.spinControlAttrs.BGAttrsArry[i]);
            }
            Control.ApplyAttributes(this.upImage, this.spinControlAttrs.UpImageAttrs);
            Control.ApplyAttributes(this.downImage, this.spinControlAttrs.DownImageAttrs);
            Control.ApplyAttributes(this.textContent, this.spinControlAttrs.TextAttrs);
            Control.ApplyAttributes(this.previousTextContent, this.spinControlAttrs.TextAttrs);
            Control.ApplyAttributes(this.maskTextContent, this.spinControlAttrs.MaskTextAttrs);

            // Each label is as wide as the control minus the margin; a 300-wide control with a
            // margin of 40 gives 260-wide labels. previousTextContent gets the same width as
            // textContent so the two line up while sliding.
            if (this.spinControlAttrs.TextMargin != null)
            {
                this.textContent.Size.Width = this.Size.Width - this.spinControlAttrs.TextMargin.Value;
                this.previousTextContent.Size.Width = this.Size.Width - this.spinControlAttrs.TextMargin.Value;
            }
            if (this.spinControlAttrs.MaskTextMargin != null)
            {
                this.maskTextContent.Size.Width = this.Size.Width - this.spinControlAttrs.MaskTextMargin.Value;
            }
            if (this.spinControlAttrs.TextAttrs.Text != null)
            {
                this.TextValue = this.spinControlAttrs.TextAttrs.Text;
            }
            // Goes through the CurrentValue setter rather than the stored field, so the value is
            // clamped, shown and the arrow flags are refreshed.
            if (this.spinControlAttrs.CurrentValue != null)
            {
                this.CurrentValue = this.spinControlAttrs.CurrentValue.Value;
            }
        }
        /// <summary>
        /// The background fills the control and is the parent of the arrows and text, so it has to
        /// be created before the other child views.
        /// </summary>
        private void CreateBackGrounImage()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into spinControl CreateBackGroundImage ------]");
            this.backGroundImage = new ImageView();

            this.backGroundImage.Name = "spinControl backGroundImage";
            this.backGroundImage.ParentOrigin = Tizen.NUI.ParentOrigin.Center;
            this.backGroundImage.AnchorPoint = Tizen.NUI.AnchorPoint.Center;

            this.backGroundImage.WidthResizePolicy = Tizen.NUI.ResizePolicyType.FillToParent;
            this.backGroundImage.HeightResizePolicy = Tizen.NUI.ResizePolicyType.FillToParent;
            this.backGroundImage.PositionUsesAnchorPoint = true;

            this.Add(this.backGroundImage);
        }
        private void CreatUpImage()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into spinControl CreateUpImage ------]");
            this.upImage = new ImageView();
            this.upImage.PositionUsesAnchorPoint = true;

            this.upImage.Name = "spinControl upImage";
            this.backGroundImage.Add(this.upImage);
        }
        private void CreatDownImage()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into spinControl CreateDownImage ------]");
            this.downImage = new ImageView();
            this.downImage.PositionUsesAnchorPoint = true;
            this.downImage.Name = "spinControl downImage";
            this.backGroundImage.Add(this.downImage);
        }
        /// <summary>
        /// maskTextContent clips its children and holds both value labels, so text that slides past
        /// its edges during the up and down animations is hidden.
        /// </summary>
        private void CreatTextContent()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into spinControl CreateTextContent ------]");
            this.maskTextContent = new TextLabel();
            this.textContent = new TextLabel();
            this.previousTextContent = new TextLabel();

            this.maskTextContent.PositionUsesAnchorPoint = true;
            this.textContent.PositionUsesAnchorPoint = true;
            this.previousTextContent.PositionUsesAnchorPoint = true;

            this.maskTextContent.Name = "spinControl maskTextContent";
            this.textContent.Name = "spinControl textContent";
            this.previousTextContent.Name = "spincontrol previousTextContent";

            this.maskTextContent.Add(this.textContent);
            this.maskTextContent.Add(this.previousTextContent);

            this.maskTextContent.ClippingMode = ClippingModeType.ClipChildren;
            this.backGroundImage.Add(this.maskTextContent);
        }

        /// <summary>
        /// Handles only key-down events. Up and Down step the value while Focused. Return switches
        /// between Focused and Selected, and in Selected "d" deletes a character and digit keys
        /// type a number. Keys that are not used return false so they pass on to other handlers.
        /// </summary>
        private bool OnKeyPressed(object o, View.KeyEventArgs e)
        {
            if (StateEnable == false)
            {
                return false;
            }
            if (spinType == null)
            {
                return false;
            }

            if (e.Key.State == Key.StateType.Down)
            {
                // A Down key is consumed while Focused even at the minimum; then only the step and
                // animations are skipped.
                if (e.Key.KeyPressedName == "Down" && CurrentState == States.Focused)
                {
                    if (downEnable)
                    {
                        // The new value is clamped by the setter. With range 0 to 10, current 9
                        // and step 5, Up gives 14, which is stored as 10.
                        CurrentValue -= Step;
                        PlayDownImageMotion();
                        PlayDownTextMotion();
                    }
                    return true;
                }
                else if (e.Key.KeyPressedName == "Up" && CurrentState == States.Focused)
                {
                    if (upEnable)
                    {
                        CurrentValue += Step;
                        PlayUpImageMotion();
                        PlayUpTextMotion();
                    }
                    return true;
                }
                else if (e.Key.KeyPressedName == "Return")
                {
                    // Entering Selected sets firstInsert, so the first digit typed replaces the
                    // shown value instead of adding to it.
                    if (CurrentState == States.Focused)
                    {
                        UpdateState(States.Selected);
                        firstInsert = true;

                    }
                    else if (CurrentState == States.Selected)
                    {
                        UpdateState(States.Focused);
                        // Leaving Selected in Number mode parses the typed text, which the setter
                        // then clamps. With empty text, or in Text mode, the value is assigned to
                        // itself to restore the shown text and refresh the arrow flags.
                        if (spinType != SpinTypes.Text && TextValue != "")
                        {
                            CurrentValue = int.Parse(TextValue);
                        }
                        else
                        {
                            CurrentValue = CurrentValue;
                        }

                    }
                    return true;
                }
                else if (e.Key.KeyPressedName == "d")
                {
                    if (CurrentState == States.Selected)
                    {
                        if (firstInsert == false)
                        {
                            if (TextValue.Length == 1)
                            {
                                TextValue = "";
                                firstInsert = true;
                            }
                            else
                            {
                                TextValue = TextValue.Substring(0, TextValue.Length - 1);
                            }
                        }
                    }
                    return true;
                }
                else if (e.Key.KeyPressedName.Length == 1 && (e.Key.KeyPressedName.CompareTo("0") >= 0) && (e.Key.KeyPressedName.CompareTo("9") <= 0))
                {
                    int num = int.Parse(e.Key.KeyPressedName);
                    if (CurrentState == States.Selected)
                    {
                        if (firstInsert)
                        {
                            TextValue = num.ToString();
                            firstInsert = false;
                        }
                        else if (TextValue.Length < MaxValue.ToString().Length)
                        {
                            TextValue = TextValue + num.ToString();
                        }
                    }
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Up is allowed only when a current value and a maximum both exist and the value is below
        /// the maximum, and down follows the same rule with the minimum. With no current value both
        /// directions are turned off.
        /// </summary>
        private void UpDownEnable()
        {
            if (spinControlAttrs.CurrentValue != null)
            {
                if (spinControlAttrs.MaxValue != null)
                {
                    if (CurrentValue >= MaxValue)
                    {
                        upEnable = false;
                    }
                    else
                    {
                        upEnable = true;
                    }
                }
                else
                {
                    upEnable = false;
                }

                if (spinControlAttrs.MinValue != null)
                {
                    if (CurrentValue <= MinValue)
                    {
                        downEnable = false;
                    }
                    else
                    {
                        downEnable = true;
                    }
                }
                else
                {
                    downEnable = false;
                }
            }
            else
            {
                upEnable = false;
                downEnable = false;
            }
        }
        /// <summary>
        /// Only checks and logs: missing views or values stop it early, and a min that is not below
        /// max or a current value outside the range is reported as an error without being changed.
        /// </summary>
        private void UpdateValue()
        {
            if (this.upImage == null || this.downImage == null || this.backGroundImage == null || this.textContent == null || spinControlAttrs.MaxValue == null || spinControlAttrs.MinValue == null || spinControlAttrs.CurrentValue == null || spinControlAttrs.Step == null)
            {
                Log.Error("TV.NUI", "Null value, return;");
                return;
            }
            Log.Debug("TV.NUI",
                "minValue = " + spinControlAttrs.MinValue +
                ", maxValue = " + spinControlAttrs.MaxValue +
                ", currentValue = " + spinControlAttrs.CurrentValue +
                ", bufValue = " + spinControlAttrs.Step + ";"
            );
            if ((spinControlAttrs.MinValue >= spinControlAttrs.MaxValue) || (spinControlAttrs.CurrentValue < spinControlAttrs.MinValue) || (spinControlAttrs.CurrentValue > spinControlAttrs.MaxValue))
            {
                if (spinControlAttrs.MinValue >= spinControlAttrs.MaxValue)
                {
                    Log.Error("TV.NUI", "Min value >= Max value;");
                }
                if ((spinControlAttrs.CurrentValue < spinControlAttrs.MinValue) || (spinControlAttrs.CurrentValue > spinControlAttrs.MaxValue))
                {
                    Log.Error("TV.NUI", "Current value < Min value || Current value > Max value;");
                }
            }
        }
        /// <summary>
        /// Moves the up arrow to Y -7 during the first 117 ms, then to Y -4 from 117 to 217 ms, as
        /// two animations started together. Both are built on first use and reused, so their
        /// targets never change; running copies are stopped before replaying.
        /// </summary>
        private void PlayUpImageMotion()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into SpinControl PlayUpImageMotion ------]");

            if (upImageUpAni != null && upImageUpAni.State == Animation.States.Playing)
            {
                upImageUpAni.Stop();
            }
            if (upImageDownAni != null && upImageDownAni.State == Animation.States.Playing)
            {
                upImageDownAni.Stop();
            }
            if (upImageUpAni == null)
            {
                upImageUpAni = new Animation();
                upImageUpAni.AnimateTo(upImage, "position", new Vector3(-14, -7, 0), 0, 117, new AlphaFunction(AlphaFunction.BuiltinFunctions.Linear));
            }
            if (upImageDownAni == null)
            {
                upImageDownAni = new Animation();
                upImageDownAni.AnimateTo(upImage, "position", new Vector3(-14, -4, 0), 117, (117 + 100), new AlphaFunction(AlphaFunction.BuiltinFunctions.Linear));
                upImageDownAni.Duration = 217;
            }
            upImageUpAni.Play();
            upImageDownAni.Play();
        }
        /// <summary>
        /// Mirror of PlayUpImageMotion for the down arrow: it moves to Y 7 and then settles at Y 4,
        /// with the same timing.
        /// </summary>
        private void PlayDownImageMotion()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into SpinControl PlayDownImageMotion ------]");
            if (downImageDownAni != null && downImageDownAni.State == Animation.States.Playing)
            {
                downImageDownAni.Stop();
            }
            if (downImageUpAni != null && downImageUpAni.State == Animation.States.Playing)
            {
                downImageUpAni.Stop();
            }
            if (downImageDownAni == null)
            {
                downImageDownAni = new Animation(117);
                downImageDownAni.AnimateTo(downImage, "position", new Vector3(-14, 7, 0), 0, 117, new AlphaFunction(AlphaFunction.BuiltinFunctions.Linear));
            }
            if (downImageUpAni == null)
            {
                downImageUpAni = new Animation(217);
                downImageUpAni.AnimateTo(downImage, "position", new Vector3(-14, 4, 0), 117, (117 + 100), new AlphaFunction(AlphaFunction.BuiltinFunctions.Linear));
                downImageUpAni.Duration = 217;
            }
            downImageDownAni.Play();
            downImageUpAni.Play();
        }
        /// <summary>
        /// The new text is placed at Y -45 and slides to 0 while the previous text slides from 0 to
        /// 45, both over 334 ms. The start positions are set before each replay because the cached
        /// animations only hold end values.
        /// </summary>
        private void PlayUpTextMotion()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into SpinControl PlayUpTextMotion ------]");

            if (textUpAni != null && textUpAni.State == Animation.States.Playing)
            {
                textUpAni.Stop();
            }
            if (previousTextUpAni != null && previousTextUpAni.State == Animation.States.Playing)
            {
                previousTextUpAni.Stop();
            }

            previousTextContent.PositionY = 0;
            // Shows the text saved before the latest change, so this has to run after CurrentValue
            // is updated.
            previousTextContent.Text = previousTextValue;
            textContent.PositionY = -45;


            if (textUpAni == null)
            {
                textUpAni = new Animation(334);
                textUpAni.AnimateTo(textContent, "positionY", 0f, 0, 334, new AlphaFunction(AlphaFunction.BuiltinFunctions.Linear));
            }
            if (previousTextUpAni == null)
            {
                previousTextUpAni = new Animation(334);
                previousTextUpAni.AnimateTo(previousTextContent, "positionY", 45f, 0, 334, new AlphaFunction(AlphaFunction.BuiltinFunctions.Linear));
            }
            textUpAni.Play();
            previousTextUpAni.Play();

        }
        /// <summary>
        /// Mirror of PlayUpTextMotion: the new text comes in from Y 45 and the previous text leaves
        /// towards Y -45.
        /// </summary>
        private void PlayDownTextMotion()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into SpinControl PlayDownTextMotion ------]");
            if (textDownAni != null && textDownAni.State == Animation.States.Playing)
            {
                textDownAni.Stop();
            }
            if (previousTextDownAni != null && previousTextDownAni.State == Animation.States.Playing)
            {
                previousTextDownAni.Stop();
            }

            previousTextContent.PositionY = 0f;
            previousTextContent.Text = previousTextValue;
            textContent.PositionY = 45f;



            if (textDownAni == null)
            {
                textDownAni = new Animation(334);
                textDownAni.AnimateTo(textContent, "positionY", 0f, 0, 334, new AlphaFunction(AlphaFunction.BuiltinFunctions.Linear));
            }
            if (previousTextDownAni == null)
            {
                previousTextDownAni = new Animation(334);
                previousTextDownAni.AnimateTo(previousTextContent, "positionY", -45f, 0, 334, new AlphaFunction(AlphaFunction.BuiltinFunctions.Linear));
            }
            textDownAni.Play();
            previousTextDownAni.Play();

        }
        /// <summary>
        /// Subscribes the key handler and creates the child views. The background must come first
        /// because the arrows and the text mask attach to it.
        /// </summary>
        private void Initialize()
        {
            this.KeyEvent += OnKeyPressed;
            // Runs before any text label exists, so it only reads the stored text value, which is
            // still null here.
            this.previousTextValue = this.TextValue;
            this.upEnable = false;
            this.downEnable = false;

            CreateBackGrounImage();
            CreatDownImage();
            CreatUpImage();
            CreatTextContent();
        }
    }
}
