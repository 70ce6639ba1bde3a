internal static partial class Interop
{
    internal static class Libraries
    {
        public const string ITVSlib = "/usr/lib/libslive-provider.so.0.1";
        /// <summary>
        /// Used as the DllImport path of Interop.Logger's dlog_print.
        /// </summary>
        public const string dloglib = "/usr/lib/libdlog.so.0.0.0";
    }
}
