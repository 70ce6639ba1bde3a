/*
 * Quadratic ease-in for the first half and ease-out for the second, meeting at 0.5. For input 0.25
 * the value doubles to 0.5 and returns 0.125; for 0.75 it returns 0.875.
 */
namespace Tizen.TV.HaloBinder
{
	public class EaseInOutInterpolator : Interpolator
	{
		public EaseInOutInterpolator()
		{
		}

		public override double GetInterpolation(double input)
		{
			input = 2.0 * input;

			if (input< 1)
			{
				return (0.5 * input * input);
			}
			else
			{
				input--;
				return (-1.0 * ((input * (input - 2) - 1) * 0.5));
			}
		}
	}
}
