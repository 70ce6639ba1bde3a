using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Tizen.TV.Service
{
    /// <summary>
    /// The Common class provides methods to retrieve a null terminated string.
    /// </summary>
    /// <remarks>
    /// The Common class provides methods to retrieve a null terminated string.
    ///
    /// This API supports TV.
    /// </remarks>
    public class Common
    {
        /// <summary>
        /// Converts the null terminated string pointer to C# string.
        /// <param name="ptr">null terminated string pointer.</param>
        /// <returns>Returns null terminated string converted to C# string.</returns>
        /// </summary>
        public static string PtrToStringUtf8(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
                return "";

            int len = 0;

            while (Marshal.ReadByte(ptr, len) != 0)
                len++;

            if (len == 0)
            {
                Interop.Common.free_native_data(ptr);
                return "";
            }

            byte[] array = new byte[len];

            Marshal.Copy(ptr, array, 0, len);

            Interop.Common.free_native_data(ptr);

            return Encoding.UTF8.GetString(array);
        }
    }
}
