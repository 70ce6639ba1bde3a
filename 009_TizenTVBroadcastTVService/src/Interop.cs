internal static partial class Interop
{
    internal static class Libraries
    {
        /// <summary>
        /// Full path of the native log library that the Logger import binds to.
        /// </summary>
        public const string dloglib = "/usr/lib/libdlog.so.0.0.0";
    }
}
