/*
 * Creates motions from an SPhysicsAttribute that goes from (10, 20) to (ToX, 120) over a Duration
 * of 1000, advances them with Update and reads the positions back as floats or ints. It also
 * checks that the stop callback fires once and how pause, retargeting and rewind behave.
 */
using Tizen.TV.SPhysics;
using Xunit;
using Motion = Tizen.TV.SPhysics.SPhysics;

namespace Tizen.TV.Tests.SPhysicsPart
{
    [Collection("StandIn")]
    public class SPhysicsTests
    {
        static SPhysicsAttribute Attr(float toX) => new SPhysicsAttribute { FromX = 10, FromY = 20, ToX = toX, ToY = 120, AnimationType = SPhysicsAnimationType.BezierOut, Duration = 1000 };

        [Fact]
        public void PlayedMotionMovesToItsEndAndReportsStopOnce()
        {
            int stops = 0;
            Motion.StopEvent onStop = () => stops++;
            int id = Motion.Create(Attr(110));
            Motion.RegisterStopEvent(id, onStop);
            Motion.Play(id);
            Motion.Update(id, 0.5f);
            // Halfway along: X is 10 + 0.5 × (110 − 10) = 60 and Y is 20 + 0.5 × (120 − 20) = 70.
            Assert.Equal(60f, Motion.GetX(id), 3);
            Assert.Equal(70, Motion.GetYi(id));
            // 0.5 + 0.6 goes past the end, so the motion settles on (110, 120), and the extra 0.1
            // step raises no second stop.
            Motion.Update(id, 0.6f);
            Motion.Update(id, 0.1f);
            Assert.Equal(110, Motion.GetXi(id));
            Assert.Equal(120f, Motion.GetY(id), 3);
            Assert.Equal(1, stops);
            // Keeps onStop reachable until here, so the delegate given to RegisterStopEvent is not
            // collected while the updates can still call it.
            global::System.GC.KeepAlive(onStop);
            Motion.Delete(id);
        }

        [Fact]
        public void PauseHoldsStopRewindsModifyRetargets()
        {
            int id = Motion.Create(Attr(110));
            Motion.Play(id);
            Motion.Update(id, 0.25f);
            Motion.Pause(id);
            // Paused at 0.25, X stays at 10 + 0.25 × 100 = 35 despite the further 0.5 update.
            Motion.Update(id, 0.5f);
            Assert.Equal(35f, Motion.GetX(id), 3);
            // Retargeting to 410 keeps the progress of 0.25, so X becomes 10 + 0.25 × 400 = 110.
            Motion.Modify(id, Attr(410));
            Assert.Equal(110f, Motion.GetX(id), 3);
            Motion.Stop(id);
            // Stop rewinds the motion to FromX, 10.
            Assert.Equal(10f, Motion.GetX(id), 3);
            Motion.Delete(id);
        }
    }
}
