/*
 * Wraps either a one-line TextField or a multi-line TextEditor inside a background ImageView and
 * keeps one current visual state for it. Focus callbacks, the enable flag and key presses all go
 * through UpdateState. UpdateState moves focus into the text element when the state becomes
 * Selected, swaps the background to that state's image attributes, plays a scale animation chosen
 * by the (previous, new) state pair and raises the state event. Key events from the inner text
 * element open or close the on-screen keyboard through the ImfManager, and the arrow keys move
 * focus only while the keyboard is hidden. Text and style properties forward to whichever text
 * element was built, chosen once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// The isMultiline flag given to the constructor decides whether single or multi is created,
    /// and the other stays null for the life of the object, so every forwarding member must branch
    /// on isMultiline.
    /// </summary>
    public class InputField : Control
    {
        public static readonly char EmptyPasswordChar = '\0';//it means follow text visiblity  
        /// <summary>
        /// Carries the states before and after one UpdateState call; the two can be equal, because
        /// UpdateState does not skip repeated states.
        /// </summary>
        public class StateChangedEventArgs : EventArgs
        {
            private States previousState;
            private States currentState;

            public StateChangedEventArgs(States previousState, States currentState)
            {
                this.previousState = previousState;
                this.currentState = currentState;
            }

            public States CurrentState
            {
                get
                {
                    return currentState;
                }
            }

            public States PreviousState
            {
                get
                {
                    return previousState;
                }
            }
        }
        /// <summary>
        /// Holds no data; handlers read the new content from the Text property of the sender, which
        /// is always the InputField itself.
        /// </summary>
        public class TextChangedEventArgs : EventArgs
        {
        }
        /// <summary>
        /// The numeric values index the per-state background arrays, and StateAll is not a real
        /// state but the count used to size them: five slots, indices 0 to 4.
        /// </summary>
        public enum States
        {
            Normal = 0,
            Focused = 1,
            Dimmed = 2,
            Disabled = 3,
            Selected = 4,
            StateAll = 5,
        }

        // The style's names for the States slots of Attributes.BackgroundAttrsArry.
        public enum StyleState
        {
            NORMAL_UNFOCUSED = States.Normal,
            NORMAL_FOCUSED = States.Focused,
            SELECTED_FOCUSED = States.Dimmed,
            DESABLE_UNFOCUSED = States.Disabled,
            SELECTED_UNFOCUSED = States.Selected,
            MAX = States.StateAll,
        }

        /// <summary>
        /// BackgroundAttrsArry gives background image attributes per state, indexed by (int)States,
        /// and BackgroundAttrs is the fallback SetAttributes uses for any state whose entry is
        /// null.
        /// </summary>
        public class Attributes : Control.Attributes
        {
            internal ImageAttributes[] BackgroundAttrsArry = new ImageAttributes[(int)States.StateAll];
            public ImageAttributes BackgroundAttrs;

            public Attributes()
            {
            }
            /// <summary>
            /// BackgroundAttrs is cloned, but Array.Clone is a shallow copy, so the new array holds
            /// the same ImageAttributes objects as the source and a change made through one entry
            /// shows in both.
            /// </summary>
            public Attributes(Attributes attrs) : base(attrs)
            {
                if (null == attrs)
                {
                    return;
                }
                if (attrs.BackgroundAttrs != null)
                {
                    BackgroundAttrs = attrs.BackgroundAttrs.Clone() as ImageAttributes;
                }

                if (attrs.BackgroundAttrsArry != null)
                {
                    BackgroundAttrsArry = attrs.BackgroundAttrsArry.Clone() as ImageAttributes[];
                }
            }

            public override Control.Attributes Clone()
            {
                Attributes attrs = new Attributes(this);
                return attrs;
            }
        }

        /// <summary>
        /// Initialize must run first because it creates backgroundImage and the text element that
        /// SetAttributes and ApplyAttributes work on. Only the Normal background is applied here,
        /// since currentState is Normal after Initialize; other backgrounds are applied by
        /// UpdateState when their state is entered.
        /// </summary>
        public InputField(bool isMultiline = false, Attributes attr = null) : base(null as Control.Attributes, null)
        {
            Initialize(isMultiline);

            if (null != attr)
            {
                SetAttributes(attr);
                ImageAttributes attrs = backgroundAttrsArray[(int)currentState];
                if (attrs != null)
                {
                    ApplyAttributes(backgroundImage, attrs);
                }
            }
        }

        /// <summary>
        /// If the named style yields no attributes, or attributes of another type, the as cast
        /// gives null and the field is built with no background attributes.
        /// </summary>
        public InputField(bool isMultiline, string style) : this(isMultiline, Style.GetAttribute(style, null, false, false) as Attributes)
        {

        }

        /// <summary>
        /// With auto selection on, two transitions run back to back: Normal to Focused plays the
        /// focus-in scale, then Focused to Selected moves focus into the text element, shows the
        /// keyboard, and raises a second state event. A disabled field that gains focus goes to
        /// Dimmed, which has no motion in the table.
        /// </summary>
        public override void OnFocusGained()
        {
            if (isEnable)
            {
                if (autoChangeFocusedStateToSelectedState)
                {
                    UpdateState(States.Focused);
                    UpdateState(States.Selected);
                }
                else
                {
                    UpdateState(States.Focused);
                }
            }
            else
            {
                UpdateState(States.Dimmed);
            }
        }

        /// <summary>
        /// When enabled, focus loss returns to Normal from either Focused or Selected, and both of
        /// those transitions play the focus-out scale back to 1.
        /// </summary>
        public override void OnFocusLost()
        {
            if (isEnable)
            {
                UpdateState(States.Normal);
            }
            else
            {
                UpdateState(States.Disabled);
            }
        }

        /// <summary>
        /// Subscribers are called synchronously from UpdateState, after the new background, state
        /// and motion are already in place.
        /// </summary>
        public event EventHandler<StateChangedEventArgs> StateChangedEvent
        {
            add
            {
                stateChangedHandler += value;
            }
            remove
            {
                stateChangedHandler -= value;
            }
        }

        public event EventHandler<TextChangedEventArgs> TextChangedEvent
        {
            add
            {
                textChangedHandler += value;
            }
            remove
            {
                textChangedHandler -= value;
            }
        }

        public string Text
        {
            get
            {
                return GetText();
            }
            set
            {
                SetText(value);
            }
        }

        /// <summary>
        /// TextEditor exposes its color as a Vector4, so the multi-line path copies the four
        /// components into a new Color on read and into a new Vector4 on write.
        /// </summary>
        public Color TextColor
        {
            get
            {
                return isMultiline ? new Color(multi.TextColor.R, multi.TextColor.G, multi.TextColor.B, multi.TextColor.A) : single.TextColor;
            }
            set
            {
                if (isMultiline)
                {
                    Color color = value;
                    multi.TextColor = new Vector4(color.R, color.G, color.B, color.A);
                }
                else
                {
                    single.TextColor = value;
                }
            }
        }

        public float TextPointSize
        {
            get
            {
                return isMultiline ? multi.PointSize : single.PointSize;
            }
            set
            {
                if (isMultiline)
                {
                    multi.PointSize = value;
                }
                else
                {
                    single.PointSize = value;
                }
            }
        }

        public string TextFontFamily
        {
            get
            {
                return isMultiline ? multi.FontFamily : single.FontFamily;
            }
            set
            {
                if (isMultiline)
                {
                    multi.FontFamily = value;
                }
                else
                {
                    single.FontFamily = value;
                }
            }
        }


        public HorizontalAlignment TextHorizontalAlignment
        {
            get
            {
                return isMultiline ? multi.HorizontalAlignment : single.HorizontalAlignment;
            }
            set
            {
                if (isMultiline)
                {
                    multi.HorizontalAlignment = value;
                }
                else
                {
                    single.HorizontalAlignment = value;
                }
            }
        }

        /// <summary>
        /// Only TextField has a vertical alignment, so in multi-line mode both accessors throw
        /// InvalidOperationException instead of doing nothing.
        /// </summary>
        public VerticalAlignment TextVerticalAlignment
        {
            get
            {
                if (isMultiline)
                {
                    throw new InvalidOperationException("Multiline couldn't have the vertical alignment");
                }
                return single.VerticalAlignment;
            }
            set
            {
                if (isMultiline)
                {
                    throw new InvalidOperationException("Multiline couldn't have the vertical alignment");
                }
                single.VerticalAlignment = value;
            }
        }


        /// <summary>
        /// Read on each focus gain and each Return press. True moves straight from Focused to
        /// Selected on focus; false waits for a Return key in OnKey.
        /// </summary>
        public bool AutoChangeFocusedStateToSelectedState
        {
            get
            {
                return autoChangeFocusedStateToSelectedState;
            }
            set
            {
                autoChangeFocusedStateToSelectedState = value;
            }
        }

        // iff single line case, support
        public string HintText
        {
            get
            {
                if (isMultiline)
                {
                    throw new NotImplementedException("multiline doesn't support this yet");
                }

                return single.PlaceholderText;
            }
            // The unfocused and focused placeholders are set to the same string, so the hint looks
            // the same whether or not the text element has focus.
            set
            {
                if (isMultiline)
                {
                    throw new NotImplementedException("multiline doesn't support this yet");
                }
                single.PlaceholderText = value;
                single.PlaceholderTextFocused = value;
            }
        }

        public Color HintTextColor
        {
            get
            {
                if (isMultiline)
                {
                    throw new NotImplementedException("multiline doesn't support this yet");
                }
                return single.PlaceholderTextColor;
            }
            set
            {
                if (isMultiline)
                {
                    throw new NotImplementedException("multiline doesn't support this yet");
                }
                single.PlaceholderTextColor = value;
            }
        }

        // Input Method will be hided if this value is false after it becomes true
        public bool IsInputPanelEnabled
        {
            get
            {
                return isInputPanelEnable;
            }
            // The keyboard is touched only while it is visible: turning the flag off hides it, and
            // turning it on calls ShowImf again. While the keyboard is hidden only the flag
            // changes, and the next ShowImf checks it; for example, disabling the panel and then
            // pressing Return shows nothing.
            set
            {
                isInputPanelEnable = value;
                if (isImfVisible)
                {
                    if (isInputPanelEnable == false)
                    {
                        HideImf();
                    }
                    else
                    {
                        ShowImf();
                    }
                }
            }
        }



        public bool IsCursorBlinkEnabled
        {
            get
            {
                return isMultiline ? multi.EnableCursorBlink : single.EnableCursorBlink;
            }
            set
            {
                if (isMultiline)
                {
                    multi.EnableCursorBlink = value;
                }
                else
                {
                    single.EnableCursorBlink = value;
                }
            }
        }

        public bool IsEnabled
        {
            get
            {
                return isEnable;
            }
            // Maps the enabled flag and focus to one of four states: enabled and focused gives
            // Focused, enabled only gives Normal, focused only gives Dimmed, and neither gives
            // Disabled. Enabling while focused goes to Focused, not Selected, even with auto
            // selection on, and the state event fires even when the value did not change.
            set
            {
                isEnable = value;
                if (isEnable)
                {
                    if (IsFocused)
                    {
                        UpdateState(States.Focused);
                    }
                    else
                    {
                        UpdateState(States.Normal);
                    }
                }
                else
                {
                    if (IsFocused)
                    {
                        UpdateState(States.Dimmed);
                    }
                    else
                    {
                        UpdateState(States.Disabled);
                    }
                }
            }
        }


        /// <summary>
        /// Each slot ends up as the state's own entry or, when that entry is null, the shared
        /// BackgroundAttrs, which may itself be null. Slots hold the caller's objects rather than
        /// copies, and a null slot makes UpdateState keep whatever background was applied before.
        /// </summary>
        private void SetAttributes(Attributes attrs)
        {
            if (null == attrs)
            {
                return;
            }
            for (int i = 0; i < (int)States.StateAll; ++i)
            {
                backgroundAttrsArray[i] = new ImageAttributes();
                if (attrs.BackgroundAttrsArry[i] != null)
                {
                    backgroundAttrsArray[i] = attrs.BackgroundAttrsArry[i];
                }
                else
                {
                    backgroundAttrsArray[i] = attrs.BackgroundAttrs;
                }
            }
        }

        /// <summary>
        /// All flags are set before any view exists, so the field starts Normal and enabled, with
        /// the keyboard allowed and auto selection on.
        /// </summary>
        private void Initialize(bool isMultiline)
        {
            this.isMultiline = isMultiline;
            this.currentState = States.Normal;
            this.isEnable = true;
            this.isInputPanelEnable = true;
            passwordChar = EmptyPasswordChar;
            autoChangeFocusedStateToSelectedState = true;
            // A center anchor makes the focus scale animations grow and shrink the field about its
            // middle, while its position is still measured from the parent's top-left.
            ParentOrigin = ParentOrigin.TopLeft;
            AnchorPoint = AnchorPoint.Center;
            Focusable = true;
            // Transitions missing from this table play no motion and change the look only through
            // the background. Examples are anything into or out of Dimmed or Disabled, and Normal
            // straight to Selected.
            stateActionTable = new Dictionary<KeyValuePair<States, States>, Action>()
            {
                // Normal to Focused
                {new KeyValuePair<States, States>(States.Normal, States.Focused), PlayFocusInMotion},

                // Focused to Normal
                {new KeyValuePair<States, States>(States.Focused, States.Normal), PlayFocusOutMotion},

                // Focused to Selected
                {new KeyValuePair<States, States>(States.Focused, States.Selected), PlaySelectMotion},

                // Selected to Selected
                {new KeyValuePair<States, States>(States.Selected, States.Selected), PlaySelectMotion},

                // Selected to Normal
                {new KeyValuePair<States, States>(States.Selected, States.Normal), PlayFocusOutMotion},
            };

            // The text element is added as a child of the background image rather than of the
            // field itself, so it is laid out inside that image.
            backgroundImage = new ImageView();
            backgroundImage.Name = "InputField.Background";
            Add(backgroundImage);

            // Create Text Element
            if (!this.isMultiline)
            {
                single = new TextField()
                {
                    Name = "InputField.SinglelineText",
                    TextColor = Color.Black,
                    HorizontalAlignment = HorizontalAlignment.Begin,
                    VerticalAlignment = VerticalAlignment.Center,
                    PointSize = 30,
                    Focusable = true,
                    EnableCursorBlink = true,
                    Padding = new Vector4(22, 0, 0, 0),
                };
                backgroundImage.Add(single);

                // Both text elements send their changes and key events to the same handlers, so
                // the event code needs no mode check.
                single.TextChanged += OnSinglelineTextChanged;
                // For Remote Control
                single.KeyEvent += OnIMEKeyEvent;
            }
            else
            {
                multi = new TextEditor()
                {
                    Name = "InputField.MultilineText",
                    TextColor = Color.Black,
                    HorizontalAlignment = HorizontalAlignment.Begin,
                    PointSize = 30,
                    Focusable = true,
                    EnableCursorBlink = true,
                    Padding = new Vector4(22, 0, 0, 0),
                };
                backgroundImage.Add(multi);

                multi.TextChanged += OnMultilineTextChanged;
                // For Remote Control
                multi.KeyEvent += OnIMEKeyEvent;
            }

            // The ImfManager is obtained from ImfManager.Get. This field activates and shows it
            // only through ShowImf and hides it only through HideImf, and isImfVisible tracks what
            // this field last did.
            imf = ImfManager.Get();
            // false means we need to show it manually
            imf.AutoEnableInputPanel(false);
            isImfVisible = false;
        }

        /// <summary>
        /// Handles key-down events of the inner text element, which holds focus while Selected;
        /// returning true consumes the key and false leaves it unhandled here. Select closes the
        /// keyboard and keeps the text, Cancel clears the text and then closes the keyboard, and
        /// Return opens it again. Back re-runs OnFocusGained, which with auto selection on passes
        /// through Focused back to Selected and shows the keyboard.
        /// </summary>
        private bool OnIMEKeyEvent(object source, View.KeyEventArgs e)
        {
            //Evas_Event_Key_Down
            View view = source as View;
            if (e.Key.State != Key.StateType.Down || !view.Focusable)
            {
                return false;
            }
            switch (e.Key.KeyPressedName)
            {
                case "Select":
                    {
                        HideImf();
                        return true;
                    }
                case "Cancel":
                    {
                        Text = "";
                        HideImf();
                        return true;
                    }
                case "Return":
                    {
                        ShowImf();
                        return true;
                    }
                case "XF86Back":
                    {
                        OnFocusGained();
                        return true;
                    }
                // Arrow keys leave the field only when the keyboard is hidden and a neighbour view
                // is set; otherwise MoveFocusTo returns false and the key is not consumed.
                case "Up":
                    {
                        return MoveFocusTo(UpFocusableView);
                    }
                case "Down":
                    {
                        return MoveFocusTo(DownFocusableView);
                    }
                case "Left":
                    {
                        return MoveFocusTo(LeftFocusableView);
                    }
                case "Right":
                    {
                        return MoveFocusTo(RightFocusableView);
                    }
            }
            return false;
        }

        /// <summary>
        /// Returns the focus manager's result, so a refused focus change also leaves the key
        /// unconsumed.
        /// </summary>
        private bool MoveFocusTo(View target)
        {
            if (isImfVisible || target == null)
            {
                return false;
            }
            return FocusManager.Instance.SetCurrentFocusView(target);
        }

        private void OnStateChange(object sender, StateChangedEventArgs e)
        {
            if (stateChangedHandler != null)
            {
                stateChangedHandler(sender, e);
            }
        }

        /// <summary>
        /// Both text change handlers raise TextChangedEvent with this field as sender rather than
        /// the inner element, so subscribers never see the TextField or TextEditor directly.
        /// </summary>
        private void OnMultilineTextChanged(object sender, TextEditor.TextChangedEventArgs e)
        {
            if (textChangedHandler != null)
            {
                TextChangedEventArgs textChanged = new TextChangedEventArgs();
                textChangedHandler(this, textChanged);
            }
        }

        private void OnSinglelineTextChanged(object sender, TextField.TextChangedEventArgs e)
        {
            if (textChangedHandler != null)
            {
                TextChangedEventArgs textChanged = new TextChangedEventArgs();
                textChangedHandler(this, textChanged);
            }
        }
        //For ENTER key
        public override bool OnKey(Key key)
        {
            if (key.State != Key.StateType.Down)
            {
                return false;
            }
            // Return selects only from Focused and only when auto selection is off; in every other
            // case the key is not consumed.
            if (key.KeyPressedName == "Return")
            {
                if (currentState == States.Focused && !autoChangeFocusedStateToSelectedState)
                {
                    UpdateState(States.Selected);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks up the (previous, new) pair. For example, (Focused, Normal) runs
        /// PlayFocusOutMotion, while (Normal, Dimmed) has no entry and does nothing.
        /// </summary>
        private void PlayMotion(States source, States target)
        {
            var call = new KeyValuePair<States, States>(source, target);
            if (stateActionTable.ContainsKey(call))
            {
                stateActionTable[call]();
            }
        }

        /// <summary>
        /// A running focus-out is stopped first so the two animations do not both drive Scale. The
        /// animation is built once, 1100 ms to 1.08 times size, and replayed on later calls.
        /// </summary>
        private void PlayFocusInMotion()
        {
            if (null != focusOutAni && focusOutAni.State == Animation.States.Playing)
            {
                focusOutAni.Stop();
            }
            if (null == focusInAni)
            {
                focusInAni = new Animation(1100);
                focusInAni.AnimateTo(this, "Scale", new Vector3(1.08f, 1.08f, 0), null);
                focusInAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(0.21f, 2), new Vector2(0.14f, 1));
            }
            focusInAni.Play();
        }

        /// <summary>
        /// Mirrors the focus-in motion: it stops focus-in if that is playing, then scales back to 1
        /// over 850 ms with its own easing curve. The animation is created once and reused.
        /// </summary>
        private void PlayFocusOutMotion()
        {
            if (null != focusInAni && focusInAni.State == Animation.States.Playing)
            {
                focusInAni.Stop();
            }
            if (null == focusOutAni)
            {
                focusOutAni = new Animation(850);
                focusOutAni.AnimateTo(this, "Scale", new Vector3(1, 1, 0), null);
                focusOutAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(0.19f, 1), new Vector2(0.22f, 1));
            }
            focusOutAni.Play();
        }

        private void PlaySelectMotion()
        {
        }

        /// <summary>
        /// Only Selected acts here: it hands focus to the inner text element, so that element
        /// receives keys through OnIMEKeyEvent, then opens the keyboard if allowed. Other states
        /// leave focus where it is.
        /// </summary>
        private void SetFocus(States newState)
        {
            if (newState == States.Selected)
            {
                if (isMultiline)
                {
                    FocusManager.Instance.SetCurrentFocusView(multi);
                }
                else
                {
                    FocusManager.Instance.SetCurrentFocusView(single);
                }
                ShowImf();
            }
        }

        /// <summary>
        /// Runs focus, background, state, motion and notification in that order. SetFocus goes
        /// first, so on entering Selected the text element already has focus and the keyboard is up
        /// before the event fires. Repeated states are not filtered, so the background is reapplied
        /// and the event raised again.
        /// </summary>
        private void UpdateState(States newState)
        {
            SetFocus(newState);

            if (backgroundAttrsArray[(int)newState] != null)
            {
                ImageAttributes attrs = backgroundAttrsArray[(int)newState];
                if (attrs != null)
                {
                    ApplyAttributes(backgroundImage, attrs);
                }
            }
            // The old state must be saved before overwriting currentState, because PlayMotion and
            // the event both need the pair; for example, Focused then Selected looks up (Focused,
            // Selected).
            States preState = currentState;
            currentState = newState;
            PlayMotion(preState, newState);
            StateChangedEventArgs stateEvent = new StateChangedEventArgs(preState, newState);
            OnStateChange(this, stateEvent);
        }

        private void SetText(string text)
        {
            if (isMultiline)
            {
                multi.Text = text;
            }
            else
            {
                single.Text = text;
            }
        }

        private string GetText()
        {
            return isMultiline ? multi.Text : single.Text;
        }

        /// <summary>
        /// Does nothing when the panel is disabled, leaving isImfVisible unchanged. Otherwise it
        /// marks the keyboard visible, which makes MoveFocusTo refuse arrow-key focus moves.
        /// </summary>
        private void ShowImf()
        {
            if (true == isInputPanelEnable)
            {
                imf.Activate(); // To enable wayland key grab
                imf.ShowInputPanel();
                isImfVisible = true;
            }
        }

        /// <summary>
        /// Runs regardless of isInputPanelEnable, so the keyboard can always be closed. Clearing
        /// isImfVisible lets the arrow keys move focus again.
        /// </summary>
        private void HideImf()
        {
            imf.Deactivate(); // To remove key grab
            imf.HideInputPanel();

            isImfVisible = false;
        }

        private ImageView backgroundImage;
        /// <summary>
        /// Keyed by (previous, new) state and built once in Initialize.
        /// </summary>
        private Dictionary<KeyValuePair<States, States>, Action> stateActionTable;
        /// <summary>
        /// Both animations are created lazily on first use and then kept, so each is built at most
        /// once per field.
        /// </summary>
        private Animation focusInAni;
        private Animation focusOutAni;

        private bool autoChangeFocusedStateToSelectedState;
        private char passwordChar;

        /// <summary>
        /// Starts as Normal and changes only in UpdateState.
        /// </summary>
        private States currentState;

        private EventHandler<StateChangedEventArgs> stateChangedHandler;
        private EventHandler<TextChangedEventArgs> textChangedHandler;
        private bool isEnable;
        private bool isInputPanelEnable;

        private bool isMultiline;
        private TextField single;
        private TextEditor multi;
        private ImfManager imf;
        private bool isImfVisible;
        /// <summary>
        /// One slot per state, indexed by (int)States and filled by SetAttributes. When no
        /// attributes were given every slot is null, and UpdateState then never changes the
        /// background.
        /// </summary>
        private ImageAttributes[] backgroundAttrsArray = new ImageAttributes[(int)States.StateAll];
    }
}
