/*
 * Holds CSS flexbox-style settings for a View: content direction, flex direction, wrapping,
 * justification, item and content alignment, and a flex factor. Each property only reads and
 * writes its own private field; no setter in this class triggers a relayout. Dispose marks the
 * instance once and always defers to the base, and DumpObjectInfo writes the same one-line debug
 * record as the layout classes.
 */
using System.Text;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// 参考：https://developer.mozilla.org/en-US/docs/Web/CSS/flex
    /// </summary>
    public class FlexContainer : View
    {
        /// <summary>
        /// ContentDirectionType
        /// </summary>
        public enum ContentDirectionType : int
        {
            /// <summary>
            /// Inherit from parent
            /// </summary>
            Inherit,
            /// <summary>
            /// LTR
            /// </summary>
            LTR,
            /// <summary>
            /// RTL
            /// </summary>
            RTL
        }

        /// <summary>
        /// FlexDirectionType
        /// </summary>
        public enum FlexDirectionType : int
        {
            /// <summary>
            /// Column
            /// </summary>
            Column,
            /// <summary>
            /// ColumnReverse
            /// </summary>
            ColumnReverse,
            /// <summary>
            /// Row
            /// </summary>
            Row,
            /// <summary>
            /// RowReverse
            /// </summary>
            RowReverse
        }

        /// <summary>
        /// WrapType
        /// </summary>
        public enum WrapType : int
        {
            /// <summary>
            /// NoWrap
            /// </summary>
            NoWrap,
            /// <summary>
            /// Wrap
            /// </summary>
            Wrap
        }

        /// <summary>
        /// Justification
        /// </summary>
        public enum Justification : int
        {
            /// <summary>
            /// JustifyFlexStart
            /// </summary>
            JustifyFlexStart,
            /// <summary>
            /// JustifyCenter
            /// </summary>
            JustifyCenter,
            /// <summary>
            /// JustifyFlexEnd
            /// </summary>
            JustifyFlexEnd,
            /// <summary>
            /// JustifySpaceBetween
            /// </summary>
            JustifySpaceBetween,
            /// <summary>
            /// JustifySpaceAround
            /// </summary>
            JustifySpaceAround
        }

        /// <summary>
        /// Alignment
        /// </summary>
        public enum Alignment : int
        {
            /// <summary>
            /// AlignAuto
            /// </summary>
            AlignAuto,
            /// <summary>
            /// AlignFlexStart
            /// </summary>
            AlignFlexStart,
            /// <summary>
            /// AlignCenter
            /// </summary>
            AlignCenter,
            /// <summary>
            /// AlignFlexEnd
            /// </summary>
            AlignFlexEnd,
            /// <summary>
            /// AlignStretch
            /// </summary>
            AlignStretch
        }


        /// <summary>
        /// Set on the first Dispose call so the marking runs once; later calls skip it but still
        /// reach base.Dispose.
        /// </summary>
        private bool disposedValue = false;
        /// <summary>
        /// Enum fields start at zero, so contentDirection begins as Inherit, flexDirection as
        /// Column, flexWrap as NoWrap, justifyContent as JustifyFlexStart and both alignments as
        /// AlignAuto.
        /// </summary>
        private ContentDirectionType contentDirection;
        private FlexDirectionType flexDirection;
        private WrapType flexWrap;
        private Justification justifyContent;
        private Alignment alignItems;
        private Alignment alignContent;
        /// <summary>
        /// Starts at 0.0 and takes any double given to the setter, negative values and NaN
        /// included.
        /// </summary>
        private double flex;

        /// <summary>
        /// Create an FlexContainer
        /// </summary>
        public FlexContainer()
        {
        }

        /// <summary>
        /// content-direction
        /// </summary>
        public ContentDirectionType ContentDirection
        {
            get
            {
                return contentDirection;
            }

            set
            {
                // Stored as given; an int cast to the enum outside its three members is kept
                // unchanged, and the same holds for the other enum setters below.
                contentDirection = value;
            }
        }

        /// <summary>
        /// flex-direction
        /// </summary>
        public FlexDirectionType FlexDirection
        {
            get
            {
                return flexDirection;
            }

            set
            {
                flexDirection = value;
            }
        }

        /// <summary>
        /// flex-wrap
        /// </summary>
        public WrapType FlexWrap
        {
            get
            {
                return flexWrap;
            }

            set
            {
                flexWrap = value;
            }
        }

        /// <summary>
        /// justify-content
        /// </summary>
        public Justification JustifyContent
        {
            get
            {
                return justifyContent;
            }

            set
            {
                justifyContent = value;
            }
        }

        /// <summary>
        /// align-items
        /// </summary>
        public Alignment AlignItems
        {
            get
            {
                return alignItems;
            }

            set
            {
                alignItems = value;
            }
        }

        /// <summary>
        /// align-content
        /// </summary>
        public Alignment AlignContent
        {
            get
            {
                return alignContent;
            }

            set
            {
                alignContent = value;
            }
        }

        /// <summary>
        /// flex
        /// </summary>
        public double Flex
        {
            get
            {
                return flex;
            }

            set
            {
                flex = value;
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls do the marking only once.
            if (!disposedValue)
            {
                if (disposing)
                {
                }

                disposedValue = true;
            }

            // Runs on every call, first or not, so the base class sees each Dispose request.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Writes one debug line, e.g. layer 1, name "row", hidden, not focusable, at (0,0) with
        /// size 1920x1080 and colour 16,32,48,255 gives -
        /// [FlexContainer,"row","hide",Non-FA,(0,0,1920,1080)][bg_color:"#102030ff"].
        /// </summary>
        protected override void DumpObjectInfo(int layer)
        {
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
            // Each channel is two lowercase hex digits, so every colour prints as eight digits.
            sb.Append(string.Format("[bg_color:\"#{0}{1}{2}{3}\"]", Color.R.ToString("x2"), Color.G.ToString("x2"), Color.B.ToString("x2"), Color.A.ToString("x2")));
            HaloLogger.LogObjectDump(sb.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
        }

    }
}
