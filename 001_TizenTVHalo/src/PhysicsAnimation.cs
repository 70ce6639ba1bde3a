using System;
using System.Reflection;
namespace Tizen.TV.Halo
{
    /// <summary>
    ///  PhysicsAnimation struct for UX.
    /// </summary>
    public class PhysicsAnimation : Animation
    {
        private object target = null;
        private string propertyName = null;

        private object from;
        private object to;
        private float previousProgress = 0.0f;

        /// <summary>
        /// All of the built-in functions of UX animation.
        /// </summary>
        public enum BuiltinFunction
        {
            /// <summary>
            /// Change of position linearly.
            /// </summary>
            Snap = 0,
            /// <summary>
            /// Change of position like bouncing.
            /// </summary>
            Bounce,
            /// <summary>
            /// Change of position like oscillating of sine curve.
            /// </summary>
            CurveElastic,
            /// <summary>
            /// Change of position like oscillating of sine curve infinitly.
            /// </summary>
            CurveRepeat,
            /// <summary>
            /// Change of position like a curve.
            /// </summary>
            Curve,
            /// <summary>
            /// Sink down.
            /// </summary>
            SnapFocusInP,
            /// <summary>
            /// Go up.
            /// </summary>
            SnapFocusOutP,
            /// <summary>
            /// Lower volume.
            /// </summary>
            SnapFocusOutS,
            /// <summary>
            /// Change of position like oscillating of sine curve one time.
            /// </summary>
            SnapElasticS,
            /// <summary>
            /// Change of position like bouncing back of quadratic function. 
            /// </summary>
            BounceBackL,
            /// <summary>
            /// Change of position like bouncing back of linear function.
            /// </summary>
            BounceBackS,
            /// <summary>
            /// Move vertically.
            /// </summary>
            SnapMoveP,
            SnapRemoveP,
            SnapInoutP,
            SnapAppearP,
            SnapAppearS,
            BezierOut,
            BezierBasic,
            BezierBreathIn,
            BezierBreathOut
        };
        private BuiltinFunction builtInFunction = BuiltinFunction.Snap;

        private Animator animator = null;

        /// <summary>
        /// Built-in functions type of physics animation.
        /// </summary>
        public BuiltinFunction BuiltInFunction
        {
            get
            {
                return builtInFunction;
            }
            set
            {
                builtInFunction = value;
            }
        }

        /// <summary>
        /// Constructor of PhysicsAnimation.
        /// </summary>
        /// <param name="function">animation business function.</param>
        public PhysicsAnimation(BuiltinFunction function) : base(2000)
        {
            this.builtInFunction = function;
        }

        /// <summary>
        /// Animate the property of target object from the current position to given destination value.
        /// </summary>
        /// <param name="target">Animated object.</param>
        /// <param name="property">Animated object's property.</param>
        /// <param name="destinationValue">Destinition value of property after animation reaches the end.</param>
        public void AnimateTo(object target, string property, object destinationValue)
        {
            this.propertyName = property;
            this.target = target;
            this.to = destinationValue;
            var member = target?.GetType().GetRuntimeProperty(propertyName);
            this.from = member?.GetValue(target);
        }

        /// <summary>
        /// Play physics animation.
        /// </summary>
        public override void Play()
        {
            if (IsDisposed || CurrentState == Animation.State.Started ||
                CurrentState == Animation.State.Playing)
            {
                return;
            }

            try
            {
                PhysicsMotion physicsMotion = getPhysicsMotion(builtInFunction);
                previousProgress = 0.0f;
                animator?.Dispose();
                animator = new Animator(propertyName);
                animator.SetMotion(physicsMotion);
                animator.SetFrom(from);
                animator.SetTo(to);
                animator.Play();
                base.Play();
            }
            catch (Exception ex)
            {
                HaloLogger.Log(ex.Message, "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
                base.Stop(EndAction.Cancel);
                animator.Dispose();
            }
        }

        /// <summary>
        /// Pause physics animation.
        /// </summary>
        public override void Pause()
        {
            try
            {
                if (IsPlaying)
                {
                    animator.Pause();
                }
                base.Pause();
            }
            catch (Exception ex)
            {
                HaloLogger.Log(ex.Message, "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
                base.Stop(EndAction.Cancel);
                animator.Dispose();
            }
        }

        /// <summary>
        /// Stop physics animation.
        /// </summary>
        /// <param name="endAction">After animation is stopped, Animation stop action needed. It can be Animation.EndAction.Discard , Animation.EndAction.End, Animation.EndAction.Cancel</param>
        public override void Stop(EndAction endAction = EndAction.Cancel)
        {
            if (IsDisposed || CurrentState == Animation.State.Ready)
            {
                return;
            }

            try
            {
                animator.Stop();
                if(builtInFunction == BuiltinFunction.BounceBackL || builtInFunction == BuiltinFunction.BounceBackS ){
                    endAction = EndAction.Discard;
                }
                switch (endAction)
                {
                    case EndAction.Discard:
                        SetValue(target, propertyName, from);
                        break;
                    case EndAction.End:
                        SetValue(target, propertyName, to);
                        break;
                    default:
                        break;
                }
                base.Stop(endAction);
            }
            catch (Exception ex)
            {
                HaloLogger.Log(ex.Message, "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
                base.Stop(EndAction.Cancel);
                animator.Dispose();
            }
        }

        /// <summary>
        /// Dispose of the animation.
        /// </summary>
        /// <param name="disposing">Dispose or not.</param>
        protected override void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                animator?.Dispose();
                propertyName = null;
                target = null;
                from = null;
                to = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Animation frame update event.
        /// </summary>
        /// <param name="sender">Object type. The sender of update event.</param>
        /// <param name="e">AnimationFrameUpdateEventArgs provides animation progress event.</param>
        protected override void OnFrameUpdate(object sender, Animation.FrameUpdateEventArgs e)
        {
            try
            {
                object newVal = null;
                float frameTime = 0.0f;

                frameTime = ((float)e.Progress - previousProgress) * (base.Duration / 1000.0f);
                previousProgress = (float)e.Progress;

                animator.Update(frameTime);
                newVal = animator.GetValue();
                SetValue(target, propertyName, newVal);

                base.OnFrameUpdate(sender, e);
            }
            catch (Exception ex)
            {
                HaloLogger.Log(ex.Message, "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
                base.Stop(EndAction.Cancel);
                animator.Dispose();
            }
        }
        
        /// <summary>
        /// Animation stop event. This event is thrown when animation is interupted or reaches the end.
        /// </summary>
        /// <param name="sender">Sender Object, The sender of animation stop event.</param>
        /// <param name="e">AnimationStopEventArgs, animation stop event info.</param>
        protected override void OnStopped(object sender, Animation.StopEventArgs e)
        {
            try
            {
                if(builtInFunction == BuiltinFunction.BounceBackL || builtInFunction == BuiltinFunction.BounceBackS ){
                    SetValue(target, propertyName, from);
                }
                base.OnStopped(sender, e);
            }
            catch (Exception ex)
            {
                HaloLogger.Log(ex.Message, "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
                animator.Dispose();
            }
        }

        /// <summary>
        /// Get the PhysicsMotion from the given enum type.
        /// </summary>
        /// <param name="function">Given type from HaloAnimator</param>
        /// <returns>Corresponding physicsMotion</returns>
        private PhysicsMotion getPhysicsMotion(BuiltinFunction function)
        {
            switch (function)
            {
                case (BuiltinFunction.Snap):
                    return PhysicsMotion.Snap;
                case (BuiltinFunction.Bounce):
                    return PhysicsMotion.Bounce;
                case (BuiltinFunction.CurveElastic):
                    return PhysicsMotion.CurveElastic;
                case (BuiltinFunction.CurveRepeat):
                    return PhysicsMotion.CurveRepeat;
                case (BuiltinFunction.Curve):
                    return PhysicsMotion.Curve;
                case (BuiltinFunction.SnapFocusInP):
                    return PhysicsMotion.SnapFocusInP;
                case (BuiltinFunction.SnapFocusOutP):
                    return PhysicsMotion.SnapFocusOutP;
                case (BuiltinFunction.SnapFocusOutS):
                    return PhysicsMotion.SnapFocusOutS;
                case (BuiltinFunction.SnapElasticS):
                    return PhysicsMotion.SnapElasticS;
                case (BuiltinFunction.BounceBackL):
                    return PhysicsMotion.BounceBackL;
                case (BuiltinFunction.BounceBackS):
                    return PhysicsMotion.BounceBackS;
                case (BuiltinFunction.SnapMoveP):
                    return PhysicsMotion.SnapMoveP;
                case (BuiltinFunction.SnapRemoveP):
                    return PhysicsMotion.SnapRemoveP;
                case (BuiltinFunction.SnapInoutP):
                    return PhysicsMotion.SnapInoutP;
                case (BuiltinFunction.SnapAppearP):
                    return PhysicsMotion.SnapAppearP;
                case (BuiltinFunction.SnapAppearS):
                    return PhysicsMotion.SnapAppearS;
                case (BuiltinFunction.BezierOut):
                    return PhysicsMotion.BezierOut;
                case (BuiltinFunction.BezierBasic):
                    return PhysicsMotion.BezierBasic;
                case (BuiltinFunction.BezierBreathIn):
                    return PhysicsMotion.BezierBreathIn;
                case (BuiltinFunction.BezierBreathOut):
                    return PhysicsMotion.BezierBreathOut;
                default:
                    return PhysicsMotion.Snap;
            }
        }
    }
}
