/*
 * Keeps the single list of started activities and moves them through their lifecycle on a
 * background task. CreateInstance makes the one shared instance, and GetInstance returns it. Run
 * starts a task that sleeps on an auto-reset event and, each time the event is signalled, runs
 * UpdateStates. UpdateStates walks every listed activity step by step toward the state chosen from
 * ApplicationState. AddStartedActivityList and Stop signal the event, while
 * RemoveStartedActivityList and the ApplicationState setter do not, so their effect shows on the
 * next pass.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Tizen.TV.Application
{
    /// <summary>
    /// Manager class for services activity
    /// </summary>
    /// <since_tizen> 4 </since_tizen>
    internal class ServiceActivityManager : IDisposable
    {
        private const string LogTag = "Tizen.TV.Application";
        /// <summary>
        /// Filled by the constructor itself, so once any manager has been built, CreateInstance
        /// throws.
        /// </summary>
        private static ServiceActivityManager instance = null;
        /// <summary>
        /// Auto-reset: each Set releases one WaitOne and closes again, and several Sets before a
        /// wait merge into one wake-up, which is enough because one pass covers the whole list.
        /// </summary>
        private static EventWaitHandle updateWaitHandle = new AutoResetEvent(false);

        /// <summary>
        /// Assigned by Run, and Stop waits on it, so Stop must come after Run.
        /// </summary>
        private Task task = null;
        private bool running = false;
        private object lockStartedActivityList = new object();
        private List<ServiceActivityImpl> startedActivityList = new List<ServiceActivityImpl>();
        private ServiceActivityStateMachine stateMachine = new ServiceActivityStateMachine();
        /// <summary>
        /// Starts as Idle; each pass reads it to set every activity's destination.
        /// </summary>
        private TVServiceApplication.ApplicationState applicationState = TVServiceApplication.ApplicationState.Idle;

        private bool disposed = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
        protected ServiceActivityManager() {
            instance = this;
        }


        /// <summary>
        /// Dispose
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose is called when service is going to terminate.
        /// </summary>
        /// <param name="disposing">when Dipose() by user, set it as true, otherwise by distructor, set it as false</param>
        /// <since_tizen> 4 </since_tizen>
        protected virtual void Dispose(bool disposing) {
            if(disposed) {
                return;
            }

            if(disposing) {
                //No managed resource to delete.
            }

            disposed = true;
        }

        /// <summary>
        /// List contains STARTED state of Activity
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
        internal List<ServiceActivityImpl> StartedActivityList { get { return startedActivityList; } }
        /// <summary>
        /// The state of the application
        /// </summary>
        internal TVServiceApplication.ApplicationState ApplicationState { get { return applicationState; } set { applicationState = value; } }
        /// <summary>
        /// The boolean value flag of running thread
        /// </summary>
        internal bool IsRunning { get { return running; } }

        /// <summary>
        /// Create ServiceActivityManager instance
        /// </summary>
        /// <returns>ServiceActivityManager</returns>
        internal static ServiceActivityManager CreateInstance() {

            // Only one manager may exist; a second call throws instead of replacing the existing
            // instance.
            if(instance != null) {
                Log.Error(LogTag, "ServiceActivityManager was already created");
                throw new Exception("ActivityManger was already instantiated");
            }

            instance = new ServiceActivityManager();
            Log.Debug(LogTag, "ServiceActivityManager was created");
            return instance;
        }

        /// <summary>
        /// return ServiceActivityManager object or generates an exception when object isn't ready.
        /// </summary>
        /// <returns>ServiveActivityManager instance</returns>
        internal static ServiceActivityManager GetInstance() {
            // Throws rather than returning null if CreateInstance has not run yet.
            if(instance == null) {
                Log.Error(LogTag, "ServiceActivityManager was noet created");
                throw new NullReferenceException("ActivityManger was not instantiated");
            }
            return instance;
        }

        /// <summary>
        /// once activated, checking and updating the state of Activity
        /// </summary>
        internal void CheckUpdateState() {
            // The flag is checked only after a pass, so after Stop clears it the loop still
            // finishes the pass it was woken for and then exits.
            while(IsRunning) {
                Log.Debug(LogTag, "waiting for changing activity state");
                updateWaitHandle.WaitOne();
                Log.Debug(LogTag, "waiting is done...");
                UpdateStates();
            }
        }

        internal void Run() {
            running = true;
            task = Task.Run(
               () => {
                   CheckUpdateState();
            });
        }

        internal void Stop() {
            // Cleared before signalling: the woken worker does one last pass, then sees false and
            // leaves the loop.
            running = false;
            updateWaitHandle.Set();
            // Blocks the caller until that last pass ends, so no transition runs after Stop
            // returns.
            task.Wait();
        }

        /// <summary>
        /// Update the state of Activity
        /// </summary>
        internal void UpdateStates() {
            // Held for the whole pass, so adding or removing activities waits until every
            // transition event has run.
            lock(lockStartedActivityList) {
                Log.Debug(LogTag, "UpdateStates is requested");
                foreach(ServiceActivityImpl activityImpl in StartedActivityList) {
                    //Update destination state from the client application state.
                    activityImpl.UpdateDestination(ApplicationState);
                    Log.Debug(LogTag, "[" + activityImpl.Id + "]Destination App State : " + ApplicationState.ToString());

                    Activity.ActivityState next = activityImpl.State;
                    // Each iteration moves one step, asking the state machine for the next state
                    // toward the destination; an activity two steps away passes through one middle
                    // state and fires one transition event per step.
                    while(activityImpl.State != activityImpl.DestinationState) {
                        Activity.ActivityState current = activityImpl.State;
                        next = stateMachine.GetNextActivityState(current, activityImpl.DestinationState);
                        Log.Debug(LogTag, "[" + activityImpl.Id + "]current : " + activityImpl.State.ToString() + "/ next : " + next.ToString());

                        //ActivityImpl is Stopped or not actually changed.
                        if(current == next) {
                            // Ends the walk when the state machine offers no move; without this
                            // the loop would never end for a destination it cannot reach.
                            break;
                        }

                        // State is updated before the transition event runs, so State already
                        // holds the new value while the event executes.
                        activityImpl.State = next;
                        activityImpl.ExecuteTransitionEvent(current, next);
                    }
                }

                //In case of terminate the application, remove stopped activities from the list.
                if(ApplicationState == TVServiceApplication.ApplicationState.Terminated) {
                    Log.Info(LogTag, "ApplicationState is Terminated");
                    Predicate<ServiceActivityImpl> predicate = new Predicate<ServiceActivityImpl>(FindStoppedActivity);
                    // Runs after the transitions, so activities that reached Stopped in this same
                    // pass are removed, and those not yet Stopped stay listed.
                    StartedActivityList.RemoveAll(predicate);
                }
                Log.Debug(LogTag, "UpdateStates is done");
            }
        }

        private static bool FindStoppedActivity(ServiceActivityImpl activityImpl) {
            return activityImpl.State == Activity.ActivityState.Stopped;
        }

        /// <summary>
        /// Add the activity to StartedList.
        /// </summary>
        /// <param name="activityImpl">Actvitiy object to add</param>
        internal void AddStartedActivityList(ServiceActivityImpl activityImpl) {
            Log.Debug(LogTag, "AddStartedActivityList[" + activityImpl.Id + "] is requested");
            lock(lockStartedActivityList) {
                // Prevents duplicates, so a repeated add keeps one entry but still signals the
                // worker.
                if(!StartedActivityList.Contains(activityImpl)) {
                    StartedActivityList.Add(activityImpl);
                }
            }
            // Signalled after the lock is released, so the waking worker can take the lock and
            // process the new entry.
            updateWaitHandle.Set();
            Log.Debug(LogTag, "AddStartedActivityList[" + activityImpl.Id + "] is done");
        }

        /// <summary>
        /// Remove the activity from StartedList.
        /// </summary>
        /// <param name="activityImpl">Actvitiy object to remove</param>
        internal Boolean RemoveStartedActivityList(ServiceActivityImpl activityImpl) {
            Log.Debug(LogTag, "RemoveStartedActivityList[" + activityImpl.Id + "] is requested");
            Boolean ret = false;
            lock(lockStartedActivityList) {
                // Returns false when the activity is not listed; no signal follows, so the removed
                // activity keeps whatever state it had.
                ret = StartedActivityList.Remove(activityImpl);
            }
            Log.Debug(LogTag, "RemoveStartedActivityList[" + activityImpl.Id + "] is done");
            return ret;
        }
    }
}
