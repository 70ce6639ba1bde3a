namespace Tizen.TV.Halo
{
    /// <summary>Physics Motion type </summary>
    public enum PhysicsMotion
    {
        /// <summary> snap of huge icon size in app menu </summary>
        Snap = 0,
        /// <summary> bounce of huge icon size in app menu</summary>
        Bounce,
        /// <summary> cover flow motion </summary>
        CurveElastic,
        /// <summary>cover flow repeat motion</summary>
        CurveRepeat,
        /// <summary>same with bezier</summary>
        Curve,
        /// <summary>cf(car frame) animation to focused cf(car frame)</summary>
        SnapFocusInP,
        /// <summary>focused cf(car frame) animation to normal cf(car frame)</summary>
        SnapFocusOutP,
        /// <summary>focused cf(car frame) animation at exit slider state</summary>
        SnapFocusOutS,
        /// <summary> elastic snap of huge icon size in app menu</summary>
        SnapElasticS,
        /// <summary>bounce of huge icon size in app menu</summary>
        BounceBackL,
        /// <summary>bounce of small icon size in app menu</summary>
        BounceBackS,
        /// <summary>snap of cf(car frame) animation at move state</summary>
        SnapMoveP,
        /// <summary>snap of cf(car frame) animation after remove</summary>
        SnapRemoveP,
        /// <summary>snap of cf(car frame) animation at past, future change state</summary>
        SnapInoutP,
        /// <summary>snap of cf(car frame) animation at app appear state (intro)</summary>
        SnapAppearP,
        /// <summary>snap of small icon size in app menu</summary> 
        SnapAppearS,
        /// <summary>applied in motion with bezier</summary>
        BezierOut,
        /// <summary>basic motion val</summary>
        BezierBasic,
        /// <summary>animation exclusive uses</summary>
        BezierBreathIn,
        /// <summary>animation exclusive uses</summary>
        BezierBreathOut
    };
}
