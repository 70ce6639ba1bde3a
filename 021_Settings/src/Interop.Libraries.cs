internal static partial class Interop
{
    internal static partial class Libraries
    {
        /// <summary>
        /// Every DllImport in BridgeAPI loads its native entry points from this library.
        /// </summary>
        public const string SettingsAPI = "libsettings-api.so";
    }
}
