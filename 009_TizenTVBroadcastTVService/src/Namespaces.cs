// Namespaces the files import but hold no type of this part, and the static logger TCProgCompData.cs imports.
namespace Tizen.TV.Broadcast.TVService.Common { }
namespace Tizen.TV.Broadcast.TVService.Extensions { }
namespace Tizen.TV.Broadcast.Common { }

namespace Tizen.TV.Broadcast
{
    internal static class Logger
    {
        public static void Debug(string debuglog) => Tizen.TV.Broadcast.TVService.Logger.Debug(debuglog);
        public static void Error(string debuglog) => Tizen.TV.Broadcast.TVService.Logger.Error(debuglog);
    }
}
