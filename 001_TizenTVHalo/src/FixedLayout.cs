/*
 * A View container whose FixedLayoutImpl keeps each child's params and position, so children sit
 * on top of each other at their own places. Add and Remove update the actor tree and then the
 * impl; a resize of the container relays out every child, and an orientation change reverses child
 * positions before the base update. Subclasses can replace the engine through SetImp, so the same
 * public methods then drive a derived impl.
 */
using System.Text;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// A simple but convenient way of container which puts the children on top of each other.
    /// </summary>
    public class FixedLayout : View, ILayout<View, FixedLayout.LayoutParams>
    {
        /// <summary>
        /// Every public method and property goes through whatever instance is held here, including
        /// one installed later by SetImp.
        /// </summary>
        private FixedLayoutImpl<View, LayoutParams> impl = null;
        /// <summary>
        /// Ctor
        /// </summary>
        public FixedLayout()
        {
            impl = new FixedLayoutImpl<View, LayoutParams>(this);
        }

        /// <summary>
        /// Constructor with View.Attributes
        /// </summary>
        /// <param name="attr">View.Attributes</param>
        public FixedLayout(View.Attributes attr) : base(attr)
        {
            // attr reaches the base view only; the impl is built exactly as in the default
            // constructor.
            impl = new FixedLayoutImpl<View, LayoutParams>(this);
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
        /// Resize item with item.ResizePolicy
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
            // Re-places every child; OnResize calls this so a container resize moves the children
            // too.
            impl.RelayoutAll();
        }

        /// <summary>
        /// Reverse the positions of children.
        /// </summary>
        public void Reverse()
        {
            if (impl == null)
                return;
            impl.Reverse();
        }

        /// <summary>
        /// Set layout param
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
        /// Gets layout param
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public LayoutParams GetParams(View item)
        {
            return impl == null ? null : impl.GetParams(item);
        }

        /// <summary>
        /// Override, add child item of Actor type
        /// </summary>
        /// <param name="child"></param>
        public override void Add(Actor child)
        {
            base.Add(child);
            // A child that is not a View still joins the actor tree but reaches AddItem as null;
            // Remove below treats the cast the same way.
            impl.AddItem(child as View);
        }

        /// <summary>
        /// Override, remove child item of Actor type
        /// </summary>
        /// <param name="child"></param>
        public override void Remove(Actor child)
        {
            base.Remove(child);    
            impl.RemoveItem(child as View);
        }

        //overrides
        protected override void OnResize(int width, int height)
        {
            // A disposed layout ignores resizes; otherwise children are laid out again before the
            // base handler runs.
            if (IsDisposed)
                return;
          
            RelayoutAll();
            base.OnResize(width, height);
        }

        //Update the orientation of this layout
        protected override void UpdateOrientation()
        {
            impl.Reverse();
            base.UpdateOrientation();
        }

        //内部方法，为了支持像RelativeLayout直接调用
        protected internal void SetImp(object inheritedImp)
        {
            // The cast throws InvalidCastException for any object that is not a
            // FixedLayoutImpl<View, LayoutParams> or subtype, while null is accepted and leaves
            // impl unset, after which the guarded methods do nothing.
            impl = (FixedLayoutImpl<View, LayoutParams>)inheritedImp;
        }

        //Dump the layout infomation
        protected override void DumpObjectInfo(int layer)
        {
            // Builds the same debug line as the other layouts, e.g. layer 0 has no "- " prefix and
            // starts directly with [FixedLayout, for this class.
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
            HaloLogger.LogObjectDump(sb.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
        }

        /// <summary>
        /// LayoutParams for each child
        /// </summary>
        public class LayoutParams : global::Tizen.TV.Halo.LayoutParams
        {
            /// <summary>
            /// Ctor
            /// </summary>
            public LayoutParams() : base()
            {
                
            }
        }
    }
}
