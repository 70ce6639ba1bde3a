using System;
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// The Base Button class, which provides some functions to support the button.
    /// </summary>
    public class Button : Control
    {
        /// <summary>
        /// A basic Attribute for a button.
        /// </summary>
        public class Attributes : Control.Attributes
        {
            /// <summary>
            /// The Attributes of button's background.
            /// </summary>
            public ImageAttributes BGAttrs;

            /// <summary>
            /// The Attributes of text in button's text label.
            /// </summary>
            public TextAttributes TextAttrs;

            /// <summary>
            /// The Attributes of button's icon.
            /// </summary>
            public ImageAttributes IconAttrs;

            /// <summary>
            /// The Attributes of tooltip of this button.
            /// </summary>
            public Tooltip.Attributes TooltipAttrs = new Tooltip.Attributes();

            /// <summary>
            /// The Attributes of button's background in a group of each state.
            /// </summary>
            internal ImageAttributes[] BGAttrsArry = new ImageAttributes[(int)States.StateAll];

            /// <summary>
            /// The Attributes of text in text label in a group of each state.
            /// </summary>
            internal TextAttributes[] TextAttrsArry = new TextAttributes[(int)States.StateAll];

            /// <summary>
            /// The Attributes of button's icon in a group of each state.
            /// </summary>
            internal ImageAttributes[] IconAttrsArry = new ImageAttributes[(int)States.StateAll];

            /// <summary>
            /// The gap to show the posiion between tooltip and button.
            /// </summary>
            public float? TooltipGapToButton;

            public Attributes()
            {
            }

            public Attributes(Button.Attributes attrs) : base(attrs)
            {
                if (attrs == null)
                    return;

                if (attrs.BGAttrs != null)
                {
                    this.BGAttrs = attrs.BGAttrs.Clone() as ImageAttributes;
                }

                if (attrs.TextAttrs != null)
                {
                    this.TextAttrs = attrs.TextAttrs.Clone() as TextAttributes;
                }

                if (attrs.IconAttrs != null)
                {
                    this.IconAttrs = attrs.IconAttrs.Clone() as ImageAttributes;
                }

                if(attrs.TooltipAttrs != null)
                {
                    this.TooltipAttrs = attrs.TooltipAttrs.Clone() as Tooltip.Attributes;
                }
                TooltipGapToButton = attrs.TooltipGapToButton;
                if (attrs.BGAttrsArry != null)
                {
                    this.BGAttrsArry = attrs.BGAttrsArry.Clone() as ImageAttributes[];
                }
                if (attrs.TextAttrsArry != null)
                {
                    this.TextAttrsArry = attrs.TextAttrsArry.Clone() as TextAttributes[];
                }
                if (attrs.IconAttrsArry != null)
                {
                    this.IconAttrsArry = attrs.IconAttrsArry.Clone() as ImageAttributes[];
                }
            }

            public override Control.Attributes Clone()
            {
                Control.Attributes attrs = new Button.Attributes(this);
                return attrs;
            }
        }

        /// <summary>
        /// The argument for StateChangeEvent.
        /// </summary>
        public class StatesChangeEventArgs : EventArgs
        {
            /// <summary>
            /// The previous state of button.
            /// </summary>
            public States PreviousState;

            /// <summary>
            /// The current state of button.
            /// </summary>
            public States CurrentState;
        }

        /// <summary>
        /// The argument for ClickEvent.
        /// </summary>
        public class ClickEventArgs : EventArgs
        {
            /// <summary>
            /// The key which triggered the click.
            /// </summary>
            public Key EventKey;
        }

        /// <summary>
        /// The enumeration of the state of button.
        /// </summary>
        public enum States
        {
            Normal              = 0,
            Focused             = 1,
            Disabled            = 2,
            Disabled_focused    = 3,
            Selected            = 4,
            StateAll,           // Its value is the number of states.
        }

        /// <summary>
        /// The enumeration of the position of tooltip relative to the button.
        /// </summary>
        public enum TooltipPosition
        {
            TopCenter,          // Above position : alignment center
            TopLeft,            // Above position : alignment left
            TopRight,           // Above position : alignment right
            BottomCenter,       // Below position : alignment center
            BottomLeft,         // Below position : alignment left
            BottomRight,        // Below position : alignment right
        }

        /// <summary>
        /// The customized event handler for ClickEvent.
        /// </summary>
        private EventHandler<ClickEventArgs> clickCallbacks;

        /// <summary>
        /// The event handler for StateChangeEvent.
        /// </summary>
        private EventHandler<StatesChangeEventArgs> statesChangeHander;

        /// <summary>
        /// Table for play animation while button's state is changed.
        /// </summary>
        private Dictionary<KeyValuePair<States, States>, Action> stateActionTable;

        /// <summary>
        /// Animation for playing focusIn animation.
        /// </summary>
        private Animation focusInAni;

        /// <summary>
        /// Animation for playing focusOut animation.
        /// </summary>
        private Animation focusOutAni;

        /// <summary>
        /// Animation for playing button is selected animation.
        /// </summary>
        private Animation selectedAni;

        /// <summary>
        /// Animation for playing dimIn animation.
        /// </summary>
        private Animation dimInAni;

        /// <summary>
        /// Animation for playing dimOut animation.
        /// </summary>
        private Animation dimOutAni;

        /// <summary>
        /// An array for storaging every background attribute in a group of each state.
        /// </summary>
        private ImageAttributes[] bgAttrsArry = new ImageAttributes[(int)States.StateAll];

        /// <summary>
        /// An array for storaging every text attribute in a group of each state.
        /// </summary>
        private TextAttributes[] textAttrsArry = new TextAttributes[(int)States.StateAll];

        /// <summary>
        /// An array for storaging every icon attribute in a group of each state.
        /// </summary>
        private ImageAttributes[] iconAttrsArry = new ImageAttributes[(int)States.StateAll];

        /// <summary>
        /// The currect state of button, each button will show its style corresponding to its state.
        /// </summary>
        private States currentState = States.Normal;

        /// <summary>
        /// Represents whether a button is enabled for a user to click or not.
        /// </summary>
        private bool isEnable = true;

        /// <summary>
        /// Indicates whether tooltips should be displayed or not.
        /// </summary>
        private bool isShowTooltip = false;

        /// <summary>
        /// The image of background.
        /// </summary>
        private ImageView bgImage = null;

        /// <summary>
        /// The image of icon.
        /// </summary>
        private ImageView btnIcon = null;

        /// <summary>
        /// The text label for displaying a text.
        /// </summary>
        private TextLabel btnText = null;

        /// <summary>
        /// A tooltip for button.
        /// </summary>
        private Tooltip toolTip = null;

        /// <summary>
        /// The gap between tooltip and button.
        /// </summary>
        private float tooltipGapToBtn = 0;

        /// <summary>
        /// The Position of tooltip relative to the button.
        /// </summary>
        private TooltipPosition tooltipPosition = TooltipPosition.BottomCenter;

        /// <summary>
        /// The constructor of Button class which has a default attributes.
        /// </summary>
        /// <param name="attrs">Attributes for initialize</param>
        public Button(Button.Attributes attrs = null) : base(attrs) {
            Tizen.Log.Debug("TV.NUI", " [------enter into button constructor with attribute parameter ------]");
            Initialize();
        }

        /// <summary>
        /// The constructor of Button class which has a style string.
        /// </summary>
        /// <param name="style">Name of Style.</param>
        public Button(string style) : base(style) {
            Tizen.Log.Debug("TV.NUI", " [------enter into button constructor with style parameter ------]");
            Initialize();
        }

        /// <summary>
        /// Occurs when the button be clicked.
        /// </summary>
        public event EventHandler<ClickEventArgs> ClickedEvent {
            add {
                clickCallbacks += value;
            }
            remove {
                clickCallbacks -= value;
            }
        }

        /// <summary>
        /// Occurs when the button has been changed.
        /// </summary>
        public event EventHandler<StatesChangeEventArgs> StateChangedEvent {
            add {
                statesChangeHander += value;
            }
            remove {
                statesChangeHander -= value;
            }
        }

        /// <summary>
        /// Get or set the enable status to be clickable for the button. The button could be triggered by click key if
        /// the StateEnable is true.
        /// </summary>
        public bool StateEnable {
            get {
                return isEnable;
            }
            set {
                if (value) {
                    isEnable = true;
                    if (IsFocused)
                    {
                        UpdateState(States.Focused);
                    }
                    else
                    {
                        UpdateState(States.Normal);
                    }
                } else {
                    isEnable = false;
                    if (IsFocused)
                    {
                        UpdateState(States.Disabled_focused);
                    }
                    else
                    {
                        UpdateState(States.Disabled);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the currect state of button.
        /// </summary>
        public States CurrentState {
            get {
                return currentState;
            }
        }

        /// <summary>
        /// Get or set the text of button.
        /// </summary>
        public string Text {
            get
            {
                return btnText.Text;
            }
            set
            {
                if(btnText != null)
                {
                    btnText.Text = value;
                }
            }
        }

        /// <summary>
        /// Get or set the icon's res url.
        /// </summary>
        public string IconURL{
            get{
                return btnIcon.ResourceUrl;
            }
            set{
                if(btnIcon != null)
                {
                    btnIcon.ResourceUrl = value;
                }
            }
        }

        /// <summary>
        /// Get or set the size of icon.
        /// </summary>
        public Size IconSize{
            get{
                return btnIcon.Size;
            }
            set{
                if(value == null)
                {
                    Tizen.Log.Error("TV.NUI", "Set null value to the size of icon!");
                    throw new InvalidOperationException("Wrong size value of icon. It shoud be a not-null value!");
                }
                if(btnIcon != null)
                {
                    btnIcon.Size = new Size(value.Width, value.Height);
                    Tizen.Log.Debug("TV.NUI", " [------UpdateState TextAttr ------]" + btnIcon.SizeHeight + " " + btnIcon.SizeWidth);
                }
            }
        }

        /// <summary>
        /// Get or set the text of button's tooltips.
        /// </summary>
        public string TooltipsText {
            get
            {
                return toolTip != null ? toolTip.Text : "";
            }
            set
            {
                // Set some text to toolTip, but toolTip is not created, create toolTip then set text.
                if (toolTip != null)
                {
                    if (toolTip.Text == value)
                    {
                        return;
                    }
                    // Set null value to clear the text of toolTip.
                    if (value == "" || value == null)
                    {
                        DisposeTooltip();
                        return;
                    }
                }
                else
                {
                    // Set null value to toolTip which is not created, no need to create it and set value.
                    if (value == "" || value == null)
                    {
                        return;
                    }
                    CreateTooltip();
                    toolTip.Hide(false);
                    Tizen.Log.Debug("TV.NUI", " [------enter into button TooltipsText  ------]");
                }
                toolTip.Text = value;
                toolTip.IsNaturalWidth = true;
                Tizen.Log.Debug("TV.NUI", "[------ enter into button TooltipText ------]" + toolTip.Text);
                setTooltipPosition(this.tooltipPosition);
            }
        }

        /// <summary>
        /// Get or set the position of button's tooltips.
        /// </summary>
        public TooltipPosition TooltipsPosition
        {
            get
            {
                return tooltipPosition;
            }
            set
            {
                tooltipPosition = value;
                Tizen.Log.Debug("TV.NUI", "[------ enter into button TooltipsPosition ------]" + tooltipPosition);
                // Tooltip has been created, set position to it.
                if (toolTip != null)
                {
                    setTooltipPosition(tooltipPosition);
                }
            }
        }

        /// <summary>
        /// Show the tooltip of the button
        /// </summary>
        public void ShowTooltip()
        {
            if (toolTip != null)
            {
                isShowTooltip = true;
                toolTip.Show();
            }
        }

        /// <summary>
        /// Hide the tooltip of the button
        /// </summary>
        public void HideTooltip()
        {
            if (toolTip != null)
            {
                isShowTooltip = false;
                toolTip.Hide();
            }
        }

        /// <summary>
        /// Destroys the Button.
        /// </summary>
        /// <since_tizen> 5 </since_tizen>
        public override void Dispose()
        {
            if (focusInAni != null)
            {
                focusInAni.Stop();
            }
            if (focusInAni != null)
            {
                focusInAni.Clear();
            }
            if (focusInAni != null)
            {
                focusInAni.Dispose();
            }
            focusInAni = null;
            if (focusOutAni != null)
            {
                focusOutAni.Stop();
            }
            if (focusOutAni != null)
            {
                focusOutAni.Clear();
            }
            if (focusOutAni != null)
            {
                focusOutAni.Dispose();
            }
            focusOutAni = null;
            if (selectedAni != null)
            {
                selectedAni.Stop();
            }
            if (selectedAni != null)
            {
                selectedAni.Clear();
            }
            if (selectedAni != null)
            {
                selectedAni.Dispose();
            }
            selectedAni = null;
            if (dimInAni != null)
            {
                dimInAni.Stop();
            }
            if (dimInAni != null)
            {
                dimInAni.Clear();
            }
            if (dimInAni != null)
            {
                dimInAni.Dispose();
            }
            dimInAni = null;
            if (dimOutAni != null)
            {
                dimOutAni.Stop();
            }
            if (dimOutAni != null)
            {
                dimOutAni.Clear();
            }
            if (dimOutAni != null)
            {
                dimOutAni.Dispose();
            }
            dimOutAni = null;
            base.Dispose();
        }

        /// <summary>
        /// Called when this Button is initialized with an Attributes<br />
        /// When inheriting, it must do initialization of the button by the given Attributes<br />
        /// And the Attribute is different for each button type, So it can't handle same code in here<br />
        /// </summary>
        /// <param name="attrs">Optional. Attributes to be used for initialization<br />
        ///                     if null is given, default Attributes for each Button type should be used<br />
        ///                     if no default Attributes, base Attribute should be used<br />
        /// <see cref="Control.OnUpdate(Control.Attributes)" />
        /// </param>
        protected override void OnUpdate(Control.Attributes attrs)
        {
            Tizen.Log.Debug("TV.NUI", "[------ enter into button OnUpdate ------]"+ this.GetHashCode() + " Name:" + Name);

            if (this.attrs == null)
            {
                Tizen.Log.Debug("TV.NUI", "[------ enter into button OnUpdate this.attrs == null ------]");

                this.attrs = attrs;
                SetAttributes(attrs as Attributes);
            }
            else
            {
                Tizen.Log.Debug("TV.NUI", "[------ enter into button OnUpdate this.attrs != null ------]");

                Attributes selfAttrs = this.attrs as Attributes;
                Attributes selfAttrsInput = attrs as Attributes;

                if (selfAttrsInput != null && selfAttrs != selfAttrsInput)
                {
                    this.attrs = selfAttrsInput;
                    SetAttributes(selfAttrsInput);
                }
            }

            UpdateState(currentState);
            Tizen.Log.Debug("TV.NUI", "..."+ this.GetHashCode() + " Name:" + Name);
        }

        /// <summary>
        /// To update the state of button, each state has different style on the button.
        /// </summary>
        /// <param name="targetState">the targetState.</param>
        protected virtual void UpdateState(States targetState)
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button UpdateState ------]" + targetState);
            States srcState = currentState;
            currentState = targetState;

            // UpdateState BackgroundInfo
            if(bgAttrsArry[(int)targetState] != null)
            {
                ImageAttributes bgAttrs = bgAttrsArry[(int)targetState];
                if (bgAttrs != null)
                {
                    Tizen.Log.Debug("TV.NUI", " [------UpdateState BackgroundInfo ------]" + bgImage.ResourceUrl);
                    ApplyAttributes(bgImage, bgAttrs);
                }
            }

            // UpdateState TextAttr
            if(textAttrsArry[(int)targetState] != null)
            {
                Tizen.Log.Debug("TV.NUI", " [------UpdateState TextAttr ------]" + btnText.Text + " " + targetState);
                TextAttributes textAttrs = textAttrsArry[(int)targetState];
                if (textAttrs != null)
                {
                    if(btnText.Text != null && btnText.Text != "")
                    {
                        Tizen.Log.Debug("TV.NUI", " [------UpdateState TextAttr ------]" + btnText.Text);
                        textAttrs.Text = btnText.Text;
                    }

                    ApplyAttributes(btnText, textAttrs);
                    Tizen.Log.Debug("TV.NUI", " [------UpdateState TextAttr ------]");
                }
            }

            // UpdateState IconAttr
            if(iconAttrsArry[(int)targetState] != null)
            {
                Tizen.Log.Debug("TV.NUI", " [------UpdateState IconAttr ------]");
                ImageAttributes iconAttrs = iconAttrsArry[(int)targetState];
                if (iconAttrs != null)
                {
                    if(btnIcon.ResourceUrl != null && btnIcon.ResourceUrl != "")
                    {
                        Tizen.Log.Debug("TV.NUI", " [------UpdateState TextAttr ------]" + btnIcon.ResourceUrl);
                        iconAttrs.ResourceURL = btnIcon.ResourceUrl;
                    }

                    if(btnIcon.Size != null && btnIcon.SizeHeight != 0 && btnIcon.SizeWidth != 0)
                    {
                        Tizen.Log.Debug("TV.NUI", " [------UpdateState TextAttr ------]" + btnIcon.SizeHeight + " " + btnIcon.SizeWidth);
                        iconAttrs.Size = new Size(btnIcon.SizeWidth, btnIcon.SizeHeight);
                    }

                    ApplyAttributes(btnIcon, iconAttrs);
                }
            }
            
            btnIcon.RaiseToTop();
            PlayMotion(srcState, targetState);
            Tizen.Log.Debug("TV.NUI", "end button  UpdateState");

            Tizen.Log.Debug("TV.NUI", "button  StateChangedEvent before");
            StatesChangeEventArgs eventArgs = new StatesChangeEventArgs();
            eventArgs.PreviousState = srcState;
            eventArgs.CurrentState = targetState;
            StatesChangeHandler(this, eventArgs);
            Tizen.Log.Debug("TV.NUI", "button  StateChangedEvent end");
        }

        /// <summary>
        /// Set mulitple attributes to the button.
        /// </summary>
        protected void SetAttributes(Button.Attributes attrs)
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button SetAttribute ------]");

            for (int i = 0; i < (int)States.StateAll; i++)
            {
                // Set attributes to bgAttrsArry which has five kind of state
                bgAttrsArry[i] = new ImageAttributes();
                Tizen.Log.Debug("TV.NUI", " [------enter into button SetAttributes ------]");

                if (attrs != null)
                {
                    if (attrs.BGAttrsArry[i] != null)
                    {
                        bgAttrsArry[i] = attrs.BGAttrsArry[i];
                        Tizen.Log.Debug("TV.NUI", " [------enter into button SetAttributes ------]");
                    } else
                    {
                        bgAttrsArry[i] = attrs.BGAttrs;
                        Tizen.Log.Debug("TV.NUI", " [------enter into button SetAttributes ------]");
                    }
                }

                // Set attributes to textAttrsArry which has five kind of state
                textAttrsArry[i] = new TextAttributes();
                if (attrs != null)
                {
                    if (attrs.TextAttrsArry[i] != null)
                    {
                        textAttrsArry[i] = attrs.TextAttrsArry[i];
                    }
                    else
                    {
                        textAttrsArry[i] = attrs.TextAttrs;
                    }
                }

                // Set attributes to iconAttrsArry which has five kind of state
                iconAttrsArry[i] = new ImageAttributes();
                if (attrs != null)
                {
                    if (attrs.IconAttrsArry[i] != null)
                    {
                        iconAttrsArry[i] = attrs.IconAttrsArry[i];
                    }
                    else
                    {
                        iconAttrsArry[i] = attrs.IconAttrs;
                    }
                }
            }
            if (attrs != null && attrs.TooltipGapToButton != null  )
            {
                tooltipGapToBtn = (float)(attrs.TooltipGapToButton);
            }

            if (attrs != null && attrs.TooltipAttrs != null && toolTip != null)
            {
                toolTip.Update(attrs.TooltipAttrs);
            }
            Tizen.Log.Debug("TV.NUI", " [------enter into button SetAttribute end ------]");
        }

        /// <summary>
        /// Called when button loses the focus state.
        /// </summary>
        public override void OnFocusLost()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button OnFocusLost ------]" + Name);
            // Change state and display of button.
            if (isEnable)
            {
                UpdateState(States.Normal);
            }
            else
            {
                UpdateState(States.Disabled);
            }
            HideTooltips();
        }

        /// <summary>
        /// Called when button gain the focus state.
        /// </summary>
        public override void OnFocusGained()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button ViewFocusGained ------]" + Name);
            // Change state and display of button.
            if (isEnable)
            {
                UpdateState(States.Focused);
            }
            else
            {
                UpdateState(States.Disabled_focused);
            }
            ShowTooltips();
        }

        /// <summary>
        /// Play animation for visual effect about selected status after a button be clicked.
        /// </summary>
        protected virtual void PlaySelectedInMotion()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button PlaySelectedInMotion ------]");
            if (focusInAni != null && focusInAni.State == Animation.States.Playing)
            {
                Tizen.Log.Debug("TV.NUI", " [------enter into button focusInAni ------]");
                focusInAni.Stop();
            }
            if (selectedAni == null)
            {
                selectedAni = new Animation(417);
                selectedAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(0.3f, 0.0f), new Vector2(0.15f, 1.0f));
                selectedAni.AnimateTo(this, "Opacity", 0.8f, 0, 167);
                selectedAni.AnimateTo(this, "Scale", new Size(1.0f, 1.0f, 1.0f), 0, 167);
                selectedAni.AnimateTo(this, "Opacity", 1.0f, 167, 417);
                selectedAni.AnimateTo(this, "Scale", new Size(1.08f, 1.08f, 1.08f), 167, 417);
                selectedAni.Play();
            }
            selectedAni.Play();
            Tizen.Log.Debug("TV.NUI", " [------enter into button PlaySelectedInMotion selectedAni Play ------]");
        }

        /// <summary>
        /// Play animation for visual effect about leaving selected status.
        /// </summary>
        protected virtual void PlaySelectedOutMotion()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button PlaySelectedOutMotion ------]");
        }

        /// <summary>
        /// Play animation for visual effect about dimIn animation.
        /// </summary>
        protected virtual void PlayDimInMotion()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button PlayDimInMotion ------]");
            if (dimOutAni != null && dimOutAni.State == Animation.States.Playing)
            {
                dimOutAni.Stop();
            }
            if (dimInAni == null)
            {
                dimInAni = new Animation(0);
                dimInAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(0.3f, 0.0f), new Vector2(0.15f, 1.0f));
                dimInAni.AnimateTo(btnText, "Opacity", 0.4f);
                dimInAni.AnimateTo(btnIcon, "Opacity", 0.4f);
            }
            dimInAni.Duration = 333;
            dimInAni.Play();
        }

        /// <summary>
        /// Play animation for visual effect about dimOut animation.
        /// </summary>
        protected virtual void PlayDimOutMotion()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button PlayDimOutMotion ------]");
            if (dimInAni !=null && dimInAni.State == Animation.States.Playing)
            {
                dimInAni.Stop();
            }
            if(dimOutAni == null)
            {
                dimOutAni = new Animation(0);
                dimOutAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(0.3f, 0.0f), new Vector2(0.15f, 1.0f));
                dimOutAni.AnimateTo(btnText, "Opacity", 1.0f);
                dimOutAni.AnimateTo(btnIcon, "Opacity", 1.0f);
            }
            dimOutAni.Duration = 333;
            dimOutAni.Play();
        }

        /// <summary>
        /// Called when a button receive key event.
        /// </summary>
        /// <param name="key">The Key which has been input.</param>
        public override bool OnKey(Key key)
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button onKey ------]");

            switch (key.State)
            {
                case Key.StateType.Down:
                    {
                        if (key.KeyPressedName == "Return")
                        {
                            Tizen.Log.Debug("TV.NUI", " [------enter into button onKey Return ------]");
                            if (currentState == States.Focused)
                            {
                                OnEnterKey(currentState);
                                var eventArgs = new ClickEventArgs();
                                eventArgs.EventKey = key;
                                ClickHandler(eventArgs);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            return false;
        }

        protected virtual void OnEnterKey(States currentState)
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button OnEnterKey ------]");
            PlayMotion(currentState, States.Selected);
        }

        /// <summary>
        /// Hide ToolTip
        /// </summary>
        protected void HideTooltips()
        {
            if (!isShowTooltip)
            {
                if (toolTip != null)
                {
                    Tizen.Log.Debug("TV.NUI", " [------enter into button HideTooltips ------]toolTip hide");
                    toolTip.Hide();
                }
            }
        }

        /// <summary>
        /// Show ToolTip
        /// </summary>
        protected void ShowTooltips()
        {
            if (toolTip != null)
            {
                Tizen.Log.Debug("TV.NUI", " [------enter into button ShowTooltips ------]toolTip Show");
                toolTip.Show();
            }
        }

        /// <summary>
        /// Initialize the button.
        /// </summary>
        private void Initialize()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button Initiate ------]");

            PositionUsesAnchorPoint = true;
            ParentOrigin = Tizen.NUI.ParentOrigin.Center;
            AnchorPoint = Tizen.NUI.AnchorPoint.Center;


            stateActionTable = new Dictionary<KeyValuePair<States, States>, Action> {
                { new KeyValuePair<States, States>(States.Normal, States.Focused), PlayFocusInMotion },
                { new KeyValuePair<States, States>(States.Focused, States.Normal), PlayFocusOutMotion },
                { new KeyValuePair<States, States>(States.Normal, States.Disabled), PlayDimInMotion },
                { new KeyValuePair<States, States>(States.Disabled, States.Normal), PlayDimOutMotion },
                { new KeyValuePair<States, States>(States.Selected, States.Disabled), PlayDimInMotion },
                { new KeyValuePair<States, States>(States.Focused, States.Selected), PlaySelectedInMotion },
                { new KeyValuePair<States, States>(States.Selected, States.Focused), PlaySelectedOutMotion },
                { new KeyValuePair<States, States>(States.Focused, States.Disabled_focused), PlayDimInMotion },
                { new KeyValuePair<States, States>(States.Disabled_focused, States.Focused), PlayDimOutMotion },
                { new KeyValuePair<States, States>(States.Disabled, States.Disabled_focused), PlayFocusInMotion },
                { new KeyValuePair<States, States>(States.Disabled_focused, States.Disabled), PlayFocusOutMotion }
            };

            CreateBgImage();
            CreateIcon();
            CreateText();
            Tizen.Log.Debug("TV.NUI", " [------enter into button Initiate ------] ---end");
        }

        /// <summary>
        /// Create background image for button.
        /// </summary>
        private void CreateBgImage()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button CreateBgImage ------]");
            bgImage = new ImageView();
            bgImage.Name = "button background";
            Add(bgImage);
        }

        /// <summary>
        /// Create icon image for button.
        /// </summary>
        private void CreateIcon()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button CreateIcon ------]");
            if (btnIcon != null)
            {
                Remove(btnIcon);
            }
            btnIcon = new ImageView();
            btnIcon.Name = "button icon";
            Add(btnIcon);
        }

        /// <summary>
        /// Create text label for button.
        /// </summary>
        private void CreateText()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button CreateText ------]");
            if (btnText != null)
            {
                Remove(btnText);
            }
            btnText = new TextLabel();
            btnText.Name = "button text";
            Add(btnText);
        }

        /// <summary>
        /// Deal with animation if button's state be changed.
        /// </summary>
        /// <param name="srcState">The state from.</param>
        /// <param name="targetState">The state to.</param>
        private void PlayMotion(States srcState, States targetState)
        {
            Tizen.Log.Debug("TV.NUI", string.Format("[play motion : {0} -> {1}]", srcState, targetState));
            KeyValuePair<States, States> pair = new KeyValuePair<States, States>(srcState, targetState);
            if (stateActionTable.ContainsKey(pair))
            {
                stateActionTable[pair]();
            }
        }

        /// <summary>
        /// Play animation for visual effect about focus in state.
        /// </summary>
        private void PlayFocusInMotion()
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into button PlayFocusInMotion ------]");
            if (focusOutAni != null && focusOutAni.State == Animation.States.Playing)
            {
                focusOutAni.Stop();
            }
            if (focusInAni == null)
            {
                focusInAni = new Animation(1134);
                focusInAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(0.21f, 2.0f), new Vector2(0.14f, 1.0f));
                focusInAni.AnimateTo(this, "Scale", new Size(1.08f, 1.08f, 1.08f), 0, 1100);
                if (toolTip != null)
                {
                    focusInAni.AnimateTo(toolTip, "Scale", new Size(1.08f, 1.08f, 1.08f), 34, 1134);
                }
            }
            focusInAni.Play();
        }

        /// <summary>
        /// Play animation for visual effect about focus out state.
        /// </summary>
        private void PlayFocusOutMotion()
        {
            Tizen.Log.Debug("TV.NUI", "[------enter into button PlayFocusOutMotion ------]");
            if (focusInAni != null && focusInAni.State == Animation.States.Playing)
            {
                focusInAni.Stop();
            }
            if (focusOutAni == null)
            {
                focusOutAni = new Animation(850);
                focusOutAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(0.19f, 1.0f), new Vector2(0.22f, 1.0f));
                focusOutAni.AnimateTo(this, "Scale", new Size(1.00f, 1.00f, 1.00f));
            }
            focusOutAni.Play();
        }

        /// <summary>
        /// The function which really fire the event to notify customer.
        /// </summary>
        /// <param name="sender">The sender calls the function.</param>
        /// <param name="e">The arugment of state change event.</param>
        private void StatesChangeHandler(object sender, StatesChangeEventArgs e)
        {
            if (statesChangeHander != null)
            {
                Tizen.Log.Debug("TV.NUI", "button  StatesChangeHandler");
                statesChangeHander(sender, e);
            }
        }

        /// <summary>
        /// The function which really fire the event to notify customer.
        /// </summary>
        /// <param name="eventArgs">The argument of click event..</param>
        private void ClickHandler(ClickEventArgs eventArgs)
        {
            if (clickCallbacks != null)
            {
                Tizen.Log.Debug("TV.NUI", "button  ClickHandler");
                clickCallbacks(this, eventArgs);
            }
        }

        /// <summary>
        /// Create a tooltip for the button.
        /// </summary>
        private void CreateTooltip()
        {
            if (toolTip == null)
            {
                toolTip = new Tooltip();
                toolTip.Name = "button tooltip";
                Attributes buttonAttrs = attrs as Attributes;
                if (buttonAttrs != null && buttonAttrs.TooltipAttrs?.TextAttrs != null)
                {
                    toolTip.Update(buttonAttrs.TooltipAttrs);
                }
                Add(toolTip);
                Tizen.Log.Debug("TV.NUI", " [------enter into button TooltipsText end  ------]");
            }
        }

        /// <summary>
        /// Delete the toolTip of the button.
        /// </summary>
        private void DisposeTooltip()
        {
            if (toolTip != null)
            {
                Remove(toolTip);
                toolTip.Dispose();
                toolTip = null;
            }
        }

        /// <summary>
        /// Set tooltip of button to the required position.
        /// </summary>
        /// <param name="tooltipPos">The position to show the tooltip of button.</param>
        private void setTooltipPosition(TooltipPosition tooltipPos)
        {
            switch (tooltipPos)
            {
                case TooltipPosition.TopLeft:
                    toolTip.ArrowPosition = Tooltip.ArrowImagePosition.BottomLeft;
                    toolTip.PositionUsesAnchorPoint = true;
                    toolTip.ParentOrigin = Tizen.NUI.ParentOrigin.TopLeft;
                    toolTip.AnchorPoint = Tizen.NUI.AnchorPoint.BottomLeft;
                    toolTip.Position = new Position(0, -tooltipGapToBtn);
                    break;
                case TooltipPosition.TopCenter:
                    toolTip.ArrowPosition = Tooltip.ArrowImagePosition.BottomCenter;
                    toolTip.PositionUsesAnchorPoint = true;
                    toolTip.ParentOrigin = Tizen.NUI.ParentOrigin.TopCenter;
                    toolTip.AnchorPoint = Tizen.NUI.AnchorPoint.BottomCenter;
                    toolTip.Position = new Position(0, -tooltipGapToBtn);
                    break;
                case TooltipPosition.TopRight:
                    toolTip.ArrowPosition = Tooltip.ArrowImagePosition.BottomRight;
                    toolTip.PositionUsesAnchorPoint = true;
                    toolTip.ParentOrigin = Tizen.NUI.ParentOrigin.TopRight;
                    toolTip.AnchorPoint = Tizen.NUI.AnchorPoint.BottomRight;
                    toolTip.Position = new Position(0, -tooltipGapToBtn);
                    break;
                case TooltipPosition.BottomLeft:
                    toolTip.ArrowPosition = Tooltip.ArrowImagePosition.TopLeft;
                    toolTip.PositionUsesAnchorPoint = true;
                    toolTip.ParentOrigin = Tizen.NUI.ParentOrigin.BottomLeft;
                    toolTip.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
                    toolTip.Position = new Position(0, tooltipGapToBtn);
                    break;
                case TooltipPosition.BottomCenter:
                    Tizen.Log.Debug("TV.NUI", " [------enter into button BottomCenter ------]");
                    toolTip.ArrowPosition = Tooltip.ArrowImagePosition.TopCenter;
                    toolTip.PositionUsesAnchorPoint = true;
                    toolTip.ParentOrigin = Tizen.NUI.ParentOrigin.BottomCenter;
                    toolTip.AnchorPoint = Tizen.NUI.AnchorPoint.TopCenter;
                    toolTip.Position = new Position(0, tooltipGapToBtn);
                    Tizen.Log.Debug("TV.NUI", " [------enter into button BottomCenter ------]ParentOrigin[" + toolTip.ParentOrigin.X + ", " + toolTip.ParentOrigin.Y + "] AnchorPoint[" + toolTip.AnchorPoint.X +" "+ toolTip.AnchorPoint.Y + "] Box[" + toolTip.PositionX + ", " + toolTip.PositionY + ", " + toolTip.SizeWidth + ", " + toolTip.SizeHeight);
                    break;
                case TooltipPosition.BottomRight:
                    toolTip.ArrowPosition = Tooltip.ArrowImagePosition.TopRight;
                    toolTip.PositionUsesAnchorPoint = true;
                    toolTip.ParentOrigin = Tizen.NUI.ParentOrigin.BottomRight;
                    toolTip.AnchorPoint = Tizen.NUI.AnchorPoint.TopRight;
                    toolTip.Position = new Position(0, tooltipGapToBtn);
                    break;
            }
        }
    } // [class Button]
} // namespace Tizen.TV.NUI
