/*
 * A focusable control that steps through a list of icons on each Return key press while enabled,
 * scaling up on focus and back down when focus is lost. It can optionally show a tooltip whose
 * text advances on each icon change. Focus and enable changes go through UpdateState. UpdateState
 * records the new state, applies that state's background attributes, runs the animation mapped to
 * the (previous, new) state pair, and raises StateChange. A Return key press does not change
 * currentState; it only plays the motion for (currentState, Clicked). That motion cross-fades two
 * ImageViews, and when the animation finishes, OnIconChangeMotion swaps their roles and preloads
 * the icon after the new one. The tooltip is created on the first assignment of TooltipTexts.
 */
using System;
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using ViewBaseComponents = Tizen.NUI.BaseComponents.View;



namespace Tizen.TV.NUI
{
    /// <summary>
    /// ToggleButton is a state check Button. 
    /// </summary>
    public class ToggleButton : Control
    {
        /// <summary>
        /// Background attributes indexed by States; entries stay null until SetAttributes fills
        /// them, and UpdateState skips null entries.
        /// </summary>
        private ImageAttributes[] backgroundAttrsArray = new ImageAttributes[(int)States.StateAll];
        /// <summary>
        /// A Return key press never writes Clicked here; only UpdateState changes this field.
        /// </summary>
        private States currentState = States.Normal;
        private string[] iconURLs;
        private string[] toolTipTexts;
        private bool isEnable = true;
        /// <summary>
        /// Index into toolTipTexts. It is reset to 0 whenever new texts are assigned and advanced
        /// by one with each click motion.
        /// </summary>
        private int currenToolTipTextIndex;

        /// <summary>
        /// Index in iconURLs of the icon held by currentIconImage.
        /// </summary>
        private int currentIconIndex;

        /// <summary>
        /// The two icon views alternate roles: currentIconImage is visible at opacity 1, and
        /// nextIconImage is hidden at opacity 0 while already holding the following icon.
        /// </summary>
        private ImageView backgroundImage = null, currentIconImage = null, nextIconImage = null;
        private Tooltip toolTip = null;
        private Attributes toggleAttrs = null;

        /// <summary>
        /// Vertical offset between the button and its tooltip, applied in setTooltipPosition.
        /// </summary>
        private float tooltipGapToBtn = 0;
        private TooltipPosition tooltipPosition = TooltipPosition.BottomCenter;
        private EventHandler<KeyEventArgs> clickEventHandler;
        private EventHandler<StatesChangeEventArgs> stateChangeEventHandler;
        private EventHandler<int> iconChangedEventHandler;
        /// <summary>
        /// Keys are (from, to) state pairs. KeyValuePair is a struct, so two keys are equal when
        /// both of their states match.
        /// </summary>
        private Dictionary<KeyValuePair<States, States>, Action> stateActionTable;

        /// <summary>
        /// focusInAni and focusOutAni are built on first use; changeIconAni is built in Initialize
        /// and refilled on every click.
        /// </summary>
        private Animation focusInAni, focusOutAni, changeIconAni;
        /// <summary>
        /// Constructor. 
        /// </summary>
        /// <param name="iconURLs">Icon resource URLs</param>
        /// <param name="attr">Common attributes of ToggleButton</param>
        public ToggleButton(string[] iconURLs, Attributes attr = null) : base(null as Control.Attributes, null)
        {
            // Initialize must run first because it creates backgroundImage, which ApplyAttributes
            // needs below.
            Initialize(iconURLs);
            if (attr != null)
            {
                SetAttributes(attr);

                // Only the starting state's background is applied here; later states get theirs in
                // UpdateState.
                var bgAttr = backgroundAttrsArray[(int)currentState];
                if (bgAttr != null)
                {
                    ApplyAttributes(backgroundImage, bgAttr);
                }
            }
        }

        /// <summary>
        /// Constructor. 
        /// </summary>
        /// <param name="iconURLs">Icon resource URLs</param>
        /// <param name="style">Style of ToggleButton</param>
        public ToggleButton(string[] iconURLs, string style) : base(style, null)
        {
            // With a style string set, CreateTooltip skips the default tooltip styling.
            this.style = style;
            Initialize(iconURLs);
        }

        /// <summary>
        /// Dispose fo ToggleButton.
        /// </summary>
        public override void Dispose()
        {
            // Each animation is stopped, cleared and disposed, and its field set to null, before
            // the base control is disposed.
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

            if (changeIconAni != null)
            {
                changeIconAni.Stop();
            }
            if (changeIconAni != null)
            {
                changeIconAni.Clear();
            }
            if (changeIconAni != null)
            {
                changeIconAni.Dispose();
            }
            changeIconAni = null;

            base.Dispose();
        }


        private void HideTooltip()
        {
            if (toolTip != null)
            {
                Tizen.Log.Debug("TV.NUI", " [------enter into toggle button HideTooltips ------]" + "toolTip hide");
                toolTip.Hide(false);
            }
        }


        private void ShowTooltip()
        {
            if (toolTip != null)
            {
                Tizen.Log.Debug("TV.NUI", " [------enter into toggle button ShowTooltips ------]" + "toolTip Show");
                toolTip.Show(0, false);
            }
        }


        /// <summary>
        /// iconURLs must contain at least one entry, because CreateImages reads element 0 (and uses
        /// its length as a divisor).
        /// </summary>
        private void Initialize(string[] iconURLs)
        {
            currentIconIndex = 0;
            this.iconURLs = iconURLs;
            ParentOrigin = ParentOrigin.TopLeft;
            AnchorPoint = AnchorPoint.TopLeft;

            stateActionTable = new Dictionary<KeyValuePair<States, States>, Action>
            {
                { new KeyValuePair<States, States>(States.Normal, States.Focused), PlayFocusInMotion },
                { new KeyValuePair<States, States>(States.Focused, States.Normal), PlayFocusOutMotion },
                { new KeyValuePair<States, States>(States.Focused, States.Clicked), PlayClickMotion },
                { new KeyValuePair<States, States>(States.Clicked, States.Clicked), PlayClickMotion },
                { new KeyValuePair<States, States>(States.Clicked, States.Normal), PlayFocusOutMotion }
            };

            CreateImages();

            // The duration of 584 matches the last end time used by the keyframes in
            // PlayClickMotion.
            changeIconAni = new Animation(584);
            // When the cross-fade finishes, OnIconChangeMotion swaps the icon views and advances
            // the index.
            changeIconAni.Finished += OnIconChangeMotion;

            KeyEvent += OnKey;
            FocusGained += OnFocusGained;
            FocusLost += OnFocusLost;
        }

        private void CreateImages()
        {
            // The background is added last, but both icons are raised to the top afterwards, so it
            // draws beneath them.
            backgroundImage = new ImageView();
            backgroundImage.Name = "toggle button background";
            backgroundImage.AnchorPoint = AnchorPoint.Center;
            backgroundImage.PositionUsesAnchorPoint = true;


            currentIconImage = new ImageView();
            currentIconImage.Name = "toggle button icon";
            currentIconImage.Opacity = 1.0f;
            currentIconImage.ParentOrigin = ParentOrigin.Center;
            currentIconImage.AnchorPoint = AnchorPoint.Center;
            currentIconImage.PositionUsesAnchorPoint = true;
            currentIconImage.ResourceUrl = iconURLs[0];

            nextIconImage = new ImageView();
            nextIconImage.Name = "toggle button next icon";
            nextIconImage.Opacity = 0.0f;
            nextIconImage.ParentOrigin = ParentOrigin.Center;
            nextIconImage.AnchorPoint = AnchorPoint.Center;
            nextIconImage.PositionUsesAnchorPoint = true;
            // 1 % Length picks the second icon, or the first again when there is only one, e.g.
            // one icon gives index 0 and three icons give index 1.
            nextIconImage.ResourceUrl = iconURLs[1 % iconURLs.Length];

            Add(currentIconImage);
            Add(nextIconImage);
            Add(backgroundImage);

            currentIconImage.RaiseToTop();
            nextIconImage.RaiseToTop();
        }

        private void PlayMotion(States source, States target)
        {
            Tizen.Log.Debug("TV.NUI", $"[play motion : {source} -> {target}]");
            KeyValuePair<States, States> action = new KeyValuePair<States, States>(source, target);
            // State pairs with no entry, such as Normal to Disabled, play nothing.
            if (stateActionTable.ContainsKey(action))
            {
                stateActionTable[action]();
            }
        }

        private bool OnKey(object sender, ViewBaseComponents.KeyEventArgs e)
        {
            // Only key-down is handled, so one press produces one click.
            if (e.Key.State == Key.StateType.Down)
            {
                // Disabled buttons ignore Return. From Focused the pair (Focused, Clicked) plays
                // the click motion. The handler returns false, so the key is not reported as
                // consumed.
                if (e.Key.KeyPressedName == "Return" && isEnable)
                {
                    PlayMotion(currentState, States.Clicked);
                    if (clickEventHandler != null)
                    {
                        clickEventHandler(this, e);
                    }
                }
            }
            return false;
        }

        private void OnFocusLost(object sender, EventArgs e)
        {
            // Leaving focus moves to Normal when enabled and Disabled otherwise, then hides the
            // tooltip.
            if (isEnable)
            {
                UpdateState(States.Normal);
            }
            else
            {
                UpdateState(States.Disabled);
            }
            HideTooltip();
        }

        private void OnFocusGained(object sender, EventArgs e)
        {
            if (isEnable)
            {
                UpdateState(States.Focused);
            }
            else
            {
                UpdateState(States.Dimmed);
            }
            ShowTooltip();
        }

        private void PlayFocusInMotion()
        {
            // The focus-out animation is stopped so two animations do not drive Scale at the same
            // time.
            if (focusOutAni != null && focusOutAni.State == Animation.States.Playing)
            {
                focusOutAni.Stop();
            }
            // Built on the first focus and replayed on later ones.
            if (focusInAni == null)
            {
                focusInAni = new Animation(1100);

                // Grows the button to 108% over the 1100 ms animation.
                focusInAni.AnimateTo(this, "Scale", new Vector3(1.08f, 1.08f, 0.0f));

                // A y value of 2.0 on the first bezier control point lets the curve rise above its
                // end value before settling.
                focusInAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(0.21f, 2.0f), new Vector2(0.14f, 1.0f));

                /**************set tooltip animation ******************/

                if (toolTip != null)
                {
                    focusInAni.AnimateTo(toolTip, "Scale", new Size(1.08f, 1.08f, 1.08f), 34, 1134, null);
                }
            }
            focusInAni.Play();
        }

        private void PlayFocusOutMotion()
        {
            if (focusInAni != null && focusInAni.State == Animation.States.Playing)
            {
                focusInAni.Stop();
            }
            if (focusOutAni == null)
            {
                focusOutAni = new Animation(850);
                // Returns the scale to 100% over 850 ms.
                focusOutAni.AnimateTo(this, "Scale", new Vector3(1.00f, 1.0f, 0.0f));
                focusOutAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(0.19f, 1.0f), new Vector2(0.22f, 1.0f));
            }
            focusOutAni.Play();
        }

        private void PlayClickMotion()
        {

            // With fewer than two icons there is nothing to swap to, so no animation plays and the
            // tooltip text does not advance.
            if (iconURLs.Length < 2)
            {
                return;
            }
            // If the previous change is still running, it jumps to its end and the swap runs at
            // once, so that indices and views stay in step.
            if (changeIconAni.State == Animation.States.Playing)
            {
                changeIconAni.Stop(Animation.EndActions.StopFinal);
                OnIconChangeMotion(this, null);
            }

            // Old keyframes are dropped because they refer to views whose roles have since
            // swapped.
            changeIconAni.Clear();
            // The current icon fades out from 0 to 168 ms and the next icon fades in from 168 to
            // 584 ms. Meanwhile the scale dips to 100% and returns to the focused 108%.
            changeIconAni.AnimateTo(currentIconImage, "Opacity", 0.0f, 0, 168, null);
            changeIconAni.AnimateTo(nextIconImage, "Opacity", 1.0f, 168, 584, null);

            changeIconAni.AnimateTo(this, "Scale", new Vector3(1.0f, 1.0f, 0.0f), 0, 168, new AlphaFunction(new Vector2(0.3f, 0.0f), new Vector2(0.15f, 1.0f)));
            changeIconAni.AnimateTo(this, "Scale", new Vector3(1.08f, 1.08f, 0.0f), 168, 584, new AlphaFunction(new Vector2(0.3f, 0.0f), new Vector2(0.15f, 1.0f)));

            // Tooltip texts cycle, e.g. with three texts index 2 wraps to 0; toolTipTexts is set
            // together with the tooltip in the TooltipTexts setter.
            if (toolTip)
            {
                currenToolTipTextIndex = (currenToolTipTextIndex + 1) % toolTipTexts.Length;
                toolTip.Text = toolTipTexts[currenToolTipTextIndex];
            }

            changeIconAni.Play();
        }

        private void OnIconChangeMotion(object sender, EventArgs e)
        {
            // After the fade, the old current view sits at opacity 0 and becomes the hidden next
            // view.
            ImageView tempView = currentIconImage;
            currentIconImage = nextIconImage;
            nextIconImage = tempView;

            int preIconIndex = currentIconIndex;
            // For example, with three icons and index 2, the current index becomes 0 and the
            // preloaded next index becomes 1.
            currentIconIndex = (currentIconIndex + 1) % iconURLs.Length;

            int nextIconIndex = (currentIconIndex + 1) % iconURLs.Length;
            nextIconImage.ResourceUrl = iconURLs[nextIconIndex];
            if (iconChangedEventHandler != null)
            {
                // The handler receives the index of the icon that was shown before the change, not
                // the new one.
                iconChangedEventHandler(this, preIconIndex);
            }
        }

        private void OnStatesChange(object sender, StatesChangeEventArgs e)
        {
            if (stateChangeEventHandler != null)
            {
                Tizen.Log.Debug("TV.NUI", "toggle button  StatesChangeHandler");
                stateChangeEventHandler(sender, e);
            }

        }

        /// <summary>
        /// Runs even when targetState equals currentState: the background is reapplied and
        /// StateChange is still raised.
        /// </summary>
        private void UpdateState(States targetState)
        {

            var preState = currentState;
            currentState = targetState;

            if (backgroundAttrsArray[(int)targetState] != null)
            {
                var attr = backgroundAttrsArray[(int)targetState];
                if (attr != null)
                {
                    ApplyAttributes(backgroundImage, attr);
                }
            }

            /************** Play motion animation ******************/

            PlayMotion(preState, targetState);
            StatesChangeEventArgs e = new StatesChangeEventArgs();
            e.PreviousState = preState;
            e.CurrentState = targetState;
            OnStatesChange(this, e);
        }

        /// <summary>
        /// A state with no entry of its own falls back to the shared BackgroundAttrs, which may
        /// itself be null.
        /// </summary>
        protected void SetAttributes(Attributes attrs)
        {
            if (attrs == null)
            {
                return;
            }
            toggleAttrs = attrs;
            /**************set background image attribute******************/
            for (int i = 0; i < (int)States.StateAll; i++)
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

            /**************set toolTip attribute ******************/
            if (attrs != null && attrs.TooltipGapToButton != null)
            {
                // Only stored here; it takes effect the next time setTooltipPosition runs.
                tooltipGapToBtn = (float)attrs.TooltipGapToButton;
            }
            // Applied immediately only when the tooltip already exists; otherwise CreateTooltip
            // reads toggleAttrs later.
            if (attrs != null && attrs.TooltipAttrs != null && toolTip != null)
            {
                toolTip.Update(attrs.TooltipAttrs);
            }
        }

        /// <summary>
        /// The first update stores whatever it receives. Later updates replace the stored
        /// attributes only with a non-null ToggleButton.Attributes that is a different object.
        /// Either way the current state is reapplied.
        /// </summary>
        protected override void OnUpdate(Control.Attributes attrs)
        {
            if (this.attrs == null)
            {
                this.attrs = attrs;
                SetAttributes(attrs as Attributes);
            }
            else
            {
                var oldAttrs = this.attrs as Attributes;
                var newAttrs = attrs as Attributes;
                if (newAttrs != null)
                {
                    // Compared by reference, so the same object passed again is not reapplied.
                    if (oldAttrs != newAttrs)
                    {
                        this.attrs = newAttrs;
                        SetAttributes(newAttrs);
                    }
                }
            }

            UpdateState(currentState);
        }

        /// <summary>
        /// Builds the tooltip once. Default white styling is used only when no style string was
        /// given, and custom tooltip attributes are applied afterwards so they override it.
        /// </summary>
        private void CreateTooltip()
        {
            if (toolTip == null)
            {
                toolTip = new Tooltip(null as Tooltip.Attributes);
                toolTip.Name = "toggle button tooltip";
                if (style == null)
                {
                    if (toggleAttrs == null || toggleAttrs.TooltipGapToButton == null)
                    {
                        // Defaults the gap to 2 when none was supplied through attributes.
                        tooltipGapToBtn = 2.0f;
                    }
                    var style = TooltipStyle.Instance;
                    var TooltipStyleAttrs = new Tooltip.Attributes();
                    // The tooltip width follows the button's current width, with a fixed height of
                    // 116.
                    TooltipStyleAttrs = style.GetAttr("C_Tooltip_White", new Size(this.Size.Width, 116.0f, 0.0f), false, false) as Tooltip.Attributes;
                    if (TooltipStyleAttrs == null)
                    {
                        TooltipStyleAttrs = new Tooltip.Attributes();
                    }
                    toolTip.Update(TooltipStyleAttrs);
                }
                // Attributes always start with an empty TooltipAttrs object, so requiring
                // TextAttrs skips that empty default.
                if (toggleAttrs != null && toggleAttrs.TooltipAttrs?.TextAttrs != null)
                {
                    toolTip.Update(toggleAttrs.TooltipAttrs);
                }

                Add(toolTip);
                Tizen.Log.Debug("TV.NUI", " [------enter into toggle button TooltipsText end  ------]");
            }
        }

        private void DisposeTooltip()
        {
            // The tooltip is removed from the children before disposal, and the field is cleared
            // so CreateTooltip can build a new one.
            if (toolTip != null)
            {
                Remove(toolTip);
                toolTip.Dispose();
                toolTip = null;
            }
        }


        /// <summary>
        /// Requires an existing tooltip. TopCenter places the tooltip's bottom edge at the button's
        /// top, raised by the gap, with the arrow pointing down; BottomCenter mirrors this below
        /// the button.
        /// </summary>
        private void setTooltipPosition(TooltipPosition tooltipPos)
        {
            switch (tooltipPos)
            {
                case TooltipPosition.TopCenter:
                    toolTip.ArrowPosition = Tooltip.ArrowImagePosition.BottomCenter;
                    toolTip.PositionUsesAnchorPoint = true;
                    toolTip.ParentOrigin = ParentOrigin.TopCenter;
                    toolTip.AnchorPoint = AnchorPoint.BottomCenter;
                    toolTip.Position = new Position(0, -tooltipGapToBtn, 0);

                    break;
                case TooltipPosition.BottomCenter:
                    toolTip.ArrowPosition = Tooltip.ArrowImagePosition.TopCenter;
                    toolTip.PositionUsesAnchorPoint = true;
                    toolTip.ParentOrigin = ParentOrigin.BottomCenter;
                    toolTip.AnchorPoint = AnchorPoint.TopCenter;
                    toolTip.Position = new Position(0, tooltipGapToBtn, 0);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// ToggleButton's state
        /// </summary>
        public enum States
        {
            /// <summary>
            /// Dimmed means focused while disabled and Disabled means unfocused while disabled.
            /// StateAll is the count of states (5), used to size the arrays.
            /// </summary>
            Normal,
            Focused,
            Disabled,
            Dimmed,
            Clicked,
            StateAll
        }


        /// <summary>
        /// Position of ToggleButton's tooltip
        /// </summary>
        public enum TooltipPosition
        {
            TopCenter,
            BottomCenter
        }


        /// <summary>
        /// Common attributes of ToggleButton, stored interrelated attribute of ToggleButton.
        /// </summary>
        public class Attributes : Control.Attributes
        {
            /// <summary>
            /// Used for every state whose own entry in BackgroundAttrsArry is null.
            /// </summary>
            public ImageAttributes BackgroundAttrs;//Background Image Attribute of ToggleButton
            internal ImageAttributes[] BackgroundAttrsArry = new ImageAttributes[(int)States.StateAll];
            /// <summary>
            /// Nullable so that "not set" can be told apart from a gap of 0.
            /// </summary>
            public float? TooltipGapToButton;//distance between tooltip and toggle button
            public Tooltip.Attributes TooltipAttrs = new Tooltip.Attributes();//Tooltip Attribute of ToggleButton


            public Attributes() : base() { }

            public Attributes(Attributes attrs) : base(attrs)
            {
                if (attrs == null)
                {
                    return;
                }
                if (attrs.BackgroundAttrs != null)
                {
                    BackgroundAttrs = attrs.BackgroundAttrs.Clone() as ImageAttributes;
                }

                if (attrs.BackgroundAttrsArry != null)
                {
                    // Array.Clone makes a new array that still holds the same ImageAttributes
                    // objects.
                    BackgroundAttrsArry = attrs.BackgroundAttrsArry.Clone() as ImageAttributes[];
                }

                if (attrs.TooltipAttrs != null)
                {
                    TooltipAttrs = attrs.TooltipAttrs.Clone() as Tooltip.Attributes;
                }
                TooltipGapToButton = attrs.TooltipGapToButton;
            }

            public override Control.Attributes Clone()
            {
                return new Attributes(this);
            }
        }



        /// <summary>
        /// Raised by UpdateState with the states before and after the call, which may be equal.
        /// </summary>
        public class StatesChangeEventArgs : EventArgs
        {
            public States PreviousState;
            public States CurrentState;
        }

        /// <summary>
        /// Raised on a Return key-down while enabled, after the click motion is started, with the
        /// key event as its argument.
        /// </summary>
        public event EventHandler<KeyEventArgs> Click
        {
            add
            {
                clickEventHandler += value;
            }
            remove
            {
                clickEventHandler -= value;
            }
        }

        /// <summary>
        /// The int argument is the icon index before the change.
        /// </summary>
        public event EventHandler<int> IconChanged
        {
            add
            {
                iconChangedEventHandler += value;
            }
            remove
            {
                iconChangedEventHandler -= value;
            }
        }

        public event EventHandler<StatesChangeEventArgs> StateChange
        {
            add
            {
                stateChangeEventHandler += value;
            }
            remove
            {
                stateChangeEventHandler -= value;
            }
        }

        /// <summary>
        /// Set state of ToggleButton.
        /// Use this to distinguish normal and disable state of ToggleButton.
        /// </summary>
        public bool StateEnable
        {
            get
            {
                return isEnable;
            }
            // Chooses among four states from the enable flag and focus: enabled gives Focused or
            // Normal, and disabled gives Dimmed or Disabled. Each assignment also raises
            // StateChange.
            set
            {
                if (value)
                {
                    isEnable = true;
                    if (HasFocus())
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
                    isEnable = false;
                    if (HasFocus())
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
        /// Get current state of ToggleButton
        /// </summary>
        public States CurrentState
        {
            get
            {
                return currentState;
            }
        }



        /// <summary>
        /// Set toggle button's Tooltip text(like toggle button's help description).
        /// </summary>
        public string[] TooltipTexts
        {
            set
            {
                if (value == null)
                {
                    return;
                }

                // The first assignment creates the tooltip hidden. Element 0 is read, so the array
                // must not be empty.
                if (toolTip == null)
                {
                    CreateTooltip();
                    toolTip.Hide(false);
                    Tizen.Log.Debug("TV.NUI", " [------enter into toggle button TooltipsTexts  ------]");
                }
                this.toolTipTexts = value;
                currenToolTipTextIndex = 0;
                toolTip.Text = toolTipTexts[currenToolTipTextIndex];
                toolTip.IsNaturalWidth = true;
                Tizen.Log.Debug("TV.NUI", "[------ enter into toggle button TooltipTexts ------]" + toolTip.Text);
                // Repositions the tooltip so it picks up the current gap and position.
                setTooltipPosition(tooltipPosition);
            }

            get
            {
                return toolTipTexts;
            }
        }

        /// <summary>
        /// Set the postion of the Toggle button's tooltip.
        /// 
        /// TopCenter
        /// BottomCenter
        /// </summary>

        public TooltipPosition ToolTipPosition
        {
            set
            {
                // Always stored; applied now only if a tooltip exists, otherwise it is applied
                // when TooltipTexts is set.
                tooltipPosition = value;
                Tizen.Log.Debug("TV.NUI", "[------ enter into toggle button TooltipsPosition ------]" + tooltipPosition);
                if (toolTip != null)
                {
                    setTooltipPosition(tooltipPosition);
                }
            }

            get
            {
                return tooltipPosition;
            }
        }
    }
}
