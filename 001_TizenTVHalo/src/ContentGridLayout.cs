 /*
  * Wraps a GridLayoutImpl so a Content-based view places its Content children into grid cells,
  * with row and column spacing, optional homogeneous row heights and column widths, and insertion
  * of whole rows or columns. All settings and operations pass through to the single impl built in
  * the constructor, which holds each child's GridLayout.LayoutParams. This class only keeps the
  * base content tree and the impl in step: adding or removing content changes the base view first
  * and the impl second. Base-class orientation updates and automatic resizes are turned into
  * Reverse and ResizeItem calls on the impl.
  */
 namespace Tizen.TV.Halo
  {
    using System;

    /// <summary>
    ///  
    /// This layout implementation puts the children of the layout component into an invisible grid according
    /// to each child's grid layout rule, which might be row/column to fill, or Row/Column span.
    /// </summary>
    public class ContentGridLayout : ContentView, ILayout<Content, GridLayout.LayoutParams>
    {
        /// <summary>
        /// Created in each constructor with this view as owner; every property below is stored in
        /// this object, not in fields of this class.
        /// </summary>
        private GridLayoutImpl<Content, GridLayout.LayoutParams> impl = null;

        /// <summary>
        /// Ctor
        /// </summary>
        public ContentGridLayout() : base()
        {
            impl = new GridLayoutImpl<Content, GridLayout.LayoutParams>(this);
        }

        /// <summary>
        /// //Construct with Attributes
        /// </summary>
        public ContentGridLayout(GridLayout.Attributes attribute) : base(attribute)
        {
            // Passing attribute to both base and impl lets one Attributes object set the view's
            // own properties and the grid's settings.
            impl = new GridLayoutImpl<Content, GridLayout.LayoutParams>(this, attribute);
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
        /// The new child row setting
        /// </summary>
        public int Row
        {
            get
            {
                return impl.Row;
            }
            set
            {
                impl.Row = value;
            }
        }

        /// <summary>
        /// The new child column setting
        /// </summary>
        public int Column
        {
            get
            {
                return impl.Column;
            }
            set
            {
                impl.Column = value;
            }
        }

        /// <summary>
        /// The row spacing between each child
        /// </summary>
        public int RowSpacing
        {
            get
            {
                return impl.RowSpacing;
            }
            set
            {
                impl.RowSpacing = value;
            }
        }

        /// <summary>
        /// The row spacing between each child
        /// </summary>
        public int ColSpacing
        {
            get
            {
                return impl.ColSpacing;
            }
            set
            {
                impl.ColSpacing = value;
            }
        }

        /// <summary>
        /// Whether we should use the same row height for each child
        /// </summary>
        public bool RowHomogeneous
        {
            get
            {
                return impl.RowHomogeneous;
            }
            set
            {
                impl.RowHomogeneous = value;
            }
        }

        /// <summary>
        /// Whether we should use the same column width for each child
        /// </summary>
        public bool ColHomogeneous
        {
            get
            {
                return impl.ColHomogeneous;
            }
            set
            {
                impl.ColHomogeneous = value;
            }
        }

        /// <summary>
        /// Relayout all children
        /// </summary>
        public void RelayoutAll()
        {
            if (impl == null)
                return;
            // Re-places every child through the impl; the null guard makes this and the other
            // public operations do nothing while impl is unset.
            impl.RelayoutAll();
        }

        /// <summary>
        /// Insert column at index columnIndex
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="span"></param>
        public void InsertColumn(int columnIndex, int span)
        {
            if (impl == null)
                return;
            // columnIndex and span are passed unchanged, so any range handling is the impl's.
            impl.InsertColumn(columnIndex, span);
        }

        /// <summary>
        /// Insert row at index
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="span"></param>
        public void InsertRow(int rowIndex, int span)
        {
            if (impl == null)
                return;
            impl.InsertRow(rowIndex, span);
        }

        /// <summary>
        /// Force to resize the child item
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
        public void SetParams(Content item, GridLayout.LayoutParams param)
        {
            if (impl == null)
                return;
            impl.SetParams(item, param);
        }

        /// <summary>
        /// Get the LayoutParams for the child item
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public GridLayout.LayoutParams GetParams(Content item)
        {
            // Yields null while impl is unset; otherwise the result, including for an item the
            // grid does not hold, comes from the impl.
            return impl == null ? null : impl.GetParams(item);
        }

        /// <summary>
        /// Reverse all LayoutParams for each child belongs to the current layout. E.g, Row is reversed to Column and vice versa.
        /// After this operation, the layout might be a totally differrent one. This method will trigger further layout
        /// changes, might be very time-consuming.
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
            // The child joins the base view before the impl records its grid position;
            // RemoveContent below keeps the same order when taking it out.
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
            base.autoResizeItem(item);
            // After the base resize, ResizeItem goes through the null guard, so an automatic
            // resize while impl is unset changes nothing here.
            ResizeItem(item);
        }

        //Update the orientation of this layout
        protected override void UpdateOrientation()
        {
            // Rows and columns of every child are swapped first, then the base view runs its own
            // orientation handling.
            impl.Reverse();
            base.UpdateOrientation();
        }

        //Dump the layout infomation
        protected override void DumpObjectInfo(int layer)
        {
            // Same dump format as the other layouts: one "- " per layer, runtime type name, quoted
            // name, show or hide, FA or Non-FA, position and size, then the colour as two-digit
            // lowercase hex, e.g. opaque black R=0,G=0,B=0,A=255 prints "#000000ff".
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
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
            // The finished line goes to HaloLogger at debug level under the object-dump tag.
            HaloLogger.LogObjectDump(sb.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
        }
    }
}
