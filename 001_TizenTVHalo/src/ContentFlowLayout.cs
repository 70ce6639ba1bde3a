 /*
  * Wraps a FlowLayoutImpl so a Content-based view can line its Content children up in a row or
  * column and write a debug line about itself. Every layout property and method forwards to the
  * one impl built in the constructor, so the impl holds the per-child params and positions, not
  * this class. AddContent and RemoveContent update the base content tree first and then tell the
  * impl to track or drop the child. Orientation changes and automatic resizes from the base class
  * are routed back into the impl as Reverse and ResizeItem calls.
  */
 using System;
    using System.Linq;
    using System.Text;

namespace Tizen.TV.Halo
  {
    /// <summary>
    ///  
    /// Component level implementation of FlowLayout. This layout puts the children one after the other, according either
    ///  to a horizontal or a vertical arrangement.
    /// </summary>
    public class ContentFlowLayout : ContentView, ILayout<Content, FlowLayout.LayoutParams>
    {
        /// <summary>
        /// The only layout engine for this view, created in each constructor with this view as
        /// owner; the properties below read and write its state and keep no copies here.
        /// </summary>
        private FlowLayoutImpl<Content, FlowLayout.LayoutParams> impl = null;

        /// <summary>
        /// Ctor
        /// </summary>
        public ContentFlowLayout() : base()
        {
            // Without attributes the impl starts from its own defaults for direction, spacing,
            // wrap and fill style.
            impl = new FlowLayoutImpl<Content, FlowLayout.LayoutParams>(this);
        }

        /// <summary>
        /// Construct with Attributes
        /// </summary>
        public ContentFlowLayout(FlowLayout.Attributes attr) : base(attr)
        {
            // The same attributes go to both the base view and the impl, so one Attributes object
            // sets the view's own properties and the flow settings.
            impl = new FlowLayoutImpl<Content, FlowLayout.LayoutParams>(this, attr);
        }

        /// <summary>
        /// The base layout direction to layout the children
        /// </summary>
        public AlignmentDirection LayoutDirection
        {
            get
            {
                return impl.Direction;
            }
            set
            {
                impl.Direction = value;
            }
        }

        /// <summary>
        /// The layout default margin for all of its children
        /// </summary>
        public Margin Margin
        {
            get
            {
                return impl.Margin;
            }
            set
            {
                impl.Margin = value;
            }
        }

        /// <summary>
        /// The wrap type of this layout. 
        /// </summary>
        public FlowLayout.WrapType Wrap
        {
            get
            {
                return impl.Wrap;
            }
            set
            {
                impl.Wrap = value;
            }
        }

        /// <summary>
        /// The fill style of this layout
        /// </summary>
        public FlowLayout.FillStyle ItemFillStyle
        {
            get
            {
                return impl.ItemFillStyle;
            }
            set
            {
                impl.ItemFillStyle = value;
            }
        }

        /// <summary>
        /// The spacing to apply between the layout
        /// </summary>
        public int Spacing
        {
            get
            {
                return impl.Spacing;
            }
            set
            {
                impl.Spacing = value;
            }
        }


        /// <summary>
        /// The min and max for column width
        /// </summary>
        public Vector2<int> ColumnWidthMinMax
        {
            get
            {
                return impl.ColumnWidthMinMax;
            }
            set
            {
                impl.ColumnWidthMinMax = value;
            }
        }

        /// <summary>
        /// The min and max for row height
        /// </summary>
        public Vector2<int> RowHeightMinMax
        {
            get
            {
                return impl.RowHeightMinMax;
            }
            set
            {
                impl.RowHeightMinMax = value;
            }
        }

        /// <summary>
        /// The Weight sum for this layout
        /// </summary>
        public int WeightSum
        {
            get
            {
                return impl.WeightSum;
            }
            set
            {
                impl.WeightSum = value;
            }
        }

        /// <summary>
        /// Whether to use the children's width for FlowLayout. 
        /// if HorizontalWrapContent is true, that means children's width maybe not the same
        /// </summary>
        public bool HorizontalWrapContent
        {
            get
            {
                return impl.HorizontalWrapContent;
            }
            set
            {
                impl.HorizontalWrapContent = value;
            }
        }

        /// <summary>
        /// Whether to use the children's height for FlowLayout
        /// </summary>
        public bool VerticalWrapContent
        {
            get
            {
                return impl.VerticalWrapContent;
            }
            set
            {
                impl.VerticalWrapContent = value;
            }
        }

        /// <summary>
        /// Relayout all children
        /// </summary>
        public void RelayoutAll()
        {
            // While impl is unset the call does nothing instead of throwing; ResizeItem, SetParams
            // and Reverse use the same guard.
            if (impl == null)
                return;
            impl.RelayoutAll();
        }

        /// <summary>
        /// Resize the child item
        /// </summary>
        /// <param name="item"></param>
        public void ResizeItem(Content item)
        {
            if (impl == null)
                return;
            impl.ResizeItem(item);
        }

        /// <summary>
        /// Set the LayoutParams for the child item
        /// </summary>
        /// <param name="item"></param>
        /// <param name="param"></param>
        public void SetParams(Content item, FlowLayout.LayoutParams param)
        {
            if (impl == null)
                return;
            impl.SetParams(item, param);
        }

        /// <summary>
        /// Gets the LayoutParams for the child item
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public FlowLayout.LayoutParams GetParams(Content item)
        {
            return impl.GetParams(item);
        }

        /// <summary>
        /// Reverse the whole layout. If FlowLayout is originally horizontal, after reverse, it will be vertical,
        /// and vice versa.此方法会触发进一步的布局变化
        /// </summary>
        public void Reverse()
        {
            if (impl == null)
                return;
            impl.Reverse();
        }

        /// <summary>
        /// Adding content to current layout
        /// </summary>
        /// <param name="childContent"></param>
        public override void AddContent(Content childContent)
        {
            base.AddContent(childContent);
            // The child is attached to the base view before the impl records it; RemoveContent
            // below keeps the same order when taking it out.
            impl.AddItem(childContent);
        }

        /// <summary>
        /// Removing content from current layout
        /// </summary>
        /// <param name="childContent"></param>
        public override void RemoveContent(Content childContent)
        {
            base.RemoveContent(childContent);
            impl.RemoveItem(childContent);
        }
        //Automatically resize item
        internal override void autoResizeItem(Content item)
        {
            // The base class's automatic resize runs first, then the layout re-places the item
            // through ResizeItem, which does nothing while impl is unset.
            base.autoResizeItem(item);
            ResizeItem(item);
        }
        //Update the orientation of this layout
        protected override void UpdateOrientation()
        {
            // The flow is reversed between horizontal and vertical first, and only then does the
            // base view apply its own orientation update.
            impl.Reverse();
            base.UpdateOrientation();
        }

        //Dump the layout infomation
        protected override void DumpObjectInfo(int layer)
        {
            // Builds one debug line, e.g. layer 2, name "menu", visible, focusable, at (10,20)
            // with size 300x40 and colour R=255,G=0,B=10,A=255 gives - -
            // [ContentFlowLayout,"menu","show",FA,(10,20,300,40)][bg_color:"#ff000aff"].
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < layer; ++i)
            {
                sb.Append("- ");
            }
            // GetType() returns the runtime type, so a subclass dumps its own class name here.
            sb.Append(string.Format("[{0},", GetType().Name));
            sb.Append(string.Format("\"{0}\",", Name));
            sb.Append(IsVisible?"\"show\",":"\"hide\",");
            sb.Append(StateFocusEnable ? "FA," : "Non-FA,");
            sb.Append(string.Format("({0},{1},{2},{3})]", Position.X, Position.Y, Size.W, Size.H));
            // Each channel is written as two lowercase hex digits, so 0 and 10 become "00" and "0a"
            // in the example above.
            sb.Append(string.Format("[bg_color:\"#{0}{1}{2}{3}\"]", Color.R.ToString("x2"), Color.G.ToString("x2"), Color.B.ToString("x2"), Color.A.ToString("x2")));
            HaloLogger.LogObjectDump(sb.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
        }
    }
}
