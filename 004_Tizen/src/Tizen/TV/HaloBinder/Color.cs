/*
 * Creates a native color from four byte channels and keeps it in a ColorHandle as the base handle;
 * disposal returns early once the object is disposed and otherwise defers to Base.
 */
namespace Tizen.TV.HaloBinder
{
    internal class Color : Base
    {
        public Color(byte red, byte green, byte blue, byte alpha) {
		        baseHandle = new ColorHandle(ColorInterop.native_color_new(red, green, blue, alpha));
            }

        protected override void Dispose(bool disposing) {
            if (disposed)
                return;
            base.Dispose(disposing);
        }
    }
}
