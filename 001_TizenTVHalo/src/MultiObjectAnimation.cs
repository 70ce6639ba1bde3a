using System.Collections.Generic;

namespace Tizen.TV.Halo
{
    /// <summary>
    ///  MultiObjectAnimation struct for UX.
    /// </summary>
    public class MultiObjectAnimation : Animation
    {
        /// <summary>
        /// TweenValueInfo information.
        /// </summary>
        public class TweenValueInfo
        {
            /// <summary>
            /// Animation start value.
            /// </summary>
            public object From;
            /// <summary>
            /// Animation end value.
            /// </summary>
            public object To;
            /// <summary>
            /// Animation through Object user data.
            /// </summary>
            public object Data;

            /// <summary>
            /// Constructor of TweenValueInfo.
            /// </summary>
            /// <param name="f">Animation start value</param>
            /// <param name="t">Animation end value</param>
            /// <param name="userData">Animation through Object user data</param>
            public TweenValueInfo(object f, object t, object userData)
            {
                From = f;
                To = t;
                Data = userData;
            }
        }
        /// <summary>
        /// AnimationEvents provide.
        /// </summary>
        public class AnimationEventArgs : Animation.AnimationEventArgs
        {
            /// <summary>
            /// The node number represent which chain reach.
            /// </summary>
            public int ViaNode;
            /// <summary>
            /// The information including start value, end value and user data of object.
            /// </summary>
            public TweenValueInfo ValueInfo;

            /// <summary>
            /// Constructor of AnimationEventArgs.
            /// </summary>
            /// <param name="type">Animation event type</param>
            public AnimationEventArgs(Animation.EventType type) : base(type)
            {
            }

            /// <summary>
            /// Constructor of AnimationEventArgs.
            /// </summary>
            /// <param name="type">Animation event type</param>
            /// <param name="node">Animation's Via node</param>
            /// <param name="value">End animation's value</param>
            public AnimationEventArgs(Animation.EventType type, int node,
                                      TweenValueInfo value = null) : base(type)
            {
                this.ViaNode = node;
                this.ValueInfo = value;
            }
        }

        /// <summary>
        /// The duration set for the animation.
        /// </summary>
        private int originalDuration = 0;

        /// <summary>
        /// Multi objects animation duration.
        /// </summary>
        public override int Duration
        {
            get
            {
                return originalDuration;
            }
            set
            {
                originalDuration = value;
            }
        }

        /// <summary>
        /// A dictionary of objects which orgnized nodes.
        /// obj1 :
        ///     property1 : AnimationValueInfo(from to userData)
        ///     property2 : AnimationValueInfo(from to userData)
        /// obj2:
        ///     property1 : AnimationValueInfo(from to userData)
        ///     property2 : AnimationValueInfo(from to userData)
        /// </summary>
        private LinkedList<Dictionary<object, Dictionary<string, TweenValueInfo>>> playingObjList;
        /// <summary>
        /// A dictionary of objects which prepare for play.
        /// </summary>
        private Dictionary<object, Dictionary<string, TweenValueInfo>> preparedObjMap;
        /// <summary>
        /// Total distance of animation.
        /// </summary>
        private float totalDistance = 0;
        /// <summary>
        /// The last animation's stop position.
        /// </summary>
        private float startPosition = 0;
        /// <summary>
        /// Current animation's position.
        /// </summary>
        private float currentPosition = 0;
        /// <summary>
        /// The position of animation has been poped.
        /// </summary>
        private float popedPosition = 0;
        /// <summary>
        /// Constructor of MultiObjectAnimation.
        /// </summary>
        public MultiObjectAnimation() : base(0)
        {
            playingObjList = new LinkedList<Dictionary<object, Dictionary<string, TweenValueInfo>>>();
            preparedObjMap = new Dictionary<object, Dictionary<string, TweenValueInfo>>();
        }

        /// <summary>
        /// Set the destination of animation for a specific object and property.
        /// </summary>
        /// <param name="obj">Animation object.</param>
        /// <param name="property">Animation property.</param>
        /// <param name="to">Animation end value.</param>
        /// <param name="userData">Animation's user data.</param>
        public void SetObjectDestination(object obj, string property, object to, object userData = null)
        {
            if (preparedObjMap == null)
            {
                preparedObjMap = new Dictionary<object, Dictionary<string, TweenValueInfo>>();
            }
            Dictionary<string, TweenValueInfo> propertyMap = null;
            if (preparedObjMap.ContainsKey(obj))
            {
                propertyMap = preparedObjMap[obj];
            }
            else
            {
                propertyMap = new Dictionary<string, TweenValueInfo>();
                preparedObjMap[obj] = propertyMap;
            }
            TweenValueInfo vInfo = null;
            if (propertyMap.ContainsKey(property))
            {
                vInfo = propertyMap[property];
                vInfo.To = to;
            }
            else
            {
                vInfo = new TweenValueInfo(null, to, userData);
                propertyMap.Add(property, vInfo);
            }
        }
        /// <summary>
        /// Play animation.
        /// </summary>
        /// <returns>The total count of jumping points.</returns>
        public int Play()
        {
            if (preparedObjMap != null)
            {
                totalDistance++;
                playingObjList.AddLast(preparedObjMap);
                preparedObjMap = null;
            }

            if (playingObjList.Count == 0)
            {
                return 0;
            }

            if (Duration == 0)
            {
                JumpToDestination();
                return 0;
            }

            base.Duration = originalDuration;
            if (CurrentState == Animation.State.Ready || CurrentState == Animation.State.Paused)
            {
                base.Play();
            }
            startPosition = currentPosition;

            return (int)totalDistance;
        }
        
        /// <summary>
        /// Stop Animation.
        /// </summary>
        /// <param name="endAction">After animation is stopped, Animation stop action needed. It can be Animation.EndAction.Discard , Animation.EndAction.End, Animation.EndAction.Cancel</param>
        public override void Stop(EndAction endAction = EndAction.Cancel)
        {
            if (IsDisposed || CurrentState == Animation.State.Ready)
            {
                return;
            }
            switch (endAction)
            {
                case EndAction.Discard:
                    JumpToOrigin();
                    break;
                case EndAction.End:
                    JumpToDestination();
                    break;
                default:
                    break;
            }

            totalDistance = 0;
            startPosition = 0;
            currentPosition = 0;
            popedPosition = 0;
            playingObjList.Clear();

            base.Stop(endAction);
        }
        /// <summary>
        /// Stop the animation and jump to the destination.
        /// </summary>
        public void JumpToDestination()
        {
            if (!this.IsPlaying)
            {
                AnimationEventArgs playArgs = new AnimationEventArgs(Animation.EventType.Play);
                OnStart(this, playArgs);
            }

            FrameUpdateEventArgs frameargs = new FrameUpdateEventArgs(Duration, 1);
            OnFrameUpdate(this, frameargs);

            AnimationEventArgs stopArgs = new AnimationEventArgs(Animation.EventType.Stop);
            OnComplete(this, stopArgs);
        }
        /// <summary>
        /// Stop the animation and jump to the current point.
        /// </summary>
        public void JumpToOrigin()
        {
            if (!this.IsPlaying)
            {
                AnimationEventArgs playArgs = new AnimationEventArgs(Animation.EventType.Play);
                OnStart(this, playArgs);
            }

            FrameUpdateEventArgs frameargs = new FrameUpdateEventArgs(Duration, 0);
            OnFrameUpdate(this, frameargs);

            AnimationEventArgs stopArgs = new AnimationEventArgs(Animation.EventType.Stop);
            OnComplete(this, stopArgs);
        }

        /// <summary>
        /// Animation frame update event.
        /// </summary>
        /// <param name="sender">Object type. The sender of update event.</param>
        /// <param name="e">AnimationFrameUpdateEventArgs provides animation progress event.</param>
        protected override void OnFrameUpdate(object sender, Animation.FrameUpdateEventArgs e)
        {
            int totalNode = 1;
            currentPosition = (float)(startPosition + (totalDistance - startPosition) * e.Progress); 
            while (playingObjList.Count > 0)
            {
                Dictionary<object, Dictionary<string, TweenValueInfo>> objMap = playingObjList.First.Value;
                if (currentPosition - popedPosition < totalNode)
                {
                    float partProgress = currentPosition - popedPosition;
                    foreach (var singleObj in objMap)
                    {
                        object obj = singleObj.Key;
                        Dictionary<string, TweenValueInfo> propertyMap = singleObj.Value;
                        foreach (var singleMap in propertyMap)
                        {
                            string property = singleMap.Key;
                            TweenValueInfo tween = singleMap.Value;
                            if (tween.From == null)
                            {
                                tween.From = GetValue(obj, property);
                            }
                            object value = GetValueByProgress(tween.From, tween.To, (double)partProgress);
                            SetValue(obj, property, value);
                        }
                    }
                    break;
                }

                TweenValueInfo vi = null;
                foreach (var singleObj in objMap)
                {
                    object obj = singleObj.Key;
                    Dictionary<string, TweenValueInfo> propertyMap = singleObj.Value;
                    foreach (var singleMap in propertyMap)
                    {
                        string property = singleMap.Key;
                        TweenValueInfo tween = singleMap.Value;
                        if (tween.From == null)
                        {
                            tween.From = GetValue(obj, property);
                        }

                        object value = GetValueByProgress(tween.From, tween.To, 1.0);
                        SetValue(obj, property, value);
                        if (property == "Y")
                        {
                            vi = tween;
                        }
                    }
                }

                popedPosition += totalNode;
                playingObjList.RemoveFirst();

                AnimationEventArgs viaArgs = new AnimationEventArgs(Animation.EventType.Via, (int)popedPosition, vi);
                OnVia(this, viaArgs);
            }
        }

        /// <summary>
        /// Animation stop event. This event is thrown when animation is interupted or reaches the end.
        /// </summary>
        /// <param name="sender">Sender Object, The sender of animation stop event.</param>
        /// <param name="e">AnimationStopEventArgs, animation stop event info.</param>
        protected override void OnStopped(object sender, Animation.StopEventArgs e)
        {
            totalDistance = 0;
            startPosition = 0;
            currentPosition = 0;
            popedPosition = 0;

            playingObjList.Clear();

            base.OnStopped(sender, e);
        }

        /// <summary>
        /// Dispose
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
                playingObjList = null;
                preparedObjMap = null;
            }
            base.Dispose(disposing);
        }

        internal class ObjectPropertyInfo
        {
            public object obj;
            public string property;

            public ObjectPropertyInfo(object o, string p)
            {
                obj = o;
                property = p;
            }

        }

    }
}
