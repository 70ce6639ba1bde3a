/*
 * Arranges its children in a grid and passes all layout work to a GridLayoutImpl created in the
 * constructor. The properties read and write the impl directly, while the layout methods check it
 * for null first. Adding a child registers it with the impl and subscribes to its property
 * changes, so a later Size change on that child triggers ResizeItem; removing a child undoes both
 * steps. A resize of the layout itself lays out every item again, and an orientation update
 * reverses the grid before the base class handles it.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.HaloBinder;
using System.Linq;
using System.Text;

namespace Tizen.TV.Halo
{
    public class GridLayout : View, ILayout<View, GridLayout.LayoutParams>
    {

        /// <summary>
        /// Assigned in each constructor; the property accessors below use it without a null check.
        /// </summary>
        GridLayoutImpl<View, GridLayout.LayoutParams> impl = null;

        public GridLayout()
        {
            impl = new GridLayoutImpl<View, GridLayout.LayoutParams>(this);
        }

        /// <summary>
        /// Passes the attributes to both the base View and the impl.
        /// </summary>
        public GridLayout(Attributes attribute):base (attribute)
        {
            impl = new GridLayoutImpl<View, GridLayout.LayoutParams>(this, attribute);
        }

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

        public void RelayoutAll()
        {
            if (impl != null)
                impl.RelayoutAll();
        }

        public void InsertColumn(int columnIndex, int span)
        {
            if (impl != null)
                impl.InsertColumn(columnIndex, span);
        }

        public void InsertRow(int rowIndex, int span)
        {
            if (impl != null)
                impl.InsertRow(rowIndex, span);
        }

        public void ResizeItem(View item)
        {
            if (impl != null)
                impl.ResizeItem(item);
        }

         public void SetParams(View item, LayoutParams param)
        {
            if (impl != null)
                impl.SetParams(item, param);
        }

        /// <summary>
        /// Returns null when there is no impl, otherwise the impl's params for the item.
        /// </summary>
        public LayoutParams GetParams(View item)
        {
            return impl == null? null : impl.GetParams(item);
        }

        public void Reverse()
        {
            if (impl != null)
                impl.Reverse();
        }

        /// <summary>
        /// Base add runs first, then impl registration, then the Size listener. The as cast hands
        /// null to the impl when the child is not a View.
        /// </summary>
        public override void Add(Actor child)
        {
            base.Add(child);
            impl.AddItem(child as View);
            child.PropertyChangedEvent += new EventHandler<PropertyChangedEventArgs>(childPropertyChangedHandler);
        }

        /// <summary>
        /// Mirrors Add in the same order. Unsubscribing with a newly built delegate works because
        /// delegates compare by target and method.
        /// </summary>
        public override void Remove(Actor child)
        {
            base.Remove(child);
            impl.RemoveItem(child as View);
            child.PropertyChangedEvent -= new EventHandler<PropertyChangedEventArgs>(childPropertyChangedHandler);

        }

        /// <summary>
        /// Only a change of the Size property reaches ResizeItem; the sender is cast with as, so a
        /// sender that is not a View gives null.
        /// </summary>
        void childPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            if (e.Property == "Size")
            {
                ResizeItem(sender as View);
            }
        }

        /// <summary>
        /// Does nothing once disposed; otherwise lays out all items again before the base resize
        /// runs.
        /// </summary>
        protected override void OnResize(int width, int height)
        {
            if (IsDisposed)
                return;

            RelayoutAll();
            base.OnResize(width, height);
        }

        /// <summary>
        /// Calls impl.Reverse directly, skipping the null check in the public Reverse.
        /// </summary>
        protected override void UpdateOrientation()
        {
            impl.Reverse();
            base.UpdateOrientation();
        }

        /// <summary>
        /// Grid placement for each item. The cell position defaults to (0,0) and the span to (1,1),
        /// which is one cell. The setters store only a differing value and raise no event.
        /// </summary>
        public class LayoutParams : global::Tizen.TV.Halo.LayoutParams
        {
            private Vector2<int> posInGrid = new Vector2<int>(0, 0);
            private Vector2<int> sizeInGrid = new Vector2<int>(1, 1);

            public LayoutParams()
            {
            }

            public Vector2<int> PositionInGrid
            {
                get
                {
                    return posInGrid;
                }
                set
                {
                    if (posInGrid != value)
                    {
                        posInGrid = value;
                    }
                }
            }

            public Vector2<int> SpanInGrid
            {
                get
                {
                    return sizeInGrid;
                }
                set
                {
                    if (sizeInGrid != value)
                    {
                        sizeInGrid = value;
                    }
                }
            }
        }

        /// <summary>
        /// Grid settings for the attribute constructor; the ints default to 0 and the flags to
        /// false.
        /// </summary>
        public new class Attributes : View.Attributes
        {
            public int row;
            public int column;
            public int rowSpacing;
            public int colSpacing;
            public bool rowHomogeneous;
            public bool colHomogeneous;

            public Attributes() : base()
            {

            }
        }


        /// <summary>
        /// Same line format as the other dumps, but it reports FA or Non-FA from StateFocusEnable
        /// and has no text fields; string.Format prints a null Name as empty.
        /// </summary>
        protected override void DumpObjectInfo(int layer)
        {
            StringBuilder objectInfo = new StringBuilder();
            for (int i = 0; i < layer; i++)
            {
                objectInfo.Append("- ");
            }
            objectInfo.Append(string.Format("[{0},", GetType().Name));
            objectInfo.Append(string.Format("\"{0}\",", Name));
            objectInfo.Append(IsVisible ? "\"show\"," : "\"hide\",");
            objectInfo.Append(StateFocusEnable ? "FA," : "Non-FA,");
            objectInfo.Append(string.Format("({0},{1},{2},{3})]", Position.X, Position.Y, Size.W, Size.H));
            objectInfo.Append(string.Format("[bg_color:\"#{0}{1}{2}{3}\"]", Color.R.ToString("x2"), Color.G.ToString("x2"), Color.B.ToString("x2"), Color.A.ToString("x2")));
            HaloLogger.LogObjectDump(objectInfo.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
        }

    }
}
