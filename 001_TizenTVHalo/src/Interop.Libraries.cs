internal static partial class Interop
{
    internal static partial class Libraries
    {
        /// <summary>
        /// AutoInput uses the first library; CursorModule and KeyUtil use the second.
        /// </summary>
        public const string Autoinput = "libautoinput.so.0";
        public const string Vdwinutil = "libvdwinutil.so.0";
    }
}
