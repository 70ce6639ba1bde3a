/*
 * Three generic components, X, Y and Z, with component-wise addition.
 */
namespace Tizen.TV.HaloBinder
{
    public struct Vector3<T>
    {
        public T X;
        public T Y;
        public T Z;

        public Vector3(T a, T b, T c)
        {
            X = a;
            Y = b;
            Z = c;
        }

        public static Vector3<T> operator +(Vector3<T> a, Vector3<T> b) { return new Vector3<T>(Sum(a.X, b.X), Sum(a.Y, b.Y), Sum(a.Z, b.Z)); }

        private static T Sum(T c, T d)
        {
            // The addition binds at run time through dynamic, so a T without a + operator throws
            // only when the operator is called.
            return (dynamic)c + (dynamic)d;
        }
    }
}
