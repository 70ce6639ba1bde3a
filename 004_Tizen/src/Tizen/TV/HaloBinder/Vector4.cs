/*
 * Plain generic four-component value, X, Y, Z and W, set by the constructor.
 */
namespace Tizen.TV.HaloBinder
{
    public struct Vector4<T>
    {
        public T X;
        public T Y;
        public T Z;
        public T W;

        public Vector4(T a, T b, T c, T d)
        {
            X = a;
            Y = b;
            Z = c;
            W = d;
        }
    }
}
