using System;
namespace Tizen.TV.Halo
{
    /// <summary>
    /// Vector with two elements.
    /// </summary>
    public class Vector2<T>
    {
        /// Array
        public T[] v;

        /// CTOR
        public Vector2()
        {
            v = new T[2];
        }

        /// <summary>
        /// CTOR
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// </summary>
        public Vector2(T v1, T v2) : this ()
        {
            v[0] = v1;
            v[1] = v2;
        }

        public T X { get { return v[0]; } set { v[0] = value; } }
        public T Y { get { return v[1]; } set { v[1] = value; } }
        public static implicit operator HaloBinder.Vector2<T>(Vector2<T> a) { return a == null ? default(HaloBinder.Vector2<T>) : new HaloBinder.Vector2<T>(a.v[0], a.v[1]); }
        public static implicit operator Vector2<T>(HaloBinder.Vector2<T> a) { return new Vector2<T>(a.X, a.Y); }
    }

    /// <summary>
    /// Vector with three elements.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Vector3<T>
    {
        /// Array
       public T[] v;

        /// CTOR
        public Vector3()
        {
            v = new T[3];
        }

        /// <summary>
        /// CTOR
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <param name="v3"></param>
        /// </summary>
        public Vector3(T v1, T v2, T v3) : this()
        {
            v[0] = v1;
            v[1] = v2;
            v[2] = v3;
        }

        public T X { get { return v[0]; } set { v[0] = value; } }
        public T Y { get { return v[1]; } set { v[1] = value; } }
        public T Z { get { return v[2]; } set { v[2] = value; } }
        public static implicit operator HaloBinder.Vector3<T>(Vector3<T> a) { return a == null ? default(HaloBinder.Vector3<T>) : new HaloBinder.Vector3<T>(a.v[0], a.v[1], a.v[2]); }
        public static implicit operator Vector3<T>(HaloBinder.Vector3<T> a) { return new Vector3<T>(a.X, a.Y, a.Z); }
    }

    /// <summary>
    /// Vector with four elements.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Vector4<T>
    {
         /// Array
        public T[] v;

        /// CTOR
        public Vector4()
        {
            v = new T[4];
        }

        /// <summary>
        /// CTOR
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <param name="v3"></param>
        /// <param name="v4"></param>
        /// </summary>
        public Vector4(T v1, T v2, T v3, T v4) : this()
        {
            v[0] = v1;
            v[1] = v2;
            v[2] = v3;
            v[3] = v4;
        }

        public T X { get { return v[0]; } set { v[0] = value; } }
        public T Y { get { return v[1]; } set { v[1] = value; } }
        public T Z { get { return v[2]; } set { v[2] = value; } }
        public T W { get { return v[3]; } set { v[3] = value; } }
        public static implicit operator HaloBinder.Vector4<T>(Vector4<T> a) { return a == null ? default(HaloBinder.Vector4<T>) : new HaloBinder.Vector4<T>(a.v[0], a.v[1], a.v[2], a.v[3]); }
        public static implicit operator Vector4<T>(HaloBinder.Vector4<T> a) { return new Vector4<T>(a.X, a.Y, a.Z, a.W); }
    }

    /// <summary>
    /// Vector with five elements.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Vector5<T>
    {
         /// Array
        public T[] v;

        /// CTOR
        public Vector5()
        {
            v = new T[5];
        }
        
        /// <summary>
        /// CTOR
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <param name="v3"></param>
        /// <param name="v4"></param>
        /// <param name="v5"></param>
        /// </summary>
        public Vector5(T v1, T v2, T v3, T v4, T v5) : this()
        {
            v[0] = v1;
            v[1] = v2;
            v[2] = v3;
            v[3] = v4;
            v[4] = v5;
        }
    }
}
