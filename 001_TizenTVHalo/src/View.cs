using System;
using System.Diagnostics;
using System.Text;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// View is an Actor with key and focus handling.\n
    /// MoveFocus supports moving the focus between the views.\n
    /// It also supports clipping, borders and focus animation.
    /// </summary>
    public class View : Actor
    {
        /// Views to move focus to in each direction
        public readonly TabViews TabViews = new TabViews();

        // private View
        private KeyBoardMonitor keyBoardMonitor = null;
        private bool stateAutoNavigationEnable = false;
        private bool stateFocusEnable = true;
        private bool enableSpotLight = true;
        /// <summary>
        /// Focus animation state of the view
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool stateEdenFocusEnable;

        // event handler
        /// Key events handler
        public event KeyHandler KeyEvent;
        /// Focus handler
        private EventHandler<FocusEventArgs> focusHandlers;

        /// @brief View constructor
        public View()
        {

            keyBoardMonitor = new KeyBoardMonitor(binderActor);
            keyBoardMonitor.Pressed += OnInputEvent;
            keyBoardMonitor.Released += OnInputEvent;
            keyBoardMonitor.FocusIn += OnFocusInEvent;
            keyBoardMonitor.FocusOut += OnFocusOutEvent;
        }

        /// @remarks View constructor using attribute
        public View(Attributes attr) 
            : this()
        {
            UpdateAttrs(attr);
        }

        /// <summary>
        /// @brief Update the attributes of the View that have a value
        /// <param name="attr">View Attributes</param>
        /// </summary>
        public void UpdateAttrs(View.Attributes attr)
        {
            base.UpdateAttrs(attr);

            if (attr.ClipArea != null)
            {
                this.ClipArea = attr.ClipArea;
            }
            if (attr.BorderWidth != null)
            {
                this.BorderWidth = (int)attr.BorderWidth;
            }
            if (attr.BorderColor != null)
            {
                this.BorderColor = attr.BorderColor;
            }
            if (attr.StateBorderEnable != null)
            {
                this.StateBorderEnable = attr.StateBorderEnable.Value;
            }
            if (attr.StateFocusEnable != null)
            {
                this.StateFocusEnable = attr.StateFocusEnable.Value;
            }
            if (attr.StateAutoNavigationEnable != null)
            {
                this.StateAutoNavigationEnable = attr.StateAutoNavigationEnable.Value;
            }
            if (attr.StateEdenFocusEnable != null)
            {
                this.StateEdenFocusEnable = attr.StateEdenFocusEnable.Value;
            }
            if (attr.StateSpotLightEnable != null)
            {
                this.StateSpotLightEnable = attr.StateSpotLightEnable.Value;
            }
        }

        /// setFocus
        /// @see View#MoveFocus()
        public void SetFocus()
        {
            if (this.IsDisposed)
                return;
            if (this.StateFocusEnable)
                FocusManager.FocusedView = this;
        }

        /// <summary>
        /// @see View#SetFocus()
        /// <param name="autoFocus">Set true to focus first container.</param>
        /// </summary>
        public void KillFocus(bool autoFocus = true)
        {
            if (this.IsDisposed)
                return;
            if (IsFocused)
                FocusManager.KillFocus(this, autoFocus);
        }

        /// Show actor
        /// @see View#Hide()
        public override void Show()
        {
            if (this.IsDisposed || IsVisible)
                return;
            if (StateAutoNavigationEnable && EnableFocus)
            {
                FocusNavigation.AddToAutoNavigationList(this, null);
            }
            base.Show();
        }

        /// Hide actor
        /// @see View#Show()
        public override void Hide()
        {
            if (this.IsDisposed || !IsVisible)
                return;
            FocusManager.HideFocus(this, true);
            if (StateAutoNavigationEnable)
            {
                FocusNavigation.RemoveFromAutoNavigationList(this, null);
            }
            base.Hide();
        }

        /// <summary>
        /// move focus direction for Left, right, up or Down
        /// @see View#SetFocus()
        /// <param name="dir">directions : left, right, up, down</param>
        /// </summary>
        public void MoveFocus(Direction dir)
        {
            if (this.IsDisposed)
                return;
            View nextView = null;
            switch (dir)
            {
                case Direction.Left:
                    if (this.TabViews.Left != null)
                    {
                        nextView = this.TabViews.Left;
                    }
                    break;
                case Direction.Up:
                    if (this.TabViews.Up != null)
                    {
                        nextView = this.TabViews.Up;
                    }
                    break;
                case Direction.Right:
                    if (this.TabViews.Right != null)
                    {
                        nextView = this.TabViews.Right;
                    }
                    break;
                case Direction.Down:
                    if (this.TabViews.Down != null)
                    {
                        nextView = this.TabViews.Down;
                    }
                    break;
            }

            if (nextView == null || !nextView.EnableFocus)
            {
                nextView = FocusNavigation.Navigate(this, dir);
            }

            if (nextView != null)
            {
                nextView.SetFocus();
            }
        }

        /// <summary>
        /// raise actor of View in siblings
        /// @see Lower()
        /// @see RaiseToTop()
        /// @see LowerToBottom()
        /// </summary>
        public void Raise()
        {
            if (this.IsDisposed)
                return;

            binderActor.Raise();
        }

        /// <summary>
        /// lower actor of View in siblings
        /// @see Raise()
        /// @see RaiseToTop()
        /// @see LowerToBottom()
        /// </summary>
        public void Lower()
        {
            if (this.IsDisposed)
                return;
            binderActor.Lower();
        }

        /// <summary>
        /// raise actor of View to top level
        /// @see Raise()
        /// @see Lower()
        /// @see LowerToBottom()
        /// </summary>
        public void RaiseToTop()
        {
            if (this.IsDisposed)
                return;
            binderActor.Top();
        }

        /// <summary>
        /// lower actor of View to bottom level
        /// @see RaiseToTop()
        /// @see Raise()
        /// @see Lower()
        /// </summary>
        public void LowerToBottom()
        {
            if (this.IsDisposed)
                return;
            binderActor.Bottom();
        }

        /// <summary>
        /// Focus handler
        /// @see KeyEvent
        /// </summary>
        public event EventHandler<FocusEventArgs> FocusEvent
        {
            add
            {
                if (IsDisposed)
                    return;
                focusHandlers += value;
            }
            remove
            {
                if (IsDisposed)
                    return;
                focusHandlers -= value;
            }
        }


        /// Property to view background color
        public Color BackgroundColor
        {
            get
            {
                Color color;
                if (this.IsDisposed)
                    return null;
                else
                    color = new Color((int)binderActor.Color.X, (int)binderActor.Color.Y, (int)binderActor.Color.Z, (int)binderActor.Color.W);
                return color;
            }

            set
            {
                if (this.IsDisposed)
                    return;
                if (this.Color.Equals(value))
                    return;
                var prevValue = this.Color;
                binderActor.Color = new HaloBinder.Vector4<byte>((byte)value.R, (byte)value.G, (byte)value.B, (byte)value.A);
                NotifyStateChanged("BackgroundColor", prevValue, this.Color);
            }
        }

        public virtual bool IsFocused
        {
            get
            {
                return this.IsDisposed ? false : binderActor.Focused;
            }
        }

        /// <summary>
        /// get/set state of focus
        /// If value is false, then this view won't take focus.
        /// </summary>
        public bool StateFocusEnable
        {
            get
            {
                return stateFocusEnable;
            }

            set
            {
                stateFocusEnable = value;
            }
        }

        /// <summary>
        /// get/set whether the view is in the auto navigation list
        /// @see Show()
        /// @see Hide()
        /// </summary>
        public bool StateAutoNavigationEnable
        {
            get
            {
                return this.IsDisposed ? false : stateAutoNavigationEnable;
            }

            set
            {
                if (this.IsDisposed)
                    return;

                if (this.stateAutoNavigationEnable == value)
                    return;
                stateAutoNavigationEnable = value;
                if (stateAutoNavigationEnable)
                    FocusNavigation.AddToAutoNavigationList(this, null);
                else if (stateAutoNavigationEnable == false)
                    FocusNavigation.RemoveFromAutoNavigationList(this, null);
            }
        }

        /// <summary>
        /// @brief Set View clip area
        /// <param name="value">ClipArea</param>
        /// </summary>
        public ClipArea ClipArea
        {
            set
            {
                if (this.IsDisposed)
                    return;
                if (value == null)
                {
                    binderActor.Clip = null;
                }
                else
                {
                    binderActor.Clip = (HaloBinder.ClipRect)new HaloBinder.Vector4<float>((float)value.X, (float)value.Y, (float)value.W, (float)value.H);
                }
                NotifyStateChanged("ClipArea", null, value);
            }
        }

        /// <summary>
        /// @brief Set/Get the View's border line width
        /// <param name="value">the width</param>
        /// </summary>
        public int BorderWidth
        {
            get
            {
                return this.IsDisposed ? 0 : (int)binderActor.BorderWidth;
            }
            set
            {
                if (this.IsDisposed)
                    return;
                binderActor.BorderWidth = (float)value;
            }
        }

        /// <summary>
        /// @brief Set/Get the View's border color
        /// <param name="value">Color</param>
        /// </summary>
        public Color BorderColor
        {
            get
            {
                var mBorderColor = binderActor.BorderColor;
                return new Color((int)mBorderColor.X, (int)mBorderColor.Y, (int)mBorderColor.Z, (int)mBorderColor.W);
            }
            set
            {
                binderActor.BorderColor = new HaloBinder.Vector4<byte>((byte)value.R, (byte)value.G, (byte)value.B, (byte)value.A);
            }
        }

        /// <summary>
        /// @brief Set/Get whether the view has a border line
        /// <param name="value">to check the exist border line</param>
        /// </summary>
        public bool StateBorderEnable
        {
            get
            {
                return binderActor.Border;
            }
            set
            {
                binderActor.Border = value;
            }
        }

        /// Dispose native view
        /// <param name="disposing">true when called from Dispose()</param>
        protected override void Dispose(bool disposing)
        {
            if (this.IsDisposed)
                return;

            if (disposing)
            {
                keyBoardMonitor.Pressed -= OnInputEvent;
                keyBoardMonitor.Released -= OnInputEvent;
                keyBoardMonitor.FocusIn -= OnFocusInEvent;
                keyBoardMonitor.FocusOut -= OnFocusOutEvent;
                if (IsFocused)
                {
                    keyBoardMonitor.UnGrabKeyFocus();
                }
                FocusManager.DisposeFocus(this);
                DetachEdenFocus();
                if (StateAutoNavigationEnable)
                {
                    FocusNavigation.RemoveFromAutoNavigationList(this, null);
                }
                focusHandlers = null;
            }
            keyBoardMonitor = null;

            base.Dispose(disposing);
        }

        internal void GrabFocus()
        {
            if (this.IsDisposed)
                return;
            if (!IsFocused)
                keyBoardMonitor.GrabKeyFocus();
        }

        internal void UngrabFocus()
        {
            if (this.IsDisposed)
                return;
            if (IsFocused)
            {
                HaloLogger.Log("UngrabFocus", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
                keyBoardMonitor.UnGrabKeyFocus();
            }
        }

        internal bool EnableFocus
        {
            get
            {
                bool TRUE = true;
                return this.IsDisposed ? false : IsMapped && this.StateFocusEnable == TRUE;
            }
        }

        private bool OnInputEvent(object ob, KeyBoardEventArgs e)
        {
            bool eventOnReceived = false; 
            eventOnReceived = OnKeyEvent(ob, e);  
            return eventOnReceived;  
        }

        /// keyevent handler - input event pressed, or released
        private bool OnKeyEvent(object ob, KeyBoardEventArgs e)
        {
            HaloLogger.Log("Receive keyevent:" + e.Key, "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            bool onCompleted = false;  /// KeyEvent if it processed in the View
            KeyEventArgs kea = new KeyEventArgs(e.EventType, e.Key);
            if (KeyEvent != null)
            {
                Delegate[] dels = KeyEvent.GetInvocationList();

                foreach (KeyHandler del in dels)
                {
                    onCompleted |= (bool)del(this, kea);
                }
            }
            if (!onCompleted)
                MoveFocusInKeyPressed(e);

            return onCompleted;
        }

        private void OnFocusInEvent(object sender, EventArgs e)
        {
            if (this.IsDisposed)
                return;
            HaloLogger.Log("Focus In: " + Name, "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            ShowEdenFocus(W, H);
            var focusEvent = new FocusEventArgs();
            focusEvent.FocusType = FocusType.In;
            if (focusHandlers != null)
            {
                focusHandlers(this, focusEvent);
            }
        }

        private void OnFocusOutEvent(object sender, EventArgs e)
        {
            if (this.IsDisposed)
                return;
            HaloLogger.Log("Focus Out: " + Name, "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            HideEdenFocus();
            var focusEvent = new FocusEventArgs();
            focusEvent.FocusType = FocusType.Out;
            if (focusHandlers != null)
            {
                focusHandlers(this, focusEvent);
            }
        }

        private void MoveFocusInKeyPressed(KeyBoardEventArgs e)
        {
            if (IsFocused)
            {
                switch (e.EventType)
                {
                    case EventType.KeyPress:
                        switch (e.Key)
                        {
                            case KeyCode.Left:
                                MoveFocus(Direction.Left);
                                break;
                            case KeyCode.Up:
                                MoveFocus(Direction.Up);
                                break;
                            case KeyCode.Right:
                                MoveFocus(Direction.Right);
                                break;
                            case KeyCode.Down:
                                MoveFocus(Direction.Down);
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Write the object's state to the object dump log
        /// <param name="layer">native view object layer</param>
        /// </summary>
        protected override void DumpObjectInfo(int layer)
        {
            StringBuilder logSb = new StringBuilder();
            for (int i = 0; i < layer; i++)  //indent by layer
            {
                logSb.Append("- ");
            }
            logSb.Append(string.Format("[{0},", this.GetType().Name));  //It gets Element's type name 
            logSb.Append(string.Format("\"{0}\",", this.Name));  //It gets Element's name 
            logSb.Append(IsVisible ? "\"show\"," : "\"hide\",");
            logSb.Append(stateFocusEnable ? "FA," : "Non-FA,");
            logSb.Append(string.Format("({0},{1},{2},{3})]", Position.X, Position.Y, Size.W, Size.H));

            // BG color info
            logSb.Append(string.Format("[bg_color:\"#{0}{1}{2}{3}\"]", Color.R.ToString("x2"), Color.G.ToString("x2"), Color.B.ToString("x2"), Color.A.ToString("x2")));

            HaloLogger.LogObjectDump(logSb.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
        }

        /// Focus animation flag of the view
        public bool StateEdenFocusEnable
        {
            get
            {
                return stateEdenFocusEnable;
            }

            set
            {
                stateEdenFocusEnable = value;
            }
        }

        public bool StateSpotLightEnable
        {
            get
            {
                return enableSpotLight;
            }

            set
            {
                enableSpotLight = value;
            }
        }

        /// <summary>
        /// Detach Eden Focus
        /// </summary>
        public void DettachEdenFocus()
        {
            if (this.IsDisposed)
                return;

            EdenFocusManager.Detach(this);
        }

        /// <summary>
        /// Detach the view from the focus animation frame.
        /// </summary>
        internal void DetachEdenFocus()
        {
            if (this.IsDisposed)
                return;

            EdenFocusManager.Detach(this);
        }

        /// Display focus frame of current focused view
        /// <param name="width"> the updated width value of a view </param>
        /// <param name="height"> the updated height value of a view </param>
        public void ShowEdenFocus(int width, int height)
        {
            if (this.IsDisposed)
                return;

            if (StateEdenFocusEnable)
                EdenFocusManager.FadeInPlay(this, width, height);
        }

        /// Hide focus frame
        public void HideEdenFocus()
        {
            if (this.IsDisposed)
                return;

            if (StateEdenFocusEnable)
                EdenFocusManager.FadeOutPlay(this);
        }

        /// @remarks Not supported yet.
        internal void DoEdenFocusPressAnimation()
        {
            if (this.IsDisposed)
                return;

            throw new Exception("The method or operation is not implemented.");
        }

        /// View attribute
        public class Attributes : Actor.Attributes
        {
            /// @brief View clip area
            public ClipArea ClipArea;
            /// @brief The View's border line width
            public int? BorderWidth;
            /// @brief The View's border color
            public Color BorderColor;
            /// @brief Whether the view has a border line
            public bool? StateBorderEnable;
            /// <summary>
            /// @brief State of focus
            /// If value is false, then this view won't take focus.
            /// </summary>
            public bool? StateFocusEnable;
            /// <summary>
            /// @brief Whether the view is in the auto navigation list
            /// </summary>
            public bool? StateAutoNavigationEnable;
            /// Focus animation flag of the view
            public bool? StateEdenFocusEnable;

            public bool? StateSpotLightEnable;


            /// Default View Attribute CTOR
            public Attributes()
            {
            }
            /// View Attribute clone
            public Attributes Clone()
            {
                Attributes attr = new Attributes() { ClipArea = this.ClipArea == null ? null : (ClipArea)this.ClipArea.Clone(),
                    BorderWidth = this.BorderWidth,
                    BorderColor = this.BorderColor == null ? null : (Color)this.BorderColor.Clone(),
                    StateBorderEnable = this.StateBorderEnable,
                    StateFocusEnable = this.StateFocusEnable,
                    StateAutoNavigationEnable = this.StateAutoNavigationEnable,
                    StateEdenFocusEnable = this.StateEdenFocusEnable,
                    StateSpotLightEnable = this.StateSpotLightEnable
                };
                return attr;
            }
        }
    }
}
