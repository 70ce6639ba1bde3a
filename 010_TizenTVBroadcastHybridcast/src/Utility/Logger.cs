/*
 * Sends debug and error messages to the platform Log, using one fixed tag for every entry.
 */
namespace Tizen.TV.Broadcast.Hybridcast.Utility
{
    internal static class Logger
    {
        private const string tag = "Hybridcast";

        public static void Debug(string message)
        {
            Log.Debug(tag, message);
        }

        public static void Error(string message)
        {
            Log.Error(tag, message);
        }
    }
}
