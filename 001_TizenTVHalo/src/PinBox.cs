using System;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// PinBox Widget
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public class PinBox : ContentFixedLayout
    {
        private NinePatchContent pinBG;
        private ImageContent pin;

        private PinField.PinBoxState curState = PinField.PinBoxState.Normal;

        private bool isNumIn;
        private int fadeAniTime = 0;

        private PinBox.PinBoxImages[] pinStateImage;

        /// <summary>
        /// Each image in the state of pin box
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public class PinBoxImages
        {
            /// <summary>Pin box state</summary>
            public PinField.PinBoxState State = PinField.PinBoxState.Normal;
            /// <summary>Image path</summary>
            public string PinItemBGImage = null;
            /// <summary>Content image</summary>
            public string pinItemContent = null;
        }

        /// <summary>
        /// Attributes for PinBox class
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public new class Attributes : View.Attributes
        {
            /// <summary>Size of background</summary>
            public Size backgroundSize = null;
            /// <summary>Size of number image</summary>
            public Size pinNumberSize = null;
        }

        /// <summary>
        /// Creates PinBox class with attribute
        /// </summary>
        /// <param name="attr">
        /// The attribute for PinBox
        /// </param>
        /// <since_tizen> 3 </since_tizen>
        public PinBox(Attributes attr) : base(attr)
        {
            if (attr.backgroundSize == null || attr.pinNumberSize == null)
            {
                return;
            }
            curState = PinField.PinBoxState.Normal;
            initiate(attr);
            FocusEvent += HandleFocusEvent;
        }

        /// <summary>
        /// Contains the current pin box status
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public PinField.PinBoxState CurrentState
        {
            get
            {
                return curState;
            }
        }

        /// <summary>
        /// To know whether the number is input to pin box
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public bool IsNumIn
        {
            get
            {
                return isNumIn;
            }
            internal set
            {
                isNumIn = value;
            }
        }

        /// <summary>
        /// The animation time used for fade in and fade out
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public int FadeAniTime
        {
            get
            {
                return fadeAniTime;
            }
            set
            {
                fadeAniTime = value;
            }
        }

        /// <summary>
        /// Sets background image for different pin box state
        /// </summary>
        /// <param name="state">
        /// The State of pin box
        /// </param>
        /// <param name="backgroundImage">
        /// The file name of background image
        /// </param>
        /// <since_tizen> 3 </since_tizen>
        public void SetPinBGImage(PinField.PinBoxState state, string backgroundImage)
        {
            pinStateImage[(int)state].State = state;
            pinStateImage[(int)state].PinItemBGImage = backgroundImage;
        }

        /// <summary>
        /// Sets the input value image for the the pin box
        /// </summary>
        /// <param name="state">
        /// The pin box state
        /// </param>
        /// <param name="numberImage">
        /// The file name of number image
        /// </param>
        /// <since_tizen> 3 </since_tizen>
        public void SetPinImage(PinField.PinBoxState state, string numberImage)
        {
            pinStateImage[(int)state].State = state;
            pinStateImage[(int)state].pinItemContent = numberImage;
        }

        /// <summary>
        /// To reset the pin box to the normal state and clear the input flag
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        internal void Reset()
        {
            IsNumIn = false;
            ChangeState(PinField.PinBoxState.Normal);
        }

        /// <summary>
        /// To change the state of pin box to new state
        /// </summary>
        /// <param name="toState">
        /// The state to be changed
        /// </param>
        /// <since_tizen> 3 </since_tizen>
        internal void ChangeState(PinField.PinBoxState toState)
        {
            if (curState == toState && toState == PinField.PinBoxState.Focus)
            {
                return;
            }

            curState = toState;
            pinBG.URI = pinStateImage[(int)curState].PinItemBGImage;
            pin.URI = pinStateImage[(int)curState].pinItemContent;
        }

        internal void HandleFocusEvent(object sender, FocusEventArgs s)
        {
            if (s.FocusType == FocusType.In)
            {
                ChangeState(PinField.PinBoxState.Focus);
            }
            else if (s.FocusType == FocusType.Out)
            {
                if (IsNumIn)
                {
                    ChangeState(PinField.PinBoxState.InputDone);
                }
                else
                {
                    ChangeState(PinField.PinBoxState.Normal);
                }
            }
        }

        private void initiate(Attributes attr)
        {
            pinBG = new NinePatchContent();
            pin = new ImageContent();
            pinBG.Size = attr.backgroundSize;
            pin.Size = attr.pinNumberSize;
            pin.FillMode = ImageContent.FillModes.Center;
            this.AddContent(pinBG);
            AddContent(pin);
            FixedLayout.LayoutParams param = new FixedLayout.LayoutParams();
            param.HorizontalAlignment = LayoutAlignment.Center;
            param.VerticalAlignment = LayoutAlignment.Center;
            SetParams(pinBG, param);
            SetParams(pin, param);
            int pinBoxStateCount = Enum.GetValues(typeof(PinField.PinBoxState)).Length;
            pinStateImage = new PinBoxImages[pinBoxStateCount];
            for (int i = 0; i < pinBoxStateCount; i++)
            {
                pinStateImage[i] = new PinBoxImages();
            }
        }
    }
}
