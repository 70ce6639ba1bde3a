/*
 * Disables and enables settings items on behalf of an app name, then reads back each item's
 * enabled and visible state and the list of disabled items.
 */
using System.Collections.Generic;
using Tizen.TV.Service.Settings;
using Xunit;

namespace Tizen.TV.Tests.Settings
{
    [Collection("StandIn")]
    public class SettingsTests
    {
        [Fact]
        public void DisableAndEnableItem()
        {
            Service.Settings.Settings.DisableItem("picture", "app");
            Assert.False(Service.Settings.Settings.IsItemEnabled("picture"));
            // The call returns true when the read works and gives the value through visible; a
            // disabled item reads as not visible.
            Assert.True(Service.Settings.Settings.GetItemVisible("picture", out bool visible));
            Assert.False(visible);
            Service.Settings.Settings.GetDisabledItemsList(out List<string> list);
            Assert.Contains("picture", list);

            Service.Settings.Settings.EnableItem("picture", "app");
            Assert.True(Service.Settings.Settings.GetItemEnable("picture", out bool enabled));
            Assert.True(enabled);
        }

        [Fact]
        public void RemoveDisabledItemsOfOneApp()
        {
            // The count 2 limits the call to the first two names, so "other" is never disabled.
            Service.Settings.Settings.DisableItemsByList(new[] { "sound", "network", "other" }, 2, "owner");
            Service.Settings.Settings.DisableItem("general", "someone");
            Service.Settings.Settings.GetDisabledItemsList(out List<string> list);
            Assert.Contains("network", list);
            Assert.DoesNotContain("other", list);

            // Only entries disabled by "owner" are removed; "general", disabled by "someone",
            // stays disabled.
            Service.Settings.Settings.RemoveDisabledItemsByAppname("owner");
            Assert.True(Service.Settings.Settings.IsItemEnabled("sound"));
            Assert.False(Service.Settings.Settings.IsItemEnabled("general"));
            // Re-enabled here so the item stays enabled for tests that run later.
            Service.Settings.Settings.EnableItem("general", "someone");
        }
    }
}
