/*
 * Plain generic pair of X and Y values, set by the constructor.
 */
namespace Tizen.TV.HaloBinder
{
    public struct Vector2<T>
    {
        public T X;
        public T Y;

        public Vector2(T a, T b)
        {
            X = a;
            Y = b;
        }
    }
}
