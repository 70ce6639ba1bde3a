/*
 * Holds one shared set of animations, which keeps each one referenced while it runs. Add stores
 * the animation and subscribes to its stop event, and the stop handler takes it out again and
 * unsubscribes.
 */
using System.Collections.Generic;

namespace Tizen.TV.Halo
{
	internal class AnimationManager
	{
		private HashSet<Animation> holdenObjects = new HashSet<Animation>();
		private static AnimationManager instance = null;

		public static AnimationManager Instance
		{
			get {
				if(instance == null)
					instance = new AnimationManager();
				return instance;
			}
		}

		public AnimationManager()
		{
		}

		public void Add(Animation animation)
		{

			if(animation != null) {
				holdenObjects.Add(animation);
				// Subscribing here lets OnAnimationStopped drop the animation when it stops, so
				// callers need not call Remove.
				animation.StoppedEvent += OnAnimationStopped;
			}
		}

		public void Remove(Animation animation)
		{
			holdenObjects.Remove(animation);
		}

		private void OnAnimationStopped(object o, Animation.StopEventArgs e)
		{
			Animation ani = o as Animation;
			if(ani != null) {
				holdenObjects.Remove(ani);
				ani.StoppedEvent -= OnAnimationStopped;
			}
		}
	}
}
