/*
 * Easing contract that maps the elapsed fraction of an animation to an output fraction.
 * LinearInterpolator returns its input unchanged and is Animation's fallback when none is set.
 */
namespace Tizen.TV.HaloBinder
{
	public abstract class Interpolator
	{
		public abstract double GetInterpolation(double input);
	}

	public class LinearInterpolator : Interpolator
	{
		public LinearInterpolator()
		{
		
		}
		
		public override double GetInterpolation(double input)
		{
			return input;
		}
	}
}
