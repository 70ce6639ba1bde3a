internal static partial class Interop
{
    /// <summary>
    /// Native library paths named by the DllImport attributes.
    /// </summary>
    internal static class Libraries
    {
        /// <summary>
        /// Absolute path, so the runtime loads this exact file.
        /// </summary>
        public const string CapiCoreAppAPI = "/usr/lib/libcoreapp-api.so";
    }
}
