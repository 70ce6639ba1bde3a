using System;
using System.Runtime.InteropServices;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    public class Tooltip : Control
    {
        private Attributes tooltipAttrs = null;
        private TextLabel textContent = null;
        private ImageView backgroundImage = null;
        private ImageView arrowImage = null;
        private ImageView iconImage = null;
        private Timer timer = null;
        private ArrowImagePosition? arrowPosition = ArrowImagePosition.BottomCenter;
        private bool isUpdated = false;
        private string arrowImageResourceUrl = null;
        private Position arrowRealPosition = null;
        private bool isNaturalWidth = false;
        private bool isAutoDestroy = false;

        /// <summary>
        /// Create A Tooltip Instance
        /// </summary>
        /// <param name="attrs">Tooltip's Attributes</param>
        public Tooltip(Attributes attrs = null) : base(attrs, null)
        {
            Tizen.Log.Debug("TV.NUI", "Initalize Tooltip by Attributes! ");

            Initialize();
        }

        /// <summary>
        /// Create A Tooltip Instance by Style
        /// </summary>
        /// <param name="style">Tooltip Style</param>
        public Tooltip(string style) : base(style, null)
        {
            Tizen.Log.Debug("TV.NUI", "Initalize Tooltip by style! ");

            this.style = style;
            Initialize();
        }

        /// <summary>
        /// Create a instance of default Tooltip
        /// </summary>
        static Tooltip CreateInstance()
        {
            Tooltip tooltip = new Tooltip();
            return tooltip;
        }

        /// <summary>
        /// Gets or sets the text content which should be displayed in the Tooltip Control.
        /// </summary>
        public string Text
        {
            get
            {
                string text = textContent.Text;
                return text;
            }
            set
            {
                Tizen.Log.Debug("TV.NUI", "Text string is called! ");

                textContent.Text = value;
                if (this.isUpdated == true)
                {
                    if (tooltipAttrs?.TextAttrs != null)
                    {
                        tooltipAttrs.TextAttrs.Text = value;
                        UpdateTextAlignment();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Arrow position of Tooltip.
        /// </summary>
        public ArrowImagePosition? ArrowPosition
        {
            get
            {
                return arrowPosition;
            }
            set
            {
                Tizen.Log.Debug("TV.NUI", "ArrowPosition is called! ");

                arrowPosition = value;
                if (isUpdated == true)
                {
                    if (tooltipAttrs?.ArrowAttrs != null)
                    {
                        tooltipAttrs.ArrowAttrs.ArrowPosition = arrowPosition;
                        UpdateArrowImageResourceURL();
                        UpdateArrowPosition();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Resource URL of The ImageView, which should be an Icon of Tooltip.
        /// </summary>
        public string IconResourceURL
        {
            get
            {
                string uri = iconImage?.ResourceUrl;
                return uri;
            }
            set
            {
                Tizen.Log.Debug("TV.NUI", "IconResourceURL is called! ");
                CreateIconImage();

                iconImage.ResourceUrl = value;
                if (isUpdated == true)
                {
                    if (tooltipAttrs?.IconAttrs != null)
                    {
                        tooltipAttrs.IconAttrs.ResourceURL = value;
                        Tizen.Log.Debug("TV.NUI", "UpdateIconImage uri is " + iconImage.ResourceUrl);
                        Tizen.Log.Debug("TV.NUI", "UpdateIconImage uri is " + tooltipAttrs.IconAttrs.ResourceURL);
                        UpdateIconImage(tooltipAttrs.IconAttrs);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Size(in pixels) of The ImageView, which should be an Icon of Tooltip.
        /// </summary>
        public Size IconSize
        {
            get
            {
                Size size = iconImage?.Size;
                return size;
            }
            set
            {
                Tizen.Log.Debug("TV.NUI", "IconSize is called! ");
                CreateIconImage();

                iconImage.Size = value;
                if (isUpdated == true)
                {
                    if (tooltipAttrs?.IconAttrs != null)
                    {
                        tooltipAttrs.IconAttrs.Size = value;
                        Tizen.Log.Debug("TV.NUI", "UpdateIconImage Size is (" + iconImage.Size.Width + ", " + iconImage.Size.Height + ")");
                        Tizen.Log.Debug("TV.NUI", "UpdateIconImage Size is (" + tooltipAttrs.IconAttrs.Size.Width + ", " + tooltipAttrs.IconAttrs.Size.Height + ")");
                        UpdateIconImage(tooltipAttrs.IconAttrs);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the Tooltip's width follows the natural width of its text.
        /// </summary>
        public bool IsNaturalWidth
        {
            get
            {
                bool isNaturalWidthFlag = isNaturalWidth;
                return isNaturalWidthFlag;
            }
            set
            {
                Tizen.Log.Debug("TV.NUI", "isNaturalWidth is called! ");

                isNaturalWidth = value;
                UpdateTextAlignment();
            }
        }

        /// <summary>
        /// Show the Tooltip.
        /// </summary>
        /// <param name="millisecond">The time to set a Timer that to hide the tooltip by time out. if the milliseconds equal 0, it means that will not set the Timer.</param>
        /// <param name="autoDestroy">defaultvalue is false</param>
        /// <param name="scaleStartTime">start animation time.</param>
        public void Show(uint millisecond = 0, bool autoDestroy = false, int scaleStartTime = 0)
        {
            isAutoDestroy = autoDestroy;
            ShowWithAnimation("Basic", 0, 500, 1, 1, "Elastic", scaleStartTime, 1100, (float)0.83, 1);
            if (millisecond != 0)
            {
                CreateTimer(millisecond);
            }
        }

        /// <summary>
        /// Hide the Tooltip.
        /// 1. if hide the tooltip manually, remember this api do not set the animation parameter;
        /// 2. if using the timer to hide tooltip, the animation is on.
        /// </summary>
        /// <param name="animation">whether hide with animation, if animation is false, the destroy flag is false.</param>
        public void Hide(bool animation = false)
        {
            Tizen.Log.Debug("TV.NUI", "Hide! " + animation);
            if (animation == false)
            {
                base.Hide();
            }
            else
            {
                if (timer != null)
                {
                    timer.Stop();
                    timer.Tick -= TimerTick;
                    timer.Dispose();
                    timer = null;
                }
                Tizen.Log.Debug("TV.NUI", "Visible is " +  base.Visible);
                if (base.Visible)
                {
                    HideWithAnimation("Basic", 0, 250, 1, 0, "Out", 0, 850, 1, (float)0.85, isAutoDestroy);
                }
            }
        }

        /// <summary>
        /// To stop a Timer, if it is running and then destroy the Timer.
        /// </summary>
        public override void Dispose()
        {
            timer?.Stop();
            timer?.Dispose();
            timer = null;
            base.Dispose();
        }

        /// <summary>
        /// Update the tooltip during the OnRelayout().
        /// </summary>
        protected override void OnUpdate(Control.Attributes attrs)
        {
            Tizen.Log.Debug("TV.NUI", "OnUpdate is called! ");

            this.tooltipAttrs = attrs as Attributes;
            if (tooltipAttrs == null)
            {
                Tizen.Log.Debug("TV.NUI", "tooltipAttrs is null! ");
            }
            else
            {
                if (textContent.Text != null && tooltipAttrs.TextAttrs != null)
                {
                    tooltipAttrs.TextAttrs.Text = textContent.Text;
                }

                if (base.Size != null && base.Size.Height != 0 && base.Size.Width != 0)
                {
                    if (tooltipAttrs.BackgroundAttrs != null && tooltipAttrs.BackgroundAttrs.Size != null)
                    {
                        if (!base.Size.EqualTo(tooltipAttrs.BackgroundAttrs.Size))
                        {
                            if (!isNaturalWidth)
                            {
                                tooltipAttrs.BackgroundAttrs.Size.Width = base.Size.Width;
                            }
                            tooltipAttrs.BackgroundAttrs.Size.Height = base.Size.Height;
                        }
                    }
                }
                else
                {
                    if (tooltipAttrs.BackgroundAttrs != null && tooltipAttrs.BackgroundAttrs.Size != null)
                    {
                        base.Size = tooltipAttrs.BackgroundAttrs.Size;
                    }
                }

                if (arrowPosition != null && tooltipAttrs.ArrowAttrs != null)
                {
                    tooltipAttrs.ArrowAttrs.ArrowPosition = arrowPosition;
                }

                if (tooltipAttrs.IconAttrs != null)
                {
                    CreateIconImage();
                }
                if (iconImage != null && tooltipAttrs.IconAttrs != null)
                {
                    if (iconImage.Size != null)
                    {
                        tooltipAttrs.IconAttrs.Size = iconImage.Size;
                        UpdateIconImage(tooltipAttrs.IconAttrs);
                    }
                    if (iconImage.ResourceUrl != null)
                    {
                        tooltipAttrs.IconAttrs.ResourceURL = iconImage.ResourceUrl;
                        UpdateIconImage(tooltipAttrs.IconAttrs);
                    }
                }

                UpdateText(tooltipAttrs.TextAttrs);
                UpdateBackgroundImage(tooltipAttrs.BackgroundAttrs);
                UpdateArrowImage(tooltipAttrs.ArrowAttrs);

                this.isUpdated = true;
            }
        }

        /// <summary>
        /// Initial Actor's instances, background image, text content, Arrow image
        /// </summary>
        private void Initialize()
        {
            CreateBackgroundImage();
            CreateTextContent();
            CreateArrowImage();
        }

        /// <summary>
        /// To create a Background Image of Tooltip
        /// </summary>
        private void CreateBackgroundImage()
        {
            Tizen.Log.Debug("TV.NUI", "CreateBackgroundImage! ");

            backgroundImage = new ImageView
            {
                Name = "MyBackgroundImageView",
                ParentOrigin = ParentOrigin.Center,
                WidthResizePolicy = ResizePolicyType.FillToParent,
                HeightResizePolicy = ResizePolicyType.FillToParent,
                PositionUsesAnchorPoint = true
            };
            Add(backgroundImage);
        }

        /// <summary>
        /// To create a Text Content of Tooltip
        /// </summary>
        private void CreateTextContent()
        {
            Tizen.Log.Debug("TV.NUI", "CreateTextContent! ");

            textContent = new TextLabel
            {
                ParentOrigin = ParentOrigin.TopLeft,
                AnchorPoint = AnchorPoint.TopLeft,
                PositionUsesAnchorPoint = true
            };
            Add(textContent);
        }

        /// <summary>
        /// To create a Arrow Image of Tooltip
        /// </summary>
        private void CreateArrowImage()
        {
            Tizen.Log.Debug("TV.NUI", "CreateArrowImage! ");

            arrowImage = new ImageView
            {
                Name = "MyArrowImageView",
                AnchorPoint = AnchorPoint.TopLeft,
                ParentOrigin = ParentOrigin.TopLeft,
                PositionUsesAnchorPoint = true
            };
            Add(arrowImage);
        }

        /// <summary>
        /// To create a Icon Image of Tooltip
        /// </summary>
        private void CreateIconImage()
        {
            if (iconImage != null)
            {
                Tizen.Log.Debug("TV.NUI", "IconImage is already created! ");
            }
            else
            {
                Tizen.Log.Debug("TV.NUI", "CreateIconImage! ");
                iconImage = new ImageView
                {
                    ParentOrigin = ParentOrigin.CenterLeft,
                    AnchorPoint = AnchorPoint.CenterLeft,
                    WidthResizePolicy = ResizePolicyType.Fixed,
                    HeightResizePolicy = ResizePolicyType.Fixed,
                    PositionUsesAnchorPoint = true
                };

                if (tooltipAttrs != null)
                {
                    UpdateIconImage(tooltipAttrs.IconAttrs);
                }

                Add(iconImage);
            }
        }

        /// <summary>
        /// To create a Timer.
        /// 1. Stop the Timer if it is running and then destroy
        /// 2. Create a timer if the tooltip showed
        /// </summary>
        /// <param name="millisecond">Timer's interval, the default value is 10000ms</param>
        private void CreateTimer(uint millisecond = 10000)
        {
            if (timer != null)
            {
                Tizen.Log.Debug("TV.NUI", "timer is not null! ");

                timer.Stop();
                timer.Tick -= TimerTick;
                timer.Dispose();
                timer = null;
            }
            Tizen.Log.Debug("TV.NUI", "CreateTimer! ");

            timer = new Timer(millisecond);
            timer.Tick += TimerTick;
            timer.Start();
        }

        /// <summary>
        /// Tick Event Callback Method, it will hide tooltip by animation
        /// </summary>
        /// <param name="source">Send the Event</param>
        /// <param name="e">TimeOut args</param>
        /// <returns>return boolean value</returns>
        private bool TimerTick(object source, EventArgs e)
        {
            Tizen.Log.Debug("TV.NUI", "Time out callback, Tooltip is hidden! ");

            timer.Stop();
            timer.Tick -= TimerTick;
            timer.Dispose();
            timer = null;
            HideWithAnimation("Basic", 0, 250, 1, 0, "Out", 0, 850, 1, (float)0.85, isAutoDestroy);
            return false;
        }

        /// <summary>
        /// To update extended part of BackgroundImage
        /// </summary>
        /// <param name="attr">input BackgroundImage's attributes</param>
        private void UpdateBackgroundImage(ImageAttributes attr)
        {
            if (attr == null)
            {
                return;
            }

            Tizen.Log.Debug("TV.NUI", "UpdateBackgroundImage! ");

            if (attr.ResourceURL != null && attr.ResourceURL != backgroundImage.ResourceUrl)
            {
                tooltipAttrs.BackgroundAttrs.ResourceURL = attr.ResourceURL;
                backgroundImage.ResourceUrl = tooltipAttrs.BackgroundAttrs.ResourceURL;
            }

            if (!isNaturalWidth)
            {
                if (attr.Size != null && !base.Size.EqualTo(attr.Size))
                {
                    tooltipAttrs.BackgroundAttrs.Size = attr.Size;
                    base.Size = tooltipAttrs.BackgroundAttrs.Size;
                    Tizen.Log.Debug("TV.NUI", "Tooltip size is : (" + base.Size.Width + ", " + base.Size.Height + ").");
                    Tizen.Log.Debug("TV.NUI", "Tooltip BG size is : (" + backgroundImage.Size.Width + ", " + backgroundImage.Size.Height + ").");
                }
            }
        }

        /// <summary>
        /// To update extended part of IconImage
        /// </summary>
        /// <param name="attr">input IconImage's attributes</param>
        private void UpdateIconImage(ImageAttributes attr)
        {
            if (attr == null || iconImage == null)
            {
                return;
            }

            Tizen.Log.Debug("TV.NUI", "UpdateIconImage! ");

            if (attr.ResourceURL != null && iconImage.ResourceUrl != attr.ResourceURL)
            {
                tooltipAttrs.IconAttrs.ResourceURL = attr.ResourceURL;
                iconImage.ResourceUrl = tooltipAttrs.IconAttrs.ResourceURL;
                Tizen.Log.Debug("TV.NUI", "UpdateIconImage uri is " + iconImage.ResourceUrl);
            }

            if (attr.Size != null && !iconImage.Size.EqualTo(attr.Size))
            {
                tooltipAttrs.IconAttrs.Size = attr.Size;
                iconImage.Size = tooltipAttrs.IconAttrs.Size;
                Tizen.Log.Debug("TV.NUI", "UpdateIconImage size is (" + iconImage.Size.Width + ", " + iconImage.Size.Height + ")");
            }

            if (iconImage.Position.X != attr.Position.X)
            {
                iconImage.Position = new Position(tooltipAttrs.IconAttrs.Position.X, 0, 0);
                Tizen.Log.Debug("TV.NUI", "UpdateIconImage Position is (" + iconImage.Position.X + ", " + iconImage.Position.Y + ")");
            }

            UpdateTextAlignment();
            iconImage.RaiseToTop();
        }

        /// <summary>
        /// To update extended part of TextContent
        /// </summary>
        /// <param name="attr">input TextContent's attributes</param>
        private void UpdateText(TextAttributes attr)
        {
            if (attr == null)
            {
                return;
            }

            Tizen.Log.Debug("TV.NUI", "UpdateText! ");

            if (attr.MultiLine != null)
            {
                if (textContent.MultiLine != attr.MultiLine)
                {
                    tooltipAttrs.TextAttrs.MultiLine = attr.MultiLine;
                    textContent.MultiLine = (bool)tooltipAttrs.TextAttrs.MultiLine;
                }
            }

            if (attr.LineSpacing != null)
            {
                if (textContent.LineSpacing != attr.LineSpacing)
                {
                    tooltipAttrs.TextAttrs.LineSpacing = attr.LineSpacing;
                    textContent.LineSpacing = (float)tooltipAttrs.TextAttrs.LineSpacing;
                }
            }

            if (attr.Text != null && textContent.Text != attr.Text)
            {
                tooltipAttrs.TextAttrs.Text = attr.Text;
                textContent.Text = tooltipAttrs.TextAttrs.Text;
            }

            if (attr.TextColor != null && !textContent.TextColor.EqualTo(attr.TextColor))
            {
                tooltipAttrs.TextAttrs.TextColor = attr.TextColor;
                textContent.TextColor = tooltipAttrs.TextAttrs.TextColor;
            }

            if (attr.PointSize != null)
            {
                if (textContent.PointSize != attr.PointSize)
                {
                    tooltipAttrs.TextAttrs.PointSize = attr.PointSize;
                    textContent.PointSize = (float)tooltipAttrs.TextAttrs.PointSize;
                }
            }

            if (attr.FontFamily != null && textContent.FontFamily != attr.FontFamily)
            {
                tooltipAttrs.TextAttrs.FontFamily = attr.FontFamily;
                textContent.FontFamily = tooltipAttrs.TextAttrs.FontFamily;
            }

            if (attr.ShadowOffset != null && textContent.ShadowOffset != attr.ShadowOffset)
            {
                tooltipAttrs.TextAttrs.ShadowOffset = attr.ShadowOffset;
                textContent.ShadowOffset = tooltipAttrs.TextAttrs.ShadowOffset;
            }

            Tizen.Log.Debug("TV.NUI", "w: " + textContent.NaturalSize.Width + "h: " + textContent.NaturalSize.Height);
            UpdateTextAlignment();
        }

        /// <summary>
        /// To update extended part of ArrowImage
        /// </summary>
        /// <param name="attr">input ArrowImage's attributes</param>
        private void UpdateArrowImage(Attributes.ArrowAttributes attr)
        {
            if (attr == null)
            {
                return;
            }

            Tizen.Log.Debug("TV.NUI", "UpdateArrowImage! ");

            if (attr.Size != null && !arrowImage.Size.EqualTo(attr.Size))
            {
                tooltipAttrs.ArrowAttrs.Size = attr.Size;
                arrowImage.Size = tooltipAttrs.ArrowAttrs.Size;
            }

            if (attr.ArrowPosition != null)
            {
                tooltipAttrs.ArrowAttrs.ArrowPosition = attr.ArrowPosition;
                this.arrowPosition = (ArrowImagePosition)tooltipAttrs.ArrowAttrs.ArrowPosition;
                UpdateArrowPosition();
            }

            UpdateArrowImageResourceURL();
            arrowImage.RaiseToTop();
        }

        /// <summary>
        /// To update the Arrow's position.
        /// If the developer did not set the ArrowImagePositon, the favorites style doesn't work.
        /// </summary>
        private void UpdateArrowPosition()
        {
            if (arrowRealPosition != null)
            {
                Tizen.Log.Debug("TV.NUI", "arrowRealPosition is not null, GUI style is invalid.");
                return;
            }
            if (tooltipAttrs == null || tooltipAttrs.BackgroundAttrs == null || tooltipAttrs.BackgroundAttrs.Size == null)
            {
                Tizen.Log.Debug("TV.NUI", "tooltipAttrs, tooltipAttrs.BackgroundAttrs or tooltipAttrs.BackgroundAttrs.Size is null.");
                return;
            }
            if (tooltipAttrs.ArrowAttrs == null || tooltipAttrs.ArrowAttrs.Size == null)
            {
                Tizen.Log.Debug("TV.NUI", "tooltipAttrs.ArrowAttrs or tooltipAttrs.ArrowAttrs.Size is null.");
                return;
            }

            Tizen.Log.Debug("TV.NUI", "UpdateArrowPosition: " + arrowPosition + ".");

            float x = 0.0f;
            float y = 0.0f;

            if (arrowPosition != null)
            {
                switch ((ArrowImagePosition)arrowPosition)
                {
                    case ArrowImagePosition.TopLeft:
                        x = tooltipAttrs.ArrowAttrs.XOffset;
                        y = -tooltipAttrs.ArrowAttrs.YOffset;
                        break;
                    case ArrowImagePosition.TopCenter:
                        x = (tooltipAttrs.BackgroundAttrs.Size.Width - tooltipAttrs.ArrowAttrs.Size.Width) / 2;
                        y = -tooltipAttrs.ArrowAttrs.YOffset;
                        break;
                    case ArrowImagePosition.TopRight:
                        x = tooltipAttrs.BackgroundAttrs.Size.Width - tooltipAttrs.ArrowAttrs.Size.Width - tooltipAttrs.ArrowAttrs.XOffset;
                        y = -tooltipAttrs.ArrowAttrs.YOffset;
                        break;
                    case ArrowImagePosition.BottomLeft:
                        x = tooltipAttrs.ArrowAttrs.XOffset;
                        y = tooltipAttrs.BackgroundAttrs.Size.Height - tooltipAttrs.ArrowAttrs.Size.Height + tooltipAttrs.ArrowAttrs.YOffset;
                        break;
                    case ArrowImagePosition.BottomCenter:
                        x = (tooltipAttrs.BackgroundAttrs.Size.Width - tooltipAttrs.ArrowAttrs.Size.Width) / 2;
                        y = tooltipAttrs.BackgroundAttrs.Size.Height - tooltipAttrs.ArrowAttrs.Size.Height + tooltipAttrs.ArrowAttrs.YOffset;
                        break;
                    case ArrowImagePosition.BottomRight:
                        x = tooltipAttrs.BackgroundAttrs.Size.Width - tooltipAttrs.ArrowAttrs.Size.Width - tooltipAttrs.ArrowAttrs.XOffset;
                        y = tooltipAttrs.BackgroundAttrs.Size.Height - tooltipAttrs.ArrowAttrs.Size.Height + tooltipAttrs.ArrowAttrs.YOffset;
                        break;
                    case ArrowImagePosition.LeftCenter:
                        x = -tooltipAttrs.ArrowAttrs.Size.Width + tooltipAttrs.ArrowAttrs.YOffset + 5;
                        y = (tooltipAttrs.BackgroundAttrs.Size.Height - tooltipAttrs.ArrowAttrs.Size.Height) / 2;
                        break;
                    case ArrowImagePosition.RightCenter:
                        x = tooltipAttrs.BackgroundAttrs.Size.Width - tooltipAttrs.ArrowAttrs.YOffset - 5;
                        y = (tooltipAttrs.BackgroundAttrs.Size.Height - tooltipAttrs.ArrowAttrs.Size.Height) / 2;
                        break;
                    default:
                        break;
                }
            }
            arrowImage.Position = new Position(x, y, 0.0f);
        }

        /// <summary>
        /// To update ArrowImage's ResouceURL which the developer not set
        /// </summary>
        private void UpdateArrowImageResourceURL()
        {
            if (arrowImageResourceUrl != null)
            {
                Tizen.Log.Debug("TV.NUI", "arrowImageResourceUrl is not null, GUI style is invalid.");
                return;
            }
            if (tooltipAttrs == null || tooltipAttrs.ArrowAttrs == null)
            {
                Tizen.Log.Debug("TV.NUI", "tooltipAttrs or tooltipAttrs.ArrowAttrs is null.");
                return;
            }

            Tizen.Log.Debug("TV.NUI", "UpdateArrowImageResourceURL.");

            if (arrowPosition != null)
            {
                switch ((ArrowImagePosition)arrowPosition)
                {
                    case ArrowImagePosition.TopCenter:
                    case ArrowImagePosition.TopLeft:
                    case ArrowImagePosition.TopRight:
                        if (tooltipAttrs.ArrowAttrs.ResourceUrl[1] != null)
                        {
                            Tizen.Log.Debug("TV.NUI", "ArrowAttrs.ResourceUrl[1] is " + tooltipAttrs.ArrowAttrs.ResourceUrl[1] + ".");
                            arrowImage.ResourceUrl = tooltipAttrs.ArrowAttrs.ResourceUrl[1];
                        }
                        break;
                    case ArrowImagePosition.BottomCenter:
                    case ArrowImagePosition.BottomLeft:
                    case ArrowImagePosition.BottomRight:
                        if (tooltipAttrs.ArrowAttrs.ResourceUrl[0] != null)
                        {
                            Tizen.Log.Debug("TV.NUI", "ArrowAttrs.ResourceUrl[0] is " + tooltipAttrs.ArrowAttrs.ResourceUrl[0] + ".");
                            arrowImage.ResourceUrl = tooltipAttrs.ArrowAttrs.ResourceUrl[0];
                        }
                        break;
                    case ArrowImagePosition.LeftCenter:
                        if (tooltipAttrs.ArrowAttrs.ResourceUrl[2] != null)
                        {
                            Tizen.Log.Debug("TV.NUI", "ArrowAttrs.ResourceUrl[2] is " + tooltipAttrs.ArrowAttrs.ResourceUrl[2] + ".");
                            arrowImage.ResourceUrl = tooltipAttrs.ArrowAttrs.ResourceUrl[2];
                        }
                        break;
                    case ArrowImagePosition.RightCenter:
                        if (tooltipAttrs.ArrowAttrs.ResourceUrl[3] != null)
                        {
                            Tizen.Log.Debug("TV.NUI", "ArrowAttrs.ResourceUrl[3] is " + tooltipAttrs.ArrowAttrs.ResourceUrl[3] + ".");
                            arrowImage.ResourceUrl = tooltipAttrs.ArrowAttrs.ResourceUrl[3];
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// To update position and ParentOrigion and AnchorPoint of text content
        /// If existing icon, the text content should align left after the icon
        /// If the text's natural width fits the text width, align center, otherwise align left
        /// </summary>
        private void UpdateTextAlignment()
        {
            if (tooltipAttrs == null)
            {
                return;
            }

            float textWidth = 0.0f;

            if (iconImage == null)
            {
                if (isNaturalWidth)
                {
                    NaturalWidth();
                    UpdateArrowPosition();
                    return;
                }

                textWidth = tooltipAttrs.TextAttrs.Size.Width;
                float textNatureWidth = textContent.NaturalSize.Width;

                if (textNatureWidth > textWidth)
                {
                    textContent.HorizontalAlignment = HorizontalAlignment.Begin;
                    textContent.VerticalAlignment = VerticalAlignment.Center;
                }
                else
                {
                    textContent.HorizontalAlignment = HorizontalAlignment.Center;
                    textContent.VerticalAlignment = VerticalAlignment.Center;
                }

                textContent.ParentOrigin = ParentOrigin.Center;
                textContent.AnchorPoint = AnchorPoint.Center;
            }
            else
            {
                textWidth = tooltipAttrs.TextAttrs.Size.Width - iconImage.Size.Width;
                float textPos = tooltipAttrs.TextAttrs.Position.X + iconImage.Size.Width;
                textContent.HorizontalAlignment = HorizontalAlignment.Begin;
                textContent.VerticalAlignment = VerticalAlignment.Center;
                textContent.ParentOrigin = ParentOrigin.CenterLeft;
                textContent.AnchorPoint = AnchorPoint.CenterLeft;
                Tizen.Log.Debug("TV.NUI", "With icon, text pos is : " + textPos);
                textContent.Position = new Position(textPos, 0.0f, 0);
            }

            Size newTextSize = new Size(textWidth, tooltipAttrs.TextAttrs.Size.Height, 0);
            if (!(textContent.Size.EqualTo(newTextSize)))
            {
                textContent.Size = newTextSize;
            }

            Size newSize = new Size(tooltipAttrs.BackgroundAttrs.Size.Width, tooltipAttrs.BackgroundAttrs.Size.Height, 0);
            if (!this.Size.EqualTo(newSize))
            {
                this.Size = newSize;
            }
        }

        /// <summary>
        /// In NaturalWidth mode, adjust Tooltip size.
        /// </summary>
        private void NaturalWidth()
        {
            Tizen.Log.Debug("TV.NUI", "NaturalWidth");
            if (textContent.Text != null && tooltipAttrs != null)
            {
                float textWidth = tooltipAttrs.TextAttrs.Size.Width;
                float textNatureWidth = textContent.NaturalSize.Width;
                Tizen.Log.Debug("TV.NUI", "textWidth is : " + textWidth + ", textNatureWidth is " + textNatureWidth + ".");
                if (textNatureWidth > tooltipAttrs.TextMaxLength)
                {
                    textNatureWidth = tooltipAttrs.TextMaxLength;
                }
                tooltipAttrs.TextAttrs.Size = new Size(textNatureWidth, tooltipAttrs.TextAttrs.Size.Height, 0);
                tooltipAttrs.BackgroundAttrs.Size = new Size(tooltipAttrs.BackgroundAttrs.Size.Width + (textNatureWidth - textWidth), tooltipAttrs.BackgroundAttrs.Size.Height, 0);

                if (!(textContent.Size.EqualTo(tooltipAttrs.TextAttrs.Size)))
                {
                    textContent.Size = tooltipAttrs.TextAttrs.Size;
                }

                if (!this.Size.EqualTo(tooltipAttrs.BackgroundAttrs.Size))
                {
                    this.Size = tooltipAttrs.BackgroundAttrs.Size;
                }
                Tizen.Log.Debug("TV.NUI", "Tooltip size is : (" + base.Size.Width + ", " + base.Size.Height + ").");
                Tizen.Log.Debug("TV.NUI", "Tooltip BG size is : (" + backgroundImage.Size.Width + ", " + backgroundImage.Size.Height + ").");
                textContent.HorizontalAlignment = HorizontalAlignment.Center;
                textContent.VerticalAlignment = VerticalAlignment.Center;
                textContent.ParentOrigin = ParentOrigin.Center;
                textContent.AnchorPoint = AnchorPoint.Center;
            }
        }

        /// <summary>
        /// Specifies positions for arrow image.
        /// </summary>
        /// <code>
        /// +---------------+
        /// |      | |      |
        /// |       ▼       |
        /// ╀---------------╄
        /// |      | |      |
        /// |      ▲ |      |
        /// +---------------+
        /// </code>
        public enum ArrowImagePosition
        {
            /// <summary>
            /// Puts the arrow at the top-center side of the content.
            /// </summary>
            TopCenter,

            /// <summary>
            /// Puts the arrow at the top-left side of the content.
            /// </summary>
            TopLeft,

            /// <summary>
            /// Puts the arrow at the top-right side of the content.
            /// </summary>
            TopRight,

            /// <summary>
            /// Puts the arrow at the bottom-center side of the content.
            /// </summary>
            BottomCenter,

            /// <summary>
            /// Puts the arrow at the bottom-left side of the content.
            /// </summary>
            BottomLeft,

            /// <summary>
            /// Puts the arrow at the bottom-right side of the content.
            /// </summary>
            BottomRight,

            /// <summary>
            /// Puts the arrow at the left-center side of the content.
            /// </summary>
            LeftCenter,

            /// <summary>
            /// Puts the arrow at the right-center side of the content.
            /// </summary>
            RightCenter
        }

        /// <summary>
        /// Attributes, use this munber to develop, but this is just a collection of data that declare the Tooltip.
        /// </summary>
        public new class Attributes : Control.Attributes
        {
            /// <summary>
            /// The Tooltip's Background Image ImageAttributes member.
            /// </summary>
            new public ImageAttributes BackgroundAttrs = null;

            /// <summary>
            /// The Tooltip's Icon Image ImageAttributes member.
            /// </summary>
            new public ImageAttributes IconAttrs = null;

            /// <summary>
            /// The Tooltip's Text field TextAttributes member.
            /// </summary>
            new public TextAttributes TextAttrs = null;

            /// <summary>
            /// The Tooltip's Arrow Image ArrowAttributes member.
            /// </summary>
            new public ArrowAttributes ArrowAttrs = null;

            /// <summary>
            /// The Max length of text, if text length over this value, the text content should be TextEllipsis, and The maxlength about 46 font
            /// </summary>
            new internal float TextMaxLength = 902f;

            /// <summary>
            /// The Arrow Image Attributes Class, which collect the information of the Arrow Image
            /// </summary>
            public class ArrowAttributes
            {
                /// <summary>
                /// The Arrow's Size，the value is in pixels, it must be one Size instance
                /// </summary>
                public Size Size = null;

                /// <summary>
                /// The ResourceUrl of Arrow Image, it include 4 direction's image resource
                /// </summary>
                public string[] ResourceUrl = new string[4];

                /// <summary>
                /// The Position of Arrow Image, that how to align the Tooltip
                /// </summary>
                public ArrowImagePosition? ArrowPosition = null;

                /// <summary>
                /// The initialize attribute for Arrow
                /// </summary>
                public float XOffset = 0f;

                /// <summary>
                /// The initialize attribute for Arrow
                /// </summary>
                public float YOffset = 0f;

                /// <summary>
                /// An explicit constructor of the Arrow's Attribute, the value of attribute
                /// </summary>
                public ArrowAttributes() { }

                /// <summary>
                /// An explicit constructor of the Arrow's Attribute, use a ArrowAttributes to initalize
                /// </summary>
                /// <param name="attrs"></param>
                public ArrowAttributes(ArrowAttributes attrs)
                {
                    if (attrs == null)
                    {
                        return;
                    }
                    if (attrs.Size != null)
                    {
                        Size = new Size(attrs.Size.Width, attrs.Size.Height, attrs.Size.Depth);
                    }
                    if (attrs.ResourceUrl != null)
                    {
                        ResourceUrl = attrs.ResourceUrl.Clone() as string[];
                    }
                    ArrowPosition = attrs.ArrowPosition;
                    XOffset = attrs.XOffset;
                    YOffset = attrs.YOffset;
                }

                /// <summary>
                /// Create a new ArrowAttributes
                /// </summary>
                /// <returns></returns>
                public ArrowAttributes Clone()
                {
                    return new ArrowAttributes(this);
                }
            }

            /// <summary>
            /// An explicit constructor of the Attributes, the value of attribute
            /// </summary>
            public Attributes() { }

            /// <summary>
            /// An explicit constructor of the Attributes, use a Attributes to initalize
            /// </summary>
            /// <param name="attrs"></param>
            public Attributes(Attributes attrs) : base(attrs)
            {
                if (attrs == null)
                {
                    return;
                }
                if (attrs.BackgroundAttrs != null)
                {
                    this.BackgroundAttrs = attrs.BackgroundAttrs.Clone() as ImageAttributes;
                }
                if (attrs.TextAttrs != null)
                {
                    this.TextAttrs = attrs.TextAttrs.Clone() as TextAttributes;
                }
                if (attrs.ArrowAttrs != null)
                {
                    this.ArrowAttrs = attrs.ArrowAttrs.Clone();
                }
                if (attrs.IconAttrs != null)
                {
                    this.IconAttrs = attrs.IconAttrs.Clone() as ImageAttributes;
                }
            }

            /// <summary>
            /// Create the Tooltip's Attributes
            /// </summary>
            /// <returns></returns>
            public override Control.Attributes Clone()
            {
                return new Attributes(this);
            }
        }
    }
}
