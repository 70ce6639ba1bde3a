/*
 * Keeps one process-wide manager that tracks started UI activities in a linked list used as a
 * stack, with the head as the top. Adding an activity puts it at the head and clears the top flag
 * on every other entry. Removing an activity takes it out and, if it was the top, marks the new
 * head as the top. Adding, removing and the state refresh all hold the same lock object,
 * so the list and its flags change together. CreateInstance must run before GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Tizen;

namespace Tizen.TV.Application
{
    /// <summary>
    /// UIActivity manager
    /// </summary>
    internal class UIActivityManager : IDisposable
    {
        private const string LogTag = "Tizen.TV.Application";

        /// <summary>
        /// Constructor. This is used internally. (Construction of singleton is restricted)
        /// </summary>
        protected UIActivityManager()
        {
            // The constructor itself stores the new object as the shared instance, so any
            // construction, including one by a subclass, replaces it.
            instance = this;
        }

        /// <summary>
        /// Dispose UIActivityManager.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose UIActivityManager.
        /// </summary>
        /// <param name="disposing">flag for dispose</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    //dispose managed objects
                }
                #region Dispose unmanaged object
                #endregion

                disposed = true;
            }
        }

        /// <summary>
        /// Exposes the list itself, so changes made through it are not under lockUIActivityStack.
        /// </summary>
        internal LinkedList<UIActivityImpl> StartedUIActivityStack { get { return startedUIActivityStack; } }

        internal TizenUIApplication.ApplicationState ApplicationState
        {
            get
            {
                return applicationState;
            }
            set
            {
                applicationState = value;
            }
        }

        internal static UIActivityManager CreateInstance()
        {
            if (instance != null)
            {
                // A second call throws rather than replacing the existing manager.
                throw new Exception("ActivityManger Already instantiation");
            }
            instance = new UIActivityManager();
            return instance;
        }

        internal static UIActivityManager GetInstance()
        {
            if (instance == null)
            {
                // Fails until CreateInstance has run.
                throw new NullReferenceException("ActivityManager not instantiation");
            }
            return instance;
        }

        private bool IsTopMostApplication()
        {
            return true;
        }

        internal void UpdateStates()
        {
            lock(lockUIActivityStack)
            {
                global::Tizen.Log.Debug(LogTag, "UpdateStates is requested");
                // Each started activity walks, one transition event per step, toward the state its
                // flags and the application state choose; a snapshot, since events may start others.
                foreach (UIActivityImpl activityImpl in startedUIActivityStack.ToList())
                {
                    activityImpl.UpdateDestination(applicationState);
                    MoveToDestination(activityImpl);
                }
                global::Tizen.Log.Debug(LogTag, "UpdateStates is done");
            }
        }

        internal void MoveToDestination(UIActivityImpl activityImpl)
        {
            lock(lockUIActivityStack)
            {
                while (activityImpl.State != activityImpl.DestinationState)
                {
                    Activity.ActivityState current = activityImpl.State;
                    Activity.ActivityState next = stateMachine.GetNextActivityState(current, activityImpl.DestinationState);
                    if (current == next)
                    {
                        break;
                    }
                    activityImpl.State = next;
                    activityImpl.ExecuteTransitionEvent(current, next);
                }
            }
        }

        internal void AddManagedStackOnTop(UIActivityImpl uIActivity)
        {
            lock(lockUIActivityStack)
            {
                startedUIActivityStack.AddFirst(uIActivity);
                uIActivity.IsTopOfStartedStack = true;
                // ToList takes a snapshot before the flags are set. For example, with A on top,
                // adding B leaves B true and A false. Adding the same activity twice lists it
                // twice, and it keeps the flag.
                startedUIActivityStack.Where(nonTopActivity => nonTopActivity != uIActivity).ToList().ForEach(x => x.IsTopOfStartedStack = false);
            }
        }

        internal void RemoveManagedStack(UIActivityImpl uIActivity)
        {
            lock(lockUIActivityStack)
            {
                // Drops only the first matching node; an activity not in the list leaves the list
                // unchanged.
                startedUIActivityStack.Remove(uIActivity);

                // Set head of started stack to top
                if (uIActivity.IsTopOfStartedStack && startedUIActivityStack.Count > 0)
                {
                    startedUIActivityStack.First.Value.IsTopOfStartedStack = true;
                }
                // Cleared last, because the check above must read the flag as it was before
                // removal.
                uIActivity.IsTopOfStartedStack = false;
            }
        }

        private static UIActivityManager instance = null;

        private LinkedList<UIActivityImpl> startedUIActivityStack = new LinkedList<UIActivityImpl>();

        private readonly object lockUIActivityStack = new object();

        private UIActivityStateMachine stateMachine = new UIActivityStateMachine();

        /// <summary>
        /// Stays Idle until ApplicationState is set.
        /// </summary>
        private TizenUIApplication.ApplicationState applicationState = TizenUIApplication.ApplicationState.Idle;

        /// <summary>
        /// Makes repeated Dispose calls do nothing.
        /// </summary>
        private bool disposed = false;

    }
}
