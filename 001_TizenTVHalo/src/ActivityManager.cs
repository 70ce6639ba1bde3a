/*
 * Keeps one lazily created registry of activities keyed by type name, plus a stack whose last
 * element is the foreground activity. Starting a registered name brings that activity to the top
 * and pauses or stops the previous top depending on the run mode. An unknown name is resolved by
 * reflection over the entry assembly and its referenced assemblies, then instantiated, started and
 * pushed. Terminating destroys the activity, removes it from both collections and resumes whatever
 * is then on top, while pause and stop by name leave the stack unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
	public class ActivityManager
	{
		static ActivityManager instance = null;
		Dictionary<string, Activity> activitys = new Dictionary<string, Activity>();
		LinkedList<Activity> activityStack = new LinkedList<Activity>();

		private ActivityManager()
		{
		}

		public static ActivityManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ActivityManager();
				}

				return instance;
			}
		}

		public void StartActivity(string activity, Activity.RunMode mode = Activity.RunMode.Coexist)
		{
			if (activitys.ContainsKey(activity))
			{
				Activity act = activitys[activity];
				// An activity that is already Resumed is left alone, so repeated starts of the
				// foreground activity do nothing.
				if (act.State == Activity.States.Resumed)
				{
					return;
				}

				if (act != activityStack.Last.Value)
				{
					if (mode == Activity.RunMode.Coexist)
					{
						activityStack.Last.Value.Pause();
					}
					else
					{
						activityStack.Last.Value.Stop();
					}

					// Removing before AddLast keeps each activity in the stack at most once while
					// moving it to the top.
					activityStack.Remove(act);
					act.Resume();
					activityStack.AddLast(act);
				}
				else
				{
					act.Resume();
				}
			}
			else
			{
				Type provider = null;
				List<Assembly> assemblies = new List<Assembly>();

				Assembly thisAssembly = Assembly.GetEntryAssembly();

				assemblies.Add(thisAssembly);
				foreach (AssemblyName assemblyName in thisAssembly.GetReferencedAssemblies())
				{
					assemblies.Add(Assembly.Load(assemblyName));
				}

				foreach (Assembly assembly in assemblies)
				{
					// GetType needs the namespace-qualified name; the entry assembly is searched
					// first, and the first assembly defining the name wins.
					provider = assembly.GetType(activity);
					if (provider != null)
					{
						break;
					}
				}

				if (provider == null)
				{
					return;
				}

				// Activator.CreateInstance needs a public parameterless constructor and throws if
				// the type has none.
				object instance = Activator.CreateInstance(provider);
				if (instance == null)
				{
					return;
				}
				Activity act = instance as Activity;
				if (act == null)
				{
					return;
				}

				// The first activity started has nothing below it to pause or stop.
				if (activityStack.Count > 0)
				{
					if (mode == Activity.RunMode.Coexist)
					{
						activityStack.Last.Value.Pause();
					}
					else
					{
						activityStack.Last.Value.Stop();
					}
				}

				// Name is set to the lookup key so TerminateActivity(Activity) can later remove
				// the registry entry through act.Name.
				act.Name = activity;
				act.Start();
				activityStack.AddLast(act);
				activitys.Add(activity, act);
			}
		}

		public void StartActivity(Intent intent)
		{
		}

		public void PauseActivity(string activity)
		{
			if (activitys.ContainsKey(activity))
			{
				Activity act = activitys[activity];
				if (act != null)
				{
					act.Pause();
				}
			}
		}

		public void StopActivity(string activity)
		{
			if (activitys.ContainsKey(activity))
			{
				Activity act = activitys[activity];
				if (act != null)
				{
					act.Stop();
				}
			}
		}

		public void TerminateActivity(string activity)
		{
			if (!activitys.ContainsKey(activity))
			{
				return;
			}

			Activity act = activitys[activity];
			if (act != null)
			{
				act.Destroy();
				activityStack.Remove(act);
				activitys.Remove(activity);
				if (activityStack.Count > 0)
				{
					// Example: with stack A, B, C, terminating C resumes B; terminating B instead
					// leaves C on top, and C gets Resume again.
					activityStack.Last.Value.Resume();
				}
			}
		}

		public void TerminateActivity(Activity act)
		{
			if (act == null)
			{
				return;
			}

			act.Destroy();
			activityStack.Remove(act);
			activitys.Remove(act.Name);
			if (activityStack.Count > 0)
			{
				activityStack.Last.Value.Resume();
			}
		}
	}
}
