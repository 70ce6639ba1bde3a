/*
 * Squares its input so motion starts slowly, for example 0.5 maps to 0.25.
 */
namespace Tizen.TV.HaloBinder
{
	public class EaseInInterpolator : Interpolator
	{
		public EaseInInterpolator()
		{
		}

		public override double GetInterpolation(double input)
		{
			return input * input;
		}
	}
}
