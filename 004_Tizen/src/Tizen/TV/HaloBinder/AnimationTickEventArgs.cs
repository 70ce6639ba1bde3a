/*
 * Holds one tick's native millisecond value as Time, plus the progress Animation read from the
 * native timeline at that tick.
 */
namespace Tizen.TV.HaloBinder
{
	using System;

	public class AnimationTickEventArgs : EventArgs
	{
		public AnimationTickEventArgs(int msec,double progress)
		{
			Time = msec;
			Progress = progress;
		}

		public int Time { get; private set; }
		public double Progress { get; private set; }
	}
}
