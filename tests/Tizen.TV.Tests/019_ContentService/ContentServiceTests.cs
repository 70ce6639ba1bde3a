/*
 * Tests ContentDBAPI preview metadata and ContentDBEvent notifications. A MessagePort named
 * "preview-event-receiver" acts as the provider: it records the request_type that ContentDBEvent
 * sends when it starts and stops listening. It also sends bundles to the port returned by
 * GetPortName, which ContentDBEvent turns into EventReceived calls carrying an operation type and
 * a section id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Tizen.Applications;
using Tizen.Applications.Messages;
using Tizen.TV.Service.ContentService;
using Xunit;

namespace Tizen.TV.Tests.ContentService
{
    [Collection("StandIn")]
    public class ContentServiceTests
    {
        [DllImport("libtvstandin.so")]
        private static extern void standin_content_db_api_store_preview(string package, string json);

        [Fact]
        public void ReadPreviewMetadata()
        {
            standin_content_db_api_store_preview("org.app.movies", "{\"sections\":[\"new\"]}");
            Assert.Equal("{\"sections\":[\"new\"]}", ContentDBAPI.GetPreviewMetadata("org.app.movies"));
            // An unknown package gives an empty string, while an empty package name throws
            // ArgumentNullException.
            Assert.Equal("", ContentDBAPI.GetPreviewMetadata("org.app.unknown"));
            Assert.Throws<ArgumentNullException>(() => ContentDBAPI.GetPreviewMetadata(""));
        }

        [Fact]
        public void ListenForChangesAndStop()
        {
            var requests = new List<string>();
            var provider = new MessagePort("preview-event-receiver", false);
            provider.MessageReceived += (s, e) => { e.Message.TryGetItem("request_type", out string r); requests.Add(r); };
            // The provider must listen before db.Listen, or the subscribe request sent by Listen
            // would have nowhere to go.
            provider.Listen();

            var events = new List<ContentDBEventArgs>();
            using var db = new ContentDBEvent();
            db.EventReceived += (s, e) => events.Add(e);
            db.Listen();
            // Listen sends exactly one SubscribePreviewEvent request to the provider.
            Assert.Equal(new[] { "SubscribePreviewEvent" }, requests);

            // The section_id decides the operation: "s1" gives InsertSection, "delete" gives
            // DeleteAll, and a missing id gives InsertAll; the last two carry no usable SectionID,
            // which is compared as "".
            foreach (string section in new[] { "s1", "delete", null })
            {
                using var b = new Bundle();
                b.AddItem("app_pkg_name", "org.app.movies");
                if (section != null) b.AddItem("section_id", section);
                provider.Send(b, "app", db.GetPortName());
            }
            Assert.Equal(new[] { ContentDBOperationType.InsertSection, ContentDBOperationType.DeleteAll, ContentDBOperationType.InsertAll },
                events.ConvertAll(e => e.OperationType));
            Assert.Equal(new[] { "s1", "", "" }, events.ConvertAll(e => e.SectionID ?? ""));

            // StopListening sends UnsubscribePreviewEvent and closes the local port, so a later
            // send to it throws.
            db.StopListening();
            Assert.Equal("UnsubscribePreviewEvent", requests[1]);
            Assert.Throws<InvalidOperationException>(() => provider.Send(new Bundle(), "app", db.GetPortName()));
            provider.StopListening();
        }

        [Fact]
        public void HandlersRunOnceAndLeaveAsTheSampleShows()
        {
            var provider = new MessagePort("preview-event-receiver", false);
            provider.Listen();
            int calls = 0;
            EventHandler<ContentDBEventArgs> handler = (s, e) => calls++;
            // The bundle has no section_id, so each send is an InsertAll; it is reused for both
            // ContentDBEvent instances.
            var b = new Bundle();
            b.AddItem("app_pkg_name", "org.app.movies");

            using (var db = new ContentDBEvent())
            {
                db.EventReceived += handler;
                db.Listen();
                // Calling Listen a second time does not register twice: one send still gives one
                // call.
                db.Listen();
                provider.Send(b, "app", db.GetPortName());
                Assert.Equal(1, calls);
                // The handler is detached before the first instance is disposed, so the message
                // sent to the second instance leaves calls at 1.
                db.EventReceived -= handler;
                db.StopListening();
            }
            using (var other = new ContentDBEvent())
            {
                other.Listen();
                provider.Send(b, "app", other.GetPortName());
                other.StopListening();
            }
            provider.StopListening();
            Assert.Equal(1, calls);
        }
    }
}
