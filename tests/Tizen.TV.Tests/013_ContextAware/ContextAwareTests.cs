/*
 * Tests ContextAwareManager against native state driven through libtvstandin.so. They set the
 * source and model, feed watched channels with standin_context_aware_watch, and read the channel
 * list, the current channel and ChannelChanged events back as JSON text. NoListWithoutService
 * shuts the service down with FiniService, so every other test calls InitService first and does
 * not depend on test order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Tizen.TV.ContextAware;
using Xunit;

namespace Tizen.TV.Tests.Context
{
    /// <summary>
    /// Tests in the same xunit collection never run in parallel, which matters here because every
    /// class in "StandIn" shares the same native library state.
    /// </summary>
    [Collection("StandIn")]
    public class ContextAwareTests
    {
        /// <summary>
        /// Registers a channel as watched; the arguments are major, minor, extension type and name,
        /// as the later "major" checks on the list show.
        /// </summary>
        [DllImport("libtvstandin.so")]
        private static extern void standin_context_aware_watch(int major, int minor, int ext, string name);

        [Fact]
        public void SourceAndModelRoundTrip()
        {
            Assert.True(ContextAwareManager.InitService());
            Assert.True(ContextAwareManager.SetSourceAndModel(ContextAwareSrcType.SrcTypeSTB, ContextAwareModelType.ModelMfu));
            // Seeded with values that differ from the ones just set, so the asserts prove that
            // GetSourceAndModel overwrote them.
            ContextAwareSrcType src = ContextAwareSrcType.SrcTypeRF;
            ContextAwareModelType model = ContextAwareModelType.ModelMru;
            Assert.True(ContextAwareManager.GetSourceAndModel(ref src, ref model));
            Assert.Equal(ContextAwareSrcType.SrcTypeSTB, src);
            Assert.Equal(ContextAwareModelType.ModelMfu, model);
        }

        [Fact]
        public void ListAndCurrentChannelFollowWatching()
        {
            ContextAwareManager.InitService();
            ContextAwareManager.SetSourceAndModel(ContextAwareSrcType.SrcTypeAll, ContextAwareModelType.ModelMru);
            standin_context_aware_watch(501, 1, 0, "Five");
            standin_context_aware_watch(502, 1, 1, "Six");
            // size goes in as the number of channels requested and comes back as the number
            // returned; here 2 in, 2 out.
            int size = 2;
            Assert.True(ContextAwareManager.GetChannelList(out string list, ref size));
            Assert.Equal(2, size);
            // With ModelMru, the channel watched last (502) leads the JSON array, so the order is
            // checked with a prefix.
            Assert.StartsWith("[{\"major\":502", list);
            Assert.Contains("\"major\":501", list);
            Assert.True(ContextAwareManager.GetCurrentChannelInfo(out string info));
            Assert.Contains("\"name\":\"Six\"", info);
        }

        [Fact]
        public void RemovingChannelRaisesEvent()
        {
            ContextAwareManager.InitService();
            var seen = new List<ChannelChangedEventArgs>();
            EventHandler<ChannelChangedEventArgs> handler = (s, e) => seen.Add(e);
            // The handler is kept in a variable so the same instance can be detached below, before
            // any assert can fail.
            ContextAwareManager.ChannelChanged += handler;
            standin_context_aware_watch(701, 2, 0, "Seven");
            ContextAwareManager.RemoveChannelFromList(701, 2, ContextAwareSrcExtType.SrcExtTypeAir);
            ContextAwareManager.ChannelChanged -= handler;
            // Removing a channel raises two events in order: ChannelListChanged first, then
            // ChannelRemoved, whose EventData holds the removed channel as JSON.
            Assert.Equal(ContextAwareEventType.ChannelListChanged, seen[0].EventType);
            Assert.Equal(ContextAwareEventType.ChannelRemoved, seen[1].EventType);
            Assert.Contains("\"major\":701", seen[1].EventData);
            // A second removal of the same channel throws because the first removal already took
            // it out of the list.
            Assert.Throws<InvalidOperationException>(() => ContextAwareManager.RemoveChannelFromList(701, 2, ContextAwareSrcExtType.SrcExtTypeAir));
            // A generous size of 32 lets the whole list come back, so a missing 701 means it was
            // really removed.
            int size = 32;
            ContextAwareManager.GetChannelList(out string list, ref size);
            Assert.DoesNotContain("\"major\":701", list);
        }

        [Fact]
        public void NoListWithoutService()
        {
            // Once the service is finished, GetChannelList throws InvalidOperationException
            // instead of returning false.
            ContextAwareManager.FiniService();
            int size = 5;
            Assert.Throws<InvalidOperationException>(() => ContextAwareManager.GetChannelList(out string list, ref size));
        }
    }
}
