namespace Tizen.TV.System.Config
{
    /// <summary>
    /// The SystemInfo.debug API provides functions for debugging the information of system properties.
    /// </summary>
    public class system_info_debug
    {
        /// <summary>
        /// It shows the information of system properties to the user.
        /// </summary>
        public static void SystemInfoDebug()
        {
            try
            {
                Interop.SystemInfoDebug.system_info_debug();
            }
            catch
            {
                throw;
            }
        }
    }
}
