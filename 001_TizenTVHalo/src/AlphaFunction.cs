/*
 * AlphaFunction turns an elapsed time and a duration into an eased progress value, which Animation
 * then uses to interpolate property values. Each constructor picks one strategy and stores it as a
 * delegate. Named curves get a two-argument function from AnimationModes through getProgressFunc.
 * Cubic Bezier curves get AnimationModes.EaseCubicBezier plus two stored control points.
 * GetProgress checks functionMode to decide which delegate to call, and GetValueByProgress passes
 * the eased progress on to Animation's linear interpolation.
 */
using System;
using System.Linq;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// The AlphaFunction class provides alpha functions associated with a progress. 
    /// </summary>
    public class AlphaFunction
    {
        /// <summary>
        /// The BuiltinFunction enumeration defines the builtin functions for Animation. 
        /// </summary>
        public enum BuiltinFunction
        {
            /// @cond LOCAL
            Linear,

            EaseInQuad,
            EaseOutQuad,
            EaseInOutQuad,
            EaseInCubic,
            EaseOutCubic,
            EaseInOutCubic,
            EaseInQuart,
            EaseOutQuart,
            EaseInOutQuart,
            EaseInQuint,
            EaseOutQuint,
            EaseInOutQuint,
            EaseInSine,
            EaseOutSine,
            EaseInOutSine,
            EaseInExpo,
            EaseOutExpo,
            EaseInOutExpo,
            EaseInCirc,
            EaseOutCirc,
            EaseInOutCirc,
            EaseInElastic,
            EaseOutElastic,
            EaseInOutElastic,
            EaseInBack,
            EaseOutBack,
            EaseInOutBack,
            EaseOutBounceInternal,
            EaseInBounceInternal,
            EaseInBounce,
            EaseOutBounce,
            EaseInOutBounce,
            /// <summary>
            /// The constructor handles EaseCubicBezier before getProgressFunc is ever called, which
            /// is why the switch has no case for it.
            /// </summary>
            EaseCubicBezier
            /// @endcond
        }

        /// <summary>
        /// Set only by the constructors, to Builtin or Bezier. It decides whether GetProgress calls
        /// progressFunc or progressFuncBeizer. The delegate for the other mode is left null.
        /// </summary>
        private Mode functionMode;
        private ProgressFunc progressFunc;
        private ProgressFuncBeizer progressFuncBeizer;
        /// <summary>
        /// Holds exactly two points in Bezier mode and stays null otherwise. GetProgress reads
        /// component v[0] of each point as x and v[1] as y.
        /// </summary>
        private Vector2<double>[] controlPoints = null;
        /// <summary>
        /// Starts as Linear, and only the builtin-function constructor changes it.
        /// </summary>
        private BuiltinFunction buitinFunction = BuiltinFunction.Linear;

        /// <summary>
        /// Both delegates take time and duration as doubles. The Bezier form also takes the x and y
        /// of the two control points, in the order x1, y1, x2, y2.
        /// </summary>
        private delegate double ProgressFunc(double time, double duration);
        private delegate double ProgressFuncBeizer(double time, double duration, double x1, double y1, double x2, double y2);

        /// <summary>
        /// The CustomFunction delegate represents a custom function with a progress. 
        /// </summary>
        /// <param name="progress">A progress value</param>
        /// <returns>value of the progress</returns>
        /// <Since_tizen>4</Since_tizen>
        public delegate double CustomFunction(double progress);

        /// <summary>
        /// A constructor initializing the AlphaFunction with a builtin function.
        /// </summary>
        /// <remarks>
        /// EaseCubicBezier uses the default control points (0.3, 0.0) and (0.0, 1.0).
        /// </remarks>
        /// <param name="function">A builtin function</param>
        /// <Since_tizen>4</Since_tizen>
        public AlphaFunction(BuiltinFunction function)
        {
            buitinFunction = function;
            // EaseCubicBezier needs control points, so it takes the Bezier path with fixed
            // defaults. Every other builtin value resolves to a plain two-argument curve.
            if (buitinFunction == BuiltinFunction.EaseCubicBezier)
            {
                controlPoints = new Vector2<double>[2];
                // The float literals are widened to double, so the first control point becomes
                // (0.3, 0.0) and the second becomes (0.0, 1.0).
                controlPoints[0] = new Vector2<double>(0.3, 0.0f);
                controlPoints[1] = new Vector2<double>(0.0f, 1.0f);
                progressFuncBeizer = AnimationModes.EaseCubicBezier;
                progressFunc= null;
                functionMode = Mode.Bezier;
            }
            else
            {
                // If getProgressFunc returns null, construction still succeeds. The error only
                // appears later, when GetProgress throws.
                progressFunc = getProgressFunc(buitinFunction);
                progressFuncBeizer = null;
                functionMode = Mode.Builtin;
            }
        }

        /// <summary>
        /// Initializes a new instance of the AlphaFunction class with custom bezier control points. 
        /// </summary>
        /// <param name="controlPoint0">First control point</param>
        /// <param name="controlPoint1">Second control point</param>
        /// <Since_tizen>4</Since_tizen>
        public AlphaFunction(Vector2<Double> controlPoint0, Vector2<Double> controlPoint1)
        {
            // This constructor never assigns buitinFunction, so Function reports Linear for these
            // objects. Check FunctionMode to tell them apart from a real Linear curve.
            controlPoints = new Vector2<double>[2];
            controlPoints[0] = controlPoint0;
            controlPoints[1] = controlPoint1;
            progressFuncBeizer = AnimationModes.EaseCubicBezier;
            progressFunc = null;
            functionMode = Mode.Bezier;
        }

        /// <summary>
        /// Gets the bezier control points of this alpha function.
        /// </summary>
        /// <param name="controlPoint0">A first Bezier control point of this alpha function object</param>
        /// <param name="controlPoint1">A second Bezier control point of this alpha function object</param>
        /// <Since_tizen>4</Since_tizen>
        private void GetBezierControlPoints(out Vector2<Double> controlPoint0, out Vector2<Double> controlPoint1)
        {
            // If controlPoints is null, as it is for every non-Bezier builtin curve, both outputs
            // are null. Otherwise they receive the stored point objects.
            controlPoint0 = (controlPoints == null) ? null : controlPoints[0];
            controlPoint1 = (controlPoints == null) ? null : controlPoints[1];
        }

        /// <summary>
        /// Gets a builtin function of this alpha function.
        /// </summary>
        /// <returns>A builtin alpha function of this alpha function object.</returns>
        /// <Since_tizen>4</Since_tizen>
        public virtual BuiltinFunction Function
        {
            get
            {
                // For the EaseCubicBezier builtin this returns EaseCubicBezier, even though the
                // evaluation path is the same as for custom control points.
                return buitinFunction;
            }
        }

        /// <summary>
        /// Gets a function mode of this alpha function.
        /// </summary>
        /// <returns>Function mode</returns>
        /// <Since_tizen>4</Since_tizen>
        public virtual Mode FunctionMode
        {
            get
            {
                return functionMode;
            }
        }

        /// <summary>
        /// The Mode enumeration defines the functions mode types
        /// </summary>
        public enum Mode
        {
            Builtin,
            Custom,
            Bezier
        }

        /// <summary>
        /// Both ints are converted to double before the call, so a tick at time 250 of a 1000 ms
        /// animation passes 250.0 and 1000.0. Animation.GetProgress returns 1 itself when duration
        /// is 0, so on that path a zero duration never reaches this method.
        /// </summary>
        internal virtual double GetProgress(string property, int time, int duration)
        {
            double progressResult;

            if (functionMode == Mode.Bezier)
            {
                // This unpacks the points as x1 = controlPoints[0].v[0], y1 =
                // controlPoints[0].v[1], x2 = controlPoints[1].v[0] and y2 =
                // controlPoints[1].v[1]. With the default points that gives 0.3, 0.0, 0.0, 1.0.
                if (progressFuncBeizer != null)
                    progressResult = progressFuncBeizer((double)time, (double)duration, controlPoints[0].v[0], controlPoints[0].v[1], controlPoints[1].v[0], controlPoints[1].v[1]);
                else
                    throw new Exception("Progress Function is null.");
            }
            else
            {
                // A null progressFunc here means getProgressFunc found no case for the stored enum
                // value. The exception is raised on every call, not once.
                if (progressFunc != null)
                    progressResult = progressFunc((double)time, (double)duration);
                else
                    throw new Exception("Progress Function is null.");
            }
            return progressResult;
        }

        /// <summary>
        /// The eased progress only scales the gap between from and to. For example, from 10 to 20
        /// as ints at progress 0.25 gives (int)(10 + 10 * 0.25) = 12, truncated from 12.5. Type
        /// pairs that Animation.GetValueByProgress does not handle yield null.
        /// </summary>
        internal virtual object GetValueByProgress(object from, object to, double progress)
        {
            return Animation.GetValueByProgress(from, to, progress);
        }

        /// <summary>
        /// This maps each builtin enum value to the AnimationModes method of the same name. The
        /// result is stored once at construction, not looked up per frame.
        /// </summary>
        private ProgressFunc getProgressFunc(BuiltinFunction curve)
        {
            ProgressFunc func;

            switch(curve)
            { 
                case BuiltinFunction.Linear:
                    func = AnimationModes.Linear;
                    break;
                case BuiltinFunction.EaseInQuad:
                    func = AnimationModes.EaseInQuad;
                    break;
                case BuiltinFunction.EaseOutQuad:
                    func = AnimationModes.EaseOutQuad;
                    break;
                case BuiltinFunction.EaseInOutQuad:
                    func = AnimationModes.EaseInOutQuad;
                    break;
                case BuiltinFunction.EaseInCubic:
                    func = AnimationModes.EaseInCubic;
                    break;
                case BuiltinFunction.EaseOutCubic:
                    func = AnimationModes.EaseOutCubic;
                    break;
                case BuiltinFunction.EaseInOutCubic:
                    func = AnimationModes.EaseInOutCubic;
                    break;
                case BuiltinFunction.EaseInQuart:
                    func = AnimationModes.EaseInQuart;
                    break;
                case BuiltinFunction.EaseOutQuart:
                    func = AnimationModes.EaseOutQuart;
                    break;
                case BuiltinFunction.EaseInOutQuart:
                    func = AnimationModes.EaseInOutQuart;
                    break;
                case BuiltinFunction.EaseInQuint:
                    func = AnimationModes.EaseInQuint;
                    break;
                case BuiltinFunction.EaseOutQuint:
                    func = AnimationModes.EaseOutQuint;
                    break;
                case BuiltinFunction.EaseInOutQuint:
                    func = AnimationModes.EaseInOutQuint;
                    break;
                case BuiltinFunction.EaseInSine:
                    func = AnimationModes.EaseInSine;
                    break;
                case BuiltinFunction.EaseOutSine:
                    func = AnimationModes.EaseOutSine;
                    break;
                case BuiltinFunction.EaseInOutSine:
                    func = AnimationModes.EaseInOutSine;
                    break;
                case BuiltinFunction.EaseInExpo:
                    func = AnimationModes.EaseInExpo;
                    break;
                case BuiltinFunction.EaseOutExpo:
                    func = AnimationModes.EaseOutExpo;
                    break;
                case BuiltinFunction.EaseInOutExpo:
                    func = AnimationModes.EaseInOutExpo;
                    break;
                case BuiltinFunction.EaseInCirc:
                    func = AnimationModes.EaseInCirc;
                    break;
                case BuiltinFunction.EaseOutCirc:
                    func = AnimationModes.EaseOutCirc;
                    break;
                case BuiltinFunction.EaseInOutCirc:
                    func = AnimationModes.EaseInOutCirc;
                    break;
                case BuiltinFunction.EaseInElastic:
                    func = AnimationModes.EaseInElastic;
                    break;
                case BuiltinFunction.EaseOutElastic:
                    func = AnimationModes.EaseOutElastic;
                    break;
                case BuiltinFunction.EaseInOutElastic:
                    func = AnimationModes.EaseInOutElastic;
                    break;
                case BuiltinFunction.EaseInBack:
                    func = AnimationModes.EaseInBack;
                    break;
                case BuiltinFunction.EaseOutBack:
                    func = AnimationModes.EaseOutBack;
                    break;
                case BuiltinFunction.EaseInOutBack:
                    func = AnimationModes.EaseInOutBack;
                    break;
                case BuiltinFunction.EaseOutBounceInternal:
                    func = AnimationModes.EaseOutBounceInternal;
                    break;
                case BuiltinFunction.EaseInBounceInternal:
                    func = AnimationModes.EaseInBounceInternal;
                    break;
                case BuiltinFunction.EaseInBounce:
                    func = AnimationModes.EaseInBounce;
                    break;
                case BuiltinFunction.EaseOutBounce:
                    func = AnimationModes.EaseOutBounce;
                    break;
                case BuiltinFunction.EaseInOutBounce:
                    func = AnimationModes.EaseInOutBounce;
                    break;
                // This branch is reached by EaseCubicBezier and by any integer cast to
                // BuiltinFunction that has no case here. Both return null.
                default:
                    func = null;
                    break;
            }
            // The result can be null, and the caller stores it without checking.
            return func;
        }
    }
}
