using System;
using System.Linq;
using System.Text;

namespace Tizen.TV.Application
{
    /// <summary>
    /// StringUtil provides extension to string type to support string operation without culture-aware
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public static class StringUtil
    {
        /// <summary>
        /// Converts the string into lower string. Compared with the general ToLower API, ToAsciiLower is less capable.
        /// It just only converts the character which is in the range from "A" to "Z" in ASCII table.
        /// So if the string is not written by English, it would not be changed even if the ToAsciiLower API is called.
        /// This API does not involve the culture settings.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        /// <exception cref="NullReferenceException">Thrown when the given string is null</exception>
        /// <returns>converted string</returns>
        public static string ToAsciiLower(this string s)
        {
            return ToLowerAsciiInvariant(s);
        }

        /// <summary>
        /// Converts the string into upper string. Compared with the general ToUpper API, ToAsciiUpper is less capable.
        /// It just only converts the character which is in the range from "a" to "z" in ASCII table.
        /// So if the string is not written by English, it would not be changed even if the ToAsciiUpper API is called.
        /// This API does not involve the culture settings.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        /// <exception cref="NullReferenceException">Thrown when the given string is null</exception>
        /// <returns>converted string</returns>
        public static string ToAsciiUpper(this string s)
        {
            return ToUpperAsciiInvariant(s);
        }

        /// <summary>
        /// Converts the string into lower string
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        /// <exception cref="NullReferenceException">Thrown when the given string is null</exception>
        /// <returns>converted string</returns>
        public static string ToLowerAsciiInvariant(string s)
        {
            if (s.Length == 0)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder(s.Length);
            foreach(char c in s)
            {
                sb.Append(ToLowerAsciiInvariant(c));
            }

            return sb.ToString();
        }

        private static char ToLowerAsciiInvariant(char c)
        {
            if ('A' <= c && c <= 'Z')
            {
                c = (char)(c | 0x20);
            }

            return c;
        }

        /// <summary>
        /// Converts the string into upper string
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        /// <exception cref="NullReferenceException">Thrown when the given string is null</exception>
        /// <returns>converted string</returns>
        public static string ToUpperAsciiInvariant(string s)
        {
            if (s.Length == 0)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder(s.Length);
            foreach (char c in s)
            {
                sb.Append(ToUpperAsciiInvariant(c));
            }

            return sb.ToString();
        }

        private static char ToUpperAsciiInvariant(char c)
        {
            if ('a' <= c && c <= 'z')
            {
                c = (char)(c & ~0x20);
            }

            return c;
        }
    }
}
