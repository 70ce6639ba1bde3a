/*
 * Picks the single next step an activity takes toward a requested state. Callers reach a target by
 * asking repeatedly until the returned state equals the destination. The outer dictionary is keyed
 * by the current state, and each inner table by the destination. Going from Started to Stopped
 * passes through Paused, and going from Stopped to Paused passes through Started.
 */
using System.Collections.Generic;

namespace Tizen.TV.Application
{
    /// <summary>
    /// Service Activity state machine
    /// </summary>
    /// <since_tizen> 4 </since_tizen>
    internal class ServiceActivityStateMachine
    {
        /// <summary>
        /// Returns next state
        /// </summary>
        public Activity.ActivityState GetNextActivityState(Activity.ActivityState currentState, Activity.ActivityState destinationState)
        {
            // Example: from Started toward Stopped this returns Paused, and a second call from
            // Paused returns Stopped. A state missing as a key from either table throws
            // KeyNotFoundException.
            return nextStateMachine[currentState][destinationState];
        }

        /// <summary>
        /// This instance field is built from the static tables declared below. Static initializers
        /// run before any instance is created, so those tables are already filled when this
        /// initializer reads them.
        /// </summary>
        private Dictionary<Activity.ActivityState, Dictionary<Activity.ActivityState, Activity.ActivityState>> nextStateMachine = new Dictionary<Activity.ActivityState, Dictionary<Activity.ActivityState, Activity.ActivityState>>
        {
            { Activity.ActivityState.Stopped, stoppedDictionary },
            { Activity.ActivityState.Started, startedDictionary },
            { Activity.ActivityState.Paused, pausedDictionary },

        };

        private static Dictionary<Activity.ActivityState, Activity.ActivityState> stoppedDictionary = new Dictionary<Activity.ActivityState, Activity.ActivityState>
        {
            { Activity.ActivityState.Stopped, Activity.ActivityState.Stopped },
            { Activity.ActivityState.Started, Activity.ActivityState.Started },
            { Activity.ActivityState.Paused, Activity.ActivityState.Started },

        };

        private static Dictionary<Activity.ActivityState, Activity.ActivityState> pausedDictionary = new Dictionary<Activity.ActivityState, Activity.ActivityState>
        {
            { Activity.ActivityState.Stopped, Activity.ActivityState.Stopped },
            { Activity.ActivityState.Started, Activity.ActivityState.Started },
            { Activity.ActivityState.Paused, Activity.ActivityState.Paused },

        };

        private static Dictionary<Activity.ActivityState, Activity.ActivityState> startedDictionary = new Dictionary<Activity.ActivityState, Activity.ActivityState>
        {
            { Activity.ActivityState.Stopped, Activity.ActivityState.Paused },
            { Activity.ActivityState.Started, Activity.ActivityState.Started },
            { Activity.ActivityState.Paused, Activity.ActivityState.Paused },

        };
    }
}
