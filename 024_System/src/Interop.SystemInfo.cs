/*
 * Imports system-info getters in two groups. The first is string-keyed platform and custom lookups
 * for bool, int, double and string. The second is lookups keyed by Config.system_info_key_e,
 * including an int-array form. Each returns an int status with the value in an out parameter. No
 * calling convention or character set is set, so the DllImport defaults apply.
 */
using System.Runtime.InteropServices;

internal static partial class Interop
{
    internal static partial class SystemInfo
    {
        #region =================================================[ Custom Getter ]=================================================
        /// <summary>
        /// out bool uses default bool marshalling: a four-byte value read as zero or nonzero.
        /// </summary>
        [DllImport(Interop.Libraries.SystemInfo, EntryPoint = "system_info_get_platform_bool")]
        internal extern static int system_info_get_platform_bool(string Key, out bool value);

        [DllImport(Interop.Libraries.SystemInfo, EntryPoint = "system_info_get_platform_int")]
        internal extern static int system_info_get_platform_int(string Key, out int value);

        [DllImport(Interop.Libraries.SystemInfo, EntryPoint = "system_info_get_platform_double")]
        internal extern static int system_info_get_platform_double(string Key, out double value);

        /// <summary>
        /// The key goes out as a marshalled copy of the managed string. The out string result is
        /// copied into managed memory, and the marshaller releases its native buffer.
        /// </summary>
        [DllImport(Interop.Libraries.SystemInfo, EntryPoint = "system_info_get_platform_string")]
        internal extern static int system_info_get_platform_string(string Key, out string value);

        [DllImport(Interop.Libraries.SystemInfo, EntryPoint = "system_info_get_custom_bool")]
        internal extern static int system_info_get_custom_bool(string Key, out bool value);

        [DllImport(Interop.Libraries.SystemInfo, EntryPoint = "system_info_get_custom_int")]
        internal extern static int system_info_get_custom_int(string Key, out int value);

        [DllImport(Interop.Libraries.SystemInfo, EntryPoint = "system_info_get_custom_double")]
        internal extern static int system_info_get_custom_double(string Key, out double value);

        [DllImport(Interop.Libraries.SystemInfo, EntryPoint = "system_info_get_custom_string")]
        public extern static int system_info_get_custom_string(string in_Key, out string value);
        #endregion

        #region =================================================[ Platform Information ]=================================================
        /// <summary>
        /// These getters take the key as the Config.system_info_key_e enum, passed as its
        /// underlying integer, instead of a string.
        /// </summary>
        [DllImport(Interop.Libraries.SystemInfo, EntryPoint = "system_info_get_value_int")]
        internal extern static int system_info_get_value_int(Tizen.TV.System.Config.system_info_key_e Key, out int value);

        [DllImport(Interop.Libraries.SystemInfo, EntryPoint = "system_info_get_value_bool")]
        internal extern static int system_info_get_value_bool(Tizen.TV.System.Config.system_info_key_e Key, out bool value);

        [DllImport(Interop.Libraries.SystemInfo, EntryPoint = "system_info_get_value_double")]
        internal extern static int system_info_get_value_double(Tizen.TV.System.Config.system_info_key_e Key, out double value);

        [DllImport(Interop.Libraries.SystemInfo, EntryPoint = "system_info_get_value_string")]
        internal extern static int system_info_get_value_string(Tizen.TV.System.Config.system_info_key_e Key, out string value);

        /// <summary>
        /// The array arrives as a system_info_value_array struct filled through the out parameter,
        /// using that struct's declared layout.
        /// </summary>
        [DllImport(Interop.Libraries.SystemInfo, EntryPoint = "system_info_get_value_int_array")]
        internal extern static int system_info_get_value_int_array(Tizen.TV.System.Config.system_info_key_e Key, out Tizen.TV.System.Config.system_info_value_array value);
        #endregion
    }
}
