/*
 * Moves an integer property of an object through an ordered list of key points, using speed and
 * acceleration rather than a fixed duration. Key points added with AddKeyPoint, all sharing one
 * property, form a linked list. Play picks a direction from their values, moves the cursor
 * (passedWayPoint and nextWayPoint) past points the current value already reached, and starts the
 * base animation. Each frame, OnFrameUpdate integrates distance and speed, writes the value and
 * raises Via events as points are crossed. Stop and AccelStop switch to deceleration and call
 * adjustAccel so motion comes to rest on a key point, after which a Stop event is raised and
 * realStop clears everything.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;


namespace Tizen.TV.Halo
{
    /// <summary>
    /// Receives frame ticks from the Animation base through OnFrameUpdate, and starts and stops the
    /// base timeline from Play and realStop.
    /// </summary>
    public class ForceAnimation : Animation
    {
#region FIELDS
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _time;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Direction _direction;

        /// <summary>
        /// These fields are signed once in use: Play and Stop negate them for Direction.Decreasing,
        /// so currentSpeed is negative while the value moves down. initSpeed, maxSpeed, accelValue
        /// and decelValue keep their configured magnitudes.
        /// </summary>
        private double initSpeed;       // px/sec
        private double maxSpeed;        // px/sec
        /// <summary>
        /// The speed adjustAccel aims to have when the chosen key point is reached; the default of
        /// 0 means the motion comes to rest there.
        /// </summary>
        private double finalSpeed = 0;       // px/sec
        private double currentSpeed;    // px/sec
        private double actualAccel;     // px/sec/sec
        private double accelValue;      // px/sec/sec
        private double decelValue;      // px/sec/sec

        /// <summary>
        /// Sub-pixel remainder carried between frames, because the property only takes whole steps.
        /// It is zeroed when the value is clamped onto a key point, and by realStop.
        /// </summary>
        private double sliceDistance = 0;
        private ForceAnimationEventHandler forceAnimationHandlers;
        /// <summary>
        /// Play sets Playing, Stop sets Stopping, AccelStop sets ForceStopping, and only realStop
        /// returns the status to Stopped.
        /// </summary>
        private Status status = Status.Stopped;

        /// <summary>
        /// Each node pairs a key point with its additional points, which stay null until
        /// AddAdditionalPoint adds the first one. Key point values are read with an int cast and
        /// walked in list order.
        /// </summary>
        private LinkedList<KeyValuePair<WayPoint, LinkedList<WayPoint>>> wayPointList
            = new LinkedList<KeyValuePair<WayPoint, LinkedList<WayPoint>>>();

        private LinkedList<KeyValuePair<WayPoint, LinkedList<WayPoint>>> pendingWayPointList
            = new LinkedList<KeyValuePair<WayPoint, LinkedList<WayPoint>>>();

        /// <summary>
        /// passedWayPoint is the last key point reached and nextWayPoint is the one being
        /// approached. Both are null before the first Play and after realStop.
        /// </summary>
        private LinkedListNode<KeyValuePair<WayPoint, LinkedList<WayPoint>>> passedWayPoint = null;
        private LinkedListNode<KeyValuePair<WayPoint, LinkedList<WayPoint>>> nextWayPoint = null;
#endregion  // FIEILDS

#region CLASS_MODELING
        public enum Direction {
            Increasing,
            Decreasing
        };

        public enum Status {
            Stopped,
            Playing,
            Stopping,
            ForceStopping
        }

        public class Attributes
        {
            public int InitSpeed;
            public int MaxSpeed;
            public int AccelValue;
            public int DecelValue;
        }

        public class WayPoint
        {
            /// <summary>
            /// AnimateObj and Property are handed to GetValue and SetValue to read and write the
            /// animated value.
            /// </summary>
            public object AnimateObj;
            public string Property;
            /// <summary>
            /// For key points this must be a boxed int, because Play, OnFrameUpdate and adjustAccel
            /// cast it with (int).
            /// </summary>
            public object Value;
            public object Data;

            public WayPoint(object obj, string prop, object val, object userData = null) {
                AnimateObj = obj;
                Property = prop;
                Value = val;
                Data = userData;
            }
        }

        public class AnimationEventArgs : Animation.AnimationEventArgs
        {
            /// <summary>
            /// For a Via event this is the key point just reached; for a Stop event it is the last
            /// key point passed.
            /// </summary>
            public WayPoint viaWayPoint;

            public AnimationEventArgs(EventType eventType, WayPoint wayPoint) : base(eventType) {
                viaWayPoint = wayPoint;
            }
        }

        public delegate void ForceAnimationEventHandler(object sender, AnimationEventArgs e);

        public event ForceAnimationEventHandler ForceAnimationHandlers {
            add {
                // Handlers are kept in forceAnimationHandlers and invoked synchronously from
                // sendEvent, so a handler runs in the middle of a frame update and may call
                // ForceStop.
                forceAnimationHandlers += value;
            }
            remove {
                forceAnimationHandlers -= value;
            }
        }
#endregion  // CLASS_MODELING

#region PROPERTIES
        public Status AnimationStatus {
            get {
                return status;
            }
        }

        public int InitSpeed {
            get {
                return (int)initSpeed;
            }
            set {
                initSpeed = value;
            }
        }

        /// <summary>
        /// While running and moving down, the stored value is negated to match the sign of
        /// currentSpeed. A value set while stopped stays as given.
        /// </summary>
        public int FinalSpeed {
            get {
                return (int)finalSpeed;
            }
            set {
                finalSpeed = value;
                if (status != Status.Stopped) {
                    if (CurrentDirection == Direction.Decreasing) {
                        finalSpeed = -finalSpeed;
                    }
                }

            }
        }

        public int MaxSpeed {
            get {
                return (int)maxSpeed;
            }
            set {
                maxSpeed = value;
            }
        }

        public int AccelValue {
            get {
                return (int)accelValue;
            }
            private set {
                accelValue = value;
            }
        }

        public int DecelValue {
            get {
                return (int)decelValue;
            }
            private set {
                decelValue = value;
            }
        }

        public int CurrentSpeed {
            get {
                // Reported as a truncated magnitude, so -250.7 px/sec reads as 250.
                return (int)Math.Abs(currentSpeed);
            }
            private set {
                currentSpeed = value;
            }
        }

        public int CurrentTime {
            get {
                return _time;
            }
            private set {
                _time = value;
            }
        }

        public Direction CurrentDirection {
            get {
                return _direction;
            }
            private set {
                _direction = value;
            }
        }

        public int ActualAccel {
            get {
                return (int)actualAccel;
            }
            private set {
                actualAccel = value;
            }
        }
#endregion // PROPERTIES

#region PUBLIC_METHODS
        public ForceAnimation(object animateObject, Attributes attr)
          : base(int.MaxValue) {
            InitSpeed = attr.InitSpeed;
            MaxSpeed = attr.MaxSpeed;
            AccelValue = attr.AccelValue;
            DecelValue = attr.DecelValue;
        }

        public void AddKeyPoint(object obj, string property, object value) {
            WayPoint newKeyPoint = new WayPoint(obj, property, value);

            AddKeyPoint(newKeyPoint);
        }

        public void AddKeyPoint(WayPoint keyPoint) {
            // Every key point must use the same Property as the first one, and a mismatch throws
            // before anything is added. Values are neither checked nor sorted here.
            if (this.wayPointList.First != null)
            {
                if (keyPoint.Property != this.wayPointList.First.Value.Key.Property)
                {
                    throw new Exception("Key point property[" + keyPoint.Property + "] different to before[" +
                        wayPointList.First.Value.Key.Property + "].");
                }
            }

            KeyValuePair<WayPoint, LinkedList<WayPoint>> pendingPoint
                = new KeyValuePair<WayPoint, LinkedList<WayPoint>>(keyPoint, null);
            // Appended at the end, so the order of addition is the order of traversal.
            wayPointList.AddLast(pendingPoint);
        }

        public void AddKeyPoints(WayPoint[] keyPoints) {
            if (keyPoints != null) {
                foreach (WayPoint wp in keyPoints) {
                    AddKeyPoint(wp);
                }
            }
        }

        public void RemoveKeyPoint(WayPoint keyPoint) {
        }

        public void AddAdditionalPoint(object obj, string property, object value) {
            WayPoint newKeyPoint = new WayPoint(obj, property, value);

            AddAdditionalPoint(newKeyPoint);
        }

        public void AddAdditionalPoint(WayPoint additionalPoint) {
            if (wayPointList.Count == 0) {
                throw new Exception("Need add key point first.");
            }

            // Additional points always attach to the most recently added key point.
            LinkedList<WayPoint> additionalPoints = wayPointList.Last.Value.Value;
            if (additionalPoints == null) {
                additionalPoints = new LinkedList<WayPoint>();
                // A KeyValuePair cannot be changed in place, so the node's value is replaced with
                // a new pair that holds the new list.
                wayPointList.Last.Value = new KeyValuePair<WayPoint, LinkedList<WayPoint>>(
                    wayPointList.Last.Value.Key, additionalPoints);
            }

            additionalPoints.AddLast(additionalPoint);
        }

        public void AddAdditionalPoint(WayPoint[] additionalPoints) {
            if (additionalPoints != null) {
                foreach (WayPoint wp in additionalPoints) {
                    AddAdditionalPoint(wp);
                }
            }
        }

        public override void Play() {
            // With no key points, Play does nothing.
            if (wayPointList.Count == 0) {
                return;
            }

            if (status == Status.Stopped) {
                // Resuming after a stop continues from the key point after the last one passed. If
                // that was the last key point, nothing is left to do and Play returns.
                if (passedWayPoint != null) {
                    if (passedWayPoint.Next != null) {
                        nextWayPoint = passedWayPoint.Next;
                        if (nextWayPoint != null && nextWayPoint.Value.Key != null) {
                            // The direction is Increasing when the next value is greater than the
                            // passed one.
                            CurrentDirection = ((int)nextWayPoint.Value.Key.Value > (int)passedWayPoint.Value.Key.Value)
                                ? Direction.Increasing : Direction.Decreasing;
                        }
                    } else {
                        return;
                    }
                } else {    // new start
                    // A fresh start takes the direction from the first two key points. With a
                    // single key point, CurrentDirection keeps its previous value, which is
                    // Increasing by default.
                    nextWayPoint = wayPointList.First;
                    if (nextWayPoint != null && nextWayPoint.Value.Key != null
                        && nextWayPoint.Next != null && nextWayPoint.Next.Value.Key != null) {
                        CurrentDirection = ((int)nextWayPoint.Next.Value.Key.Value > (int)nextWayPoint.Value.Key.Value)
                            ? Direction.Increasing : Direction.Decreasing;
                    }
                }

                if (nextWayPoint != null && nextWayPoint.Value.Key != null) {
                    CurrentTime = 0;
                    if (CurrentDirection == Direction.Increasing) {
                        // Speed and acceleration take the sign of the direction, so all later
                        // integration works in signed units.
                        currentSpeed = initSpeed;
                        actualAccel = accelValue;
                    } else {
                        currentSpeed = -initSpeed;
                        actualAccel = -accelValue;
                    }

                    int animateValue = 0;
                    if (nextWayPoint.Value.Key != null) {
                        // Reads the object's current value; a result that is not an int counts as
                        // 0.
                        object preVal = GetValue(nextWayPoint.Value.Key.AnimateObj, nextWayPoint.Value.Key.Property);
                        if (preVal != null && preVal is int) {
                            animateValue = (int)preVal;
                        }
                    }

                    if (CurrentDirection == Direction.Increasing) {
                        // Skips every key point the value has already reached. For example, with
                        // keys 0, 100 and 200, moving up from a value of 150, passed becomes 100
                        // and next becomes 200. If all keys are reached, nextWayPoint ends up null
                        // and the first frame stops the run.
                        while (nextWayPoint != null && nextWayPoint.Value.Key != null
                            && animateValue >= (int)nextWayPoint.Value.Key.Value) {
                            passedWayPoint = nextWayPoint;

                            nextWayPoint = nextWayPoint.Next;
                        }
                    } else {
                        while (nextWayPoint != null && nextWayPoint.Value.Key != null
                            && animateValue <= (int)nextWayPoint.Value.Key.Value) {
                            passedWayPoint = nextWayPoint;

                            nextWayPoint = nextWayPoint.Next;
                        }
                    }

                    base.Play();
                    status = Status.Playing;
                }
            } else {
                // Calling Play while already running only raises the speed back to at least
                // initSpeed in the current direction. Acceleration is left unchanged, including
                // any deceleration set by Stop.
                if (CurrentDirection == Direction.Increasing) {
                    if (currentSpeed < initSpeed) {
                        currentSpeed = initSpeed;
                    }
                } else {
                    if (currentSpeed > -initSpeed) {
                        currentSpeed = -initSpeed;
                    }
                }
            }
        }

        public void ForceStop() {
            // Stops at once wherever the value is, without a Stop event, and clears every key
            // point, so a new run needs new key points.
            realStop();
        }

        public void AccelStop() {
            // Acts only after Stop has put the animation in the Stopping state.
            if (status == Status.Stopping) {
                if (CurrentDirection == Direction.Increasing) {
                    // Adds both magnitudes to the deceleration; for example, accel 500 and decel
                    // 800 turn an actualAccel of -800 into -2100 when moving up. adjustAccel then
                    // predicts a shorter stopping distance from this and re-targets a nearer key
                    // point.
                    actualAccel -= (accelValue + decelValue);
                } else {
                    actualAccel += (accelValue + decelValue);
                }

                adjustAccel();

                if (currentSpeed == 0) {
                    realStop();
                } else {
                    status = Status.ForceStopping;
                }
            }
        }

        public override void Stop(EndAction endAction = EndAction.Cancel) {
            // Only a run the base reports as playing can be stopped; endAction is not used.
            if (!(IsPlaying)) {
                return;
            }
            if (CurrentDirection == Direction.Increasing) {
                // The deceleration opposes the motion: it is negative when moving up and positive
                // when moving down. adjustAccel then refines this value.
                actualAccel = -decelValue;
            } else {
                actualAccel = decelValue;
            }

            adjustAccel();

            // adjustAccel zeroes the speed when there is no next key point or when the value sits
            // exactly on the passed one; in those cases the run ends immediately.
            if (currentSpeed == 0) {  // Reach end
                realStop();
            } else {
                status = Status.Stopping;
            }
        }
#endregion // PUBLIC_METHODS

#region PROTECTED_METHODS
        protected override void OnFrameUpdate(object sender, FrameUpdateEventArgs e) {
            // No key point is left to approach, for example when Play found every key already
            // reached, so the run stops on the first frame.
            if (nextWayPoint == null) {
                realStop();
                return;
            }

            // CurrentTime holds the frame time already integrated, so this difference in
            // milliseconds is the step, and a zero step does nothing.
            int timeDelta = e.Time - CurrentTime;   // millisec

            if (timeDelta == 0) {
                return;
            }

            if (nextWayPoint == null || nextWayPoint.Value.Key == null) {
                return;
            }

            int animateValue = 0;
            // The value is re-read from the object every frame, so outside changes to the property
            // are picked up; non-int values count as 0.
            object preVal = GetValue(nextWayPoint.Value.Key.AnimateObj, nextWayPoint.Value.Key.Property);
            if (preVal != null && preVal is int) {
                animateValue = (int)preVal;
            }

            int oldAnimateValue = animateValue;

            // Distance for this step, with t in seconds, added to the leftover fraction. For
            // example, v 300, a 600 and 16 ms give 4.8 + 0.0768 = 4.8768, so 4 px move now and
            // 0.8768 carries over.
            sliceDistance += currentSpeed * timeDelta / 1000 + actualAccel * timeDelta / 1000 * timeDelta / 1000 / 2;

            if (Math.Abs(sliceDistance) >= 1) {
                // The cast truncates toward zero and keeps the sign, so downward motion moves by
                // negative whole steps and its remainder stays negative.
                int sliceDist = (int)sliceDistance;
                sliceDistance -= sliceDist;

                animateValue = animateValue + sliceDist;

                if (CurrentDirection == Direction.Increasing) {
                    // The value is clamped onto the next key point only while a later key point
                    // exists. On the last key point the value may move past it before the run ends
                    // below.
                    if (nextWayPoint.Next != null && nextWayPoint.Value.Key != null) {
                        if (animateValue >= (int)nextWayPoint.Value.Key.Value) {
                            animateValue = (int)nextWayPoint.Value.Key.Value;
                            sliceDistance = 0;
                        }
                    }
                } else {
                    if (nextWayPoint.Next != null && nextWayPoint.Value.Key != null) {
                        if (animateValue <= (int)nextWayPoint.Value.Key.Value) {
                            animateValue = (int)nextWayPoint.Value.Key.Value;
                            sliceDistance = 0;
                        }
                    }
                }

                // The value is written before any event fires, so handlers see the new value.
                SetValue(nextWayPoint.Value.Key.AnimateObj, nextWayPoint.Value.Key.Property, animateValue);

                if (CurrentDirection == Direction.Increasing) {
                    // Raises Via for every key point reached in this frame, which at high speed
                    // can be several, and moves the cursor past each one.
                    while (nextWayPoint != null && nextWayPoint.Value.Key != null
                         && animateValue >= (int)nextWayPoint.Value.Key.Value) {
                        sendEvent(Animation.EventType.Via, nextWayPoint.Value.Key);

                        // A Via handler that calls ForceStop sets Stopped and clears the cursor
                        // and the list; returning here avoids walking the cleared nodes.
                        if (status == Status.Stopped) {  // Has been stopped by animation
                            return;
                        }

                        passedWayPoint = nextWayPoint;

                        nextWayPoint = nextWayPoint.Next;
                    }
                } else {
                    while (nextWayPoint != null && nextWayPoint.Value.Key != null
                        && animateValue <= (int)nextWayPoint.Value.Key.Value) {
                        sendEvent(Animation.EventType.Via, nextWayPoint.Value.Key);

                        if (status == Status.Stopped) {  // Has been stopped by animation
                            return;
                        }

                        passedWayPoint = nextWayPoint;

                        nextWayPoint = nextWayPoint.Next;
                    }
                }
            }

            // Once past the last key point, a Stop event reports the last one reached, and then
            // state is reset.
            if (nextWayPoint == null) {
                if (passedWayPoint != null) {
                    sendEvent(Animation.EventType.Stop, passedWayPoint.Value.Key);
                }

                realStop();
            } else {
                bool isStop = false;
                // Check stop
                if (CurrentDirection == Direction.Increasing && actualAccel < 0) {
                    if (currentSpeed < 0.1) {
                        currentSpeed = 0;
                        actualAccel = 0;
                        if (sliceDistance != 0.0) {
                            if (nextWayPoint != null && nextWayPoint.Value.Key != null) {
                                // If motion stalls with a fraction left and short of the target,
                                // the value is nudged one step. If that lands within 2 of the key
                                // point, it snaps there and Via is reported, so the run ends on
                                // the point. For example, an old value of 197 with a target of 200
                                // moves to 198, which is within 2, so the value becomes 200.
                                if (oldAnimateValue != (int)nextWayPoint.Value.Key.Value) {
                                     if (CurrentDirection == Direction.Increasing) {
                                        animateValue = oldAnimateValue + 1;
                                        if (Math.Abs(animateValue - (int)nextWayPoint.Value.Key.Value) <= 2) {
                                            animateValue = (int)nextWayPoint.Value.Key.Value;
                                            SetValue(nextWayPoint.Value.Key.AnimateObj,
                                                nextWayPoint.Value.Key.Property, animateValue);

                                            sendEvent(Animation.EventType.Via, nextWayPoint.Value.Key);

                                            passedWayPoint = nextWayPoint;

                                            nextWayPoint = nextWayPoint.Next;
                                            sliceDistance = 0;
                                        }
                                    }
                                }
                            }
                        }
                        // The Stop event carries the last passed key point, and none is sent if
                        // nothing was passed.
                        if (passedWayPoint != null) {
                            sendEvent(Animation.EventType.Stop, passedWayPoint.Value.Key);
                        }

                        realStop();
                        isStop = true;
                    }
                } else if (CurrentDirection == Direction.Decreasing && actualAccel > 0) {
                    // When decelerating downward, a speed that has turned positive means it has
                    // crossed zero.
                    if (currentSpeed > 0) {
                        currentSpeed = 0;
                        actualAccel = 0;
                        if (sliceDistance != 0.0) {
                            if (nextWayPoint != null && nextWayPoint.Value.Key != null) {
                                if (oldAnimateValue != (int)nextWayPoint.Value.Key.Value) {
                                    // The same one-step nudge and snap within 2 as the upward
                                    // case, stepping down instead.
                                    animateValue = oldAnimateValue - 1;
                                    if (Math.Abs(animateValue - (int)nextWayPoint.Value.Key.Value) <= 2) {
                                        animateValue = (int)nextWayPoint.Value.Key.Value;
                                        SetValue(nextWayPoint.Value.Key.AnimateObj, nextWayPoint.Value.Key.Property, animateValue);

                                        sendEvent(Animation.EventType.Via, nextWayPoint.Value.Key);

                                        passedWayPoint = nextWayPoint;

                                        nextWayPoint = nextWayPoint.Next;
                                    }
                                }
                            }

                            sliceDistance = 0;
                        }
                        if (passedWayPoint != null) {
                            sendEvent(Animation.EventType.Stop, passedWayPoint.Value.Key);
                        }
                        realStop();
                        isStop = true;
                    }
                }

                if (!isStop) {
                    // This equals CurrentTime = e.Time. It advances only while running, so the
                    // next timeDelta measures from this frame.
                    CurrentTime += e.Time - CurrentTime;
                    // Speed integrates as v += a·t; for example, -800 px/sec² over 16 ms removes
                    // 12.8 px/sec.
                    currentSpeed += actualAccel * timeDelta / 1000;
                    // Speed is clamped to ±maxSpeed and acceleration drops to 0 at the cap, so the
                    // speed holds at maxSpeed until Stop sets a deceleration.
                    if (currentSpeed > maxSpeed) {
                        currentSpeed = maxSpeed;
                        actualAccel = 0;
                    } else if (currentSpeed < -maxSpeed) {
                        currentSpeed = -maxSpeed;
                        actualAccel = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Both handlers pass straight through to the base and touch no state here.
        /// </summary>
        protected override void OnStart(object sender, Animation.AnimationEventArgs e) {
            base.OnStart(sender, e);
        }

        protected override void OnStopped(object sender, StopEventArgs e) {
            base.OnStopped(sender, e);
        }
#endregion // PROTECTED_METHODS

#region PRIVATE_METHODS
        // Force stop
        private void realStop() {
            // Motion is reset before base.Stop, and the status becomes Stopped only after
            // base.Stop has returned and the list and cursor are cleared.
            currentSpeed = 0;
            actualAccel = 0;
            CurrentTime = 0;

            sliceDistance = 0;

            base.Stop();

            // A run consumes its key points: after any stop the list is empty.
            wayPointList.Clear();

            passedWayPoint = null;
            nextWayPoint = null;

            status = Status.Stopped;
        }

        // Send event
        private void sendEvent(Animation.EventType type, WayPoint wayPoint) {
            // Events are raised only when a handler is attached, and each call gets a new
            // AnimationEventArgs.
            if (forceAnimationHandlers != null) {
                AnimationEventArgs e = new AnimationEventArgs(type, wayPoint);
                forceAnimationHandlers(this, e);
            }
        }

        // To make animation match curve end point and waypoint end point
        private void adjustAccel() {
            // With no key point to aim at, the motion comes to rest immediately.
            if (nextWayPoint == null) {
                currentSpeed = 0;
                actualAccel = 0;
                return;
            }

            // t = (v1 - v0) / a
            // s = v0 * t + a * t * t / 2
            double timeNeed = (finalSpeed - currentSpeed) / actualAccel;
            double distNeed = currentSpeed * timeNeed + actualAccel * timeNeed * timeNeed / 2;

            int animateValue = 0;
            if (nextWayPoint != null && nextWayPoint.Value.Key != null) {
                object preVal = GetValue(nextWayPoint.Value.Key.AnimateObj, nextWayPoint.Value.Key.Property);
                if (preVal != null && preVal is int) {
                    animateValue = (int)preVal;
                }
            }

            double minDiff = Double.MaxValue, relatedDist = 0;
            // A value sitting exactly on the passed key point halts in place.
            if (passedWayPoint != null && animateValue == (int)passedWayPoint.Value.Key.Value) {
                // Passed only one point currently
                currentSpeed = 0;
                actualAccel = 0;
            } else if (CurrentDirection == Direction.Increasing) {
                // Scans forward for the key point closest to where the predicted stop would land,
                // ending at the first one at or beyond it; on a tie, the earlier key point wins.
                // For example, value 120 with keys 200 and 300 and a predicted stop at 220: 200 is
                // 20 away (distance 80), and 300 ≥ 220 ends the scan.
                for (LinkedListNode<KeyValuePair<WayPoint, LinkedList<WayPoint>>> wayPointNode
                        = this.nextWayPoint; wayPointNode != null && wayPointNode.Value.Key != null; wayPointNode = wayPointNode.Next) {
                    int w_value = (int)wayPointNode.Value.Key.Value;
                    double diff = Math.Abs(animateValue + distNeed - w_value);

                    if (diff < minDiff) {
                        minDiff = diff;
                        relatedDist = w_value - animateValue;
                    }

                    if (w_value >= animateValue + distNeed) {
                        break;
                    }
                }

                // From v1² = v0² + 2·a·d, this is the acceleration that reaches finalSpeed exactly
                // on the chosen key point. Continuing the example, v 400 over d 80 gives a =
                // -160000 / 160 = -1000 px/sec².
                actualAccel = (finalSpeed * finalSpeed - currentSpeed * currentSpeed) / 2 / relatedDist;
            } else {   // Decreasing
                // The same scan moving down: distNeed is negative, and the scan ends at the first
                // key point at or below the predicted landing.
                for (LinkedListNode<KeyValuePair<WayPoint, LinkedList<WayPoint>>> wayPointNode
                        = this.nextWayPoint; wayPointNode != null && wayPointNode.Value.Key != null; wayPointNode = wayPointNode.Next) {
                    int w_value = (int)wayPointNode.Value.Key.Value;
                    double diff = Math.Abs(animateValue + distNeed - w_value);

                    if (diff < minDiff) {
                        minDiff = diff;
                        relatedDist = w_value - animateValue;
                    }

                    if (w_value <= animateValue + distNeed) {
                        break;
                    }
                }

                actualAccel = (finalSpeed * finalSpeed - currentSpeed * currentSpeed) / 2 / relatedDist;
            }
        }
#endregion // PRIVATE_METHODS
    }
}
