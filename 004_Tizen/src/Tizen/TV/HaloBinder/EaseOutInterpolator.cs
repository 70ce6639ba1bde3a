/*
 * Returns input × (2 − input) so motion slows near the end, for example 0.5 maps to 0.75.
 */
namespace Tizen.TV.HaloBinder
{
	public class EaseOutInterpolator : Interpolator
	{
		public EaseOutInterpolator()
		{
		}

		public override double GetInterpolation(double input)
		{
			return(-1.0 * (input * (input - 2)));
		}
	}
}
