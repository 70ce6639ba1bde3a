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
