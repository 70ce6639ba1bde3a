/*
 * Implements a checkable TV control that copies a decoration attribute set into private fields and
 * then builds child views from those fields: an optional background image, a check-mark image, a
 * frame-animation image and an optional text label. The constructors must call InitialAttributes
 * before Initialize, because Initialize decides which views to create from the copied fields.
 * Visual state is tracked as a States value plus checked, enabled and focused flags. Each accepted
 * transition goes through UpdateState. UpdateState restyles the background and text, swaps the
 * check image and re-lays out the children. It then raises StateChangeEvent. Focus gained and lost
 * handlers drive scale and opacity animations, and the Return key calls the OnSelected hook for
 * derived classes.
 */
using System;
using System.Linq;
using System.Diagnostics;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.TV.NUI.Styles;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// Selection control is inherited from Control class.
    /// Selection control is a component that can be checked by the user.
    /// It is useful when the user need to choose multiple options by checking the Selection.
    /// CheckButton, CheckBox and RadioButton is derived from this Selection component.
    /// </summary>
    public abstract class Selection: Control
    {
        ///////////////////////////////////////////Attributes ////////////////////////////////////////
        /// <summary>
        ///  Attributes define the decoration of Selection control, such as size, color, font, and so on.
        /// </summary>
        public new class Attributes: Control.Attributes
        {
            public Color BackgroundColor;
            public Size BoxSize;
            /// <summary>
            /// Per-state text styles, indexed by (int)States from Normal (0) to DisabledFocused
            /// (3).
            /// </summary>
            public TextAttributes[] TextAttributes = null;
            public bool EnableMultilineTextState = false;
            /// <summary>
            /// Only declared here; it is not read when the text position is computed, which is
            /// always derived from padding, image width and spacing.
            /// </summary>
            public Position TextPosition = null;
            public ImageAttributes CheckImageAttributes = null;
            public ImageAttributes UnCheckImageAttributes = null;
            public ImageAttributes DisabledCheckImageAttributes = null;
            public ImageAttributes DisabledUnCheckImageAttributes = null;
            /// <summary>
            /// Per-state background images, indexed like TextAttributes; when this array is absent,
            /// no background view is created and the control is not made focusable.
            /// </summary>
            public ImageAttributes[] BackgroundImageAttributes = null;
            /// <summary>
            /// For each state, four outward extensions of the background image, in the order left,
            /// right, top, bottom. The background is moved up and left by the left and top values
            /// and grown by each pair.
            /// </summary>
            public float[][] BackgroundImageSpritSize = null;
            /// <summary>
            /// Image sequences played through the frame animation when the control becomes checked
            /// (CheckIn) or unchecked (CheckOut); when null, a static image is swapped instead.
            /// </summary>
            public string[] CheckInImageArray = null;
            public string[] CheckOutImageArray = null;
            /// <summary>
            /// Insets in the order left, right, top, bottom; left positions the check image, left
            /// plus right bound the text width, and top plus bottom pad multiline backgrounds.
            /// </summary>
            public float[] Padding = new float[4];
            /// <summary>
            /// Horizontal gap between the check image and the text label.
            /// </summary>
            public float Spacing = 0;
            /// <summary>
            /// Target scale for the focus-in motion and for the end of the click motion.
            /// </summary>
            public Size ScaleFactor = null;
            public AnimationAttributes FocusInScaleAnimationAttributes = null;
            public AnimationAttributes FocusInOpacityAnimationAttributes = null;
            public AnimationAttributes FocusOutScaleAnimationAttributes = null;
            public AnimationAttributes FocusOutOpacityAnimationAttributes = null;
            public int FocusOutOpacityDuration;
            public AnimationAttributes ClickAnimationAttributes = null;
            /// <summary>
            /// With ClickScaleUpDuration, sets the two segments of the click timeline; both are
            /// read only when ClickAnimationAttributes is set.
            /// </summary>
            public int ClickScaleDownDuration;
            public int ClickScaleUpDuration;

            protected Attributes()
            {
            }

            protected Attributes(Attributes attrs) : base(attrs)
            {
            }
        }
        /////////////////////////////////////////////////////////////////////////////////////////////
        //////////////////////////////////Construct Function /////////////////////////////////////////
        protected Selection() : base()
        {
        }

        /// <summary>
        /// The constructor of Selection. Attributes define the decoration of CheckButton control, such as size, color, display size etc.
        /// Name parameter is not used in this s/w.
        /// </summary>
        protected Selection(Attributes attrs = null, string name = null) : base(attrs, name)
        {
            Tizen.Log.Info("TV.NUI", "Selection create with attributes");
            // Attributes are copied first because Initialize relies on the copied background and
            // text settings to decide which child views to build.
            InitialAttributes(attrs);
            Initialize();
        }

        /// <summary>
        /// The constructor of Selection. string style is defined for styling, read only properties.
        /// Similar to CSS style. Name parameter is not used in this s/w.
        /// </summary>
        protected Selection(string style, string name = null) : base(style, name)
        {
            Tizen.Log.Info("TV.NUI", "Selection create with sytle " + style);
            // The style's attribute object is cast with 'as', so a style that does not map to
            // Selection.Attributes arrives as null; InitialAttributes then logs an error and the
            // field defaults stay in use.
            InitialAttributes(Style.GetAttribute(style) as Attributes);
            Initialize();
        }
        /////////////////////////////////////////////////////////////////////////////////////////////

        /////////////////////////////////////Public Variable//////////////////////////////////////////
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                if (value == null)
                {
                    // A null size is logged and ignored, so the current size stays.
                    Tizen.Log.Info("TV.NUI", "Error! Size is null");
                }
                else if (base.Size.NotEqualTo(value))
                {
                    // Layout depends on the width and height, so after a real change UpdateState
                    // is rerun with the same state to reposition text and images; an equal size
                    // does nothing.
                    base.Size = value;
                    Tizen.Log.Info("TV.NUI", "size is changed");
                    UpdateState(currentState);
                }
            }
        }
        /// <summary>
        /// Caller-assigned number, carried into every StateChangeEventArgs.
        /// </summary>
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public int Index 
        {
            get
            {
                // Without a SelectionGroup the index is -1.
                if (itemGroup != null)
                {
                    return itemGroup.GetIndex(this); 
                }
                return -1;
            }
        }

        public bool CheckState
        {
            get
            {
                return isChecked;
            }
            set
            {
                // Changes made while disabled are ignored, so the checked flag cannot change until
                // the control is enabled again.
                if (isEnable)
                {
                    // The previous value is kept so UpdateCheck sees the change and UpdateState
                    // reports CheckChanged. Example: unchecked, set to true gives old false and
                    // new true, which plays the check-in frames or shows the check image.
                    oldCheckState = isChecked;
                    isChecked = value;
                    UpdateState(currentState);
                }
            }
        }

        public bool StateEnable
        {
            get
            {
                return isEnable;
            }
            set
            {
                // The previous value lets UpdateCheck detect the change and switch between the
                // normal and disabled check images. Assigning the same value still runs
                // UpdateState.
                oldStateEnable = isEnable;
                isEnable = value;
                // The target state follows the enabled and focused flags. Example: disabling a
                // focused control goes to DisabledFocused; enabling an unfocused one goes to
                // Normal.
                if (!isEnable)
                {
                    if (!isFocused)
                    {
                        UpdateState(States.Disabled);
                    }
                    else
                    {
                        UpdateState(States.DisabledFocused);
                    }
                }
                else
                {
                    if (!isFocused)
                    {
                        UpdateState(States.Normal);
                    }
                    else
                    {
                        UpdateState(States.Focused);
                    }
                }   
            }
        }

        public States CurrentState
        {
            get
            {
                return currentState;
            }

            set
            {
                // Only stores the value; nothing is redrawn and no event is raised.
                currentState = value;
            }
        }

        public string Text
        {
            get
            {
                if(selectionText != null)
                {
                    return selectionText.Text;
                }
                else
                {
                    Tizen.Log.Warn("TV.NUI", "Fail to get text.");
                    return null;
                }
            }

            set
            {
                if(selectionText != null)
                {
                    // Text styling uses the current state's entry, and the position is recomputed
                    // afterwards because the label height depends on the new text.
                    selectionText.Text = value;
                    UpdateText(selectionText, textAttr[(int)currentState]);
                    UpdateTextPosSize();
                }
                else
                {
                    // Without per-state text attributes no label is created, so text can neither
                    // be set nor read.
                    Tizen.Log.Warn("TV.NUI", "Text label is not initialized");
                }    
            }
        }

        /// <summary>
        /// The enumeration type of state changed event.
        /// 'CheckChanged' means state changed event by check state
        /// 'StateChanged' means state changed event by sizing or position changing or etc.
        /// </summary>
        public enum SelectionEventType
        {
            /// <summary>
            /// Chosen when the checked flag differs from its last recorded value; otherwise
            /// StateChanged is used.
            /// </summary>
            CheckChanged,
            StateChanged,
        }

        /// <summary>
        /// The enumeration type of component state.
        /// 'Normal' means normal state or unchecked state.
        /// 'Focused' means this component has focus.
        /// 'Disabled' means this component has focus but can't receive a key event.
        /// 'All' means this state is for internal use.
        /// </summary>
        public enum States
        {
            Normal,
            Focused,
            Disabled,
            DisabledFocused,
            /// <summary>
            /// Equals the number of real states, so it serves as the length of the per-state arrays
            /// and as a state value that UpdateState skips.
            /// </summary>
            All = 4,
        }

        /// <summary>
        /// Event args that contains event information.
        /// </summary>
        public class StateChangeEventArgs : EventArgs
        {
            /// <summary>
            /// Not filled by the constructor; UpdateState assigns it after construction.
            /// </summary>
            public SelectionEventType EventType;
            public int Id;
            public bool CheckState;
            public States CurrentState;

            /// <summary>
            /// The constructor of StateChangeEventArgs
            /// </summary>
            public StateChangeEventArgs(Selection checkControl)
            {
                // Snapshot of the control at construction time; later changes are not reflected.
                Id = checkControl.Id;
                CheckState = checkControl.CheckState;
                CurrentState = checkControl.CurrentState;
            }
        }

        /// <summary>
        /// Event handlers
        /// </summary>
        public event EventHandler<StateChangeEventArgs> StateChangeEvent
        {
            add
            {
                // Handlers are kept in a private delegate so UpdateState can test for subscribers
                // before building event args.
                stateChangeHandlers += value;
            }
            remove
            {
                stateChangeHandlers -= value;
            }
        }
        /////////////////////////////////////////////////////////////////////////////////////////////

        //////////////////////////////////Internal Function //////////////////////////////////////////
        private void UpdateState(States toState, bool forceUpdate = false, bool isBgUpdate = true)
        {
            // Stores toState as the current state and then refreshes visuals only when the state
            // agrees with the enabled flag. It updates the background, then the text, the check
            // image, the text layout and the image layout, in that order, and then raises the
            // event. forceUpdate makes UpdateCheck reapply the enabled or disabled image.
            // isBgUpdate false leaves the background image and its geometry untouched.
            Tizen.Log.Info("TV.NUI", "Change to " + toState);
            States oldState = currentState;
            // The new state is stored before the checks, so even a skipped transition leaves
            // currentState changed.
            currentState = toState;

            // All, a disabled state while enabled, and an enabled state while disabled refresh
            // nothing and raise no event. Example: toState Disabled with isEnable true takes the
            // first empty branch.
            if (toState == States.All)
            {
            }
            else if ((toState == States.Disabled || toState == States.DisabledFocused) && (isEnable == true))
            {
            }
            else if ((toState != States.Disabled && toState != States.DisabledFocused) && (isEnable == false))
            {
            }
            else
            {
                // The focus-lost path passes false when an opacity fade is configured, so the old
                // background stays visible until OnFocusOutFinished applies the new one.
                if (isBgUpdate)
                {
                    UpdateBGImg(toState);
                }

                TextAttributes attr = textAttr[(int)toState];
                UpdateText(selectionText, attr);
                // The check image is updated before layout because it can change the image size,
                // and UpdateTextPosSize places the text to the right of that width.
                UpdateCheck(forceUpdate);
                UpdateTextPosSize();
                UpdateImgPosSize(isBgUpdate);

                if (stateChangeHandlers != null)
                {
                    Tizen.Log.Info("TV.NUI", "Send stateChange event");
                    eventArgs = new StateChangeEventArgs(this);
                    // Comparing against the recorded baseline decides the event type. The focus
                    // handlers reset that baseline first, so a focus change reports StateChanged.
                    if (oldCheckState != isChecked)
                    {
                        eventArgs.EventType = SelectionEventType.CheckChanged;
                    }
                    else
                    {
                        eventArgs.EventType = SelectionEventType.StateChanged;
                    }
                    stateChangeHandlers(this, eventArgs);
                }
                // Baselines are reset after a processed transition so the next call compares
                // against the state just shown.
                oldCheckState = isChecked;
                oldStateEnable = isEnable;
            }
        }

        private void PlayCheckAni(string[] imgArray)
        {
            // The frame view is shown and raised above the check image while the sequence plays.
            frameImg.Show();
            frameImg.RaiseToTop();
            // The animation is stopped and detached before swapping the image array, then
            // reattached so the new sequence plays from the start.
            frameAni.Stop();
            frameAni.Detach();
            frameAni.ImageArray = imgArray;
            frameAni.Attach(frameImg);
            frameAni.Play();
        }

        private void ShowCheckInImg(ImageAttributes imgAttr)
        {
            // Size and image are only applied when a resource URL is given.
            if (imgAttr.ResourceURL != null)
            {
                selectionImg.Size = imgAttr.Size;
                selectionImg.ResourceUrl = imgAttr.ResourceURL;
                selectionImg.Show();
            }
        }

        private void UpdateTextPosSize()
        {
            if (selectionText != null)
            {
                // Text starts after the left padding, the check image and the spacing. Example:
                // padding left 20, image width 40 and spacing 10 give x = 70; with control width
                // 500 and right padding 20, w = 410.
                float x = padding[0] + selectionImg.SizeWidth + spacing;
                float y = 0;
                float w = SizeWidth - x - padding[1];
                // The label reports the height its current text needs at that width, so height
                // follows the content.
                float h = selectionText.GetHeightForWidth(w);

                // The size is set before UpdateBgPosSize runs because that method reads the
                // label's width.
                selectionText.Size = new Size(w, h);

                // Multiline text is top-aligned at the top padding and the background is resized
                // to fit it. Single-line text is centred vertically, e.g. control height 100 and
                // label height 30 give y = 35.
                if(enableMultiline)
                {
                    y = padding[2];
                    UpdateBgPosSize();
                }
                else
                {
                    y = (SizeHeight - h) / 2;
                }

                selectionText.Position = new Position(x, y);
            }    
        }

        private void UpdateBgPosSize()
        {
            if (bgImg != null)
            {
                bgImg.Size = Size;

                float x = 0;
                float y = 0;
                float w = SizeWidth;
                float h = SizeHeight;

                // For multiline text the background height becomes the text height plus top and
                // bottom padding. Example: text 120 with padding 10 and 15 gives 145.
                if (enableMultiline && selectionText != null)
                {
                    h = selectionText.GetHeightForWidth(selectionText.SizeWidth) + padding[2] + padding[3];
                }

                // The extension for the current state, not for an argument, is applied. Example:
                // extension {10, 10, 5, 15} on a 300x100 box gives position (-10, -5) and size
                // 320x120.
                if (bgImgSpritSize != null && bgImgSpritSize[(int)currentState] != null)
                {
                    x = -bgImgSpritSize[(int)currentState][0];
                    y = -bgImgSpritSize[(int)currentState][2];
                    w += bgImgSpritSize[(int)currentState][0] + bgImgSpritSize[(int)currentState][1];
                    h += bgImgSpritSize[(int)currentState][2] + bgImgSpritSize[(int)currentState][3];
                }
                bgImg.Position = new Position(x, y);
                bgImg.Size = new Size(w, h);
            }
        }

        private void UpdateImgPosSize(bool isUpdateBg = true)
        {
            // Skipped when the background update is deferred during a focus-out fade.
            if (isUpdateBg)
            {
                UpdateBgPosSize();
            }

            if (selectionImg != null)
            {
                float x = padding[0];
                float y = 0;

                // The check image sits at the left padding. It is aligned to the top padding for
                // multiline text and otherwise centred vertically using its own height.
                if(enableMultiline)
                {
                    y = padding[2];
                }
                else
                {
                    y = (SizeHeight - selectionImg.SizeHeight) / 2;
                }  

                selectionImg.Position = new Position(x, y);
            }

            if (frameImg != null)
            {
                float x = padding[0];
                // The frame view uses the check image height for centring, so frames line up with
                // the static image they replace.
                float y = (SizeHeight - selectionImg.SizeHeight) / 2;
                if(enableMultiline)
                {
                    y = padding[2];
                }
                    
                frameImg.Position = new Position(x, y);
            }
        }

        private void UpdateText(TextLabel textLabel, TextAttributes attr)
        {
            // Without attributes or a label the method returns early and leaves the label
            // unchanged.
            if(attr == null)
            {
                Tizen.Log.Info("TV.NUI", "TextAttributes is null");
                return;
            }

            if (textLabel == null)
            {
                Tizen.Log.Info("TV.NUI", "TextLabel is null");
                return;
            }

            if(attr.Position != null)
            {
                textLabel.Position = attr.Position;
            }
            else
            {
                // A missing position resets the label to the origin; when called from UpdateState
                // or the Text setter, UpdateTextPosSize then overwrites it.
                textLabel.Position = new Position(0, 0);
            }

            if(enableMultiline)
            {
                // The control-level multiline flag overrides the per-state MultiLine setting.
                textLabel.MultiLine = true;
            }
            else
            {
                // Each style field is applied only when set, so a value left unset in one state
                // keeps whatever an earlier state applied.
                if(attr.MultiLine != null)
                {
                    textLabel.MultiLine = (bool)attr.MultiLine;
                }
            } 

            if(attr.TextColor != null)
            {
                textLabel.TextColor = attr.TextColor;
            }

            if(attr.PointSize != null)
            {
                textLabel.PointSize = (float)attr.PointSize;
            }

            if(attr.FontFamily != null)
            {
                textLabel.FontFamily = attr.FontFamily;
            }

            if(attr.ShadowOffset != null)
            {
                textLabel.ShadowOffset = attr.ShadowOffset;
            }

            if(attr.ShadowColor != null)
            {
                textLabel.ShadowColor = (Vector4)attr.ShadowColor;
            }
        }

        private void UpdateBGImg(States toState)
        {
            // Returns early when there is no per-state image array, no entry for the target state,
            // or no background view.
            if (bgImgAttr == null)
            {
                Tizen.Log.Info("TV.NUI", "Background image attribute is null");
                return;
            }
            ImageAttributes attr = bgImgAttr[(int)toState];
            if (attr == null)
            {
                Tizen.Log.Info("TV.NUI", "Target state background image attribute is null");
                return;
            }
            if (bgImg == null)
            {
                Tizen.Log.Info("TV.NUI", "Background image is null");
                return;
            }
            // A null URL keeps the previous background image.
            if (attr.ResourceURL != null)
            {
                bgImg.ResourceUrl = attr.ResourceURL;
            }
        }
        /// <summary>
        /// Sets the static check image and hides the frame view, so it replaces any running frame
        /// sequence on screen.
        /// </summary>
        private void UpdateSelectionImg(ImageAttributes attr)
        {
            if (attr == null)
            {
                Tizen.Log.Info("TV.NUI", "Selection image attribute is null");
                return;
            }
            if (selectionImg == null)
            {
                Tizen.Log.Warn("TV.NUI", "Selection image is null");
                return;
            }
            // A null size keeps the image's current size.
            if (attr.Size != null)
            {
                selectionImg.Size = attr.Size;
            }
            if (attr.ResourceURL != null)
            {
                selectionImg.ResourceUrl = attr.ResourceURL;
            }
            if (frameImg != null)
            {
                frameImg.Hide();
            }
            selectionImg.Show();
            selectionImg.RaiseToTop();
        }

        /// <summary>
        /// Copies only the two Bezier points and the duration into the target.
        /// </summary>
        private void CloneAniAttr(AnimationAttributes source, AnimationAttributes target)
        {
            if (source == null)
            {
                // A null source falls back to the "Elastic" animation style's curve with a fixed
                // duration of 1100.
                AnimationAttributes attr = AnimationStyle.GetAttribute("Elastic");
                target.BezierPoint1 = attr.BezierPoint1;
                target.BezierPoint2 = attr.BezierPoint2;
                target.Duration = 1100;
            }
            else
            {
                target.BezierPoint1 = source.BezierPoint1;
                target.BezierPoint2 = source.BezierPoint2;
                target.Duration = source.Duration;
            }
        }

        /// <summary>
        /// Two independent checks. The first handles a change of the checked flag with frames or a
        /// static image. The second reapplies one of four images when the enabled flag changed or
        /// forceUpdate is set.
        /// </summary>
        private void UpdateCheck(bool forceUpdate = false)
        {
            if (oldCheckState != isChecked)
            {
                Tizen.Log.Info("TV.NUI", "update check state = " + isChecked);
                if (isChecked == true)
                {
                    if (checkInAniImgsUrl != null)
                    {
                        // The static image is hidden while frames play, so only the animation is
                        // visible.
                        selectionImg.Hide();
                        PlayCheckAni(checkInAniImgsUrl);
                    }
                    else
                    {
                        UpdateSelectionImg(checkImgAttr);
                    }
                }
                else
                {
                    if (checkOutAniImgsUrl != null)
                    {
                        selectionImg.Hide();
                        PlayCheckAni(checkOutAniImgsUrl);
                    }
                    else
                    {
                        UpdateSelectionImg(unCheckImgAttr);
                    }
                }
            }

            // When both checks run, this one runs second, and UpdateSelectionImg hides the frame
            // view, so the static image for the final checked and enabled combination is shown.
            if ((oldStateEnable != isEnable) || forceUpdate)
            {
                Tizen.Log.Info("TV.NUI", "update enable state = " + isEnable);
                // Image choice by flags: checked and enabled uses the check image, checked and
                // disabled uses the disabled check image, and likewise for unchecked.
                if (isChecked)
                {
                    if (isEnable)
                    {
                        UpdateSelectionImg(checkImgAttr);
                    }
                    else
                    {
                        UpdateSelectionImg(disabledCheckImgAttr);
                    }
                }
                else
                {
                    if(isEnable)
                    {
                        UpdateSelectionImg(unCheckImgAttr);
                    }
                    else
                    {
                        UpdateSelectionImg(disabledUnCheckImgAttr);
                    }
                }
            }
        }

        protected void PlayClickMotion()
        {
            Tizen.Log.Debug("TV.NUI", "Enter");
            // The click motion is only played when a background view exists.
            if (bgImg == null)
            {
                return;
            }
            if (clickAni != null)
            {
                // A running click is stopped so the next Play restarts from the beginning.
                if (clickAni.State == Animation.States.Playing)
                {
                    clickAni.Stop();
                }
            }
            if (clickAni == null)
            {
                // The animation is built once, from the click attributes current at the first
                // click, and reused afterwards.
                clickAni = new Animation(clickAniAttr.Duration);
                clickAni.DefaultAlphaFunction = new AlphaFunction(clickAniAttr.BezierPoint1, clickAniAttr.BezierPoint2);
                // Click motion
                clickAni.AnimateTo(this, "Scale", new Size(1, 1, 1), 0, clickDur1, null);
                // Two segments in milliseconds. The first scales to 1 between 0 and clickDur1, the
                // second to scaleFactor between clickDur1 and clickDur1 + clickDur2. Example: 100
                // and 200 give 0–100 ms and 100–300 ms.
                clickAni.AnimateTo(this, "Scale", scaleFactor, clickDur1, clickDur1 + clickDur2, null);
            }
            clickAni.Play();
        }
        protected override void OnUpdate(Control.Attributes attrs)
        {
            // The first attribute set is stored and applied with a forced check-image update.
            if (this.attrs == null)
            {
                Tizen.Log.Info("TV.NUI", "Set new attributes");
                this.attrs = attrs;

                InitialAttributes(attrs as Attributes);
                UpdateState(currentState, true);
            }
            else
            {
                var old = this.attrs as Attributes;
                var newAttr = attrs as Attributes;

                // Later sets are applied only when they are a different object of this type;
                // fields the new set leaves null keep their earlier values.
                if (newAttr != null && old != newAttr)
                {
                    Tizen.Log.Info("TV.NUI", "Change attributes");
                    this.attrs = attrs;
                    InitialAttributes(newAttr);
                    UpdateState(currentState, true);
                }
            }
        }

        /// <summary>
        /// Hook for derived classes, called when Return is pressed on an enabled control.
        /// </summary>
        protected virtual void OnSelected()
        {
        }

        private void PlayFocusInMotion()
        {
            Tizen.Log.Info("TV.NUI", "Enter");
            // Focus motions require a background view, since the opacity animation targets it.
            if (bgImg == null)
            {
                Tizen.Log.Info("TV.NUI", "Background image is null");
                return;
            }

            // Focus-out animations still playing are stopped so they do not fight the focus-in
            // motion.
            if (focusOutScaleAni != null)
            {
                if (focusOutScaleAni.State == Animation.States.Playing)
                {
                    focusOutScaleAni.Stop();
                }
            }
            if (focusOutOpaAni != null)
            {
                if (focusOutOpaAni.State == Animation.States.Playing)
                {
                    focusOutOpaAni.Stop();
                }
            }
            // Scale motion
            if (focusInScaleAttr != null)
            {
                if (focusInScaleAni == null)
                {
                    // Built on first use from the attributes current then, and reused afterwards.
                    focusInScaleAni = new Animation(focusInScaleAttr.Duration);
                    focusInScaleAni.DefaultAlphaFunction = new AlphaFunction(focusInScaleAttr.BezierPoint1, focusInScaleAttr.BezierPoint2);
                    // Scales the whole control toward scaleFactor.
                    focusInScaleAni.AnimateTo(this, "Scale", scaleFactor);
                }
                focusInScaleAni.Play();
            }

            // Opacity motion
            if (focusInOpaAttr != null)
            {
                if (focusInOpaAni == null)
                {
                    focusInOpaAni = new Animation(focusInOpaAttr.Duration);
                    focusInOpaAni.DefaultAlphaFunction = new AlphaFunction(focusInOpaAttr.BezierPoint1, focusInOpaAttr.BezierPoint2);
                    // Fades the background to full opacity; OnFocusGained sets it to 0 first so it
                    // fades in.
                    focusInOpaAni.AnimateTo(bgImg, "Opacity", 1f);
                }
                focusInOpaAni.Play();
            }
        }

        private void PlayFocusOutMotion()
        {
            Tizen.Log.Info("TV.NUI", "Enter");
            if (bgImg == null)
            {
                return;
            }

            // Only the focus-in scale is stopped here; a running focus-in opacity animation is
            // not.
            if (focusInScaleAni != null)
            {
                if (focusInScaleAni.State == Animation.States.Playing)
                {
                    focusInScaleAni.Stop();
                }
            }
            if (focusOutScaleAttr != null)
            {
                if (focusOutScaleAni == null)
                {
                    focusOutScaleAni = new Animation(focusOutScaleAttr.Duration);
                    focusOutScaleAni.DefaultAlphaFunction = new AlphaFunction(focusOutScaleAttr.BezierPoint1, focusOutScaleAttr.BezierPoint2);
                    // Returns the control to its unscaled size.
                    focusOutScaleAni.AnimateTo(this, "Scale", new Size(1, 1, 1), null);
                }
                focusOutScaleAni.Play();
            }
            if (focusOutOpaAttr != null)
            {
                if (focusOutOpaAni == null)
                {
                    focusOutOpaAni = new Animation(focusOutOpaAttr.Duration);
                    focusOutOpaAni.DefaultAlphaFunction = new AlphaFunction(focusOutOpaAttr.BezierPoint1, focusOutOpaAttr.BezierPoint2);
                    focusOutOpaAni.AnimateTo(bgImg, "Opacity", 0f);
                    // The handler is attached once, at creation, and applies the deferred
                    // background when the fade ends.
                    focusOutOpaAni.Finished += OnFocusOutFinished;
                }
                focusOutOpaAni.Play();
            }
        }

        private void OnFocusOutFinished(object sender, EventArgs e)
        {
            // Applies the background image and geometry for the state reached on focus loss, which
            // UpdateState skipped while the fade ran.
            UpdateBGImg(currentState);
            UpdateBgPosSize();
        }
        /// <summary>
        /// Event handling function for focusGained event. When a CheckButton gains a key input focus, this event calls to update component's display and background on positions.
        /// </summary>
        private void OnFocusGained(object sender, EventArgs e)
        {
            Tizen.Log.Info("TV.NUI", "Enter");
            // The baseline is set to the current flag so UpdateCheck sees no check change and the
            // event reports StateChanged.
            oldCheckState = CheckState;
            isFocused = true;

            States toState;
            if (!isEnable)
            {
                toState = States.DisabledFocused;
            }
            else
            {
                toState = States.Focused;
            }
            UpdateState(toState);

            if (bgImg != null)
            {
                // Opacity is reset to 0 so PlayFocusInMotion fades the background in from
                // transparent.
                bgImg.Opacity = 0;
                PlayFocusInMotion();
            }
        }
        /// <summary>
        /// Event handling function for focusLost event. When a CheckButton loses a key input focus, this event calls to update component's display and background on positions.
        /// </summary>
        private void OnFocusLost(object sender, EventArgs e)
        {
            Tizen.Log.Info("TV.NUI", "Enter");
            oldCheckState = CheckState;
            isFocused = false;
            States toState;
            if (!isEnable)
            {
                toState = States.Disabled;
            }
            else
            {
                toState = States.Normal;
            }
            
            // With a background and a fade-out configured, the background update is deferred until
            // the fade ends; otherwise everything updates at once.
            if ((bgImg != null) && (focusOutOpaAttr != null))
            {
                UpdateState(toState, false, false);
            }
            else
            {
                UpdateState(toState);
            }
            if (bgImg != null)
            {
                PlayFocusOutMotion();
            }
        }

        /// <summary>
        /// Event handling function for keyevent event. When a CheckButton recieve a key event, this event calls to update component's display.
        /// </summary>
        private bool OnKeyEvent(object o, View.KeyEventArgs e)
        {
            // Handle key input            
            if (e.Key.State != Key.StateType.Down)
            {
                // Only key-down events are handled; key-up returns at once.
                return false;
            }

            // Only Return triggers selection, and only while enabled.
            if (e.Key.KeyPressedName == "Return")
            {
                Tizen.Log.Info("TV.NUI", "Return key pressed");
                if(isEnable)
                {
                    OnSelected();
                }
            }
            // Returns false in every case, reporting the key as not consumed.
            return false;
        }

        /// <summary>
        /// Initialize attributes and set default variables.
        /// </summary>
        private void InitialAttributes(Attributes attr)
        {
            if (attr == null)
            {
                // A null set is logged, and all fields keep their current values.
                Tizen.Log.Error("TV.NUI", "attr is null");
            }

            else
            {
                if (attr.BoxSize != null)
                {
                    boxSize = attr.BoxSize;
                }

                if (attr.BackgroundColor != null)
                {
                    bgColor = attr.BackgroundColor;
                }

                if (attr.TextAttributes != null)
                {
                    // Array Clone is shallow, so the per-state entries are shared with the
                    // attribute object while the array itself is a new copy.
                    textAttr = (TextAttributes[])attr.TextAttributes.Clone();
                }

                // Unlike the null-checked fields, the multiline flag and the spacing are always
                // overwritten.
                enableMultiline = attr.EnableMultilineTextState;

                if (attr.CheckImageAttributes != null)
                {
                    checkImgAttr = (ImageAttributes)attr.CheckImageAttributes.Clone();
                }

                if (attr.UnCheckImageAttributes != null)
                {
                    unCheckImgAttr = (ImageAttributes)attr.UnCheckImageAttributes.Clone();
                }

                if (attr.DisabledCheckImageAttributes != null)
                {
                    disabledCheckImgAttr = (ImageAttributes)attr.DisabledCheckImageAttributes.Clone();
                }

                if (attr.DisabledUnCheckImageAttributes != null)
                {
                    disabledUnCheckImgAttr = (ImageAttributes)attr.DisabledUnCheckImageAttributes.Clone();
                }

                if (attr.BackgroundImageAttributes != null)
                {
                    bgImgAttr = (ImageAttributes[])attr.BackgroundImageAttributes.Clone();
                }

                if (attr.BackgroundImageSpritSize != null)
                {
                    // The outer array is copied, but each state's inner four-value array is shared
                    // with the source.
                    bgImgSpritSize = (float[][])attr.BackgroundImageSpritSize.Clone();
                }

                if (attr.CheckInImageArray != null)
                {
                    checkInAniImgsUrl = (string[])attr.CheckInImageArray.Clone();
                }

                if (attr.CheckOutImageArray != null)
                {
                    checkOutAniImgsUrl = (string[])attr.CheckOutImageArray.Clone();
                }    
                
                if (attr.Padding != null)
                {
                    padding = (float[])attr.Padding.Clone();
                }

                if (attr.ScaleFactor != null)
                {
                    scaleFactor = attr.ScaleFactor;
                }

                if (attr.FocusInScaleAnimationAttributes != null)
                {
                    // A fresh object is made so later edits to the source do not change this
                    // control's timing.
                    focusInScaleAttr = new AnimationAttributes();
                    CloneAniAttr(attr.FocusInScaleAnimationAttributes, focusInScaleAttr);
                }

                if (attr.FocusInOpacityAnimationAttributes != null)
                {
                    focusInOpaAttr = new AnimationAttributes();
                    CloneAniAttr(attr.FocusInOpacityAnimationAttributes, focusInOpaAttr);
                }

                if (attr.FocusOutScaleAnimationAttributes != null)
                {
                    focusOutScaleAttr = new AnimationAttributes();
                    CloneAniAttr(attr.FocusOutScaleAnimationAttributes, focusOutScaleAttr);
                }

                if (attr.FocusOutOpacityAnimationAttributes != null)
                {
                    focusOutOpaAttr = new AnimationAttributes();
                    CloneAniAttr(attr.FocusOutOpacityAnimationAttributes, focusOutOpaAttr);
                }

                if (attr.ClickAnimationAttributes != null)
                {
                    clickAniAttr = new AnimationAttributes();
                    CloneAniAttr(attr.ClickAnimationAttributes, clickAniAttr);
                    // Durations are taken only together with click attributes; otherwise they keep
                    // earlier values.
                    clickDur1 = attr.ClickScaleDownDuration;
                    clickDur2 = attr.ClickScaleUpDuration;
                }

                spacing = attr.Spacing;
            }
        }

        private void Initialize()
        {
            // Set button anchor point
            AnchorPoint = AnchorPoint.Center;
            // The background view exists only with per-state background images, and only then is
            // the control made focusable.
            if (bgImgAttr != null)
            {
                bgImg = new ImageView();
                Add(bgImg);
                Focusable = true;
            }
            selectionImg = new ImageView();
            Add(selectionImg);
            // Starts with the unchecked image, matching the initial unchecked flag.
            UpdateSelectionImg(unCheckImgAttr);
            selectionImg.RaiseToTop();
            frameImg = new ImageView();
            Add(frameImg);
            if (bgColor != null)
            {
                BackgroundColor = bgColor;
            }
            // The label exists only when text attributes are set; Text and the layout code check
            // for a missing label.
            if (textAttr != null)
            {
                selectionText = new TextLabel();
                Add(selectionText);
            }
            // Focus and key handlers are attached after all child views exist, so the handlers can
            // rely on them.
            frameAni = new FrameAnimation();
            FocusGained += OnFocusGained;
            FocusLost += OnFocusLost;
            KeyEvent += OnKeyEvent;
            // The first full refresh, in the Normal state, before the box size is applied.
            UpdateState(States.Normal, false, true);
            if(boxSize != null)
            {
                // Goes through the Size setter, which reruns UpdateState only when the size
                // differs.
                Size = boxSize;
            }
        }
        /////////////////////////////////////////////////////////////////////////////////////////////

        ////////////////////////////////////Internal Variable/////////////////////////////////////////
        // Common variable
        protected SelectionGroup itemGroup = null;
        /// <summary>
        /// Recreated for each raised event.
        /// </summary>
        private StateChangeEventArgs eventArgs;
        private int id;
        private Size boxSize;
        private Color bgColor;
        /// <summary>
        /// Length 4, one slot per real state; holds null entries until attributes supply an array.
        /// </summary>
        private TextAttributes[] textAttr = new TextAttributes[(int)States.All];
        /// <summary>
        /// Defaults to empty attributes, so UpdateSelectionImg still runs but changes nothing until
        /// images are configured.
        /// </summary>
        private ImageAttributes checkImgAttr = new ImageAttributes();
        private ImageAttributes unCheckImgAttr = new ImageAttributes();
        private ImageAttributes disabledCheckImgAttr = new ImageAttributes();
        private ImageAttributes disabledUnCheckImgAttr = new ImageAttributes();
        /// <summary>
        /// Null means no background view is created.
        /// </summary>
        private ImageAttributes[] bgImgAttr = null;
        private float[][] bgImgSpritSize = null;
        /// <summary>
        /// Null selects static image swapping instead of frame sequences.
        /// </summary>
        private string[] checkInAniImgsUrl = null;
        private string[] checkOutAniImgsUrl = null;
        // Additional padding
        private float[] padding = new float[4];
        // Additional user defined spacing between image and text
        private float spacing = 0;
        // Enable multiline text
        private bool enableMultiline = false;
        
        // UI Components
        private ImageView bgImg = null;
        /// <summary>
        /// Null when no text attributes were supplied.
        /// </summary>
        private TextLabel selectionText = null;
        private ImageView selectionImg = null;
        /// <summary>
        /// View the frame sequences play on; hidden whenever a static check image is applied.
        /// </summary>
        private ImageView frameImg = null;

        // States
        private States currentState = States.Normal;
        /// <summary>
        /// Set only by the focus handlers; decides between Focused and Normal variants in
        /// StateEnable.
        /// </summary>
        private bool isFocused = false;
        private bool isChecked = false;
        /// <summary>
        /// Baselines compared by UpdateCheck and UpdateState and reset after each processed
        /// transition.
        /// </summary>
        private bool oldCheckState = false;
        private bool isEnable = true;
        private bool oldStateEnable = true;

        // Events
        private EventHandler<StateChangeEventArgs> stateChangeHandlers = null;

        // Animations
        private FrameAnimation frameAni = null;
        /// <summary>
        /// Each animation is built lazily on first use and then reused.
        /// </summary>
        private Animation focusInScaleAni = null;
        private Animation focusOutScaleAni = null;
        private Animation focusInOpaAni = null;
        private Animation focusOutOpaAni = null;
        private Animation clickAni = null;
        private AnimationAttributes focusInScaleAttr = null;
        private AnimationAttributes focusInOpaAttr = null;
        private AnimationAttributes focusOutScaleAttr = null;
        private AnimationAttributes focusOutOpaAttr = null;
        private AnimationAttributes clickAniAttr = null;
        /// <summary>
        /// Millisecond lengths of the click motion's first and second segments.
        /// </summary>
        private int clickDur1;
        private int clickDur2;
        /// <summary>
        /// Null until attributes supply it; the focus-in and click motions scale toward it.
        /// </summary>
        private Size scaleFactor = null;
        //////////////////////////////////////////////////////////////////////////////////////////
    }
}
