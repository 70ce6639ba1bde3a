using System;
using System.Collections.Generic;

namespace Tizen.TV.Halo
{
    /// Attributes information of tool tip
    ///
    public class ToolTip : View
    {
        /// <summary>
        /// Tool tip position between icon-text and arrow.
        /// </summary>
        public enum ArrowPosition
        {
            LeftTop, LeftCenter, LeftBottom,
            RightTop,RightCenter,RightBottom,
            TopLeft,TopCenter,TopRight,
            BottomLeft,BottomCenter,BottomRight,
            Under_Left = BottomLeft, Bottom_Center = BottomCenter, OverBottomCenter = TopCenter, OverMiddleLeft = RightCenter
        }

        // the background layer of TipText
        private ContentFixedLayout backgroundLayer = null;
        // the flow layout includes tipIconArea and textArea
        private FlowLayout iconTextArea = null;
        // the layout of texts
        private ContentFlowLayout textArea = null;
        // the view includes tipArrow in it
        private ContentView arrowArea = null;
        // the layout of tipIcon
        private ContentFlowLayout iconArea = null;
        // the lines of text
        private List<TextContent> textList = new List<TextContent>();
        // the content to show arrow
        private ImageContent arrow = null;
        // the content to show icon image
        private ImageContent icon = null;
        // a content to show background with 9 patch
        private NinePatchContent background = null;
        private ArrowPosition tipPosition;
        private int arrowBodyOverlap = 4;
        private int iconTextGap = 0;
        private int arrowPosOffset = 0;
        private int gapToTarget = 0;

        private bool isAignToContent = false;//is aign the ToolTip to the content
        private View lastTarget = null; //record the last target which is aligned 
        private Content lastContentTarget = null;
        private View lastContentParent = null;

        /// <summary>
        /// The constructor of ToolTip.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public ToolTip()
        {
            HaloLogger.Log("[------ enter into ToolTip default constructor ------]" );
        }

        /// <summary>
        /// The constructor of ToolTip with the scheme.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public ToolTip(string style)
        {
            HaloLogger.Log("[------ enter into ToolTip constructor with style parameter ------]");

            var attr = (Style.Instance.GetAttribute(style)) as ToolTip.Attributes;
            if (attr != null)
            {
                SetAttribute(attr);
            }
        }
        /// the constructor with external attributes
        public ToolTip(Attributes attr)
        {
            HaloLogger.Log("[------ enter into ToolTip constructor with attribute parameter ------]");
            if (attr != null)
            {
                SetAttribute(attr);
            }
        }

        /// <summary>
        /// Icon path of tip icon.
        /// </summary>
        ///<since_tizen> 3 </since_tizen>
        public string TipIcon
        {
            get
            {
                return icon == null ? null : icon.URI;
            }
            set
            {
                if (icon != null)
                {
                    icon.URI = value;
                }
            }
        }

        /// <summary>
        /// Background image path.
        /// </summary>
        ///<since_tizen> 3 </since_tizen>
        public string BackgroundImage
        {
            get
            {
                return background.URI;
            }
            set
            {
                background.URI = value;
            }
        }

        /// <summary>
        /// Position of the tool tip arrow on the target view.
        /// </summary>
        ///<since_tizen> 3 </since_tizen>
        public ArrowPosition TipPosition
        {
            get{return tipPosition;}
            set{tipPosition = value;}
        }

        /// <summary>
        /// Spacing between the target view and the tool tip.
        /// </summary>
        ///<since_tizen> 3 </since_tizen>
        public int GapToTarget{get{return gapToTarget;}set{if(value>0){gapToTarget=value;}}}

        /// <summary>
        /// Overlap between the arrow and the tip view body.
        /// (Offset value : arrowBodyOverlap = arrowWidth (or arrowHeight) - overlaping size)
        /// </summary>
        ///  <since_tizen> 3 </since_tizen>
        public int ArrowBodyOverlap
        {
            get{return arrowBodyOverlap;}
            set
            {
                arrowBodyOverlap = value;
                AdjustArrowPosition();
            }
        }

        /// <summary>
        /// Arrow path.
        /// </summary>
        ///  <since_tizen> 3 </since_tizen>
        public string ArrowPath
        {
            get { return arrow.URI; }
            set { arrow.URI = value; }
        }

        /// <summary>
        /// Arrow size.
        /// </summary>
        ///  <since_tizen> 3 </since_tizen>
        public Size ArrowSize
        {
            get { return arrow.Size; }
            set
            {
                if(value == null) return;
                arrow.Size = value;
                arrowArea.Size = value;
            }
        }

        /// <summary>
        /// Update the stuff based on attributes.
        /// </summary>
        /// <param name="attributes">attribute object from style parser</param>
        /// /// <since_tizen> 3 </since_tizen>
        public void SetAttribute(Attributes attributes)
        {
            HaloLogger.Log("[------ enter into ToolTip SetAttribute ------]");
            if (attributes.TextAttributes == null)
            {
                throw new Exception("the toolTip text can't be empty");
            }
            // create essential controls
            CreateEssentialViews();
            tipPosition = attributes.ArrowPosition;
            ArrowPath = attributes.ArrowImage;
            ArrowSize = attributes.ArrowSize;
            arrowBodyOverlap = attributes.ArrowBodyOverlap;
            arrowPosOffset= attributes.ArrowPosOffset;
            iconTextGap= attributes.IconTextGap;
            if (attributes.BackgroundImage != null)
            {
                background.URI = attributes.BackgroundImage;
            }
            // create tipText
            CreateTipText(attributes.TextAttributes);
            if (attributes.IconAttributes != null)
            {
                CreateTipIcon(attributes.IconAttributes);
            }
            SetIconTextAreaLayout(attributes);
            // set background size by the content size after adding texts and icon image
            backgroundLayer.Size = iconTextArea.Size;
        }
        /// <summary>
        /// Update the stuff based on attributes.
        /// </summary>
        /// <param name="attr">attribute object from style parser</param>
        /// /// <since_tizen> 3 </since_tizen>
        public void UpdateAttrs(Attributes attr)
        {
            HaloLogger.Log("[------ enter into ToolTip UpdateAttrs ------]");
            base.UpdateAttrs(attr);
            if (attr.TextAttributes.Count > 0)
            {
                for (int i=0;i<textList.Count && i<attr.TextAttributes.Count;i++)
                {
                    textList[i].UpdateAttrs(attr.TextAttributes[i]);
                }
            }
            if (attr.IconAttributes != null)
            {
                if (icon != null)
                {
                    icon.UpdateAttrs(attr.IconAttributes);
                }
            }
        }

        /// <summary>
        /// Set the text into the specified line. 
        /// </summary>
        /// <param name="text">Text to be set</param>
        /// <param name="lineIndex">Which line to set</param>
        /// <since_tizen> 3 </since_tizen>
        public void SetTipText(string text, int lineIndex)
        {
            HaloLogger.Log("[------ enter into ToolTip SetTipText ------]");
            if(lineIndex < 0 || lineIndex >= textList.Count)
            {
                throw new Exception("the index is out of boundary");
            }
            textList[lineIndex].Text = text;
            // iconText area should do layout
            iconTextArea.ResizeItem(textArea);
            backgroundLayer.Size = iconTextArea.Size;
            if (isAignToContent)
            {
            }
            else
            {
                AlignToView(lastTarget, gapToTarget);
            }
        }

        /// <summary>
        /// Set the ToolTip arrow at a specific position of the target content.
        /// </summary>
        /// <param name="target"> The content which be aligned</param>
        /// <param name="parent"> The view the tool tip is added to</param>
        /// <param name="gap"> spacing between the tool tip and the target view </param>
        /// <since_tizen> 3 </since_tizen>
        public void AlignToContent(Content target, View parent, int gap = 0)
        {
            HaloLogger.Log("[------ enter into ToolTip AlignToContent ------]");
            isAignToContent = true;
            if (target == null || textList == null || arrow.W <= 0 || arrow.H <= 0 ||target.Parent==null)
            {
                HaloLogger.Log("return !! ");
                return;
            }

            if (lastContentTarget == null)
            {
                target.PropertyChangedEvent += StateChangeHandler;
                lastContentTarget = target;
            }
            else if (lastContentTarget != target)
            {
                lastContentTarget.PropertyChangedEvent -= StateChangeHandler;
                target.PropertyChangedEvent += StateChangeHandler;
                lastContentTarget = target;
            }


            if (lastContentParent == null || lastContentParent != parent)
            {
                parent.Add(this);
                lastContentParent = parent;
            }
            // reset if input data > 0
            gapToTarget = gap > 0 ? gap : gapToTarget;
            switch (tipPosition)
            {
                case ArrowPosition.LeftCenter:
                    Y = target.Y - (backgroundLayer.H - target.H) / 2;
                    X = target.X - backgroundLayer.W - (arrow.W - ArrowBodyOverlap) - gapToTarget;
                    break;
                case ArrowPosition.RightCenter:
                    Y = target.Y - (backgroundLayer.H - target.H) / 2;
                    X = target.X + target.W + arrow.W - ArrowBodyOverlap + gapToTarget;
                    break;
                case ArrowPosition.TopCenter:
                    X = target.X - (backgroundLayer.W - target.W) / 2;
                    Y = target.Y - backgroundLayer.H - (arrow.H - ArrowBodyOverlap) - gapToTarget;
                    break;
                case ArrowPosition.BottomCenter:
                    X = target.X - (backgroundLayer.W - target.W) / 2;
                    Y = target.Y + target.H + arrow.H - ArrowBodyOverlap + gapToTarget;
                    break;
                case ArrowPosition.LeftTop:
                    Y = target.Y - ArrowBodyOverlap;
                    X = target.X - backgroundLayer.W - (arrow.W - ArrowBodyOverlap) - gapToTarget;
                    break;
                case ArrowPosition.RightTop:
                    Y = target.Y - ArrowBodyOverlap;
                    X = target.X + target.W + arrow.W - ArrowBodyOverlap + gapToTarget;
                    break;
                case ArrowPosition.LeftBottom:
                    Y = target.Y + target.H - backgroundLayer.H + ArrowBodyOverlap;
                    X = target.X - backgroundLayer.W - (arrow.W - ArrowBodyOverlap) - gapToTarget;
                    break;
                case ArrowPosition.RightBottom:
                    Y = target.Y + target.H - backgroundLayer.H + ArrowBodyOverlap;
                    X = target.X + target.W + arrow.W - ArrowBodyOverlap + gapToTarget;
                    break;
                case ArrowPosition.TopLeft:
                    X = target.X - ArrowBodyOverlap;
                    Y = target.Y - backgroundLayer.H - (arrow.H - ArrowBodyOverlap) - gapToTarget;
                    break;
                case ArrowPosition.BottomLeft:
                    X = target.X - ArrowBodyOverlap;
                    Y = target.Y + target.H + arrow.H - ArrowBodyOverlap + gapToTarget;
                    break;
                case ArrowPosition.TopRight:
                    X = target.X + target.W - backgroundLayer.W + ArrowBodyOverlap;
                    Y = target.Y - backgroundLayer.H - (arrow.H - ArrowBodyOverlap) - gapToTarget;
                    break;
                case ArrowPosition.BottomRight:
                    X = target.X + target.W - backgroundLayer.W + ArrowBodyOverlap;
                    Y = target.Y + target.H + arrow.H - ArrowBodyOverlap + gapToTarget;
                    break;
            }
            AdjustArrowPosition();
        }
        //---------------------------------------------------------------
        /// <summary>
        /// Set the ToolTip arrow at a specific position of the target view.
        /// </summary>
        /// <param name="target"> The view which be aligned</param>
        /// <param name="gap"> spacing between the tool tip and the target view </param>
        /// <since_tizen> 3 </since_tizen>
        public enum Direction { MIDDLE }

        public enum TipCountingMode { First }

        public void AlignToView(View target, Direction direction)
        {
            AlignToView(target);
        }

        public void SetTipText(string text, TipCountingMode mode)
        {
            SetTipText(text, (int)mode);
        }

        public void AlignToView(View target, int gap = 0)
        {
            HaloLogger.Log("[------ enter into ToolTip AlignToView ------]");
            isAignToContent = false;
            if (target == null || textList == null || arrow.W <= 0 || arrow.H <= 0 || target.Parent == null)
            {
                return;
            }

            if (lastTarget == null)
            {
                target.Parent.Add(this);
                target.PropertyChangedEvent += StateChangeHandler;
                lastTarget = target;
            }
            else if (lastTarget != target)
            {
                lastTarget.PropertyChangedEvent -= StateChangeHandler;
                target.PropertyChangedEvent += StateChangeHandler;
                target.Parent.Add(this);
                lastTarget = target;
            }


            // reset if input data > 0
            gapToTarget = gap > 0 ? gap : gapToTarget;

            switch (tipPosition)
            {
                case ArrowPosition.LeftCenter:
                    Y = target.Y - (backgroundLayer.H - target.H) / 2;
                    X = target.X - backgroundLayer.W - (arrow.W - ArrowBodyOverlap) - gapToTarget;
                    break;
                case ArrowPosition.RightCenter:
                    Y = target.Y - (backgroundLayer.H - target.H) / 2;
                    X = target.X + target.W + arrow.W - ArrowBodyOverlap + gapToTarget;
                    break;
                case ArrowPosition.TopCenter:
                    X = target.X - (backgroundLayer.W - target.W) / 2;
                    Y = target.Y - backgroundLayer.H - (arrow.H - ArrowBodyOverlap) - gapToTarget;
                    break;
                case ArrowPosition.BottomCenter:
                    X = target.X - (backgroundLayer.W - target.W) / 2;
                    Y = target.Y + target.H + arrow.H - ArrowBodyOverlap + gapToTarget;
                    break;
                case ArrowPosition.LeftTop:
                    Y = target.Y - ArrowBodyOverlap;
                    X = target.X - backgroundLayer.W - (arrow.W - ArrowBodyOverlap) - gapToTarget;
                    break;
                case ArrowPosition.RightTop:
                    Y = target.Y - ArrowBodyOverlap;
                    X = target.X + target.W + arrow.W - ArrowBodyOverlap + gapToTarget;
                    break;
                case ArrowPosition.LeftBottom:
                    Y = target.Y + target.H - backgroundLayer.H + ArrowBodyOverlap;
                    X = target.X - backgroundLayer.W - (arrow.W - ArrowBodyOverlap) - gapToTarget;
                    break;
                case ArrowPosition.RightBottom:
                    Y = target.Y + target.H - backgroundLayer.H + ArrowBodyOverlap;
                    X = target.X + target.W + arrow.W - ArrowBodyOverlap + gapToTarget;
                    break;
                case ArrowPosition.TopLeft:
                    X = target.X - ArrowBodyOverlap;
                    Y = target.Y - backgroundLayer.H - (arrow.H - ArrowBodyOverlap) - gapToTarget;
                    break;
                case ArrowPosition.BottomLeft:
                    X = target.X - ArrowBodyOverlap;
                    Y = target.Y + target.H + arrow.H - ArrowBodyOverlap + gapToTarget;
                    break;
                case ArrowPosition.TopRight:
                    X = target.X + target.W - backgroundLayer.W + ArrowBodyOverlap;
                    Y = target.Y - backgroundLayer.H - (arrow.H - ArrowBodyOverlap) - gapToTarget;
                    break;
                case ArrowPosition.BottomRight:
                    X = target.X + target.W - backgroundLayer.W + ArrowBodyOverlap;
                    Y = target.Y + target.H + arrow.H - ArrowBodyOverlap + gapToTarget;
                    break;
            }
            AdjustArrowPosition();
        }

        /// <summary>
        /// Aligns arrow to target view according to tipPosition
        /// </summary>
        ///  <since_tizen> 3 </since_tizen>
        private void AdjustArrowPosition()
        {
            HaloLogger.Log("[------ enter into ToolTip AdjustArrowPosition ------]");
            if(arrow.W<=0 || arrow.H<=0) return;
            // set arrow position
            switch (tipPosition)
            {
                case ArrowPosition.TopLeft:
                    arrowArea.X = arrowPosOffset;
                    arrowArea.Y = backgroundLayer.H - ArrowBodyOverlap;
                    break;
                case ArrowPosition.TopCenter:
                    arrowArea.X = (backgroundLayer.W - arrow.W) / 2;
                    arrowArea.Y = backgroundLayer.H - ArrowBodyOverlap;
                    break;
                case ArrowPosition.TopRight:
                    arrowArea.X = backgroundLayer.W - arrowPosOffset - arrow.W;
                    arrowArea.Y = backgroundLayer.H - ArrowBodyOverlap;
                    break;
                case ArrowPosition.RightTop:
                    arrowArea.Y = arrowPosOffset;
                    arrowArea.X = -arrow.W + ArrowBodyOverlap;
                    break;
                case ArrowPosition.RightCenter:
                    arrowArea.Y = (backgroundLayer.H - arrow.H) / 2;
                    arrowArea.X = -arrow.W + ArrowBodyOverlap;
                    break;
                case ArrowPosition.RightBottom:
                    arrowArea.Y = backgroundLayer.H - arrowPosOffset - arrow.H;
                    arrowArea.X = -arrow.W + ArrowBodyOverlap;
                    break;
                case ArrowPosition.BottomLeft:
                    arrowArea.X = arrowPosOffset;
                    arrowArea.Y = -arrow.H + ArrowBodyOverlap;
                    break;
                case ArrowPosition.BottomCenter:
                    arrowArea.X = (backgroundLayer.W - arrow.W) / 2;
                    arrowArea.Y = -arrow.H + ArrowBodyOverlap;
                    break;
                case ArrowPosition.BottomRight:
                    arrowArea.X = backgroundLayer.W - arrowPosOffset - arrow.W;
                    arrowArea.Y = -arrow.H + ArrowBodyOverlap;
                    break;
                case ArrowPosition.LeftTop:
                    arrowArea.Y = arrowPosOffset;
                    arrowArea.X =backgroundLayer.W - ArrowBodyOverlap;
                    break;
                case ArrowPosition.LeftCenter:
                    arrowArea.Y = (backgroundLayer.H - arrow.H) / 2;
                    arrowArea.X = backgroundLayer.W - ArrowBodyOverlap; 
                    break;
                case ArrowPosition.LeftBottom:
                    arrowArea.Y = backgroundLayer.H - arrowPosOffset - arrow.H;
                    arrowArea.X = backgroundLayer.W - ArrowBodyOverlap;
                    break;
                default:break;
            }
        }

        /// <summary>
        /// Callback when the state of the Content changed. 
        /// </summary>
        /// <param name="sender"> The object which be monitored</param>
        /// <param name="e"> The new state </param>
        private void StateChangeHandler(object sender, PropertyChangedEventArgs e)
        {
            switch (e.Property)
            {
                case "Position":
                case "Size":
                case "Parent":
                    if (isAignToContent)
                    {
                        AlignToContent(sender as Content, lastContentParent, gapToTarget);
                    }
                    else
                    {
                        AlignToView(sender as View, gapToTarget);
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Create essential controls.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        private void CreateEssentialViews()
        {
            HaloLogger.Log("[------ enter into ToolTip CreateEssentialViews ------]");
            // create empty controls
            background = new NinePatchContent();
            backgroundLayer = new ContentFixedLayout();
            // add background
            backgroundLayer.AddContent(background);
            FixedLayout.LayoutParams p = new FixedLayout.LayoutParams();
            p.HorizontalAlignment = LayoutAlignment.Stretch;
            p.VerticalAlignment = LayoutAlignment.Stretch;
            backgroundLayer.SetParams(background, p);
            Add(backgroundLayer);

            // create  categorized sub layouts
            iconTextArea = new FlowLayout();
            iconArea = new ContentFlowLayout();
            iconTextArea.Add(iconArea);
            textArea = new ContentFlowLayout();
            iconTextArea.Add(textArea);

            // create arrow
            arrow = new ImageContent();
            arrowArea = new ContentView();
            arrowArea.AddContent(arrow);
            Add(arrowArea);
            // finally, add layout - iconText area
            Add(iconTextArea);
        }
        /// <summary>
        /// Set the layout of iconTextArea
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        private void SetIconTextAreaLayout(Attributes attributes)
        {
            iconTextArea.Margin = attributes.Margin;
            iconTextArea.ItemFillStyle = FlowLayout.FillStyle.Max;
            iconTextArea.HorizontalWrapContent = true;
            iconTextArea.VerticalWrapContent = true;
            iconTextArea.Spacing = iconTextGap;
            iconTextArea.LayoutDirection = AlignmentDirection.Horizontal;
            FlowLayout.LayoutParams p = new FlowLayout.LayoutParams();
            p.VerticalAlignment = LayoutAlignment.Center;
            iconTextArea.SetParams(iconArea, p); iconTextArea.SetParams(textArea, p);
        }
        /// <summary>
        /// Create lines into ToolTip
        /// </summary>
        /// <param name="attr">the attributes to initialize the text</param> 
        /// <since_tizen> 3 </since_tizen>
        private void CreateTipText(List<TextContent.Attributes> attr)
        {
            HaloLogger.Log("[------ enter into ToolTip CreateTipText ------]");
            if (textList.Count == 0)//only create once
            {
                // create text
                for (int i = 0; i < attr.Count; i++)
                {
                    TextContent text = new TextContent(attr[i]);
                    text.AutoFitWidth = true;
                    text.VAlignment = VAlignment.Middle;

                    textArea.AddContent(text);
                    textList.Add(text);
                }

                textArea.HorizontalWrapContent = true;
                textArea.VerticalWrapContent = true;
                textArea.ItemFillStyle = FlowLayout.FillStyle.Self;
                textArea.LayoutDirection = AlignmentDirection.Vertical;
                iconTextArea.Add(textArea);
            }
        }

        /// <summary>
        /// Create ToolTip icon
        /// </summary>
        /// <param name="attr">the attributes to initialize the icon</param>
        /// <since_tizen> 3 </since_tizen>
        private void CreateTipIcon(ImageContent.Attributes attr)
        {
            HaloLogger.Log("[------ enter into ToolTip CreateTipIcon ------]");
            if (icon == null)//only create once
            {
                icon = new ImageContent(attr);
                iconArea.AddContent(icon);
                iconArea.HorizontalWrapContent = true;
                iconArea.VerticalWrapContent = true;
            }
        }
        
        /// The attributes of tool tip
        ///
       
        /// <since_tizen> 3 </since_tizen>
        public class Attributes : View.Attributes
        {
            /// <summary>
            /// Position of the ToolTip arrow.
            /// </summary>
            /// <since_tizen> 3 </since_tizen>
            public ArrowPosition ArrowPosition;
            /// <summary>
            /// Margin.
            /// </summary>          
            /// <since_tizen> 3 </since_tizen>
            public Margin Margin;
            /// <summary>
            /// The attributes list of texts.
            /// </summary>
            /// <since_tizen> 3 </since_tizen>
            public List<TextContent.Attributes> TextAttributes = new List<TextContent.Attributes>();
            /// <summary>
            /// The attributes of icon image.
            /// </summary>
            /// <since_tizen> 3 </since_tizen>
            public ImageContent.Attributes IconAttributes = null;
            /// <summary>
            /// Size of arrow image.
            /// </summary>
            /// <since_tizen> 3 </since_tizen>
            public Size ArrowSize = null;
            /// <summary>
            /// Spacing between the icon and the text.
            /// </summary>
            /// <since_tizen> 3 </since_tizen>
            public int IconTextGap = 0;
            /// <summary>
            /// Arrow image path.
            /// </summary>
            /// <since_tizen> 3 </since_tizen>
            public string ArrowImage=null;
            /// <summary>
            /// Background image path.
            /// </summary>
            /// <since_tizen> 3 </since_tizen>
            public string BackgroundImage=null;
            /// <summary>
            /// Overlap between the arrow and the tip view body.
            /// (Offset value : arrowBodyOverlap = arrowWidth (or arrowHeight) - overlaping size)
            /// </summary>
            /// <since_tizen> 3 </since_tizen>
            public int ArrowBodyOverlap = 0;
            /// <summary>
            /// Position offset of the tool tip arrow on the target view.
            /// </summary>
            /// <since_tizen> 3 </since_tizen>
            public int ArrowPosOffset =0;
        }
    }
}
