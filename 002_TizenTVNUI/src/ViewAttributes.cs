using Tizen.NUI;

namespace Tizen.TV.NUI
{
#region ViewAttributes
    /// @brief Define view's common attributes
    public class ViewAttributes
    {
        public Position Position; // Position to use in Positioning the Actor relative to its parent.
        public Size Size; // Size of the Actor in its XY-plane.
        public Color BackgroundColor; //!< The background color applied if no background image is provided.
        public bool? PositionUsesAnchorPoint; // !< Determines whether the actor's parent-origin and anchor-point are used in positioning.
        public Position ParentOrigin; // !< The actor's parent origin within its parent's area.
        public Position AnchorPoint; // !< Specifies an actor's point that is anchored to its parent's parent origin.
        public ResizePolicyType? WidthResizePolicy;
        public ResizePolicyType? HeightResizePolicy;
        public Vector3 SizeModeFactor;

        public ViewAttributes()
        {
        }
        public ViewAttributes(ViewAttributes attrs)
        {
            if (attrs == null)
            {
                return;
            }
            // deep copy
            if (attrs.Position != null)
            {
                Position = new Position(attrs.Position.X, attrs.Position.Y, attrs.Position.Z);
            }
            if (attrs.Size != null)
            {
                Size = new Size(attrs.Size.Width, attrs.Size.Height, attrs.Size.Depth);
            }
            if (attrs.BackgroundColor != null)
            {
                BackgroundColor = new Color(attrs.BackgroundColor.R, attrs.BackgroundColor.G, attrs.BackgroundColor.B, attrs.BackgroundColor.A);
            }
            if (attrs.ParentOrigin != null)
            {
                ParentOrigin = new Position(attrs.ParentOrigin.X, attrs.ParentOrigin.Y, attrs.ParentOrigin.Z);
            }
            if (attrs.AnchorPoint != null)
            {
                AnchorPoint = new Position(attrs.AnchorPoint.X, attrs.AnchorPoint.Y, attrs.AnchorPoint.Z);
            }
            PositionUsesAnchorPoint = attrs.PositionUsesAnchorPoint;
            WidthResizePolicy = attrs.WidthResizePolicy;
            HeightResizePolicy = attrs.HeightResizePolicy;
            if (attrs.SizeModeFactor != null)
            {
                SizeModeFactor = new Vector3(attrs.SizeModeFactor[0], attrs.SizeModeFactor[1], attrs.SizeModeFactor[2]);
            }
        }

        /// <summary>
        /// Clone itself
        /// @details It is used to deep copy
        /// </summary>
        public virtual ViewAttributes Clone()
        {
            return new ViewAttributes(this);
        }
    }
#endregion ViewAttributes

    // Customized ImageAttributes for extending attributes
    public class ImageAttributes : ViewAttributes
    {
        public string ResourceURL;

        public ImageAttributes() : base()
        {
        }

        public ImageAttributes(ImageAttributes attrs) : base(attrs)
        {
            if (attrs == null)
            {
                return;
            }
            ResourceURL = attrs.ResourceURL;
        }

        public override ViewAttributes Clone()
        {
            return new ImageAttributes(this);
        }
    }
}
