/*
 * Reads system info keys by platform name, by enum key and by custom name, checks that derived
 * values agree across them, and checks that unknown keys, a wrong value type and a null key all
 * throw.
 */
using System;
using Tizen.TV.System.Config;
using Xunit;

namespace Tizen.TV.Tests.TvSystem
{
    [Collection("StandIn")]
    public class SystemInfoTests
    {
        [Fact]
        public void KeysAnswerByNameAndNumber()
        {
            Assert.Equal("Tizen", system_info.GetPlatformString("http://tizen.org/system/platform.name"));
            int width = system_info.GetPlatformInt("http://tizen.org/feature/screen.width");
            Assert.Equal(width, system_info.GetInt(system_info_key_e.SYSTEM_INFO_KEY_PANEL_RESOLUTION_WIDTH));
            // The custom aspect ratio equals width divided by height as a double. For example,
            // 1920 / 1080 gives about 1.778.
            Assert.Equal((double)width / system_info.GetInt(system_info_key_e.SYSTEM_INFO_KEY_PANEL_RESOLUTION_HEIGHT),
                system_info.GetCustomDouble("panel.aspect_ratio"));
            // The UD-panel flag holds exactly when the panel width is at least 3840.
            Assert.Equal(width >= 3840, system_info.GetBoolean(system_info_key_e.SYSTEM_INFO_KEY_UD_PANEL_SUPPORTED));
            Assert.False(string.IsNullOrEmpty(system_info.GetString(system_info_key_e.SYSTEM_INFO_KEY_CORE_CPU_ARCH)));
            system_info_debug.SystemInfoDebug();
        }

        [Fact]
        public void UnknownOrNullKeyThrows()
        {
            // An unknown key and a key read as the wrong type both throw ArgumentException. A null
            // name throws ArgumentNullException instead.
            Assert.Throws<ArgumentException>(() => system_info.GetCustomString("no.such.key"));
            Assert.Throws<ArgumentException>(() => system_info.GetPlatformBoolean("http://tizen.org/feature/screen.width"));
            Assert.Throws<ArgumentException>(() => system_info.GetDouble(system_info_key_e.SYSTEM_INFO_KEY_MODEL));
            Assert.Throws<ArgumentNullException>(() => system_info.GetPlatformInt(null));
        }
    }
}
