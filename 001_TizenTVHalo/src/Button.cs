/*
 * Implements a focusable button made of a nine-patch background and a flow-laid content container
 * that holds an optional icon and optional text. Its look is driven by a per-state array of
 * StateData indexed by the State value. SetAttribute or SetStateData fills that array, and
 * UpdateState applies the entry for the target state, then looks up the (previous, target) pair in
 * a transition table to play a scale or opacity animation. Focus events, the Enable setter and the
 * enlarge-text and high-contrast switches all go through UpdateState. A Return key press plays the
 * selected motion and raises ClickEvent without changing the stored state.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    public class Button : FixedLayout
    {
        /// <summary>
        /// Visual settings for one state. The State field picks the slot of the button's per-state
        /// array that SetStateData fills with this entry.
        /// </summary>
        public class StateData
        {
            public State State;
            /// <summary>
            /// FontColor takes effect only together with a non-null ButtonFont. If either is null,
            /// UpdateState leaves the text color, font, size and TextAttribute as the previous
            /// state left them.
            /// </summary>
            public Color FontColor;
            /// <summary>
            /// Null here means the background color is not touched when this state is applied.
            /// </summary>
            public Color BackgroundColor = null;
            public NinePatchContent.Attributes BackgroundImageAttribute = null;
            public string ButtonFont = null;
            /// <summary>
            /// Written together with ButtonFont whenever the text branch of UpdateState runs, so a
            /// zero here is passed on as the font size.
            /// </summary>
            public int ButtonFontSize = 0;
            /// <summary>
            /// Only a width above zero changes the border. Zero keeps the width set by the previous
            /// state.
            /// </summary>
            public int BorderWidth = 0;
            public Color BorderColor = null;
            /// <summary>
            /// Applied to the content container, not the button itself, and only when
            /// BackgroundColor is also set.
            /// </summary>
            public int Opacity = 255;

            public TextContent.Attributes TextAttribute = null;
        }

        /// <summary>
        /// The numeric values double as indexes into arrays sized by the number of names here. Any
        /// new member must keep the values contiguous from zero so every value fits in those
        /// arrays.
        /// </summary>
        public enum State
        {
            Normal = 0,
            Focused = 1,
            Selected = 2,
            Disabled = 3,
            Disabled_focused = 4,
            TypeNone = 5,
        }

        /// <summary>
        /// Attributes of Button. You can reset button's appearance by modify these Attributes.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public class Attributes : View.Attributes
        {
            public State InitialState = State.Normal;
            /// <summary>
            /// This represents distance between icon and text. Non pixel value according to resolution.
            /// </summary>
            /// <remarks>If this value not set, there is no gap between icon and text, Or one of icon or text is empty, this value is ignored.</remarks>
            /// <since_tizen> 3 </since_tizen>
            public int IconTextGap = 0;
            /// <summary>
            /// Becomes the content container's margin. Its v[2] and v[3] entries are also
            /// subtracted from the width left for the text in CheckTextContentWidth.
            /// </summary>
            public Margin ButtonPadding = null;

            /// <summary>
            /// This attribute is for IconButton's icon. Must be set IconButton can work normally.
            /// </summary>
            /// <remarks>If this value is not set, icon button have only text area.</remarks>
            /// <since_tizen> 3 </since_tizen>
            public ImageContent.Attributes IconAttribute = null;

            /// <summary>
            /// This attribute is for IconButton's text area. Must be set IconButton can work normally.
            /// </summary>
            /// <remarks>If this value is not set, icon button have only icon area</remarks>
            /// <since_tizen> 3 </since_tizen>
            public TextContent.Attributes TextAttribute = null;

            /// <summary>
            /// This Attribute is for button icon gravity type.
            /// </summary>
            /// <remarks>If this value is not set, it is "IconGravityLeft"</remarks>
            /// <since_tizen> 3 </since_tizen>
            public Direction IconPosition = Direction.Left;

            /// <summary>
            /// When set, SetAttribute creates a tooltip that starts hidden, is shown on focus in
            /// and is hidden on focus out.
            /// </summary>
            public ToolTip.Attributes ToolTipAttribute = null;
            /// <summary>
            /// Passed to the tooltip as its gap to the button. UpdateAttrs applies a new gap only
            /// when it is above zero.
            /// </summary>
            public int ToolTipGapToButton = 10;

            /// <summary>
            /// One slot per State value, left null for states the style does not define.
            /// SetAttribute copies only the non-null entries into the button.
            /// </summary>
            public StateData[] StateDataList = new StateData[Enum.GetNames(typeof(State)).Length];
            /// <summary>
            /// When false, RenderContent skips the flow-layout setup and SetAttribute skips
            /// centering the container.
            /// </summary>
            public bool StateAutoLayout = true;
        }

        /// <summary>
        /// Created only when the attributes carry ToolTipAttribute, so every use checks for null.
        /// </summary>
        protected ToolTip toolTip = null;
        /// <summary>
        /// Offset passed to the tooltip when it is realigned after the button's Parent changes.
        /// </summary>
        protected int toolTipGap = 0;

        /// <summary>
        /// Starts at Normal, the enum default. It changes only inside UpdateState, and only when
        /// data exists for the target state.
        /// </summary>
        private State currentState;
        /// <summary>
        /// Multicast delegate behind ClickEvent, invoked from onKey on a Return key-down.
        /// </summary>
        private EventHandler<KeyEventArgs> clickCallbacks;

        // motion effect
        private Animation focusInAni;
        private Animation focusOutAni;
        private AnimationLinker aniLinker;
        /// <summary>
        /// Two-step chains built once by playClickMotion. Index 0 runs first, and index 1 starts
        /// after it stops.
        /// </summary>
        private Animation[] selectedOpacityAni;
        private Animation[] selectedScaleAni;
        private Animation dimInAni;
        private Animation dimOutAni;

        private string style;
        private bool isEnable = true;
        /// <summary>
        /// Maps a (from, to) state pair to the motion played for it. Pairs missing from the table,
        /// including every transition out of Selected, play nothing.
        /// </summary>
        private Dictionary<KeyValuePair<State, State>, Action> stateActionTable;
        private ContentFlowLayout contentContainer = null;
        private ImageContent btnIcon = null;
        private TextContent btnText = null;
        /// <summary>
        /// Last attributes given to SetAttribute. CheckTextContentWidth reads icon position, gap
        /// and padding from here. It is non-null whenever btnText exists, because text content is
        /// created only during SetAttribute after this is assigned.
        /// </summary>
        private Attributes btnAttr = null;
        /// <summary>
        /// Indexed by (int)State. A null slot makes UpdateState ignore requests for that state.
        /// </summary>
        private StateData[] stateDataList = null;
        private ContentView bgView = null;
        /// <summary>
        /// Receives the per-state nine-patch URI, split info and position in UpdateState. It is
        /// sized by CheckBackgroundSize.
        /// </summary>
        private NinePatchContent bgImage = null;
        /// <summary>
        /// When true, gaining focus speaks TTSText.
        /// </summary>
        private bool autoTTS = true;
        /// <summary>
        /// These two flags mirror the global enlarge and high-contrast settings and pick the style
        /// variant. When either is on, isNeedTextScroll returns false and the text does not scroll.
        /// </summary>
        private bool enableEnlargeText = false;
        private bool enableHighContrast = false;
        /// <summary>
        /// Overrides the spoken text when non-null.
        /// </summary>
        private string ttsText = null;

        /// <summary>
        /// Builds only the empty structure. No icon, text or state data exist until SetAttribute is
        /// called, so UpdateState does nothing before then.
        /// </summary>
        public Button()
        {
            HaloLogger.Log("[------ enter into default button constructor ------]");
            Initiate();
        }

        public Button(string style)
        {
            HaloLogger.Log("[------ enter into button constructor with style parameter ------]");
            Initiate();
            this.style = style;
            // The accessibility flags are read before the style lookup so the returned attributes
            // match the current settings. The same style name is reused later by SetEnlargeText
            // and SetHighContrast.
            enableEnlargeText = Enlarge.Instance.StateEnlargeEnabled;
            enableHighContrast = HighContrast.Instance.StateHighContrastEnabled;
            // The as-cast yields null for a missing style or a different attribute type, which
            // leaves the button unstyled.
            Attributes attr = Style.Instance.GetAttribute(style, enableEnlargeText, enableHighContrast) as Attributes;
            if (attr != null)
            {
                SetAttribute(attr);
            }
        }

        public Button(Attributes attr)
        {
            HaloLogger.Log("[------ enter into button constructor with attribute parameter ------]");
            Initiate();
            // A null attr leaves the button as bare as the default constructor does.
            if (attr != null)
            {
                SetAttribute(attr);
            }
        }

        /// <summary>
        /// Ignored when no text content exists. Otherwise the width cap is reapplied so longer text
        /// does not overrun the room beside the icon.
        /// </summary>
        public string ButtonText
        {
            set
            {
                if (btnText != null)
                {
                    btnText.Text = value;
                    CheckTextContentWidth();
                }
            }
            get
            {
                return btnText?.Text;
            }
        }

        /// <summary>
        /// A new font can change the measured text width, so the width cap is reapplied.
        /// </summary>
        public string ButtonTextFont
        {
            set
            {
                if (btnText != null)
                {
                    btnText.Layout.Font = value;
                    CheckTextContentWidth();
                }
            }
        }

        /// <summary>
        /// Size changes the measured width just as the font does, so the cap is rechecked.
        /// </summary>
        public int ButtonTextFontSize
        {
            set
            {
                if (btnText != null)
                {
                    btnText.Layout.FontSize = value;
                    CheckTextContentWidth();
                }
            }
        }

        public State CurrentState
        {
            get { return currentState; }
        }

        /// <summary>
        /// Color does not change the width, so there is no width recheck here.
        /// </summary>
        public Color ButtonTextColor
        {
            set
            {
                if (btnText != null)
                {
                    btnText.TextColor = value;
                }
            }
        }

        /// <summary>
        /// Ignored when the attributes had no IconAttribute, because the icon is then never
        /// created.
        /// </summary>
        public string IconPath
        {
            set
            {
                if (btnIcon != null)
                {
                    btnIcon.URI = value;
                }
            }
        }

        /// <summary>
        /// The flag changes even when the chosen state has no StateData; the visuals then stay as
        /// they were. For example, disabling a focused button requests Disabled_focused, which
        /// plays the dim-in motion through the Focused to Disabled_focused entry.
        /// </summary>
        public bool Enable
        {
            get { return isEnable; }
            set
            {
                if (value)
                {
                    isEnable = true;

                    // change to focused status
                    if (IsFocused == true)
                    {
                        UpdateState(State.Focused);
                    }
                    else
                    {
                        UpdateState(State.Normal);
                    }
                }
                else
                {
                    isEnable = false;

                    // change to disable status
                    if (IsFocused == true)
                    {
                        UpdateState(State.Disabled_focused);
                    }
                    else
                    {
                        UpdateState(State.Disabled);
                    }
                }
            }
        }

        public string TTSText
        {
            get
            {
                // Falls back to the button text with ", button" appended. If the text is also
                // null, concatenation yields just ", button".
                return (ttsText == null) ? (ButtonText + ", button") : ttsText;
            }
            set
            {
                ttsText = value;
            }
        }

        /// <summary>
        /// After disposal, attempts to add or remove handlers are ignored.
        /// </summary>
        public event EventHandler<KeyEventArgs> ClickEvent
        {
            add
            {
                if (IsDisposed)
                {
                    return;
                }

                clickCallbacks += value;
            }

            remove
            {
                if (IsDisposed)
                {
                    return;
                }

                clickCallbacks -= value;
            }
        }

        public bool AutoTTS
        {
            get { return autoTTS; }
            set { autoTTS = value; }
        }

        /// <summary>
        /// Returns the live array, not a copy, so changes made through it affect the next
        /// UpdateState.
        /// </summary>
        internal StateData[] StateDataList
        {
            get { return stateDataList; }
        }

        internal TextContent ButtonTextActor
        {
            get { return btnText; }
        }

        internal ImageContent ButtonIconActor
        {
            get { return btnIcon; }
        }

        internal ContentView ContentContainer
        {
            get { return contentContainer; }
        }

        /// <summary>
        /// Order matters here. Size is set before RenderContent so the text width checks use the
        /// new width, and state data is stored before the final UpdateState. A repeat call builds
        /// fresh icon and text content in place of the old, but state slots missing from the new
        /// attributes keep their earlier entries.
        /// </summary>
        public void SetAttribute(Attributes attr)
        {
            HaloLogger.Log("[------ enter into button SetAttribute ------]");
            btnAttr = attr;

            if (attr.Position != null)
            {
                Position = attr.Position;
            }
            if (attr.Size != null)
            {
                Size = attr.Size;
            }
            if (attr.Color != null)
            {
                Color = attr.Color;
            }

            foreach (StateData data in attr.StateDataList)
            {
                if (data != null)
                {
                    SetStateData(data);
                }
            }

            RenderContent(attr);

            if (attr.StateAutoLayout)
            {
                SetLayout(attr);
            }

            CreateToolTip(attr);

            StateFocusEnable = true;
            StateBorderEnable = true;
            // Applies the visuals of the stored state. Here the previous and target states are
            // equal, and no table entry pairs a state with itself, so no motion plays.
            UpdateState(currentState);
        }

        /// <summary>
        /// Updates existing parts in place rather than rebuilding them. Parts that were never
        /// created are not added, and btnAttr is not replaced, so width checks keep using the
        /// earlier icon position, gap and padding.
        /// </summary>
        public void UpdateAttrs(Attributes attr)
        {
            HaloLogger.Log("[------ enter into button UpdateAttrs ------]");
            base.UpdateAttrs(attr);

            // icon
            if (attr.IconAttribute != null)
            {
                if (btnIcon != null)
                {
                    btnIcon.UpdateAttrs(attr.IconAttribute);
                }
            }

            // text
            if (attr.TextAttribute != null)
            {
                if (btnText != null)
                {
                    btnText.UpdateAttrs(attr.TextAttribute);
                }
            }

            // tooltip
            if (attr.ToolTipGapToButton > 0)
            {
                if (toolTip != null)
                {
                    toolTip.GapToTarget = attr.ToolTipGapToButton;
                    // Realigns with an offset of 0, not toolTipGap.
                    toolTip.AlignToView(this, 0);
                }
            }
        }

        public void SetStateData(StateData stateData)
        {
            HaloLogger.Log("[------ enter into button SetStateData ------]");
            // Out-of-range casts fail Enum.IsDefined and are dropped, so the index stays within
            // the array. A later entry for the same State replaces the earlier one.
            if (Enum.IsDefined(typeof(State), stateData.State))
            {
                stateDataList[(int)stateData.State] = stateData;
            }
        }

        public void SetToolTipText(string text, int lineIndex)
        {
            HaloLogger.Log("[------ enter into button SetToolTipText ------]");
            if (toolTip != null)
            {
                toolTip.SetTipText(text, lineIndex);
            }
        }

        /// <summary>
            /// This function sets state's button background color. When button's state changed to target state with this function, it has background color you set.
            /// </summary>
            /// <param name="state"> Target button state. </param>
            /// <param name="color"> You want to set this button's state state. </param>
            /// <since_tizen> 3 </since_tizen>
        public void SetStateBackgroundColor(State state, Color color)
        {
            // Only stores the color; nothing is redrawn until UpdateState runs for that state. A
            // new entry made here keeps the StateData defaults of Opacity 255 and no font or
            // border, so that state changes only the background color and the container opacity.
            HaloLogger.Log("[------ enter into button SetStateBackgroundColor ------]");
            if (stateDataList[(int)state] != null)
            {
                stateDataList[(int)state].BackgroundColor = color;
            }
            else
            {
                StateData data = new StateData();
                data.BackgroundColor = color;
                stateDataList[(int)state] = data;
            }
        }

        /// <summary>
            /// This function changes button's state. This function makes button state role.
            /// </summary>
            /// <param name="targetState"> Target button state. </param>
            /// <since_tizen> 3 </since_tizen>
        public void UpdateState(State targetState)
        {
            HaloLogger.Log("[------ enter into button UpdateState ------]");

            // A target without StateData is ignored entirely: currentState, the visuals and the
            // motion all stay as they were.
            if (stateDataList[(int)targetState] != null)
            {
                HaloLogger.Log("[------ UpdateState parameter is valid ------]");
                StateData targetStateData = stateDataList[(int)targetState];
                // The previous state is captured before the switch so that playMotion can find the
                // transition.
                State prevState = currentState;
                currentState = targetState;

                if (targetStateData.BackgroundColor != null)
                {
                    Color = targetStateData.BackgroundColor;
                    // The container opacity is tied to BackgroundColor. A state with an image but
                    // no color leaves the opacity untouched.
                    contentContainer.Opacity = targetStateData.Opacity;
                }

                if (targetStateData.BackgroundImageAttribute != null)
                {
                    HaloLogger.Log("[------ UpdateState BG image is valid ------]");
                    bgImage.URI = targetStateData.BackgroundImageAttribute.Uri;
                    bgImage.SplitInfo = targetStateData.BackgroundImageAttribute.SplitSize;
                    bgImage.Position2D = targetStateData.BackgroundImageAttribute.Position;
                    // Sizes the nine-patch after its URI, split info and position are set.
                    // CheckBackgroundSize holds the padding math.
                    CheckBackgroundSize(targetState);
                }

                // All three conditions must hold, so a state with a color but no font leaves the
                // text styling as it was.
                if ((btnText != null) && (targetStateData.FontColor != null) && (targetStateData.ButtonFont != null))
                {
                    ButtonTextColor = targetStateData.FontColor;
                    ButtonTextFont = targetStateData.ButtonFont;
                    ButtonTextFontSize = targetStateData.ButtonFontSize;
                    if (targetStateData.TextAttribute != null)
                    {
                        // Applied last among the text settings, then the width cap is rechecked
                        // because the attributes may change the text's size.
                        btnText.UpdateAttrs(targetStateData.TextAttribute);
                        CheckTextContentWidth();
                    }
                }

                if (stateDataList[(int)targetState].BorderColor != null)
                {
                    BorderColor = targetStateData.BorderColor;
                }

                if (stateDataList[(int)targetState].BorderWidth > 0)
                {
                    BorderWidth = targetStateData.BorderWidth;
                    // The clip area grows by the border on every side so the border is not cut
                    // off. For example, with W 200, H 100 and border 3, the clip area is (-3, -3,
                    // 206, 106).
                    ClipArea = new ClipArea(-BorderWidth, -BorderWidth, W + BorderWidth * 2, H + BorderWidth * 2);
                }

                // Motion runs after all visual changes and is keyed on the pair, so one target can
                // animate differently by origin. Disabled_focused is reached by a focus-in scale
                // from Disabled but by a dim from Focused.
                playMotion(prevState, targetState);
            }
        }

        public void SetEnlargeText(bool enable)
        {
            // No-op when the flag is unchanged.
            if (enableEnlargeText == enable)
            {
                return;
            }
            enableEnlargeText = enable;
            // Refetches the style under the constructor's style name with the new flag. A null
            // result leaves the state data as is, but the flag stays changed.
            Attributes attr = Style.Instance.GetAttribute(style, enableEnlargeText, enableHighContrast) as Attributes;
            if (null != attr)
            {
                // Overwrites only the slots the new style defines, then reapplies the current
                // state so the change shows at once.
                updateStateData(attr);
                UpdateState(currentState);
            }
            
            // Once the flag is on, isNeedTextScroll is false, so any running scroll is stopped.
            if ((btnText != null) && !isNeedTextScroll())
            {
                btnText.StopScroll();
            }
        }

        /// <summary>
        /// Same flow as SetEnlargeText, for the high-contrast flag. The enlarge flag in effect is
        /// passed along so the style matches both settings.
        /// </summary>
        public void SetHighContrast(bool enable)
        {
            if (enableHighContrast == enable)
            {
                return;
            }
            enableHighContrast = enable;
            Attributes attr = Style.Instance.GetAttribute(style, enableEnlargeText, enableHighContrast) as Attributes;
            if (null != attr)
            {
                updateStateData(attr);
                UpdateState(currentState);
            }
            if ((btnText != null) && !isNeedTextScroll())
            {
                btnText.StopScroll();
            }
        }

        private void playMotion(State srcState, State targetState)
        {
            HaloLogger.Log($"[play motion : {srcState} -> {targetState}]");

            KeyValuePair<State, State> statePair = new KeyValuePair<State, State>(srcState, targetState);
            // Pairs with no entry, such as Normal to Selected, are skipped without error.
            if (stateActionTable.ContainsKey(statePair))
            {
                stateActionTable[statePair]();
            }
        }

        /// <summary>
        /// Cancels a running focus-out so the two scale animations do not compete. The animation is
        /// built once, and its duration is set before each play: scale rises to 1.08 over 1100 with
        /// the elastic curve.
        /// </summary>
        private void playFocusInMotion()
        {
            // pause focusOutAni
            if ((focusOutAni != null) && (focusOutAni.IsPlaying == true))
            {
                focusOutAni.Stop(Animation.EndAction.Cancel);
            }
            if (focusInAni == null)
            {
                focusInAni = new Animation(0);
                focusInAni.AnimateTo(this, "Scale", new Scale(1.08, 1.08, 1));
                focusInAni.SetDefaultAlphaFunction(MotionCurve.GetAlphaFucntion(MotionCurve.BezierCurve.Elastic));
            }
            focusInAni.Duration = 1100;
            focusInAni.Play();
        }

        /// <summary>
        /// Mirror of playFocusInMotion. It cancels any focus-in, then scales back to 1 over 850
        /// with the Out curve.
        /// </summary>
        private void playFocusOutMotion()
        {
            // pause focusInAni
            if ((focusInAni != null) && (focusInAni.IsPlaying == true))
            {
                focusInAni.Stop(Animation.EndAction.Cancel);
            }
            if (focusOutAni == null)
            {
                focusOutAni = new Animation(0);
                focusOutAni.AnimateTo(this, "Scale", new Scale(1, 1, 1));
                focusOutAni.SetDefaultAlphaFunction(MotionCurve.GetAlphaFucntion(MotionCurve.BezierCurve.Out));
            }
            focusOutAni.Duration = 850;
            focusOutAni.Play();
        }

        /// <summary>
        /// Cancels a running focus-in, then builds both chains on first use. Opacity dips to 204 in
        /// 167 and returns to 255 in 250, while scale drops to 1 in 167 and returns to 1.08 in 250,
        /// so one press takes 417 and ends at the focused scale.
        /// </summary>
        private void playClickMotion()
        {
            // pause focusInAni
            if ((focusInAni != null) && (focusInAni.IsPlaying == true))
            {
                focusInAni.Stop(Animation.EndAction.Cancel);
            }
            if (aniLinker == null)
            {
                selectedOpacityAni = new Animation[2];
                selectedScaleAni = new Animation[2];
                int[] durations = new int[2] { 167, 250 };

                for (int i = 0; i < 2; i++)
                {
                    selectedOpacityAni[i] = new Animation(durations[i]);
                    selectedOpacityAni[i].SetDefaultAlphaFunction(MotionCurve.GetAlphaFucntion(MotionCurve.BezierCurve.Basic));
                    selectedScaleAni[i] = new Animation(durations[i]);
                    selectedScaleAni[i].SetDefaultAlphaFunction(MotionCurve.GetAlphaFucntion(MotionCurve.BezierCurve.Basic));
                }

                selectedOpacityAni[0].AnimateTo(this, "Opacity", 204);
                selectedOpacityAni[1].AnimateTo(this, "Opacity", 255);
                selectedScaleAni[0].AnimateTo(this, "Scale", new Scale(1, 1, 1));
                selectedScaleAni[1].AnimateTo(this, "Scale", new Scale(1.08, 1.08, 1));

                aniLinker = new AnimationLinker();
                aniLinker.Add(selectedOpacityAni[0]);
                aniLinker.Add(selectedOpacityAni[1], selectedOpacityAni[0], AnimationLinker.DelayType.AfterPreviousStopped);
                aniLinker.Add(selectedScaleAni[0]);
                aniLinker.Add(selectedScaleAni[1], selectedScaleAni[0], AnimationLinker.DelayType.AfterPreviousStopped);
            }
            // Stopping before playing restarts a press that is still running instead of layering
            // two.
            aniLinker.Stop();
            aniLinker.Play();
        }

        /// <summary>
        /// Fades the whole button, not the content container, to opacity 51 over 334 after
        /// cancelling any fade back. playDimOutMotion is its inverse and returns to 255.
        /// </summary>
        private void playDimInMotion()
        {
            // pause dimOutAni
            if ((dimOutAni != null) && (dimOutAni.IsPlaying == true))
            {
                dimOutAni.Stop(Animation.EndAction.Cancel);
            }
            if (dimInAni == null)
            {
                dimInAni = new Animation(0);
                dimInAni.AnimateTo(this, "Opacity", 51);
            }
            dimInAni.Duration = 334;
            dimInAni.Play();
        }

        private void playDimOutMotion()
        {
            // pause dimInAni
            if ((dimInAni != null) && (dimInAni.IsPlaying == true))
            {
                dimInAni.Stop(Animation.EndAction.Cancel);
            }
            if (dimOutAni == null)
            {
                dimOutAni = new Animation(0);
                dimOutAni.AnimateTo(this, "Opacity", 255);
            }
            dimOutAni.Duration = 334;
            dimOutAni.Play();
        }

        /// <summary>
        /// Creates the icon and text inside the content container and adds the container to the
        /// button. With auto layout it also sets wrapping, spacing, padding and the order of icon
        /// and text from IconPosition.
        /// </summary>
        private void RenderContent(Attributes attr)
        {
            HaloLogger.Log("[------ enter into button RenderContent ------]");
            // Without auto layout the icon and text are still created in icon-then-text order, but
            // the container keeps its default flow settings.
            if (attr.StateAutoLayout == false)
            {
                HaloLogger.Log("RenderContent no autolayout");
                CreateIcon(attr);
                CreateText(attr);
                Add(contentContainer);
                return;
            }
            contentContainer.HorizontalWrapContent = true;
            contentContainer.VerticalWrapContent = true;
            contentContainer.ItemFillStyle = FlowLayout.FillStyle.Max;
            // IconTextGap becomes the flow spacing, which matches CheckTextContentWidth
            // subtracting the gap only when icon and text sit side by side.
            contentContainer.Spacing = attr.IconTextGap;

            if (attr.ButtonPadding != null)
            {
                contentContainer.Margin = attr.ButtonPadding;
            }

            FlowLayout.LayoutParams layoutParams = new FlowLayout.LayoutParams();

            // Left and Up add the icon before the text; Right and Down add the text first. Left
            // and Right flow horizontally and center items vertically, while Up and Down flow
            // vertically and center horizontally. A value other than these four creates neither
            // icon nor text.
            switch (attr.IconPosition)
            {
                case Direction.Left:
                case Direction.Up:
                    if (attr.IconPosition.Equals(Direction.Left))
                    {
                        contentContainer.LayoutDirection = AlignmentDirection.Horizontal;
                        layoutParams.VerticalAlignment = LayoutAlignment.Center;
                    }
                    else
                    {
                        contentContainer.LayoutDirection = AlignmentDirection.Vertical;
                        layoutParams.HorizontalAlignment = LayoutAlignment.Center;
                    }
                    CreateIcon(attr);
                    CreateText(attr);
                    break;
                case Direction.Right:
                case Direction.Down:
                    if (attr.IconPosition.Equals(Direction.Right))
                    {
                        contentContainer.LayoutDirection = AlignmentDirection.Horizontal;
                        layoutParams.VerticalAlignment = LayoutAlignment.Center;
                    }
                    else
                    {
                        contentContainer.LayoutDirection = AlignmentDirection.Vertical;
                        layoutParams.HorizontalAlignment = LayoutAlignment.Center;
                    }
                    CreateText(attr);
                    CreateIcon(attr);
                    break;
            }

            // Icon and text get the same parameters so they share the cross-axis alignment.
            contentContainer.SetParams(btnIcon, layoutParams);
            contentContainer.SetParams(btnText, layoutParams);
            Add(contentContainer);
        }

        /// <summary>
        /// Runs first in every constructor. The state array and transition table must exist before
        /// any SetAttribute or UpdateState call. The background view is added here, so it joins the
        /// button before the content container that RenderContent adds later.
        /// </summary>
        private void Initiate()
        {
            HaloLogger.Log("[------ enter into button Initiate ------]");
            contentContainer = new ContentFlowLayout();

            // Sized by the number of State names, six, matching Attributes.StateDataList.
            int state_enum_num = Enum.GetNames(typeof(State)).Length;
            stateDataList = new StateData[state_enum_num];

            // Anchors at the middle, the point the Scale animations grow and shrink around.
            AnchorPoint = new AnchorPoint((float)(0.5), (float)(0.5), 0.0f);

            // Disabled and Disabled_focused reuse the focus motions between themselves, and moving
            // between Normal or Focused and their disabled counterparts uses the dim motions. Only
            // Focused and Disabled_focused lead to the click motion.
            stateActionTable = new Dictionary<KeyValuePair<State, State>, Action>
            {
                { new KeyValuePair<State, State>(State.Normal, State.Focused), new Action(playFocusInMotion) },
                { new KeyValuePair<State, State>(State.Focused, State.Normal), new Action(playFocusOutMotion) },
                { new KeyValuePair<State, State>(State.Normal, State.Disabled), new Action(playDimInMotion) },
                { new KeyValuePair<State, State>(State.Disabled, State.Normal), new Action(playDimOutMotion) },
                { new KeyValuePair<State, State>(State.Focused, State.Disabled_focused), new Action(playDimInMotion) },
                { new KeyValuePair<State, State>(State.Disabled_focused, State.Focused), new Action(playDimOutMotion) },
                { new KeyValuePair<State, State>(State.Disabled, State.Disabled_focused), new Action(playFocusInMotion) },
                { new KeyValuePair<State, State>(State.Disabled_focused, State.Disabled), new Action(playFocusOutMotion) },
                { new KeyValuePair<State, State>(State.Focused, State.Selected), new Action(playClickMotion) },
                { new KeyValuePair<State, State>(State.Disabled_focused, State.Selected), new Action(playClickMotion) }
            };

            CreateBgImage();

            // Focus drives the state changes, property changes keep text and background sized, and
            // keys trigger clicks.
            FocusEvent += new EventHandler<FocusEventArgs>(FocusEventHandler);
            PropertyChangedEvent += new EventHandler<PropertyChangedEventArgs>(StateChangeHandler);

            KeyEvent += new KeyHandler(onKey);
        }

        /// <summary>
        /// Same copy loop as in SetAttribute, but without rebuilding content, layout or tooltip.
        /// </summary>
        private void updateStateData(Attributes attr)
        {
            foreach (StateData data in attr.StateDataList)
            {
                if (null != data)
                {
                    SetStateData(data);
                }
            }
        }

        /// <summary>
        /// Acts only on key-down of Return and always returns false, leaving the event unhandled.
        /// The click motion plays only from a state paired with Selected in the table, but the
        /// handlers are invoked whatever the enabled flag or state.
        /// </summary>
        private bool onKey(object o, KeyEventArgs e)
        {
            KeyEventType t = e.Type;

            if (t != KeyEventType.Down)
            {
                return false;
            }

            if (e.Value == KeyCode.Return)
            {
                playMotion(currentState, State.Selected);
                if (null != clickCallbacks)
                {
                    clickCallbacks(this, e);
                }
            }

            return false;
        }

        /// <summary>
        /// On Size, the text is laid out again, the width cap is reapplied and the background is
        /// resized. On Parent, the tooltip is realigned to the button. Other properties are
        /// ignored.
        /// </summary>
        private void StateChangeHandler(object sender, PropertyChangedEventArgs e)
        {
            switch (e.Property)
            {
                case "Size":
                    if (btnText != null)
                    {
                        btnText.UpdateTextLayout();
                    }
                    CheckTextContentWidth();
                    CheckBackgroundSize(currentState);
                    break;
                case "Parent":
                    if (toolTip != null)
                    {
                        toolTip.AlignToView(this, toolTipGap);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Without ToolTipAttribute no tooltip is made. Otherwise it starts hidden until the button
        /// gains focus.
        /// </summary>
        private void CreateToolTip(Attributes attr)
        {
            if (attr.ToolTipAttribute != null)
            {
                HaloLogger.Log("[------ enter into button CreateToolTip ------]");
                toolTip = new ToolTip(attr.ToolTipAttribute);
                toolTip.GapToTarget = attr.ToolTipGapToButton;
                toolTip.Hide();
            }
        }

        /// <summary>
        /// The nine-patch is held in its own view so per-state images can be swapped by changing
        /// its URI.
        /// </summary>
        private void CreateBgImage()
        {
            HaloLogger.Log("[------ enter into button CreateBgImage ------]");
            bgView = new ContentView();
            Add(bgView);
            bgImage = new NinePatchContent();
            bgView.AddContent(bgImage);
        }

        /// <summary>
        /// Replaces any previous icon in the container. Without IconAttribute, any existing icon
        /// stays. Center fill keeps the image unscaled within its area.
        /// </summary>
        private void CreateIcon(Attributes attr)
        {
            if (attr.IconAttribute != null)
            {
                HaloLogger.Log("[------ enter into button CreateIcon ------]");
                if (btnIcon != null)
                {
                    contentContainer.RemoveContent(btnIcon);
                }
                btnIcon = new ImageContent(attr.IconAttribute);
                btnIcon.FillMode = ImageContent.FillModes.Center;
                contentContainer.AddContent(btnIcon);
            }
        }

        /// <summary>
        /// Replaces any previous text. The text fits its content, is centered both ways and ends in
        /// an ellipsis when capped, and the width check runs right away.
        /// </summary>
        private void CreateText(Attributes attr)
        {
            if (attr.TextAttribute != null)
            {
                HaloLogger.Log("[------ enter into button CreateText ------]");
                if (btnText != null)
                {
                    contentContainer.RemoveContent(btnText);
                }
                btnText = new TextContent(attr.TextAttribute);
                btnText.HAlignment = HAlignment.Center;
                btnText.VAlignment = VAlignment.Middle;
                btnText.AutoFitHeight = true;
                btnText.AutoFitWidth = true;
                btnText.Ellipsis = true;
                contentContainer.AddContent(btnText);
                CheckTextContentWidth();
            }
        }

        /// <summary>
        /// Grows the nine-patch beyond the button by the attribute size on each side. For example,
        /// a 200 x 100 button with size 10 x 10 gets a 220 x 120 image, and the clip area is set to
        /// its position and size so the outer edge stays visible. Without a size, the image matches
        /// the button. A state with no image does nothing.
        /// </summary>
        private void CheckBackgroundSize(State state)
        {
            StateData imp = stateDataList[(int)state];
            if ((imp?.BackgroundImageAttribute) != null)
            {
                Size size = imp.BackgroundImageAttribute.Size;
                if (size != null)
                {
                    int width = this.Size.W + size.W * 2;
                    int height = this.Size.H + size.H * 2;
                    bgImage.Size = new Size(width, height);
                    this.ClipArea = new ClipArea(bgImage.Position2D.X, bgImage.Position2D.Y, width, height);
                }
                else
                {
                    bgImage.Size = this.Size;
                }
            }
        }

        /// <summary>
        /// Caps the text so it fits the button's width minus whatever sits beside it. For example,
        /// with W 300, icon width 40, gap 10 and padding v[2] and v[3] both 20, the limit is 210,
        /// so 250-wide text is cut to 210. Up and Down stack the icon, so only padding is
        /// subtracted.
        /// </summary>
        private void CheckTextContentWidth()
        {
            int limitTextWidth = W;
            if (btnText != null)
            {
                HaloLogger.Log("[------ enter into button CheckTextContentWidth ------]");
                if ((btnAttr.IconPosition == Direction.Left) || (btnAttr.IconPosition == Direction.Right))
                {
                    if (btnIcon != null)
                    {
                        limitTextWidth = W - btnIcon.W - btnAttr.IconTextGap;
                        if (btnAttr.ButtonPadding != null)
                        {
                            limitTextWidth -= btnAttr.ButtonPadding.v[3] + btnAttr.ButtonPadding.v[2];
                        }
                    }
                    else
                    {
                        if (btnAttr.ButtonPadding != null)
                        {
                            limitTextWidth = W - (btnAttr.ButtonPadding.v[3] + btnAttr.ButtonPadding.v[2]);
                        }
                    }
                }
                else
                {
                    if (btnAttr.ButtonPadding != null)
                    {
                        limitTextWidth = W - (btnAttr.ButtonPadding.v[3] + btnAttr.ButtonPadding.v[2]);
                    }
                }

                // Only shrinks; text narrower than the limit keeps its width.
                if (btnText.W > limitTextWidth)
                {
                    btnText.W = limitTextWidth;
                }
            }
            // Runs even without text so the container is always resized to its current content.
            ResizeItem(contentContainer);
        }

        /// <summary>
        /// Centers the content container within the button on both axes.
        /// </summary>
        private void SetLayout(Attributes attr)
        {
            FixedLayout.LayoutParams layoutParams = new FixedLayout.LayoutParams();
            layoutParams.HorizontalAlignment = LayoutAlignment.Center;
            layoutParams.VerticalAlignment = LayoutAlignment.Center;

            SetParams(contentContainer, layoutParams);
        }

        /// <summary>
        /// The enabled flag picks the focused or disabled variant, so focus and enablement combine
        /// into one of four states.
        /// </summary>
        private void FocusEventHandler(object sender, FocusEventArgs e)
        {
            if (e.FocusType.Equals(FocusType.In))
            {
                HaloLogger.Log("[------ enter into button FocusEventHandler focusIn ------]");
                if (isEnable == true)
                {
                    UpdateState(State.Focused);
                }
                else
                {
                    UpdateState(State.Disabled_focused);
                }

                // Scrolling starts only when neither enlarge nor high contrast is on.
                if ((btnText != null) && isNeedTextScroll())
                {
                    btnText.StartScroll();
                }

                if (toolTip != null)
                {
                    toolTip.Show();
                }

                if (autoTTS)
                {
                    // StopAndGo is passed so speech for this button replaces whatever is playing.
                    TTS.Instance.Play(TTSText, TTS.PlayMode.StopAndGo);
                }
            }
            else
            {
                HaloLogger.Log("[------ enter into button FocusEventHandler focusOut ------]");
                if (isEnable == true)
                {
                    UpdateState(State.Normal);
                }
                else
                {
                    UpdateState(State.Disabled);
                }
                // Scrolling is stopped on every focus out, whatever the accessibility flags.
                if (btnText != null)
                {
                    btnText.StopScroll();
                }

                if (toolTip != null)
                {
                    toolTip.Hide();
                }
            }
        }

        /// <summary>
        /// True only when both enlarge text and high contrast are off.
        /// </summary>
        private bool isNeedTextScroll()
        {
            if (!enableEnlargeText && !enableHighContrast )
            {
                return true;
            }
         
            return false;
        }
    }
}
