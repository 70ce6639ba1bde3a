/*
 * Exercises the Halo animation types on the binder thread: single-property tweens, multi-object
 * and linked sequences, pause and stop, and frame, physics and force animations. Each test sets up
 * targets and handlers, calls Play, then runs BinderThread.Loop and checks the final property
 * values and the events the handlers recorded. The asserts after Loop rely on the playing
 * animations having ended by the time Loop returns.
 */
using System.Collections.Generic;
using Tizen.TV.Halo;
using Xunit;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class AnimationTests
    {
        [Fact]
        public void AnimationMovesItsTargetToTheEndValue()
        {
            BinderThread.Run(() =>
            {
                var view = new View { X = 10 };
                var seen = new List<string>();
                var move = new Animation(100);
                move.AnimateTo(view, "X", 110);
                // Handlers are added after AnimateTo but before Play, and the test expects exactly
                // one start followed by one complete.
                move.StartedEvent += (s, e) => seen.Add("start");
                move.CompletedEvent += (s, e) => seen.Add("complete");
                move.Play();
                BinderThread.Loop();
                Assert.Equal(110, view.X);
                Assert.Equal(new[] { "start", "complete" }, seen);
                // Once it completes, the animation reports the Stopped state.
                Assert.Equal(Animation.State.Stopped, move.CurrentState);
            });
        }

        [Fact]
        public void MultiObjectAnimationPassesEachNodeToItsDestination()
        {
            BinderThread.Run(() =>
            {
                var a = new View { X = 0 };
                var b = new View { Opacity = 255 };
                var vias = new List<int>();
                var multi = new MultiObjectAnimation { Duration = 80 };
                multi.ViaEvent += (s, e) => vias.Add(((MultiObjectAnimation.AnimationEventArgs)e).ViaNode);
                multi.SetObjectDestination(a, "X", 200);
                // Play returns the number of destinations set so far. That is 1 here, and 2 after
                // b is added, even though the first Play has already started.
                Assert.Equal(1, multi.Play());
                multi.SetObjectDestination(b, "Opacity", 0);
                Assert.Equal(2, multi.Play());
                BinderThread.Loop();
                Assert.Equal(200, a.X);
                Assert.Equal(0, b.Opacity);
                // ViaEvent fires once for each node reached, with ViaNode counting 1 then 2.
                Assert.Equal(new[] { 1, 2 }, vias);
            });
        }

        [Fact]
        public void LinkerPlaysTheSecondAnimationAfterTheFirst()
        {
            BinderThread.Run(() =>
            {
                var view = new View { X = 0, Y = 0 };
                var right = new Animation(60);
                right.AnimateTo(view, "X", 100);
                var down = new Animation(60);
                down.AnimateTo(view, "Y", 50);
                var started = new List<string>();
                var linker = new AnimationLinker();
                // Only Play-type linker events are recorded, and the two animations are told apart
                // by reference.
                linker.AnimationLinkerEvent += (s, e) => { if (e.Type == Animation.EventType.Play) started.Add(e.Animation == right ? "right" : "down"); };
                linker.Add(right);
                // down is tied to right and plays only after right stops, with a further delay of
                // 20; the expected start order of right then down depends on this.
                linker.Add(down, right, AnimationLinker.DelayType.AfterPreviousStopped, 20);
                linker.Play();
                BinderThread.Loop();
                Assert.Equal(new[] { 100, 50 }, new[] { view.X, view.Y });
                Assert.Equal(new[] { "right", "down" }, started);
            });
        }

        [Fact]
        public void LinkerPlaysItsWholeSequenceAgainAfterItEnded()
        {
            BinderThread.Run(() =>
            {
                var view = new View { X = 0, Y = 0 };
                var right = new Animation(60);
                right.AnimateTo(view, "X", 100);
                var down = new Animation(60);
                down.AnimateTo(view, "Y", 50);
                var linker = new AnimationLinker();
                linker.Add(right);
                linker.Add(down, right, AnimationLinker.DelayType.AfterPreviousStopped, 20);
                linker.Play();
                BinderThread.Loop();
                view.X = 0;
                view.Y = 0;
                // Resetting the positions first means the final asserts prove that the second Play
                // ran both right and down again, rather than the views keeping their old values.
                linker.Play();
                BinderThread.Loop();
                Assert.Equal(new[] { 100, 50 }, new[] { view.X, view.Y });
            });
        }

        [Fact]
        public void PausedAnimationHoldsAndStopWithEndJumpsToTheDestination()
        {
            BinderThread.Run(() =>
            {
                var view = new View { X = 0 };
                var move = new Animation(10000);
                move.AnimateTo(view, "X", 100);
                var seen = new List<string>();
                move.PausedEvent += (s, e) => seen.Add("paused");
                move.StoppedEvent += (s, e) => seen.Add("stopped " + e.IsFinished);
                move.Play();
                // Pausing straight after Play, with a duration of 10000, keeps X at 0 through
                // Loop.
                move.Pause();
                BinderThread.Loop();
                Assert.Equal(0, view.X);
                // Stop with End sets X to its destination at once. The recorded list holds only
                // paused, so no StoppedEvent has been raised by the time of the assert.
                move.Stop(Animation.EndAction.End);
                Assert.Equal(100, view.X);
                Assert.Equal(new[] { "paused" }, seen);
                Assert.Equal(Animation.State.Stopped, move.CurrentState);
            });
        }

        [Fact]
        public void FrameAnimationShowsEachImageAndEndsOnTheLast()
        {
            BinderThread.Run(() =>
            {
                var image = new ImageContent();
                var frames = new FrameAnimation(new FrameAnimation.Attributes { FPS = 20, ImagePathArray = new[] { "a.png", "b.png", "c.png" } });
                var shown = new List<string>();
                frames.Attach(image);
                // An update is recorded only when the image URI differs from the last one
                // recorded, so each image counts once however many updates it gets.
                frames.FrameUpdateEvent += (s, e) => { if (shown.Count == 0 || shown[^1] != image.URI) shown.Add(image.URI); };
                frames.Play();
                BinderThread.Loop();
                // Duration follows from the frame rate and the frame count: 1000 / 20 = 50 per
                // image, times 3 images, gives 150.
                Assert.Equal(150, frames.Duration);
                Assert.Equal(new[] { "a.png", "b.png", "c.png" }, shown);
            });
        }

        [Fact]
        public void PhysicsAnimationReachesItsDestination()
        {
            BinderThread.Run(() =>
            {
                var view = new View { Y = 0 };
                var physics = new PhysicsAnimation(PhysicsAnimation.BuiltinFunction.Snap);
                var seen = new List<string>();
                physics.StartedEvent += (s, e) => seen.Add("started");
                physics.StoppedEvent += (s, e) => seen.Add("stopped " + e.IsFinished);
                physics.AnimateTo(view, "Y", 300);
                physics.Play();
                BinderThread.Loop();
                // The Snap function runs to its end, so StoppedEvent reports IsFinished as True.
                Assert.Equal(new[] { "started", "stopped True" }, seen);
                Assert.Equal(300, view.Y);
            });
        }

        [Fact]
        public void ForceAnimationRunsThroughItsKeyPointsAndStopsAtTheLast()
        {
            BinderThread.Run(() =>
            {
                var view = new View { X = 0 };
                var force = new ForceAnimation(view, new ForceAnimation.Attributes { InitSpeed = 2000, MaxSpeed = 4000, AccelValue = 2000, DecelValue = 2000 });
                var seen = new List<string>();
                // e.viaWayPoint.Value is the key point value that the event refers to.
                force.ForceAnimationHandlers += (s, e) => seen.Add(e.Type + " " + e.viaWayPoint.Value);
                force.AddKeyPoint(view, "X", 0);
                force.AddKeyPoint(view, "X", 50);
                force.AddKeyPoint(view, "X", 100);
                force.Play();
                BinderThread.Loop();
                // X only has to reach at least 100, not equal it.
                Assert.True(view.X >= 100);
                Assert.Equal(ForceAnimation.Status.Stopped, force.AnimationStatus);
                // The first key point, 0, is the start and raises no Via event. Points 50 and 100
                // each raise one, and the last point also raises the Stop.
                Assert.Equal(new[] { "Via 50", "Via 100", "Stop 100" }, seen);
            });
        }

    }
}
