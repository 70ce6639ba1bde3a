/*
 * Handler raised when a Bitmap finishes loading, given that bitmap.
 */
namespace Tizen.TV.HaloBinder
{
    public delegate void BitmapLoadedEventHandler(Bitmap sender);
}
