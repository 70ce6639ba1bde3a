/*
 * Reads a zero-terminated byte string from native memory and decodes it as UTF-8.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Tizen.TV.HaloBinder
{
    public class Utility
    {
        public Utility() {}

        internal static string ConvertToUTF8(IntPtr ptr)
        {
            int size = 0;

            // Scans byte by byte until the terminating zero, so size ends up as the number of
            // bytes before it.
            while (Marshal.ReadByte(ptr, size) != 0)
            {
                ++size;
            }

            string result;
            if (size > 0)
            {
                Byte[] buffer = new Byte[size];

                Marshal.Copy(ptr, buffer, 0, buffer.Length);

                result = Encoding.UTF8.GetString(buffer);
            }
            else
            {
                // When the first byte is zero, the method returns null rather than an empty
                // string.
                result = null;
            }

            return result;
        }
    }
}
