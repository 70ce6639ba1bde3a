using System;
using System.Threading;

namespace Tizen.TV.Halo
{
    /// <summary>
    ///  Popup class.
    /// </summary>
    /// <since_tizen> 4 </since_tizen>
    public class Popup : RelativeLayout
    {
        /// <summary>
        ///  Popup attributes.
        /// </summary>
        /// <remarks> Popup attributes. </remarks>
        /// <since_tizen> 4 </since_tizen>
        public class Attributes : View.Attributes
        {
            /// <remarks> Popup title's content. </remarks>
            public string Title;
            /// <remarks> Popup message. </remarks>
            public string Message;
            /// <remarks> Popup button texts. </remarks>
            public string[] ButtonTexts;
            /// <remarks> Popup mask image's URI. </remarks>
            public string MaskImageURI;
            /// <remarks> Popup mask image's padding. </remarks>
            public Margin MaskPadding;
            /// <remarks> Popup's background image's URI. </remarks>
            public string BGImagURI;
            /// <remarks> Popup's background image's split info. </remarks>
            public SplitSize BGImageSplitInfo;
            /// <remarks> Popup's background image's padding. </remarks>
            public Margin BGPadding;
            /// <remarks> Popup's color pick's padding. </remarks>
            public Margin ColorPickPadding;
            /// <remarks> The life time before popup is dismiss. </remarks>
            public uint LifeTime;
            /// <remarks> Popup Balloon's direction. </remarks>
            public PopupDirection Style = PopupDirection.Bottom;
        }

        /// <summary>
        /// The event arguments of Popup.
        /// </summary>
        /// <remarks> Event arguments with extended data, used in popup callbacks. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public class PopupEventArgs : EventArgs
        {
            /// <summary>
            /// The ID of the popup button.
            /// </summary>
            /// <remarks> The popup button ID. </remarks>
            /// <since_tizen> 3 </since_tizen>
            public int ButtonIndex;
            /// <summary>
            /// The text of the popup button.
            /// </summary>
            /// <remarks> The popup button text. </remarks>
            /// <since_tizen> 3 </since_tizen>
            public string ButtonText;
        }

        /// <summary>
        ///  Popup Direction type.
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
        public enum PopupDirection
        {
            /// <summary>
            ///  Bottom Show Balloon.
            /// </summary>
            Bottom, //!< < Bottom Show Balloon
            /// <summary>
            /// Right Show Balloon.
            /// </summary>
            Right //!< < Right Show Balloon
        }
        private string style = null;
        private Timer timer = null;
        private PopupBuilder builder;
        private PopupPicker popupPicker;
        private EventHandler timeOutCallbacks;
        private RelativeLayout PanelView;
        private ContentRelativeLayout MaskView;
        private ImageContent maskImage;
        private ContentRelativeLayout BgView;
        private NinePatchContent bgImage;
        private PhysicsAnimation scaleApearAnimation;
        private Animation opacityAppearAnimation;
        private PhysicsAnimation scaleDisappearAnimation;
        private Animation opacityDisappearAnimation;
        private Margin colorPickPadding;
        private Margin bgPadding;
        private Margin maskPadding;
        private PopupDirection direction = PopupDirection.Bottom;
        private bool enableEnlarge;
        private bool enableHighContrast;

        /// <summary>
        /// Basic class constructor
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public Popup() : base ()
        {
            initialize();
        }

        /// <summary>
        /// Basic class constructor
        /// </summary>
        /// <param name="style">Set Popup style</param>
        /// <since_tizen> 4 </since_tizen>
        public Popup(string style) : base ()
        {
            initialize(style);
            var attr = Style.Instance.GetAttribute(style, enableEnlarge, enableHighContrast) as Attributes;
            SetAttribute(attr);
        }

        /// <summary>
        /// Basic class constructor
        /// </summary>
        /// <param name="attr">Set Popup Attributes</param>
        /// <since_tizen> 4 </since_tizen>
        public Popup(Attributes attr) : base ()
        {
            if(attr != null)
            {
                initialize();
                SetAttribute(attr);
            }
        }

        /// <summary>
        ///  TimeOut Event emitted when a popup is on timeout.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public event EventHandler TimeOutEvent
        {
            add
            {
                this.timeOutCallbacks += value;
            }
            remove
            {
                this.timeOutCallbacks -= value;
            }
        }

        /// <summary>
        ///  Click Event emitted when a button in the popup is clicked.
        /// </summary>
        /// <remarks> Event triggered when the mouse clicks on the Popup button. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public event EventHandler<PopupEventArgs> ClickEvent
        {
            add
            {
                this.builder.ClickCallbacks += value;
            }
            remove
            {
                this.builder.ClickCallbacks -= value;
            }
        }

       /// <summary>
        /// Set popup attributes
        /// </summary>
        /// <remarks> Popup Style setting. </remarks>
        /// <since_tizen> 4 </since_tizen>
        public void SetAttribute(Attributes attr)
        {
            if(attr == null){
                return;
            }
            switch(direction = attr.Style){
                case PopupDirection.Bottom:
                    createBasicBottom(attr);
                    break;
                case PopupDirection.Right:
                    break;
                default:
                    createBasicBottom(attr);
                    break;
            }
        }

        /// <summary>
        /// Update popup attributes
        /// </summary>
        /// <remarks> Popup Style setting. </remarks>
        /// <since_tizen> 4 </since_tizen>
        public void UpdateAttribute(Attributes attr)
        {
            if(attr == null){
                return;
            }
            if(attr.Title != null) PopupTitle = attr.Title;
            if(attr.Message != null) PopupMessage = attr.Message;
            if(attr.ButtonTexts != null) CreateButton(attr.ButtonTexts);
            if(attr.MaskImageURI != null) maskImage.URI = attr.MaskImageURI;
            if(attr.MaskPadding != null) maskPadding = attr.MaskPadding;
            if(attr.BGImagURI != null)
            {
                bgImage.URI = attr.BGImagURI;
                if(attr.BGImageSplitInfo != null) bgImage.SplitInfo = attr.BGImageSplitInfo;
            }
            if(attr.BGPadding != null) bgPadding = attr.BGPadding;
            if(attr.ColorPickPadding != null) colorPickPadding = attr.ColorPickPadding;

            this.Duration = attr.LifeTime;
            updateLayout();
        }

        /// <summary>
        /// Duration property.
        /// </summary>
        /// <remarks> Popup duration setting. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public uint Duration
        {
            set
            {
                this.initTimer(value);
            }
        }
        /// <summary>
        /// PopupTitle property.
        /// </summary>
        /// <remarks> Popup title's content. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public string PopupTitle
        {
            set
            {
                builder.SetTitleText(value);
                updateLayout();
            }
        }
        /// <summary>
        /// PopupTitleFontSize property.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public int PopupTitleFontSize
        {
            set
            {
                builder.SetTitleFontSize(value);
                updateLayout();
            }
        }
        /// <summary>
        /// PopupTitleFontColor property.
        /// </summary>
        /// <remarks> For setting the font color of Popup title. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public Color PopupTitleFontColor
        {
            set
            {
                builder.SetTitleFontColor(value);
                updateLayout();
            }
        }
        /// <summary>
        /// PopupMessage property.
        /// </summary>
        /// <remarks> Popup message setting. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public string PopupMessage
        {
            set
            {
                builder.SetMessageText(value);
                updateLayout();
            }
        }
        /// <summary>
        /// PopupMessageFontSize property.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public int PopupMessageFontSize
        {
            set
            {
                builder.SetMessageFontSize(value);
                updateLayout();
            }
        }
        /// <summary>
        /// PopupMessageFontColor property.
        /// </summary>
        /// <remarks> Set the Popup message font color. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public Color PopupMessageFontColor
        {
            set
            {
                builder.SetMessageFontColor(value);
                updateLayout();
            }
        }
        /// <summary>
        /// PopupMessageHAlign property.
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
        public HAlignment PopupMessageHAlign
        {
            set
            {
                builder.SetMessageHAlignment(value);
            }
        }
        /// <summary>
        /// PopupMessageVAlign property.
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
        public VAlignment PopupMessageVAlign
        {
            set
            {
                builder.SetMessageVAlignment(value);
            }
        }
        /// <summary>
        /// MaskImageURI property.
        /// </summary>
        /// <remarks> Popup mask image's URI setting. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public string MaskImageURI
        {
            set
            {
                maskImage.URI = value;
            }
        }
        /// <summary>
        /// MaskPadding property.
        /// </summary>
        /// <remarks> Popup mask image's padding setting. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public Margin MaskPadding
        {
            get
            {
                return maskPadding;
            }
            set
            {
                maskPadding = value;
                updateLayout();
            }
        }

        /// <summary>
        /// BgImageURI property.
        /// </summary>
        /// <remarks> Popup's background image's URI setting. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public string BgImageURI
        {
            set
            {
                bgImage.URI = value;
            }
        }

        /// <summary>
        /// BGImageSplitInfo property.
        /// </summary>
        /// <remarks> Popup's background image's split info setting. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public SplitSize BGImageSplitInfo
        {
            get
            {
                return bgImage.SplitInfo;
            }
            set
            {
                bgImage.SplitInfo = value;
            }
        }
        /// <summary>
        /// BGPadding property.
        /// </summary>
        /// <remarks> Popup's background image's padding setting. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public Margin BGPadding
        {
            get
            {
                return bgPadding;
            }
            set
            {
                bgPadding = value;
                updateLayout();
            }
        }
        /// <summary>
        /// ColorPickPadding property.
        /// </summary>
        /// <remarks> Popup's color pick's padding setting. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public Margin ColorPickPadding
        {
            get
            {
                return colorPickPadding;
            }
            set
            {
                colorPickPadding = value;
                updateLayout();
            }
        }

        /// <summary>
        /// Set Popup title's content as content view
        /// </summary>
        /// <remarks> Set title content's view. </remarks>
        /// <since_tizen> 4 </since_tizen>
        public void SetTitleView(ContentRelativeLayout v)
        {
            builder.SetTitleView(v);
            updateLayout();
        }

        /// <summary>
        /// Set Popup message's content as content view
        /// </summary>
        /// <remarks> Set message's content view. </remarks>
        /// <since_tizen> 4 </since_tizen>
        public void SetMessageView(ContentRelativeLayout v)
        {
            builder.SetMessageView(v);
            updateLayout();
        }

        /// <summary>
        /// Set Popup custom view
        /// </summary>
        /// <remarks> Set the popup's content view. </remarks>
        /// <since_tizen> 4 </since_tizen>
        public void SetCustomView(View v)
        {
            builder.SetCustomView(v);
            updateLayout();
        }

        /// <summary>
        /// Create Buttons.
        /// </summary>
        /// <remarks> The maximum supported number of buttons is 3. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public void CreateButton(string[] buttonTexts)
        {
            KeyEvent -= keyEventHandler;
            builder.SetButton(buttonTexts);
            updateLayout();
            KeyEvent += keyEventHandler;
        }

        /// <summary>
        /// Dismiss the popup.
        /// </summary>
        /// <remarks> Popup's disappear animation. </remarks>
        /// <since_tizen> 4 </since_tizen>
        public void Dismiss()
        {
            if(scaleDisappearAnimation == null)
            {
                scaleDisappearAnimation = new PhysicsAnimation(PhysicsAnimation.BuiltinFunction.SnapFocusOutS);
                scaleDisappearAnimation.Duration = 200;
                scaleDisappearAnimation.AnimateTo(this, "Scale", new Scale(0.95, 0.95, 0.95));
            }
            scaleDisappearAnimation.StoppedEvent -= dismissEventHandler;
            scaleDisappearAnimation.StoppedEvent += dismissEventHandler;
            scaleDisappearAnimation.Play();
        }

        /// <summary>
        /// Show popup.
        /// </summary>
        /// <remarks> Popup Appear animation. </remarks>
        /// <since_tizen> 4 </since_tizen>
        public override void Show()
        {
            if(IsDisposed) return;
            this.Scale = new Scale(0.97, 0.97, 1);
            Opacity = 125;
            if(scaleApearAnimation == null)
            {
                scaleApearAnimation = new PhysicsAnimation(PhysicsAnimation.BuiltinFunction.SnapElasticS);
                scaleApearAnimation.SetDefaultAlphaFunction(new AlphaFunction(AlphaFunction.BuiltinFunction.EaseOutElastic));
                scaleApearAnimation.AnimateTo(this, "Scale", new Scale(1.0, 1.0, 1.0));
            }
            if(opacityAppearAnimation == null)
            {
                opacityAppearAnimation = new Animation(350);
                opacityAppearAnimation.AnimateTo(this, "Opacity", 255);
            }
            scaleApearAnimation.Play();
            opacityAppearAnimation.Play();
            base.Show();
        }

        /// <summary>
        /// Hide popup.
        /// </summary>
        /// <remarks> Popup Disappear animation. </remarks>
        /// <since_tizen> 4 </since_tizen>
        public override void Hide()
        {
            if(timer != null) timer.Stop();
            if(scaleDisappearAnimation == null)
            {
                scaleDisappearAnimation = new PhysicsAnimation(PhysicsAnimation.BuiltinFunction.SnapFocusOutS);
                scaleDisappearAnimation.Duration = 200;
                scaleDisappearAnimation.AnimateTo(this, "Scale", new Scale(0.95, 0.95, 0.95));
                scaleDisappearAnimation.StoppedEvent += stopEventHandler;
            }
            if(opacityDisappearAnimation == null)
            {
                opacityDisappearAnimation = new Animation(200);
                opacityDisappearAnimation.AnimateTo(this, "Opacity", 125);
            }
            scaleDisappearAnimation.Play();
            opacityDisappearAnimation.Play();
        }

        /// <summary>
        /// Set enlarge UX.
        /// </summary>
        /// <remarks> For setting  the enlarge UX. </remarks>
        /// <since_tizen> 6.0 </since_tizen>
        public void SetEnlarge(bool enable)
        {
            if(enableEnlarge == enable)
            {
                return;
            }

            enableEnlarge = enable;
            builder.SetEnlarge(enable);
            var attr = Style.Instance.GetAttribute(style, enable, enableHighContrast) as Attributes;
            if(attr != null)
            {
                SetEnlargeBG(attr, enable);
                SetEnlargeMask(attr, enable);
            }
            updateLayout();
        }

        /// <summary>
        /// Set high contrast UX.
        /// </summary>
        /// <remarks> To enable or diable HighContrast UX. </remarks>
        /// <since_tizen> 6.0 </since_tizen>
        public void SetHighContrast(bool enable)
        {
            if(enableHighContrast == enable)
            {
                return;
            }
            enableHighContrast = enable;
            builder.SetHighContrast(enable);
            var attr = Style.Instance.GetAttribute(style, enableEnlarge, enable) as Attributes;
            if(attr != null)
            {
                if(attr.BGImagURI != null)
                {
                    bgImage.URI = attr.BGImagURI;
                }
                maskImage.URI = attr.MaskImageURI;

            }
            if(enable)
            {
                stopColorPick();
            }else{
                playColorPick();
            }
        }

        /// <summary>
        /// To create multiple buttons with texts.
        /// </summary>
        /// <remarks> The maximum supported number of buttons is 3. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public void CreateButton(int buttonGap, string[] icons, string[] buttonTexts, Size size = null, string buttonStyle = null)
        {
            CreateButton(buttonTexts);
        }

        /// <summary>
        /// PopupMessageAlign property.
        /// </summary>
        /// <remarks> To align the alignment of popup messages.</remarks>
        /// <since_tizen> 3 </since_tizen>
        public HAlignment PopupMessageAlign
        {
            set
            {
                builder.SetMessageHAlignment(value);
            }
        }
        /// <summary>
        /// PopupImage property.
        /// </summary>
        /// <remarks> To set the File with .png, jpeg, .bmp, .gif format images as popup images. </remarks>
        /// <since_tizen> 3 </since_tizen>
        public ImageContent PopupImage
        {
            set
            {
                ContentView contentView = new ContentView();
                contentView.AddContent(value);
                builder.SetCustomView(contentView);
                updateLayout();
            }
        }

        /// <summary>
        /// DefaultFocusButtonIndex property
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public int DefaultFocusButtonIndex
        {
            set
            {
            }
        }

        // ===== private function =====
        private void focusEventHandler(object sender, FocusEventArgs e)
        {
            if(e.FocusType == FocusType.In)
            {
                this.PanelView.SetFocus();
            }
        }

        private bool keyEventHandler(object sender, KeyEventArgs e)
        {
            if(e.Type == KeyEventType.Press)
            {
               if(timer != null)
               {
                    timer.Stop();
                    timer.Start();
               }
            }
            return true;
        }

        private void stopEventHandler(object sender, Animation.StopEventArgs e)
        {
            if(e.IsFinished)
            {
                this.scaleDisappearAnimation.Stop(Animation.EndAction.Cancel);
                base.Hide();
            }
        }
        private void dismissEventHandler(object sender, Animation.StopEventArgs e)
        {
            if(e.IsFinished)
            {
                this.scaleDisappearAnimation.Stop(Animation.EndAction.Cancel);
                dismiss();
            }
        }
        private void timeOutEventHandler(object sender, EventArgs e)
        {
            if(timeOutCallbacks != null)
            {
                timeOutCallbacks(sender, e);
            }
        }

        private void initialize(string styleName = null)
        {
            style = styleName;
            enableEnlarge = Enlarge.Instance.StateEnlargeEnabled;
            enableHighContrast = HighContrast.Instance.StateHighContrastEnabled;
            builder = new PopupBuilder(style, enableEnlarge, enableHighContrast);
            PanelView = builder.GetView();

            MaskView = new ContentRelativeLayout();
            maskImage = new ImageContent();
            MaskView.AddContent(maskImage);

            BgView = new ContentRelativeLayout();
            bgImage = new NinePatchContent();
            BgView.AddContent(bgImage);

            ContentRelativeLayout.LayoutParams contentParams = new ContentRelativeLayout.LayoutParams();
            contentParams.HorizontalAlignment = LayoutAlignment.Stretch;
            contentParams.VerticalAlignment = LayoutAlignment.Stretch;
            MaskView.SetParams(maskImage, contentParams);
            BgView.SetParams(bgImage, contentParams);

            this.Add(BgView);
            this.Add(MaskView);
            this.Add(PanelView);

            maskPadding = new Margin(0, 0, 0, 0);
            bgPadding = new Margin(0, 0, 0, 0);
            colorPickPadding = new Margin(0, 0, 0, 0);

            this.AnchorPoint = new AnchorPoint(0.5f, 0.5f);
            this.Duration = 5000;
            FocusEvent += focusEventHandler;
            PropertyChangedEvent += (sender, e) =>
            {
                if(e.Property == "Position" || e.Property == "Position2D" || e.Property == "X" || e.Property == "Y" || e.Property == "Z")
                {
                    if(!enableHighContrast)
                        this.playColorPick();
                }
            };
        }

        private void initTimer(uint elapse)
        {
            if(elapse <= 0) return;
            if(timer != null){
               timer.Elapsed -= timeOutEventHandler;
               timer.Stop();
            }
            timer = new Timer(elapse);
            timer.Elapsed += timeOutEventHandler;
            timer.Start();
        }

        private void createBasicBottom(Attributes attr = null)
        {
            if(attr == null){
                return;
            }
            if(attr.Title != null) PopupTitle = attr.Title;
            if(attr.Message != null) PopupMessage = attr.Message;
            if(attr.ButtonTexts != null) CreateButton(attr.ButtonTexts);
            if(attr.MaskImageURI != null) maskImage.URI = attr.MaskImageURI;
            if(attr.MaskPadding != null) maskPadding = attr.MaskPadding;
            if(attr.BGImagURI != null)
            {
                bgImage.URI = attr.BGImagURI;
                if(attr.BGImageSplitInfo != null) bgImage.SplitInfo = attr.BGImageSplitInfo;
            }

            if(attr.BGPadding != null) bgPadding = attr.BGPadding;
            if(attr.ColorPickPadding != null) colorPickPadding = attr.ColorPickPadding;
            if(attr.LifeTime > 0)this.Duration = attr.LifeTime;

            updateLayout();
        }

        private void updateLayout()
        {
            int panelViewW = 0;
            int panelViewH = 0;

            builder.UpdateLayout();
            panelViewW = PanelView.W;
            panelViewH = PanelView.H;

            MaskView.W = panelViewW + maskPadding.Right + maskPadding.Left;
            MaskView.H = panelViewH + maskPadding.Top + maskPadding.Bottom;
            BgView.W = MaskView.W + bgPadding.Right + bgPadding.Left;
            BgView.H = MaskView.H + bgPadding.Top + bgPadding.Bottom;
            this.W = panelViewW + colorPickPadding.Right + colorPickPadding.Left;
            this.H = panelViewH + colorPickPadding.Top + colorPickPadding.Bottom;

            RelativeLayout.LayoutParams i = new RelativeLayout.LayoutParams();
            i.HorizontalAlignment = LayoutAlignment.Center;
            i.VerticalAlignment = LayoutAlignment.Center;
            this.SetParams(PanelView, i);
            this.SetParams(MaskView, i);
            this.SetParams(BgView, i);

            PanelView.W = panelViewW;
            PanelView.H = panelViewH;
            setCenterPosition();
        }

        private void setCenterPosition()
        {
            this.Position2D = new Position2D((Stage.Instance.Size.W - this.W)/2, (Stage.Instance.Size.H - this.H)/2);
        }

        private void dismiss()
        {
            base.Hide();
            stopColorPick();
            scaleDisappearAnimation.StoppedEvent -= stopEventHandler;
            scaleDisappearAnimation.StoppedEvent -= dismissEventHandler;
            FocusEvent -= focusEventHandler;
            KeyEvent -= keyEventHandler;
            if(timeOutCallbacks != null)
            {
                foreach (Delegate d in timeOutCallbacks.GetInvocationList())
                {
                    timeOutCallbacks -= (EventHandler)d;
                }
            }

            if(timer != null){
                timer.Elapsed -= timeOutEventHandler;
                timer.Stop();
            }
            if(builder != null)
            {
                builder.Dispose();
            }
            Dispose();
        }

        private void playColorPick()
        {
            if(enableHighContrast)
            {
                if(popupPicker != null)
                {
                    popupPicker.StopPopupPicker();
                }
            }
            if(popupPicker == null)
            {
                popupPicker = new PopupPicker();
            }
            popupPicker.StopPopupPicker();
            popupPicker.PlayPopupPicker(this, maskImage);
        }

        private void stopColorPick()
        {
            if(popupPicker != null) popupPicker.StopPopupPicker();
        }

        private void SetEnlargeBG(Attributes attr, bool enable)
        {
            if(attr == null){
                return;
            }

            if(attr.BGPadding != null) bgPadding = attr.BGPadding;
        }

        private void SetEnlargeMask(Attributes attr, bool enalbe)
        {
            if(attr == null){
                return;
            }
            if(attr.MaskPadding != null) maskPadding = attr.MaskPadding;
        }
    }
}
