using System;
using Tizen.TV.HaloBinder;
namespace Tizen.TV.Halo
{
    public abstract class Activity
    {
        public enum States
        {
            Idle = 0,
            Created = 1,
            Started = 2,
            Paused = 3,
            Resumed = 4,
            Stopped = 5,
            Destroyed = 6,
            Undefined = 7
        };
        public enum RunMode
        {
            Coexist = 0,
            Exclusive = 1
        };

        /// <summary>
        /// The name of Activity.
        /// </summary>
        private string name;

        /// <summary>
        /// The state of current Activity.
        /// </summary>
        private States state = States.Idle;
        internal States State
        {
            get
            {
                return state;
            }
            private set
            {
                var target = value;
                try
                {
                    state = MoveToTargetState(state, target);
                }
                catch (Exception ex)
                {
                    HaloLogger.Log(ex.Message, "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
                }
            }
        }

        internal string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// The root of view in activity.
        /// </summary>
        private View rootView = null;

        public View RootView
        {
            get
            {
                return rootView;
            }
            set
            {
                if (rootView != null)
                {
                    rootView.KeyEvent -= handleKeyEvent;
                    Stage.Instance.GetDefaultLayer().Remove(rootView);
                }
                rootView = value;
                if (rootView != null)
                {
                    rootView.KeyEvent += handleKeyEvent;
                    Stage.Instance.GetDefaultLayer().Add(rootView);
                    rootView.Hide();
                }
            }
        }

        protected Activity()
        { 
        }
        
        /// <summary>
        /// Move the state of activity to the target state.
        /// </summary>
        /// <param name="current">The current state.</param>
        /// <param name="target">The expected state.</param>
        /// <returns>After moving, the state is returned. </returns>
        internal States MoveToTargetState(States current, States target)
        {
            States next = current;
            while (next != target)
            {
                next = ActivityStateMachine.GetNextState(next, target);
                switch (next)
                {
                    case States.Idle:
                        break;
                    case States.Created:
                        performCreate();
                        break;
                    case States.Started:
                        performStart();
                        break;
                    case States.Paused:
                        performPause();
                        break;
                    case States.Resumed:
                        performResume();
                        break;
                    case States.Stopped:
                        performStop();
                        break;
                    case States.Destroyed:
                        performDestroy();
                        break;
                    case States.Undefined:
                        throw new Exception("Activity state is not available.");
                }
            }
            return next;
        }

        /// <summary>
        /// Start the Activity.
        /// </summary>
        internal void Start()
        {
            State = States.Resumed;
        }

        /// <summary>
        /// Pause the acitivity.
        /// </summary>
        internal void Pause()
        {
            State = States.Paused;
        }

        /// <summary>
        /// Resume the Activity.
        /// </summary>
        internal void Resume()
        {
            State = States.Resumed;
        }

        /// <summary>
        /// Stop the Activity.
        /// </summary>
        internal void Stop()
        {
            State = States.Stopped;
        }

        /// <summary>
        /// Destory the Activity.
        /// </summary>
        internal void Destroy()
        {
            State = States.Destroyed;
        }

        /// <summary>
        /// The entry to create the Activity with RootView.
        /// </summary>
        protected virtual void OnCreate()
        {
            Console.WriteLine("OnCreate()");
        }

        /// <summary>
        /// The entry to start Activity.
        /// </summary>
        protected virtual void OnStart()
        {
            Console.WriteLine("OnStart()");
        }

        /// <summary>
        /// The entry to resume Activity.
        /// </summary>
        protected virtual void OnResume()
        {
            Console.WriteLine("OnResume()");
        }

        /// <summary>
        /// The entry to pause Activity.
        /// </summary>
        protected virtual void OnPause()
        {
            Console.WriteLine("OnPause()");
        }

        /// <summary>
        /// The entry to stop Activity.
        /// </summary>
        protected virtual void OnStop()
        {
            Console.WriteLine("OnStop()");
        }

        /// <summary>
        /// The entry to destory Activity.
        /// </summary>
        protected virtual void OnDestroy()
        {
            Console.WriteLine("OnDestroy()");
        }

        /// <summary>
        /// The entry to restart Activity.
        /// </summary>
        protected virtual void OnRestart()
        {
            Console.WriteLine("OnRestart()");
        }

        /// <summary>
        /// Create the activity.
        /// </summary>
        private void performCreate()
        {
            OnCreate();
        }

        /// <summary>
        /// Start the activity.
        /// </summary>
        private void performStart()
        {
            if (rootView != null)
            {
                rootView.Show();
            }
            OnStart();
        }

        /// <summary>
        /// Resume the activity.
        /// </summary>
        private void performResume()
        {
            OnResume();
        }

        /// <summary>
        /// Pause the activity.
        /// </summary>
        private void performPause()
        {
            OnPause();
        }

        /// <summary>
        /// Stop the activity.
        /// </summary>
        private void performStop()
        {
            OnStop();
            if (rootView != null)
            {
                rootView.Hide();
            }
        }

        /// <summary>
        /// Destroy the activity.
        /// </summary>
        private void performDestroy()
        {
            OnDestroy();
        }

        /// <summary>
        /// Restart the activity.
        /// </summary>
        private void performRestart()
        {
            OnRestart();
        }
        /// <summary>
        /// Handle key event. If key is back or backspace, activity will be terminated.
        /// </summary>
        /// <param name="o">The sender.</param>
        /// <param name="e">The event.</param>
        /// <returns>Is the key event handled.</returns>
        private bool handleKeyEvent(object o, KeyEventArgs e)
        {
            if(e.Type == KeyEventType.Press)
            {
                if(e.Value == KeyCode.Back || e.Value == KeyCode.BackSpace)
                {
                    ActivityManager.Instance.TerminateActivity(Name);
                }
            }
            return true;
        }
    }
}
