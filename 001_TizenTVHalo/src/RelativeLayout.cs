/*
 * Layout built on FixedLayout whose per-item params name a sibling together with an alignment and
 * a position style. A RelativeLayoutImpl is created in each constructor and handed to the base
 * through SetImp, so the base and this class work through one object. The spacing properties
 * forward to that impl, and the attribute constructor applies column and row spacing only after
 * the impl is installed.
 */
using Tizen.TV.HaloBinder;
using System.Linq;
using System.Text;

namespace Tizen.TV.Halo
{
    public class RelativeLayout : FixedLayout
    {

        RelativeLayoutImpl<View, RelativeLayout.LayoutParams> impl = null;

        /// <summary>
        /// SetImp installs the impl in the base, so base operations and this class share the same
        /// object.
        /// </summary>
        public RelativeLayout()
        {
            impl = new RelativeLayoutImpl<View, RelativeLayout.LayoutParams>(this);
            base.SetImp(impl);
        }

        public RelativeLayout(Attributes attr) : base(attr)
        {
            impl = new RelativeLayoutImpl<View, RelativeLayout.LayoutParams>(this);
            SetImp(impl);
            // Spacing is set only after SetImp, on the impl that was just created.
            impl.ColumnSpacing = attr.columnSpacing;
            impl.RowSpacing = attr.rowSpacing;
        }

        /// <summary>
        /// LayoutParams stores these choices as plain ints, so callers cast them; for example,
        /// (int)RelativeAlignStyle.AlignRight is 3.
        /// </summary>
        public enum RelativeAlignStyle
        {
            AlignTop,
            AlignBottom,
            AlignLeft,
            AlignRight,
            AlignHCenter,
            AlignWCenter,
        }

        public enum RelativePositionStyle
        {
            Above,
            Below,
            Left,
            Right,
        }

        public void SetParams(View item, LayoutParams param)
        {
            if (impl != null)
                impl.SetParams(item, param);
        }

        /// <summary>
        /// Hides the base GetParams with new so that it returns the relative params type; a call
        /// through a FixedLayout reference runs the base version instead.
        /// </summary>
        public new LayoutParams GetParams(View item)
        {
            return impl == null ? null : impl.GetParams(item);
        }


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
        /// Both ints start at 0, which matches AlignTop and Above, and the sibling starts null. The
        /// setters store only a differing value.
        /// </summary>
        public class LayoutParams : FixedLayout.LayoutParams
        {
            private int relativeAlign = 0;
            private int relativePos = 0;
            private View sibling = null;

            public LayoutParams() : base()
            {
            }

            public int RelativeAlign
            {
                get
                {
                    return relativeAlign;
                }
                set
                {
                    if (relativeAlign != value)
                    {
                        relativeAlign = value;
                    }
                }
            }

            public int RelativePosition
            {
                get
                {
                    return relativePos;
                }
                set
                {
                    if (relativePos != value)
                    {
                        relativePos = value;
                    }
                }
            }

            public View RelativeSibling
            {
                get
                {
                    return sibling;
                }
                set
                {
                    if (sibling != value)
                    {
                        sibling = value;
                    }
                }
            }
        }

        /// <summary>
        /// Derives from View.Attributes rather than from FixedLayout's; both spacings default to 0.
        /// </summary>
        public new class Attributes : View.Attributes
        {
            public int columnSpacing;
            public int rowSpacing;

            public Attributes() : base()
            {
                columnSpacing = 0;
                rowSpacing = 0;
            }
        }


        /// <summary>
        /// Same line format as GridLayout's dump: focus state, geometry and background colour in
        /// hex.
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
