/*
 * A View container that hands its children to a FlowLayoutImpl, which lines them up in one
 * direction, optionally wrapping, and sizes them by their own size, by the largest size or by
 * weight. Properties forward straight to the impl, and the nested Attributes give the impl its
 * starting settings. Add and Remove keep the actor tree, the impl and a Size-change subscription
 * in step, so a child that later changes size is re-placed through ResizeItem, while AddItem and
 * RemoveItem touch only the impl. Container resizes relay out every child, and orientation changes
 * reverse the flow before the base update.
 */
using System.Text;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// FlowLayout.
    /// </summary>
    public class FlowLayout : View, ILayout<View, FlowLayout.LayoutParams>
    {
        /// <summary>
        /// The child layout weight
        /// </summary>
        public class LayoutParams : Tizen.TV.Halo.LayoutParams
        {
            /// <summary>
            /// Defaults to 0 and is stored without checks, so zero or negative weights are kept as
            /// given.
            /// </summary>
            private int weight = 0;

            /// <summary>
            /// Base LayoutParams 
            /// </summary>
            public LayoutParams():base()
            {
                
            }

            /// <summary>
            /// Child layout weight
            /// </summary>
            public int Weight
            {
                get
                {
                    return weight;
                }
                set
                {
                    weight = value;
                }
            }
        }

        /// <summary>
        /// The wrap type of this layout. 
        /// </summary>
        public enum WrapType : int
        {
            /// <summary> Unexpanded </summary>
            NoWrap,
            /// <summary>Tunable</summary>
            Wrap
        }

        /// <summary>
        /// Children fill style
        /// </summary>
        public enum FillStyle : int
        {
            /// <summary>EachChildRendersTheirOwnHeightAndWidth</summary>
            Self,
            /// <summary>All children will be rendered as the max width</summary>
            Max,
            /// <summary>All children will be rendered as weighted generated width.</summary>
            Weight
        }

        /// <summary>
        /// The single engine for this layout, built in the constructor; the null checks below cover
        /// any time it is unset.
        /// </summary>
        private FlowLayoutImpl<View, FlowLayout.LayoutParams> impl = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public FlowLayout() : base()
        {
            impl = new FlowLayoutImpl<View, FlowLayout.LayoutParams>(this);
        }

        /// <summary>
        /// Construct with Attributes
        /// </summary>
        public FlowLayout(Attributes attr) : base(attr)
        {
            // attr is handed to the impl as well as the base view, so its flow fields reach the
            // engine; fields left unassigned keep their defaults, such as 0 for Spacing and
            // WeightSum, Self for FillStyle and NoWrap for Wrap.
            impl = new FlowLayoutImpl<View, FlowLayout.LayoutParams>(this, attr);
        }

        #region attributes
        /// <summary>
        /// Attributes
        /// </summary>
        public class Attributes : View.Attributes
        {
            /// <summary>LayoutDirection</summary>
            public AlignmentDirection LayoutDirection;
            /// <summary>RSpacing</summary>
            public int Spacing;
            /// <summary>FillStyle</summary>
            public FillStyle FillStyle;
            /// <summary>ColWidthMinMax</summary>
            public Vector2<int> ColWidthMinMax;
            /// <summary>RowHeightMinMax</summary>
            public Vector2<int> RowHeightMinMax;
            /// <summary>WeightSum</summary>
            public int WeightSum;
            /// <summary>Wrap</summary>
            public WrapType Wrap;
        }

        /// <summary>
        /// Layout direction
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
        /// Layout Margin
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
        /// Spacing between each Cell, default is 0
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
        /// The fill style to be used for child layout
        /// </summary>
        public FillStyle ItemFillStyle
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
        /// The min and max for column width.(vertical)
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
        /// The min and max for row height.(horizontal)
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
        /// The Weight sum for thir layout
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
        /// Wheter this layout can warp
        /// </summary>
        public WrapType Wrap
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
        #endregion attributes

        #region functional methods
        /// <summary>
        /// Get the layout params for the given child item
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public LayoutParams GetParams(View item)
        {
            // Yields null while impl is unset; otherwise the impl decides the result.
            return impl == null ? null : impl.GetParams(item);
        }

        /// <summary>
        /// Resize item
        /// </summary>
        /// <param name="item"></param>
        public void ResizeItem(View item)
        {
            if (impl == null)
                return;
            impl.ResizeItem(item);
        }

        /// <summary>
        /// Relayout all children
        /// </summary>
        public void RelayoutAll()
        {
            if (impl == null)
                return;
            // Re-places every child; OnResize calls this so the children follow a container
            // resize.
            impl.RelayoutAll();
        }

        /// <summary>
        /// Reverse the whole layout. If FlowLayout is originally horizontal, after reverse, it will be vertical,
        /// and vice versa.
        /// </summary>
        public void Reverse()
        {
            if (impl == null)
                return;
            impl.Reverse();
        }

        /// <summary>
        /// Set the layout params for the child given
        /// </summary>
        /// <param name="item"></param>
        /// <param name="param"></param>
        public void SetParams(View item, LayoutParams param)
        {
            if (impl == null)
                return;
            impl.SetParams(item, param);
        }

        /// <summary>
        /// Override, fire the adding event
        /// </summary>
        /// <param name="child"></param>
        public override void Add(Actor child)
        {
            base.Add(child);
            impl.AddItem(child as View);
            // Subscribing after the child is in both the tree and the impl means any Size change
            // it reports from here on can be handled by ResizeItem for an item the impl already
            // knows.
            child.PropertyChangedEvent += childPropertyChangedHandler;
        }

        /// <summary>
        /// Override, fire the removing evnet
        /// </summary>
        /// <param name="child"></param>
        public override void Remove(Actor child)
        {
            base.Remove(child);
            impl.RemoveItem(child as View);
            // Unsubscribing keeps a removed child's later size changes from resizing an item this
            // layout no longer holds.
            child.PropertyChangedEvent -= childPropertyChangedHandler;
        }

        /// <summary>
        /// Explicitly add item
        /// </summary>
        /// <param name="item"></param>
        public void AddItem(View item)
        {
            // Unlike Add this neither attaches item to the actor tree nor listens to its Size
            // changes, so an item added this way is not re-placed automatically when it resizes;
            // RemoveItem below likewise only updates the impl.
            impl.AddItem(item);
        }

        /// <summary>
        /// Explicitly remove item
        /// </summary>
        /// <param name="item"></param>
        public void RemoveItem(View item)
        {
            impl.RemoveItem(item);
        }

        private void childPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of the "Size" property leads to a resize; every other property change
            // is ignored, and a sender that is not a View is passed on as null.
            if(e.Property == "Size") ResizeItem(sender as View);
        }
        #endregion functional methods

        //overrides
        protected override void OnResize(int width, int height)
        {
            // A disposed layout ignores resizes; otherwise every child is relaid out before the
            // base handler runs.
            if (IsDisposed)
                return;

            RelayoutAll();
            base.OnResize(width, height);
        }

        //Update the orientation of this layout
        protected override void UpdateOrientation()
        {            
            // The flow flips between horizontal and vertical first, then the base view applies its
            // own orientation update.
            impl.Reverse();
			base.UpdateOrientation();
        }

        //Dump the layout infomation
        protected override void DumpObjectInfo(int layer)
        {
            // Builds the same debug line as the other layouts, e.g. layer 2, name "list", visible,
            // focusable, at (0,100) with size 800x60 and colour 255,255,255,255 gives - -
            // [FlowLayout,"list","show",FA,(0,100,800,60)][bg_color:"#ffffffff"].
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < layer; ++i)
            {
                sb.Append("- ");
            }
            sb.Append(string.Format("[{0},", GetType().Name));
            sb.Append(string.Format("\"{0}\",", Name));
            sb.Append(IsVisible ? "\"show\"," : "\"hide\",");
            sb.Append(StateFocusEnable ? "FA," : "Non-FA,");
            sb.Append(string.Format("({0},{1},{2},{3})]", Position.X, Position.Y, Size.W, Size.H));
            sb.Append(string.Format("[bg_color:\"#{0}{1}{2}{3}\"]", Color.R.ToString("x2"), Color.G.ToString("x2"), Color.B.ToString("x2"), Color.A.ToString("x2")));
            HaloLogger.LogObjectDump(sb.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
        }
    }
}
