/*
 * Defines the base object for one activity: it stores an id, lists the lifecycle states as an
 * enum, and offers empty virtual Start, Stop, OnStart, OnPause and OnStop methods for derived
 * classes to fill in. Both the public Dispose and the finalizer go through Dispose(bool), which
 * only sets a flag because the class holds nothing to release. Anyone can read the id, but only
 * code in this assembly can change it.
 */
using System;
using Tizen.Applications;

namespace Tizen.TV.Application
{
    /// <summary>
    /// Activity class
    /// </summary>
    /// <since_tizen> 4 </since_tizen>
    public class Activity : IDisposable
    {
        /// <summary>
        /// Same tag as the manager uses, so log lines from both classes group together.
        /// </summary>
        private const string LogTag = "Tizen.TV.Application";
        /// <summary>
        /// Set by the constructor without any check, so null is stored as given.
        /// </summary>
        private string id = null;

        /// <summary>
        /// Lets Dispose(bool) return at once on a second call, whether it comes from the user or
        /// the finalizer.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// The Activity class's constructor.
        /// </summary>
        /// <param name="id">The string of Activity id</param>
        /// <since_tizen> 4 </since_tizen>
        public Activity(string id) {
            this.id = id;
        }

        /// <summary>
        /// Finalize
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
        ~Activity()
        {
            // Runs only if Dispose() was never called, because Dispose() suppresses finalization.
            Log.Debug(LogTag, "Activity class destructor is called");
            // false marks the finalizer path, where other managed objects may already have been
            // collected.
            Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
        public void Dispose()
        {
            Dispose(true);
            // Takes the object off the finalization queue, so the destructor message is not logged
            // later for an object that is already disposed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose is called from destructor(called from GC) or called if user called Dispose explicitly.
        /// </summary>
        /// <param name="disposing">when Dipose() by user, set it as true, otherwise by distructor, set it as false</param>
        /// <since_tizen> 4 </since_tizen>
        protected virtual void Dispose(bool disposing)
        {
            // Logged before the guard, so repeated calls log too.
            Log.Debug(LogTag, "Activity Dispose is called");
            if (disposed)
            {
                return;
            }

            // True only on the explicit Dispose() path.
            if (disposing)
            {
                //No managed resource to delete.
            }

            // Set on both paths, so every later call returns early.
            disposed = true;
        }


        /// <summary>
        /// Defines the state of Activity.
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
        public enum ActivityState {
            /// <summary>
            /// Go to the TVServiceApplication class:
            /// system event, such as low memory, is called before this state
            /// </summary>
            Stopped,

            /// <summary>
            /// Go to the TVServiceApplication class:
            /// middle state between Stopped and Paused
            /// </summary>
            Started,

            /// <summary>
            /// Go to the TVServiceApplication class:
            /// UI element will be unloaded in this state(if it was in Activated state before this state).
            /// application event, such as launch or terminate request, is occurred in this state.
            /// </summary>
            Paused,

            /// <summary>
            /// Go to the TVServiceApplication class:
            /// UI element should be loaded in this state.
            /// </summary>
            Activated,

            /// <summary>
            /// Go to the TVServiceApplication class:
            /// middle state between Paused and Activated
            /// </summary>
            Deactivated
        }

        /// <summary>
        /// Id of Activity
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
        public string Id
        {
            get { return id; }
            // Internal, so only this assembly can give an activity a new id after construction; it
            // writes the same field the constructor set.
            internal set { id = value; }
        }

        /// <summary>
        /// Start the Activity
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
        public virtual void Start() {
        }

        /// <summary>
        /// Stop the Activity
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
        public virtual void Stop() {
        }

        /// <summary>
        /// This callback called when Activity was created and ready to start state.
        /// User should load UI contents here, if Activity has UI.
        /// In this state, TV Service Application is activated(means foreground).
        /// And Activity state will be sent automatically to Ready state later.
        /// This callback only called once when Activity was started first time in Created state.
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
		protected virtual void OnStart() {
        }

        /// <summary>
        /// This callback called when deactivate event received.
        /// User should release all used resource here, instead of deactivate event.
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
		protected virtual void OnPause() {
        }

        /// <summary>
        /// This callback called after OnDeactivated or when Activity state was moved to Destroyed directly before.
        /// User should release rest of the resources before application termination.
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
		protected virtual void OnStop() {
        }
    }
}
