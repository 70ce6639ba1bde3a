/*
 * Returns a fresh pair of curve control points for one of five named easing presets, or null for
 * any other name.
 */
using Tizen.NUI;

namespace Tizen.TV.NUI
{
	/// <summary>
	/// AnimationStyle is a class to provide Animation Attrinbute.
	/// </summary>  
	internal class AnimationStyle
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		public AnimationStyle()
		{
		}

		/// <summary>
		/// Get style attribute by searching entry within style maps by it's name.
		/// </summary>
		/// <param name="style">The specified name.</param>
		public static AnimationAttributes GetAttribute(string style)
		{
			// Duration stays 0 from the parameterless constructor; callers must set it themselves.
			AnimationAttributes attr = new AnimationAttributes();
			switch (style)
			{
				case "Elastic":
					{
						// Elastic's first point has y 2.00, the only value in the table outside 0
						// to 1.
						attr.BezierPoint1 = new Vector2(0.21f,2.00f);
                        attr.BezierPoint2 = new Vector2(0.14f, 1.00f);

						break;
					}
				case "Out":
					{
						attr.BezierPoint1 = new Vector2(0.19f, 1.00f);
						attr.BezierPoint2 = new Vector2(0.22f, 1.00f);

						break;
					}
				case "Basic":
					{
						attr.BezierPoint1 = new Vector2(0.30f, 0.00f);
                        attr.BezierPoint2 = new Vector2(0.15f, 1.00f);
						break;
					}
				case "BreathIn":
					{
						attr.BezierPoint1 = new Vector2(0.5f, 0.0f);
						attr.BezierPoint2 = new Vector2(0.7f, 1.0f);
						break;
					}
				case "BreathOut":
					{
						attr.BezierPoint1 = new Vector2(0.3f, 0.0f);
						attr.BezierPoint2 = new Vector2(0.4f, 1.0f);
						break;
					}
				default:
					{
						// Names are matched exactly and case-sensitively; the partly built object
						// is discarded.
						return null;
					}
			}
			return attr;
		}

	}
}
