/*
 * Implements a button that cycles through a list of icons and tooltip texts each time the Return
 * key is pressed. Two stacked layers, the base button's ContentContainer and an overlay holding
 * nextIcon, swap opacity in one animation so one icon fades into the next. When that animation
 * stops, ToggleFinishEvent is raised and the now-hidden layer is loaded with the following icon.
 * SetAttribute must run first: it creates the icon animator and overlay and wires the key, focus
 * and property handlers. The tooltip's bounce animation is only built once the button gets a
 * parent.
 */
using System;
using Tizen.TV.HaloBinder;
namespace Tizen.TV.Halo
{
    public class ToggleButton : Button
    {

        public class Attributes : Button.Attributes
        {
            public string[] ToggleIcons = null;
            public string[] ToggleTips = null;
            public int? ToggleDuration = null;
            public int? ToolTipAnimationDistance = null;
        }

        private string[] toggleIcons;

        private string[] toggleTips;

        private EventHandler<ToggleFinishEventArgs> animationStoppedHandler;

        /// <summary>
        /// Index of the icon that the next toggle will reveal. It starts at 1 because InitiateState
        /// puts icon 0 on the button and icon 1 on the hidden overlay.
        /// </summary>
        private int currentToggleIndex = 1;

        private ImageContent nextIcon = null;

        private MultiObjectAnimation iconSwitchAnimator = null;

        private MultiObjectAnimation toolTipAnimator = null;

        /// <summary>
        /// Length of the icon cross-fade. It is kept unless ToggleDuration is set, and the tooltip
        /// bounce uses half of it.
        /// </summary>
        private int toggleAnimationDuration = 333;

        private Attributes toggleBtnAttr;

        private ContentView nextStateIconContainer = null;

        private int toolTipAnimationDistance = 0;

        /// <summary>
        /// Property name and the two target values for the tooltip bounce, cached by
        /// SetToolTipAnimation from the tooltip's placement at that time.
        /// </summary>
        private string toolTipAniProperty = default(string);

        private int toolTipAniTo = default(int);

        private int toolTipAniBack = default(int);

        public ToggleButton()
        {
            HaloLogger.Log("[------ enter into ToggleButton default constructor ------]",
                           "HALO#",
                           HaloLogger.LogLevel.LOG_DEBUG);
        }

        public ToggleButton(string style)
        {
            HaloLogger.Log("[------ enter into ToggleButton constructor with style parameter ------]",
                           "HALO#",
                           HaloLogger.LogLevel.LOG_DEBUG);
            // The cast gives null if the style holds a different attribute type, and then no
            // attributes are applied.
            Attributes attributes = Style.Instance.GetAttribute(style,false,false) as Attributes;
            if (attributes != null)
            {
                SetAttribute(attributes);
            }
        }

        public ToggleButton(Attributes attr)
        {
            HaloLogger.Log("[------ enter into ToggleButton constructor with attribute parameter ------]",
                           "HALO#",
                           HaloLogger.LogLevel.LOG_DEBUG);
            if (null != attr)
            {
                SetAttribute(attr);
            }
        }

        /// <summary>
        /// Raised when an icon switch animation stops; toggleIndex is the index of the icon that
        /// was just revealed.
        /// </summary>
        public event EventHandler<ToggleFinishEventArgs> ToggleFinishEvent
        {
            add { animationStoppedHandler += value; }

            remove { animationStoppedHandler -= value; }
        }

        public int ToolTipAnimationDistance
        {
            get { return toolTipAnimationDistance; }
            set
            {
                // Values of zero or less are ignored, so the distance set before stays in use.
                if (value > 0)
                {
                    toolTipAnimationDistance = value;
                    SetToolTipAnimation();
                }
            }
        }

        public string[] ToggleIcons
        {
            get
            {
                return toggleIcons;
            }

            set
            {
                toggleIcons = value;
                InitiateState();
            }
        }

        public string[] ToggleTips
        {
            get
            {
                return toggleTips;
            }

            set
            {
                toggleTips = value;
                toolTip.SetTipText(toggleTips[0], ToolTip.TipCountingMode.First);
                InitiateState();
            }
        }

        public void SetAttribute(Attributes attr)
        {
            HaloLogger.Log("[------ enter into ToggleButton SetAttribute ------]",
                           "HALO#",
                           HaloLogger.LogLevel.LOG_DEBUG);
            // A toggle button must be icon-only: any text attribute, or a missing icon attribute,
            // throws.
            if (attr.TextAttribute != null || attr.IconAttribute == null)
            {
                throw new Exception("button icon attribute can't be null");
            }
            // Only throws when both arrays are given and their lengths differ; either one may be
            // null on its own.
            if ((attr.ToggleTips != null && attr.ToggleIcons != null &&
                attr.ToggleTips.Length != attr.ToggleIcons.Length))
            {
                throw new Exception("toggle tips and icons can't be null");
            }

            toggleBtnAttr = attr;

            // Unlike the ToolTipAnimationDistance property, this sets the field directly, so a
            // missing value resets it to 0.
            toolTipAnimationDistance = (attr.ToolTipAnimationDistance != null)
                ? attr.ToolTipAnimationDistance.Value : 0;
            toggleAnimationDuration = (attr.ToggleDuration != null)
                ? attr.ToggleDuration.Value : toggleAnimationDuration;

            base.SetAttribute(attr);

            if (attr.ToggleIcons != null)
            {
                toggleIcons = attr.ToggleIcons;
            }
            if (attr.ToggleTips != null)
            {
                toggleTips = attr.ToggleTips;
            }

            if (attr.ToolTipGapToButton >= 0)
            {
                toolTipGap = attr.ToolTipGapToButton;
            }

            // Plays once per toggle; its StoppedEvent drives the event and the icon advance in
            // AnimationStoppedHandler.
            iconSwitchAnimator = new MultiObjectAnimation();
            iconSwitchAnimator.Duration = toggleAnimationDuration;
            iconSwitchAnimator.LoopCount = 1;
            iconSwitchAnimator.StoppedEvent += this.AnimationStoppedHandler;

            // The overlay must exist before InitiateState, which returns early while nextIcon is
            // null.
            CreateNextStateIconLayer();

            InitiateState();

            if (toggleTips != null)
            {
                toolTip.SetTipText(toggleTips[0], ToolTip.TipCountingMode.First);
            }

            this.KeyEvent += HandleKeyEvent;
            this.FocusEvent += HandleFocusEvent;

            // The tooltip is aligned and its animation is built only when Parent changes, because
            // its coordinates depend on where the button sits.
            PropertyChangedEvent += this.StateChangeHandler;
        }

        /// <summary>
        /// Only the tooltip distance and duration are refreshed here; icons and tips set earlier
        /// are left unchanged.
        /// </summary>
        public void UpdateAttrs(ToggleButton.Attributes attr)
        {
            HaloLogger.Log("[------ enter into ToggleButton UpdateAttrs ------]",
                           "HALO#",
                           HaloLogger.LogLevel.LOG_DEBUG);
            base.UpdateAttrs(attr);
            if (attr.ToolTipAnimationDistance != null)
            {
                ToolTipAnimationDistance = attr.ToolTipAnimationDistance.Value;
            }
            if (attr.ToggleDuration != null)
            {
                toggleAnimationDuration = attr.ToggleDuration.Value;
                iconSwitchAnimator.Duration = toggleAnimationDuration;
                // The tooltip animator is null until the button has had a Parent change.
                if (toolTipAnimator != null)
                {
                    toolTipAnimator.Duration = toggleAnimationDuration / 2;
                }
            }
        }

        /// <summary>
        /// Builds a full-size overlay at the button's origin that holds the image for the other
        /// toggle state. It copies Size as it is when this runs.
        /// </summary>
        private void CreateNextStateIconLayer()
        {
            HaloLogger.Log("[------ enter into ToggleButton CreateNextStateIconLayer ------]",
                           "HALO#",
                           HaloLogger.LogLevel.LOG_DEBUG);
            nextStateIconContainer = new ContentView();
            nextStateIconContainer.Size = this.Size;
            nextStateIconContainer.Position = new Position(0, 0, 0);
            nextIcon = new ImageContent();
            nextIcon.Size = nextStateIconContainer.Size;
            nextIcon.FillMode = ImageContent.FillModes.Center;
            nextIcon.Position = new Position(0, 0, 0);
            nextStateIconContainer.AddContent(nextIcon);
            Add(nextStateIconContainer);
        }

        private void InitiateState()
        {
            HaloLogger.Log("[------ enter into ToggleButton InitiateState ------]",
                           "HALO#",
                           HaloLogger.LogLevel.LOG_DEBUG);
            // Needs at least two icons: icon 0 goes on the button's own icon, icon 1 is preloaded
            // hidden on the overlay.
            if (toggleIcons != null && nextIcon != null && toggleIcons.Length > 1)
            {
                ButtonIconActor.URI = toggleIcons[0];
                nextIcon.URI = toggleIcons[1];
                nextStateIconContainer.Opacity = 0;
            }
        }

        private void DoAnimation()
        {
            HaloLogger.Log("[------ enter into ToggleButton DoAnimation ------]",
                           "HALO#",
                           HaloLogger.LogLevel.LOG_DEBUG);
            if (iconSwitchAnimator != null)
            {
                // A Return press while a switch is playing is ignored completely, including the
                // tooltip update.
                if (iconSwitchAnimator.IsPlaying)
                {
                    return;
                }
                if (toggleIcons.Length > 0)
                {
                    // Whichever layer is visible fades out while the other fades in. With icons A,
                    // B, C, the first press fades the button out and reveals B on the overlay. The
                    // next press fades the overlay out and brings the button back, now showing C.
                    if (ContentContainer.Opacity == 0)
                    {
                        iconSwitchAnimator.SetObjectDestination(nextStateIconContainer, "Opacity", 0);
                        iconSwitchAnimator.SetObjectDestination(ContentContainer, "Opacity", 255);
                    }
                    else
                    {
                        iconSwitchAnimator.SetObjectDestination(ContentContainer, "Opacity", 0);
                        iconSwitchAnimator.SetObjectDestination(nextStateIconContainer, "Opacity", 255);
                    }
                }
                iconSwitchAnimator.Play();
            }
            if (toggleTips != null)
            {
                // Uses the same index as the icon being revealed, wrapped by the tips' own length.
                // With three tips, index 1 shows tips[1].
                toolTip.SetTipText(toggleTips[currentToggleIndex % toggleTips.Length], ToolTip.TipCountingMode.First);
            }
            DoToolTipAnimation(toolTipAniProperty, toolTipAniTo, toolTipAniBack);
        }

        private void StateChangeHandler(object sender, PropertyChangedEventArgs e)
        {
            // Only the Parent change is handled; every other property change is ignored.
            switch (e.Property)
            {
                case "Parent":
                    toolTip.AlignToView(this, toolTipGap);
                    SetToolTipAnimation();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The tooltip animator is given the outward target and played, then given the return
        /// target and played again.
        /// </summary>
        private void DoToolTipAnimation(string property, int to, int back)
        {
            HaloLogger.Log("[------ enter into ToggleButton DoToolTipAnimation ------]",
                           "HALO#",
                           HaloLogger.LogLevel.LOG_DEBUG);
            toolTipAnimator.SetObjectDestination(toolTip, property, to);
            toolTipAnimator.Play();
            toolTipAnimator.SetObjectDestination(toolTip, property, back);
            toolTipAnimator.Play();
        }

        /// <summary>
        /// Works out which axis the tooltip bounces along from the side its arrow is on. Each time
        /// it runs, it replaces the animator with a new one that lasts half the toggle duration:
        /// 333 gives 166 under integer division.
        /// </summary>
        private void SetToolTipAnimation()
        {
            HaloLogger.Log("[------ enter into ToggleButton SetToolTipAnimation ------]",
                           "HALO#",
                           HaloLogger.LogLevel.LOG_DEBUG);
            if (toolTip != null)
            {
                toolTipAnimator = new MultiObjectAnimation();
                toolTipAnimator.Duration = toggleAnimationDuration / 2;
                switch (toolTip.TipPosition)
                {
                    case ToolTip.ArrowPosition.BottomLeft:
                    case ToolTip.ArrowPosition.BottomCenter:
                    case ToolTip.ArrowPosition.BottomRight:
                        // Bottom-arrow tips move up by toolTipAnimationDistance and then return to
                        // their current Y.
                        toolTipAniProperty = "Y";
                        toolTipAniTo = toolTip.Y - toolTipAnimationDistance;
                        toolTipAniBack = toolTip.Y;
                        break;
                    case ToolTip.ArrowPosition.TopLeft:
                    case ToolTip.ArrowPosition.TopCenter:
                    case ToolTip.ArrowPosition.TopRight:
                        // The other three sides use the tooltip's GapToTarget, moving to one side
                        // of the current position and back to the other, rather than
                        // toolTipAnimationDistance.
                        toolTipAniProperty = "Y";
                        toolTipAniTo = toolTip.Y + toolTip.GapToTarget;
                        toolTipAniBack = toolTip.Y - toolTip.GapToTarget;
                        break;
                    case ToolTip.ArrowPosition.LeftTop:
                    case ToolTip.ArrowPosition.LeftCenter:
                    case ToolTip.ArrowPosition.LeftBottom:
                        toolTipAniProperty = "X";
                        toolTipAniTo = toolTip.X + toolTip.GapToTarget;
                        toolTipAniBack = toolTip.X - toolTip.GapToTarget;
                        break;
                    case ToolTip.ArrowPosition.RightTop:
                    case ToolTip.ArrowPosition.RightCenter:
                    case ToolTip.ArrowPosition.RightBottom:
                        toolTipAniProperty = "X";
                        toolTipAniTo = toolTip.X - toolTip.GapToTarget;
                        toolTipAniBack = toolTip.X + toolTip.GapToTarget;
                        break;
                    // For any other arrow position the cached property and targets from the last
                    // run stay as they were.
                    default:
                        break;
                }
            }
        }

        private void AnimationStoppedHandler(object sender, Animation.StopEventArgs s)
        {
            // The event is raised before the index advances, so subscribers see the index of the
            // icon now on screen.
            if (animationStoppedHandler != null)
            {
                ToggleFinishEventArgs toggleFinishEvent = new ToggleFinishEventArgs();
                toggleFinishEvent.animationStoppedEventArgs = s;
                toggleFinishEvent.toggleIndex = currentToggleIndex;
                animationStoppedHandler.Invoke(this, toggleFinishEvent);
            }
            // The hidden layer is refilled only after the fade has finished, so the swap is never
            // seen.
            SwitchToggleIcon();
        }

        private void SwitchToggleIcon()
        {
            HaloLogger.Log("[------ enter into ToggleButton SwitchToggleIcon ------]",
                           "HALO#",
                           HaloLogger.LogLevel.LOG_DEBUG);
            // Advances and wraps the index. With three icons, 1 becomes 2 and then 2 becomes 0.
            currentToggleIndex = (currentToggleIndex += 1) % toggleIcons.Length;
            // An opacity of 0 means the button layer is hidden and the overlay is showing, so the
            // button layer gets the next icon. Otherwise the overlay gets it.
            if (ContentContainer.Opacity == 0)
            {
                ButtonIconActor.URI = toggleIcons[currentToggleIndex];
            }
            else
            {
                nextIcon.URI = toggleIcons[currentToggleIndex];
            }
        }

        private bool HandleKeyEvent(object sender, KeyEventArgs s)
        {
            // Only a Return press toggles and is reported as handled; releases and other keys
            // return false and go on to other handlers.
            if (s.Type == KeyEventType.Press)
            {
                if (KeyCode.Return == s.Value)
                {
                    DoAnimation();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Keeps the two layers opposite after a focus change: the button layer is shown exactly
        /// when the overlay is hidden.
        /// </summary>
        private void HandleFocusEvent(object sender, FocusEventArgs e)
        {
            if (nextStateIconContainer.Opacity == 0)
            {
                ContentContainer.Opacity = 255;
            }
            else
            {
                ContentContainer.Opacity = 0;
            }
        }
    }
}
