using System;
using Tizen.NUI;

namespace Tizen.TV.Application
{
    /// <summary>
    /// Describes the all possibles UIActivity Type
    /// </summary>
    public class UIActivity : Activity
    {
        private const string LogTag = "Tizen.TV.Application";

        private UIActivityImpl activityImpl;

        /// <summary>
        /// The normal constructor.
        /// </summary>
        /// <param name="id">An id string.</param>
        public UIActivity(string id) : base(id)
        {
            activityImpl = new UIActivityImpl(id);
            activityImpl.StartHandler += OnStart;
            activityImpl.ActivateHandler += OnActivate;
            activityImpl.DeactivateHandler += OnDeactivate;
            activityImpl.PauseHandler += OnPause;
            activityImpl.StopHandler += OnStop;
        }

        /// <summary>
        /// Internal UIActivityImple is not visible to public
        /// </summary>
        internal UIActivityImpl Impl => activityImpl;

        /// <summary>
        /// Gets and sets the state of activivity
        /// </summary>
        public ActivityState State
        {
            get
            {
                return activityImpl.State;
            }
            internal set
            {
                activityImpl.State = value;
            }
        }

        /// <summary>
        /// Starts the activity
        /// </summary>
        public override void Start()
        {
            activityImpl.Start();
            base.Start();
        }

        /// <summary>
        /// Stops the activity
        /// </summary>
        public override void Stop()
        {
            activityImpl.Stop();
            base.Stop();
        }

        /// <summary>
        /// Invokes when the activity is started
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// Invokes when the activity is paused
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
        }

        /// <summary>
        /// Invokes when the activity is stopped
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// Invokes when the activity is activated
        /// </summary>
        protected virtual void OnActivate()
        {
        }

        /// <summary>
        /// Invokes when the activity is deactivated
        /// </summary>
        protected virtual void OnDeactivate()
        {
        }
    }
}
