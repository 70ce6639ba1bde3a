/*
 * Implements an on/off switch drawn by a single child image view, with a frame animation bound to
 * that image view that plays when the state changes. Style attributes supply the on and off frame
 * arrays, the frame rate and a starting state. OnUpdate stores these attributes and
 * UpdateAttributes applies them without animating. The CurrentState setter sends real changes
 * through UpdateOnOff, which swaps the frames, restarts the animation and lets the setter raise
 * StateChangeEvent. Initialize must have built the image view and the animation before any
 * attributes are applied, since both are used unchecked.
 */
using System;
using System.Diagnostics;
using Tizen.NUI.BaseComponents;
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// This class represents the Switch control. \n
    /// Based on the TV style/渲染，we can check the Switch control features.\n
    /// Users can set on/off state, add handle key event, create content image和status change animation. \n
    /// [Example]\n  
    /// Switch s = new Switch();\n
    /// View.Add(s);\n
    /// </summary>
    /// <since_tizen> 9 </since_tizen>
    public class Switch : Control
    {
        /// <summary>
        /// Type of setting state
        /// //设置状态的类型
        /// </summary>
        /// <since_tizen> 9 </since_tizen>
        public enum OnOffStates
        {
            /// <summary>
            /// Off state
            /// //开关关闭状态
            /// </summary>
            OffState,
            /// <summary>
            /// On state
            /// //开关开启状态
            /// </summary>
            OnState,
        }
        /// <summary>
        /// SwitchEvent
        /// </summary>
        /// <since_tizen> 9 </since_tizen>
        public class SwitchEvent : EventArgs
        {
            /// <summary>
            /// State of Switch
            /// //开关状态
            /// </summary>
            /// <since_tizen> 9 </since_tizen>
            public OnOffStates OnOffState;
        }
        /// <summary>
        /// Delegate for switch state
        /// //开关状态委托
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">the SwitchEvent</param>
        /// <since_tizen> 9 </since_tizen>
        public delegate void SwitchEventHandler(object sender, SwitchEvent e);
        /// <summary>
        /// This class contains switch control attributes for TV.GetStyle，main attrs.
        /// </summary>
        /// <since_tizen> 9 </since_tizen>
        public class Attributes : Control.Attributes
        {
            /// <summary>
            /// On image array
            /// // On状态的图片数组
            /// </summary>
            /// <since_tizen> 9 </since_tizen>
            public string[] OnImageArray = null;
            /// <summary>
            /// Off image array
            /// // Off状态的图片数组
            /// </summary>
            /// <since_tizen> 9 </since_tizen>
            public string[] OffImageArray = null;
            /// <summary>
            /// Animation FPS
            /// // 动画的帧率
            /// </summary>
            /// <since_tizen> 9 </since_tizen>
            public int? FPS = null;
            /// <summary>
            /// Switch current status
            /// // 开关的状态
            /// </summary>
            /// <since_tizen> 9 </since_tizen>
            public OnOffStates? CurrentState = null;
            /// <summary>
            /// The constructor of switch Attributes
            /// </summary>
            /// <since_tizen> 9 </since_tizen>
            public Attributes() : base()
            {
            }
            /// <summary>
            /// The constructor of switch Attributes
            /// </summary>
            /// <param name="attrs">switch Attributes</param>
            /// <since_tizen> 9 </since_tizen>
            public Attributes(Attributes attrs) : base(attrs)
            {
                // A null source leaves every field at its default: no frame arrays, no frame rate
                // and no starting state.
                if (attrs == null)
                    return;
                this.FPS = attrs.FPS;
                // The frame arrays are cloned so a copy owns its own arrays. Replacing an entry in
                // the source array later does not change this copy, although the strings
                // themselves are shared.
                this.OnImageArray = attrs.OnImageArray?.Clone() as string[];
                this.OffImageArray = attrs.OffImageArray?.Clone() as string[];
                this.CurrentState = attrs.CurrentState;
            }
            /// <summary>
            /// Overridden from TV control
            /// </summary>
            /// <returns>
            /// Switchcontrol attributes
            /// </returns>
            /// <since_tizen> 9 </since_tizen>
            public override Control.Attributes Clone()
            {
                // Goes through the copy constructor, so the clone gets its own frame arrays, as
                // described there.
                return new Attributes(this);
            }
        }
        /// <summary>
        /// Holds the last attributes given to OnUpdate. It stays null if those attributes were not
        /// Switch.Attributes, and then the CurrentState setter only stores the state.
        /// </summary>
        private Switch.Attributes switchAttr = null;
        /// <summary>
        /// Bound to imageView by Initialize. Its frames are swapped to the on or off array on every
        /// real state change.
        /// </summary>
        private FrameAnimation frameAni = null;
        /// <summary>
        /// Holds the state that is shown. It can differ from switchAttr.CurrentState, which the
        /// setter writes first and UpdateOnOff then compares against this field.
        /// </summary>
        private OnOffStates currentState;
        private ImageView imageView = null;
        private event SwitchEventHandler stateChangeHandler = null;
        private bool isEnable = true;
        /// <summary>
        /// The constructor of switch
        /// //执行此构造函数
        /// </summary>
        /// <param name="attr">Switch's Attrs</param>
        /// <since_tizen> 9 </since_tizen>
        public Switch(Attributes attr = null) : base(attr, "Switch")
        {
            Tizen.Log.Info("TV.NUI", "Initalize Switch by Attributes!");
            Initialize();
        }
        /// <summary>
        /// The constructor of switch
        /// //执行此构造函数
        /// </summary>
        /// <param name="style">TV style name</param>
        /// <since_tizen> 9 </since_tizen>
        public Switch(string style) : base(style, "Switch")
        {
            Tizen.Log.Info("TV.NUI", "Initalize Switch by style!");
            this.style = style;
            Initialize();
        }
        private static Switch CreateInstance()
        {
            Switch instance = null;

            return instance;
        }
        /// <summary>
        /// Switch current State
        /// </summary>
        /// <value>
        /// the S.OnOffStates state
        /// </value>
        /// <since_tizen> 9 </since_tizen>
        public OnOffStates CurrentState
        {
            get
            {
                return currentState;
            }
            set
            {
                // While disabled, every assignment is dropped. The state stays unchanged, no image
                // is swapped and no event is raised.
                Tizen.Log.Info("TV.NUI", "CurrentState is called!" + value);
                if (IsEnable == false)
                    return;
                // Without Switch attributes there are no frame arrays to show. The value is only
                // stored, and no animation plays and no event is raised.
                if (switchAttr == null)
                {
                    currentState = value;
                    return;
                }
                // When no starting state has been set yet, the first assignment is applied through
                // UpdateAttributes. That shows the last frame of the matching array, with no
                // animation and no event.
                if (switchAttr.CurrentState == null)
                {
                    this.switchAttr.CurrentState = value;
                    this.UpdateAttributes();
                }
                else
                {
                    this.switchAttr.CurrentState = value;
                    // UpdateOnOff returns true only if the value differs from the shown state. For
                    // example, setting OnState while OffState is shown plays the on frames and
                    // raises the event, but setting OnState again does nothing.
                    if(UpdateOnOff())
                    {
                        if (stateChangeHandler != null)
                        {
                            stateChangeHandler(this, new SwitchEvent { OnOffState = currentState });
                        }
                    }                
                }
            }
        }
        /// <summary>
        /// Gets or sets the Enable status.
        /// </summary>
        /// <value>
        /// the Enable status
        /// </value>
        /// <since_tizen> 9 </since_tizen>
        public bool IsEnable
        {
            get
            {
                return isEnable;
            }
            set
            {
                // Disabling dims the whole control to 40% opacity and enabling restores full
                // opacity. This also blocks later CurrentState assignments.
                isEnable = value;
                if (isEnable == false)
                    Opacity = 0.4f;
                else
                    Opacity = 1.0f;
            }
        }
        /// <summary>
        /// Gets or sets the StateEnlargeEnable status.
        /// </summary>
        /// <value>
        /// the StateEnlargeEnable status
        /// </value>
        /// <since_tizen> 9 </since_tizen>
        public bool StateEnlargeEnable
        {
            get
            {
                return bf;
            }
            set
            {
                bf = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool bf;
        /// <summary>
        /// Switch state change event
        /// </summary>
        /// <since_tizen> 9 </since_tizen>
        public event SwitchEventHandler StateChangeEvent
        {
            add
            {
                // Handlers are kept on the private stateChangeHandler event, which the
                // CurrentState setter invokes after a real change.
                stateChangeHandler += value;
            }
            remove
            {
                stateChangeHandler -= value;
            }
        }
        /// <summary>
        /// Overridden from Control, Update by attriubutes, Update the view appearance, the animation,
        /// and the expose of the child widgets.
        /// </summary>
        /// <param name="attrs">Switch's attributes</param>
        /// <since_tizen> 9 </since_tizen>
        protected override void OnUpdate(Control.Attributes attrs)
        {
            Tizen.Log.Info("TV.NUI", "OnUpdate!");
            // 更新用户设定的属性
            this.switchAttr = attrs as Switch.Attributes;
            this.UpdateAttributes();
        }
        private void UpdateAttributes()
        {
            // 如果用户设置了动画的帧率
            if (switchAttr?.FPS != null && switchAttr.FPS != frameAni.FPS)
            {
                frameAni.FPS = switchAttr.FPS.Value;
            }
            // 如果用户设置了开关的状态
            if (switchAttr?.CurrentState != null)
            {// 更新开关状态
                if (switchAttr?.CurrentState != currentState || switchAttr?.CurrentState == null)
                    currentState = switchAttr.CurrentState.Value;
            }
            // 如果用户设置了开的图片数组
            if (switchAttr?.OnImageArray != null && currentState == OnOffStates.OnState)
            {
                imageView.SetImage(switchAttr.OnImageArray[switchAttr.OnImageArray.Length-1]);
            }
            // 如果用户设置了关的图片数组
            if (switchAttr?.OffImageArray != null && currentState == OnOffStates.OffState)
            {
                imageView.SetImage(switchAttr.OffImageArray[switchAttr.OffImageArray.Length - 1]);
            }
        }
        /// <summary>
        /// Initialize components.
        /// </summary>
        /// <since_tizen> 9 </since_tizen>
        private void Initialize()
        {           
            imageView = new ImageView();
            // The picture fills the switch and is placed from its top-left corner, so the switch
            // size sets the picture size.
            imageView.WidthResizePolicy = ResizePolicyType.FillToParent;
            imageView.HeightResizePolicy = ResizePolicyType.FillToParent;
            imageView.ParentOrigin = ParentOrigin.TopLeft;
            imageView.AnchorPoint = AnchorPoint.TopLeft;
            imageView.PositionUsesAnchorPoint = true;
            this.Add(imageView);
            frameAni = new FrameAnimation();
            // Non-looping, so each state change plays the frame sequence once.
            frameAni.Looping = false;
            // Attaching binds the animation to imageView, which UpdateOnOff and RunStateChange
            // then drive by swapping frames and replaying.
            frameAni.Attach(imageView);

        }
        private void RunStateChange()
        {
            if(frameAni != null)
            {
                // Cancelling first stops any run still in progress, so Play starts the new frame
                // sequence from its start.
                frameAni.Stop(Tizen.NUI.Animation.EndActions.Cancel);
                frameAni.Play();
            }
        }
        private bool UpdateOnOff()
        {
            Tizen.Log.Info("TV.NUI", " [------enter into switch UpdateOnOff ------]" + currentState + " -> " + switchAttr.CurrentState);
            // Acts only when a state is set and it differs from the shown one. Otherwise it
            // returns false, and the caller raises no event.
            if (switchAttr.CurrentState != null && currentState != switchAttr.CurrentState.Value)
            {
                // Stops the running animation before its frames are replaced, so the old sequence
                // does not keep playing over the new picture.
                frameAni.Stop(Tizen.NUI.Animation.EndActions.Cancel);
                currentState = switchAttr.CurrentState.Value;
                if (currentState == OnOffStates.OnState)
                {
                    // The new state's array must be set and non-empty. Its last frame is set as
                    // the picture, and the whole array becomes the sequence that RunStateChange
                    // plays.
                    imageView.SetImage(switchAttr.OnImageArray[switchAttr.OnImageArray.Length - 1]);
                    frameAni.ImageArray = switchAttr.OnImageArray;
                }
                else if (currentState == OnOffStates.OffState)
                {
                    imageView.SetImage(switchAttr.OffImageArray[switchAttr.OffImageArray.Length - 1]);
                    frameAni.ImageArray = switchAttr.OffImageArray;
                }
                // Replays from the start with the frames just assigned. Returning true tells the
                // CurrentState setter to raise StateChangeEvent.
                RunStateChange();
                return true;
            }
            return false;
        }
    }
}
