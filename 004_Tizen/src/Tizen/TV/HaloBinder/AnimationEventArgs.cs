/*
 * Carries the boolean from the native finish notification to Animation's Finished handlers.
 */
namespace Tizen.TV.HaloBinder
{
	using System;

	public class AnimationEventArgs : EventArgs
	{
		public AnimationEventArgs(bool finished)
		{
			Finished = finished;
		}

		public bool Finished { get; private set; }
	}
}
