/*
 * Names the native physics motion library that SPhysicsInterop loads.
 */
namespace Tizen.TV.HaloBinder
{
	internal class LibraryPhysics
	{
		private const string prefix = "";
		public const string name = "libSPMotion.so";
	}
}
