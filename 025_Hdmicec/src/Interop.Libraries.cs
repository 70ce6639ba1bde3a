internal static partial class Interop
{
    internal static partial class Libraries
    {
        /// <summary>
        /// Every Hdmicec import loads this absolute path, so no library search happens.
        /// </summary>
        public const string Hdmicec = "/usr/lib/libhdmicec-api.so.0";
    }
}
