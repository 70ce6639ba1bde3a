/*
 * Declares an internal Camera type with only an empty constructor.
 */
namespace Tizen.TV.Halo
{
    internal class Camera
    {
        public Camera()
        {
        }
    }
}
