/*
 * Names the native Clutter shared library that the interop classes load.
 */
namespace Tizen.TV.HaloBinder
{
	internal class Library
	{
		private const string Prefix = "";
		public const string Name = "clutter-1.0.so.0";
	}
}
