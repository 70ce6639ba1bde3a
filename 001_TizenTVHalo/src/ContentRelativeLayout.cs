/*
 * Extends the fixed Content layout with a RelativeLayoutImpl so each Content child can be placed
 * against the parent or against a sibling named in its params. Each constructor builds the impl
 * and hands it to the inherited SetImp, so the inherited operations and this class's params and
 * spacing act on one engine. The nested LayoutParams adds a sibling reference to the relative
 * rules, and the nested Attributes carry column and row spacing.
 */
using System.Linq;
using System.Text;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// <para>This layout allows you to position each of its children relative to one another or to the parent container.</para>
    /// <para>Using this layout is suitable for most layout situations.</para>
    /// <para>Layout implementation to position children relative to each other or to the edges of the parent container. 
    /// Each child has an LayoutParams instance to specify it's own layout rules. The sibling 
    /// relative layout rules use the child item instance as the reference sibling.</para>
    /// </summary>
    public class ContentRelativeLayout : ContentFixedLayout
    {
        /// <summary>
        /// Built in the constructor with this view as owner; LayoutParams here is the nested type
        /// declared below, not RelativeLayout.LayoutParams.
        /// </summary>
        private RelativeLayoutImpl<Content, LayoutParams> impl = null;

        /// <summary>
        /// Ctor
        /// </summary>
        public ContentRelativeLayout() : base()
        {
            impl = new RelativeLayoutImpl<Content, LayoutParams>(this);
            // SetImp is handed the instance created on the line above, so it must run after that
            // assignment to pass a non-null engine.
            SetImp(impl);
        }

        /// <summary>
        /// Constructor with attributes.
        /// </summary>
        /// <param name="attr"></param>
        public ContentRelativeLayout(Attributes attr) : base(attr)
        {
            // attr goes to the base constructor and supplies the spacing; the impl is built the
            // same way as in the default constructor.
            impl = new RelativeLayoutImpl<Content, LayoutParams>(this);
            SetImp(impl);
            impl.ColumnSpacing = attr.columnSpacing;
            impl.RowSpacing = attr.rowSpacing;
        }

        /// <summary>
        /// Set the layout params for the given item
        /// </summary>
        /// <param name="item"></param>
        /// <param name="param"></param>
        public void SetParams(Content item, LayoutParams param)
        {
            if (impl == null)
                return;
            impl.SetParams(item, param);
        }

        /// <summary>
        /// Get the layout params for the given item
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public LayoutParams GetParams(Content item)
        {
            // Yields null while impl is unset; otherwise the impl decides the result.
            return impl == null ? null : impl.GetParams(item);
        }
        
        /// <summary>
        /// The column spacing used for this layout
        /// </summary>
        public int ColumnSpacing
        {
            get
            {
                return impl.ColumnSpacing;
            }
            set
            {
                impl.ColumnSpacing = value;
            }
        }

        /// <summary>
        /// The row spacing used for this layout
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

        #region internal use
        //Dump the layout infomation
        protected override void DumpObjectInfo(int layer)
        {
            // Same one-line dump as the other layouts, e.g. layer 1 writes a single "- " prefix
            // before the bracketed type, name, visibility, focus, geometry and hex colour.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < layer; ++i)
            {
                sb.Append("- ");
            }
            sb.Append(string.Format("[{0},", GetType().Name));
            sb.Append(string.Format("\"{0}\",", Name));
            sb.Append(IsVisible?"\"show\",":"\"hide\",");
            sb.Append(StateFocusEnable ? "FA," : "Non-FA,");
            sb.Append(string.Format("({0},{1},{2},{3})]", Position.X, Position.Y, Size.W, Size.H));
            sb.Append(string.Format("[bg_color:\"#{0}{1}{2}{3}\"]",Color.R.ToString("x2"),Color.G.ToString("x2"),Color.B.ToString("x2"),Color.A.ToString("x2")));
            HaloLogger.LogObjectDump(sb.ToString(),"HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
        }
        #endregion

        /// <summary>Layout params</summary>
        public class LayoutParams : RelativeLayout.LayoutParams
        {
            /// <summary>Ctor</summary>
            public LayoutParams():base()
            {
                
            }

            /// <summary>
            /// Stays null until a non-null sibling is assigned.
            /// </summary>
            private Content sibling=null;
            /// <summary>
            /// The child item instance to be used as reference for this layout
            /// </summary>
            public Content RelativeSibling
            {
                get
                {
                    return sibling;
                }
                set
                {
                    // The casts to object force a reference comparison, bypassing any == overload
                    // on Content; assigning null or the current sibling leaves the field as it is,
                    // so once set the reference can be replaced but never cleared, e.g. set A,
                    // then null, and RelativeSibling still returns A.
                    if ((object)sibling != (object)value && value != null)
                        sibling = value;
                }
            }
        }

        /// <summary>Layout Attributes</summary>
        public new class Attributes : View.Attributes
        {
            /// <summary>ColumnSpacing</summary>
            public int columnSpacing = 0;
            /// <summary>RowSpacing</summary>
            public int rowSpacing = 0;
        }
    }    
}
