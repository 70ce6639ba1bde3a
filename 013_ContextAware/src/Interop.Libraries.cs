internal static partial class Interop
{
    internal static class Libraries
    {
        /// <summary>
        /// Full path of the native library all BridgeAPI imports bind to.
        /// </summary>
        public const string Bridge = "/usr/lib/libcontext-aware-api.so.1";
    }
}
