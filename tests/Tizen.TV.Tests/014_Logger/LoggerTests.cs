/*
 * Checks Logger configuration rules. A ServiceConfInfo built by Conf, with a server URL, level 5
 * and one "click" event, lets that event be logged. Events that were never configured fail in the
 * native call, and bad configurations are refused by managed checks, each with its own LoggerError
 * code.
 */
using Tizen.TV.Logger;
using Xunit;

namespace Tizen.TV.Tests.EventLog
{
    [Collection("StandIn")]
    public class LoggerTests
    {
        /// <summary>
        /// Builds a configuration for name holding a single "click" event at eventLevel; the tests
        /// vary the name and the level to provoke a mismatch.
        /// </summary>
        private static ServiceConfInfo Conf(string name, int eventLevel)
        {
            var conf = new ServiceConfInfo(name) { ServerURL = "https://logs.example.com", LogLevel = 5, PrivacyLog = true };
            conf.AddEventConfInfo(new EventConfInfo("click") { LogLevel = eventLevel });
            return conf;
        }

        [Fact]
        public void ConfiguredEventIsLogged()
        {
            using (var logger = new Logger.Logger("shop"))
            {
                logger.SetServiceConfInfo(Conf("shop", 5));
                logger.AddEventLog("click", "ui", "button pressed");
                // "scroll" was never added as an event, so the call gets past the managed checks
                // and fails natively with NativeCallFailed.
                var e = Assert.Throws<LoggerException>(() => logger.AddEventLog("scroll", "ui", "not configured"));
                Assert.Equal(LoggerError.NativeCallFailed, e.ErrorCode);
            }
        }

        [Fact]
        public void ManagedChecksRejectConfiguration()
        {
            using (var logger = new Logger.Logger("shop"))
            {
                var noUrl = new ServiceConfInfo("shop");
                // No ServerURL was set on this configuration, so it is rejected before the name or
                // level checks are reached.
                Assert.Equal(LoggerError.ServerURLIsEmpty, Assert.Throws<LoggerException>(() => logger.SetServiceConfInfo(noUrl)).ErrorCode);
                Assert.Equal(LoggerError.ServiceNameMismathed, Assert.Throws<LoggerException>(() => logger.SetServiceConfInfo(Conf("other", 5))).ErrorCode);
                // An event level of 6 is refused while 5 was accepted in Conf("shop", 5), with the
                // service LogLevel at 5 in both cases.
                Assert.Equal(LoggerError.InvalidEventLogLevel, Assert.Throws<LoggerException>(() => logger.SetServiceConfInfo(Conf("shop", 6))).ErrorCode);
                // An empty service name is refused already in the constructor.
                Assert.Equal(LoggerError.InvalidArgument, Assert.Throws<LoggerException>(() => new Logger.Logger("")).ErrorCode);
            }
        }
    }
}
