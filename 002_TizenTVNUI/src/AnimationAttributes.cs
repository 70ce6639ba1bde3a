/*
 * Holds the two control points and the duration of an easing curve, with a copy constructor that
 * Clone uses to make an independent copy. Points that are never set stay null, and Duration stays
 * 0.
 */
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// Animation Attributes
    /// </summary>
    public class AnimationAttributes
    {
        /// <summary>
        /// Bezier Curve point1.
        /// </summary>
        public Vector2 BezierPoint1;

        /// <summary>
        /// Bezier Curve point2.
        /// </summary>
        public Vector2 BezierPoint2;

        /// <summary>
        /// Animation duration.
        /// </summary>
        public int Duration;

        /// <summary>
        /// Constructor.
        /// </summary>
        public AnimationAttributes()
        {
        }


        /// <summary>
        /// Public Constructor.
        /// </summary>
        /// <param name="curve">Bezier   Curve.</param>
        public AnimationAttributes(string curve)
        {
          
        }

        /// <summary>
        /// Public Constructor, create with attributes.
        /// </summary>
        /// <param name="attrs">Attributes to be packed together.</param>
        public AnimationAttributes(AnimationAttributes attrs = null)
        {
            // A call with no arguments binds to the parameterless constructor, so this body runs
            // only when an argument is given. An explicit null leaves both points null and
            // Duration at 0.
            if (attrs == null)
            {
                return;
            }
            if (attrs.BezierPoint1 != null)
            {
                // Builds a new Vector2 from the two components, so the copy does not share the
                // point object with the source.
                BezierPoint1 = new Vector2(attrs.BezierPoint1[0], attrs.BezierPoint1[1]);
            }
            if (attrs.BezierPoint2 != null)
            {
                BezierPoint2 = new Vector2(attrs.BezierPoint2[0], attrs.BezierPoint2[1]);
            }
            Duration = attrs.Duration;
        }

        /// <summary>
        /// Create a cloned AnimationAttributes with the same values.
        /// </summary>
        /// <returns>The new AnimationAttributes</returns>
        public AnimationAttributes Clone()
        {
            // Goes through the copy constructor, so a point that is null in the source is also
            // null in the clone.
            AnimationAttributes newAnimationAtrributes = new AnimationAttributes(this);
            return newAnimationAtrributes;
        }
    } // class AnimationAttributes

} // namespace Tizen.TV.NUI
