using System;

namespace Tizen.TV.System.Config
{
    /// <summary>
    /// The SystemInfo API provides functions for getting the information of system properties.
    /// </summary>
    public class system_info
    {
        /// <summary>
        /// Gets the platform-defined Boolean type value.
        /// </summary>
        /// <param name="Key">The key of platform-defined system info value</param>
        /// <returns>The Boolean value of platform-defined system info value</returns>
        /// <exception cref="ArgumentException">Thrown when the given @a key is not defined as platform-defined Boolean type.</exception>
        /// <exception cref="ArgumentNullException">Thrown when an invalid argument(null) is passed.</exception>
        public static bool GetPlatformBoolean(string Key)
        {
            bool __local_value = false;
            if (Key == null)
            {
                throw new global::System.ArgumentNullException();
            }

            int __retVal = Interop.SystemInfo.system_info_get_platform_bool(Key, out __local_value);
            if (__retVal == -1)
            {
                throw new global::System.ArgumentException();
            }

            return __local_value;
        }

        /// <summary>
        /// Gets the platform-defined integer type value.
        /// </summary>
        /// <param name="Key">The key of platform-defined system info value</param>
        /// <returns>The integer value of platform-defined system info value</returns>
        /// <exception cref="ArgumentException">Thrown when the given @a key is not defined as platform-defined integer type.</exception>
        /// <exception cref="ArgumentNullException">Thrown when an invalid argument(null) is passed.</exception>
        public static int GetPlatformInt(string Key)
        {
            int __local_value = 0;
            if (Key == null)
            {
                throw new global::System.ArgumentNullException();
            }

            int __retVal = Interop.SystemInfo.system_info_get_platform_int(Key, out __local_value);
            if (__retVal == -1)
            {
                throw new global::System.ArgumentException();
            }

            return __local_value;
        }

        /// <summary>
        /// Gets the platform-defined double type value.
        /// </summary>
        /// <param name="Key">The key of platform-defined system info value</param>
        /// <returns>The double value of platform-defined system info value</returns>
        /// <exception cref="ArgumentException">Thrown when the given @a key is not defined as platform-defined double type.</exception>
        /// <exception cref="ArgumentNullException">Thrown when an invalid argument(null) is passed.</exception>
        public static double GetPlatformDouble(string Key)
        {
            double __local_value = 0;
            if (Key == null)
            {
                throw new global::System.ArgumentNullException();
            }

            int __retVal = Interop.SystemInfo.system_info_get_platform_double(Key, out __local_value);
            if (__retVal == -1)
            {
                throw new global::System.ArgumentException();
            }

            return __local_value;
        }

        /// <summary>
        /// Gets the platform-defined string type value.
        /// </summary>
        /// <param name="Key">The key of platform-defined system info value</param>
        /// <returns>The string value (data will be null-terminated) of platform-defined system info value\n
        /// For getting value type of string only</returns>
        /// <exception cref="ArgumentException">Thrown when the given @a key is not defined as platform-defined string type.</exception>
        /// <exception cref="ArgumentNullException">Thrown when an invalid argument(null) is passed.</exception>
        public static string GetPlatformString(string Key)
        {
            string __local_value = null;
            if (Key == null)
            {
                throw new global::System.ArgumentNullException();
            }

            int __retVal = Interop.SystemInfo.system_info_get_platform_string(Key, out __local_value);
            if (__retVal == -1)
            {
                throw new global::System.ArgumentException();
            }

            return __local_value;
        }

        /// <summary>
        /// Gets the customizable Boolean type value by vendor.
        /// </summary>
        /// <param name="Key">The key of customizable system info value by vendor</param>
        /// <returns>The Boolean value of customizable system info value by vendor</returns>
        /// <exception cref="ArgumentException">Thrown when the given @a key is not defined as customizable Boolean type by vendor.</exception>
        /// <exception cref="ArgumentNullException">Thrown when an invalid argument(null) is passed.</exception>
        public static bool GetCustomBoolean(string Key)
        {
            bool __local_value = false;
            if (Key == null)
            {
                throw new global::System.ArgumentNullException();
            }

            int __retVal = Interop.SystemInfo.system_info_get_custom_bool(Key, out __local_value);
            if (__retVal == -1)
            {
                throw new global::System.ArgumentException();
            }

            return __local_value;
        }

        /// <summary>
        /// Gets the customizable integer type value by vendor.
        /// </summary>
        /// <param name="Key">The key of customizable system info value by vendor</param>
        /// <returns>The integer value of customizable system info value by vendor</returns>
        /// <exception cref="ArgumentException">Thrown when the given @a key is not defined as customizable integer type by vendor.</exception>
        /// <exception cref="ArgumentNullException">Thrown when an invalid argument(null) is passed.</exception>
        public static int GetCustomInt(string Key)
        {
            int __local_value = 0;
            if (Key == null)
            {
                throw new global::System.ArgumentNullException();
            }

            int __retVal = Interop.SystemInfo.system_info_get_custom_int(Key, out __local_value);
            if (__retVal == -1)
            {
                throw new global::System.ArgumentException();
            }

            return __local_value;
        }

        /// <summary>
        /// Gets the customizable double type value by vendor.
        /// </summary>
        /// <param name="Key">The key of customizable double system info value by vendor</param>
        /// <returns>The double value of customizable system info value by vendor</returns>
        /// <exception cref="ArgumentException">Thrown when the given @a key is not defined as customizable double type by vendor.</exception>
        /// <exception cref="ArgumentNullException">Thrown when an invalid argument(null) is passed.</exception>
        public static double GetCustomDouble(string Key)
        {
            double __local_value = 0;
            if (Key == null)
            {
                throw new global::System.ArgumentNullException();
            }

            int __retVal = Interop.SystemInfo.system_info_get_custom_double(Key, out __local_value);
            if (__retVal == -1)
            {
                throw new global::System.ArgumentException();
            }

            return __local_value;
        }

        /// <summary>
        /// Gets the customizable string type value by vendor.
        /// </summary>
        /// <param name="Key">The key of customizable string system info value by vendor</param>
        /// <returns>The string value (data will be null-terminated) of customizable system info value by vendor\n
        /// For getting value type of string only</returns>
        /// <exception cref="ArgumentException">Thrown when the given @a key is not defined as customizable string type by vendor.</exception>
        /// <exception cref="ArgumentNullException">Thrown when an invalid argument(null) is passed.</exception>
        public static string GetCustomString(string Key)
        {
            string __local_value = null;
            if (Key == null)
            {
                throw new global::System.ArgumentNullException();
            }

            int __retVal = Interop.SystemInfo.system_info_get_custom_string(Key, out __local_value);
            if (__retVal == -1)
            {
                throw new global::System.ArgumentException();
            }

            return __local_value;
        }

        /// <summary>
        /// Gets the value of Integer type of system info enumeration.
        /// </summary>
        /// <param name="Key">The key of system information. The detailed description is referred to system_info_key.</param>
        /// <returns>The integer value of system info</returns>
        /// <exception cref="ArgumentException">Thrown when the given @a key is not defined as integer type.</exception>
        public static int GetInt(system_info_key_e Key)
        {
            int __local_value = 0;
            int __retVal = Interop.SystemInfo.system_info_get_value_int(Key, out __local_value);
            if (__retVal == -1)
            {
                throw new global::System.ArgumentException();
            }

            return __local_value;
        }

        /// <summary>
        /// Gets the value of Boolean type of system info enumeration.
        /// </summary>
        /// <param name="Key">The key of system information. The detailed description is referred to system_info_key.</param>
        /// <returns>The Boolean value of system info</returns>
        /// <exception cref="ArgumentException">Thrown when the given @a key is not defined as Boolean type.</exception>
        public static bool GetBoolean(system_info_key_e Key)
        {
            bool __local_value = false;
            int __retVal = Interop.SystemInfo.system_info_get_value_bool(Key, out __local_value);
            if (__retVal == -1)
            {
                throw new global::System.ArgumentException();
            }

            return __local_value;
        }

        /// <summary>
        /// Gets the value of double type of system info enumeration.
        /// </summary>
        /// <param name="Key">The key of system information. The detailed description is referred to system_info_key.</param>
        /// <returns>The double value of system info</returns>
        /// <exception cref="ArgumentException">Thrown when the given @a key is not defined as double type.</exception>
        public static double GetDouble(system_info_key_e Key)
        {
            double __local_value = 0;
            int __retVal = Interop.SystemInfo.system_info_get_value_double(Key, out __local_value);
            if (__retVal == -1)
            {
                throw new global::System.ArgumentException();
            }

            return __local_value;
        }

        /// <summary>
        /// Gets the value of string type of system info enumeration.
        /// </summary>
        /// <param name="Key">The key of system information. The detailed description is referred to system_info_key.</param>
        /// <returns>The string value of system info</returns>
        /// <exception cref="ArgumentException">Thrown when the given @a key is not defined as string type.</exception>
        public static string GetString(system_info_key_e Key)
        {
            string __local_value = null;
            int __retVal = Interop.SystemInfo.system_info_get_value_string(Key, out __local_value);
            if (__retVal == -1)
            {
                throw new global::System.ArgumentException();
            }

            return __local_value;
        }
    }
}
