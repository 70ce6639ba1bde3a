/*
 * Maps each BezierCurve preset to an AlphaFunction built from two points, p1 and p2, given as (x,
 * y) doubles. GetAlphaFucntion switches on the preset, builds the two points for that case and
 * passes them to the AlphaFunction constructor. A value that matches no case yields null.
 */
namespace Tizen.TV.Halo
{
    /// <summary>
    /// Supports to create motion curve
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public class MotionCurve {
        /// <summary>
        /// Creates bezier curve
        /// </summary>
        /// <param name="curve">A bezier curve type</param>
        /// <returns>AlphaFunction</returns>
        /// <since_tizen> 3 </since_tizen>
        public static AlphaFunction GetAlphaFucntion(BezierCurve curve) {
            // Each matching case builds a new AlphaFunction, so two calls never return the same
            // instance.
            switch (curve) {
                case BezierCurve.Elastic:
                    {
                                   // Elastic is the only preset with a y outside 0 to 1: p1 has y
                                   // 2.0, and every other point has y 0.00 or 1.00.
                                   Vector2<double> p1 = new Vector2<double>(0.21, 2.0);
                                   Vector2<double> p2 = new Vector2<double>(0.14, 1.0);
                        return new AlphaFunction(p1, p2);
                    }
                case BezierCurve.Out:
                    {
                                   // Out is the only preset in which both points have y 1.0.
                                   Vector2<double> p1 = new Vector2<double>(0.19, 1.0);

                                   Vector2<double> p2 = new Vector2<double>(0.22, 1.0);
                        return new AlphaFunction(p1, p2);
                    }
                case BezierCurve.Basic:
                    {
                                   // Basic, BreathOut and Airy share p1 (0.30, 0.00), and only
                                   // p2's x differs: 0.15, 0.40 and 0.70.
                                   Vector2<double> p1 = new Vector2<double>(0.30, 0.00);
                                   Vector2<double> p2 = new Vector2<double>(0.15, 1.00);
                        return new AlphaFunction(p1, p2);
                    }

                case BezierCurve.BreathIn:
                    {
                                   // BreathIn shares p2 (0.70, 1.00) with Airy, and only p1's x
                                   // differs: 0.50 against 0.30.
                                   Vector2<double> p1 = new Vector2<double>(0.50, 0.00);
                                   Vector2<double> p2 = new Vector2<double>(0.70, 1.00);
                        return new AlphaFunction(p1, p2);
                    }

                case BezierCurve.BreathOut:
                    {
                                   Vector2<double> p1 = new Vector2<double>(0.30, 0.00);
                                   Vector2<double> p2 = new Vector2<double>(0.40, 1.00);
                        return new AlphaFunction(p1, p2);
                    }

                case BezierCurve.Airy:
                    {
                                   Vector2<double> p1 = new Vector2<double>(0.30, 0.00);
                                   Vector2<double> p2 = new Vector2<double>(0.70, 1.00);
                        return new AlphaFunction(p1, p2);
                    }
                // A value outside the declared members, such as (BezierCurve)99, reaches this
                // branch, so the result can be null.
                default:
                    return null;
            }
        }

        /// <summary>
        /// To define bezier curve type
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public enum BezierCurve {
            /// <summary>
            /// Declaration order sets the values 0 to 5, from Elastic at 0 to Airy at 5.
            /// </summary>
            Elastic,
            Out,
            Basic,
            BreathIn,
            BreathOut,
            Airy,
        }
    }
}
