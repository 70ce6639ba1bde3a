/*
 * Maps a pair of current state and requested target state to the single next state to enter, so
 * reaching a distant target advances one lifecycle stage per lookup. Example: Idle toward Resumed
 * yields Created; Created toward Resumed yields Started; Started toward Resumed yields Resumed. A
 * caller that repeats the lookup until the result equals the target therefore walks Idle, Created,
 * Started, Resumed. Pairs absent from the table return Undefined.
 */
using System.Collections.Generic;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
	public static class ActivityStateMachine
	{
		/// <summary>
		/// Keys are (current, target). Each pair with equal states maps to itself, so a request
		/// that is already met stays put. Teardown from Resumed toward Destroyed steps through
		/// Paused, then Stopped, then Destroyed. From Stopped, a request for Created, Started or
		/// Resumed restarts at Created, so a stopped activity repeats the whole bring-up. Paused to
		/// Resumed is a single direct step.
		/// </summary>
		static Dictionary<KeyValuePair<Activity.States, Activity.States>, Activity.States> StateTransitionTable
			= new Dictionary<KeyValuePair<Activity.States, Activity.States>, Activity.States>()
		{
			{ new KeyValuePair<Activity.States, Activity.States>(Activity.States.Idle, Activity.States.Created), Activity.States.Created },
			{ new KeyValuePair<Activity.States, Activity.States>(Activity.States.Created, Activity.States.Created), Activity.States.Created },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Idle, Activity.States.Started), Activity.States.Created },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Created, Activity.States.Started), Activity.States.Started },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Started, Activity.States.Started), Activity.States.Started },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Idle, Activity.States.Resumed), Activity.States.Created },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Created, Activity.States.Resumed), Activity.States.Started },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Started, Activity.States.Resumed), Activity.States.Resumed },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Resumed, Activity.States.Resumed), Activity.States.Resumed },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Resumed, Activity.States.Paused), Activity.States.Paused },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Paused, Activity.States.Paused), Activity.States.Paused},
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Resumed, Activity.States.Stopped), Activity.States.Paused},
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Paused, Activity.States.Stopped), Activity.States.Stopped },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Stopped, Activity.States.Stopped), Activity.States.Stopped },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Resumed, Activity.States.Destroyed), Activity.States.Paused },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Paused, Activity.States.Destroyed), Activity.States.Stopped},
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Stopped, Activity.States.Destroyed), Activity.States.Destroyed },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Destroyed, Activity.States.Destroyed), Activity.States.Destroyed },
			{ new KeyValuePair<Activity.States, Activity.States>(Activity.States.Paused, Activity.States.Resumed), Activity.States.Resumed },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Stopped, Activity.States.Created), Activity.States.Created },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Stopped, Activity.States.Started), Activity.States.Created },
			{ new KeyValuePair<Activity.States, Activity.States> (Activity.States.Stopped, Activity.States.Resumed), Activity.States.Created },
		};

		/// <summary>
		/// KeyValuePair of two enums compares by field values, so a freshly built pair finds the
		/// matching table key. A request such as Started toward Paused has no entry and yields
		/// Undefined.
		/// </summary>
		public static Activity.States GetNextState(Activity.States current, Activity.States next)
		{
			KeyValuePair<Activity.States, Activity.States> transition = new KeyValuePair<Activity.States, Activity.States>(current, next);

			if (StateTransitionTable.ContainsKey(transition))
			{
				return StateTransitionTable[transition];
			}

			// It does not allow making transition action.
			return Activity.States.Undefined;
		}
	}

	public class Intent
	{
		public Intent(string action)
		{
		}
	}
}
