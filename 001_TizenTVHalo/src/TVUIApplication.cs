/*
 * Application base that runs the core UI life cycle on a HaloBackend built from the given title.
 */
using Tizen.Applications;
using Tizen.Applications.CoreBackend;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
	/// <summary>
	/// application life cycle
	/// </summary>
	public class TVUIApplication : CoreUIApplication
	{
		protected TVUIApplication(string title)
			: base(new HaloBackend(title))
		{
		}
	}
}
