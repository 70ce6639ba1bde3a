/*
 * Wraps one local message port that receives preview change notices and turns them into
 * ContentDBEventArgs. The constructor gives each instance a numbered port name and attaches the
 * static message callback. Listen opens the port and then asks the provider app to subscribe;
 * StopListening sends the unsubscribe request and then closes the port. Handlers live in one
 * static event guarded by mLock, so every instance in the process feeds the same handler list.
 * isListening records whether a subscription was sent and guards repeated Listen and StopListening
 * calls.
 */
using System;

using Tizen;
using Tizen.Applications;
using Tizen.Applications.Messages;

namespace Tizen.TV.Service.ContentService
{
    /*
       Description about threads and message port name space setting
       1. For the Tizen.TV.Service.ContentService, ctl requests preview update to its own pkgname message port.
       2. Every app who wants to use ctl, SHOULD listening its own pkgname.preview_refresh_port for preview update.
       3. Every app can use generic port name space to minimize the specific CPU load.
   */

    public class ContentDBMessagePort : IDisposable
    {
        /// <summary>
        /// Shared counter for port name suffixes, read and advanced only under mLock. It wraps at
        /// 1024, so the 1025th port created in a process reuses the suffix 0.
        /// </summary>
        static uint portCount = 0;
        /// <summary>
        /// Serializes port numbering, handler registration and handler invocation across all
        /// instances.
        /// </summary>
        private static readonly object mLock = new object();

        // messageport to be received update from ctl
        private MessagePort dbMessagePort = null;

        private const string updatePreviewPortName = "preview_refresh_port";

        // Key value name of request bundle to TV app controller ( ConstString )
        private const string requestCommand = "request_type";

        // Request command value of subscribing event ( Bundle )
        private const string subscribingRequest = "SubscribePreviewEvent";

        // Request command value of unsubscribing event ( Bundle )
        private const string unsubscribingRequest = "UnsubscribePreviewEvent";

        // File name of ctl server ( AppID )
        private const string previewPortAppID = "org.tizen.content-tiles-provider";

        // File name of ctl server ( File Name )
        private const string previewPortName = "preview-event-receiver";

        // Key value name of preview updated message bundle from ctl server ( ConstString )
        private const string keyAppPkgName = "app_pkg_name";
        private const string keySectionID = "section_id";
        private const string keyOperation = "OPERATION";

        /// <summary>
        /// Static, so handlers added through any instance receive messages from every instance's
        /// port.
        /// </summary>
        private static event EventHandler<ContentDBEventArgs> dbEventHandler;

        private bool isListening = false;

        public ContentDBMessagePort()
        {
            lock (mLock)
            {
                // The counter is appended to the base name with no separator, for example
                // preview_refresh_port0 for the first instance and preview_refresh_port1 for the
                // second.
                dbMessagePort = new MessagePort(updatePreviewPortName + portCount.ToString(), false);

                // increase serial number of next port name for new object
                portCount = (portCount + 1) % 1024;
            }

            // Attached once per port; the callback is static and behaves the same whichever
            // instance received the message.
            dbMessagePort.MessageReceived += ContentDBMessageCallback;
        }

        ~ContentDBMessagePort()
        {
            Dispose(false);
        }

        public void Listen()
        {
            if (isListening)
            {
                Log.Info(ContentDBAPI.LOGTAG, "Already listen");
                return;
            }

            try
            {
                // The port is opened before the subscribe request is sent from it. If opening
                // fails, nothing is sent and isListening stays false.
                dbMessagePort.Listen();
            }
            catch (Exception e)
            {
                throw new InvalidOperationException(e.Message);
            }
            Log.Info(ContentDBAPI.LOGTAG, "Start to listen");

            using (Bundle b = new Bundle())
            {
                b.AddItem(requestCommand, subscribingRequest);
                try
                {
                    dbMessagePort.Send(b, previewPortAppID, previewPortName);
                    // Set only after a successful send. If sending fails, the local port is
                    // closed again and isListening stays false.
                    isListening = true;
                    Log.Info(ContentDBAPI.LOGTAG, "Sent subscribing event ");
                }
                catch
                {
                    // Because Preview reservation is the only way to request, It is successful to respond "AE_OK"
                    //  Even though tiles-prodiver is not loaded.
                    //  If CTL fails to request daemon os open "tiles-prodiver with reservation, Error "AE_APP_NOT_FOUND" respond
                    //  If callback is not registered by daemon, It contains non-critical error. "AE_INTERNAL_ERROR" is reponded.
                    //  The error mayr be critical if "EVENT_HUB_ADD_NOTIFICATION_HANDLER" raise error occurs.
                    //   \note Daemon event "PREVIEW_TILES_RENEWED" raised by Other app can make error message from here.
                    //         This case, It raise a critical error. Please do not wory about this message.
                    Log.Info(ContentDBAPI.LOGTAG, "Sending subscribing event has failed");
                    try
                    {
                        dbMessagePort.StopListening();
                    }
                    catch (Exception e)
                    {
                        Log.Warn(ContentDBAPI.LOGTAG, "Closing port after failed subscribe : " + e.Message);
                    }
                }
            }
        }

        public void StopListening()
        {

            if (isListening == false)
            {
                Log.Info(ContentDBAPI.LOGTAG, "Already stopped listen");
                return;
            }

            using (Bundle b = new Bundle())
            {
                b.AddItem(requestCommand, unsubscribingRequest);
                try
                {
                    // The unsubscribe request goes out before the port is closed. If it throws,
                    // the port stays open and isListening stays true.
                    dbMessagePort.Send(b, previewPortAppID, previewPortName);
                    Log.Info(ContentDBAPI.LOGTAG, "Sent unsubscribing event ");
                }
                catch (Exception e)
                {
                    throw new InvalidOperationException(e.Message);
                }
            }

            Log.Info(ContentDBAPI.LOGTAG, "Stop listening ");
            try
            {
                dbMessagePort.StopListening();
            }
            catch (Exception e)
            {
                throw new InvalidOperationException(e.Message);
            }
            isListening = false;
        }

        private static void ContentDBMessageCallback(object sender, MessageReceivedEventArgs e)
        {
            Log.Info(ContentDBAPI.LOGTAG, "Preview updated Message Received ");
            try
            {
                if (e.Message != null)
                {
                    string packageid = string.Empty;
                    string sectionid = string.Empty;
                    ContentDBOperationType type = ContentDBOperationType.InsertSection;

                    // Missing keys are not treated as errors here; only the null-or-empty checks
                    // below decide what happens.
                    e.Message.TryGetItem(keyAppPkgName, out packageid);
                    e.Message.TryGetItem(keySectionID, out sectionid);

                    if (string.IsNullOrEmpty(packageid))
                    {
                        Log.Error(ContentDBAPI.LOGTAG, "PackageID is NULL or EMPTY. Wrong event is come. SKIP callback");
                        return;
                    }

                    // Chooses the operation from the section ID: absent or empty gives InsertAll,
                    // the word delete gives DeleteAll with the ID cleared, and any other value
                    // keeps the default InsertSection. For example, app_pkg_name a.b with
                    // section_id s1 is raised as InsertSection for section s1.
                    if (string.IsNullOrEmpty(sectionid))
                    {
                        type = ContentDBOperationType.InsertAll;
                    }
                    else if(sectionid == "delete")
                    {
                        type = ContentDBOperationType.DeleteAll;
                        sectionid = string.Empty;
                    }

                    Log.Info(ContentDBAPI.LOGTAG, "app_pkg_name : {" + packageid + "}");
                    Log.Info(ContentDBAPI.LOGTAG, "OPERATION : {" + type + "}");
                    Log.Info(ContentDBAPI.LOGTAG, "section_id : {" + sectionid + "}");

                    ContentDBEventArgs ev = new ContentDBEventArgs(packageid, type, sectionid);

                    // Handlers run while mLock is held, so a handler that blocks also blocks port
                    // creation and AddCallback or RemoveCallback on other threads. Exceptions
                    // thrown by handlers are caught below and only logged.
                    lock (mLock)
                    {
                        if (dbEventHandler != null)
                        {
                            dbEventHandler(sender, ev);
                        }
                        else
                        {
                            Log.Warn(ContentDBAPI.LOGTAG, "EventHandler is not registered");
                        }
                    }
                }
                else
                {
                    Log.Error(ContentDBAPI.LOGTAG, "e.Message is empty");
                }

            }
            catch (Exception ex)
            {
                Log.Error(ContentDBAPI.LOGTAG, "Exception was occurred at ContentDBMessageCallback() : " + ex.Message);
            }
        }

        public void AddCallback(EventHandler<ContentDBEventArgs> handler)
        {
            lock (mLock)
            {
                dbEventHandler += handler;
            }
        }

        public void RemoveCallback(EventHandler<ContentDBEventArgs> handler)
        {
            lock (mLock)
            {
                dbEventHandler -= handler;
            }
        }

        public string GetPortName()
        {
            return dbMessagePort.PortName;
        }

        /**
        * @brief  Releases the resources
        */
        protected virtual void Dispose(bool disposing)
        {
            // Only a listening port is stopped. Any failure while unsubscribing or closing is
            // logged as a warning, so Dispose and the finalizer do not throw from here.
            if (isListening)
            {
                try
                {
                    StopListening();
                }
                catch (Exception e)
                {
                    Log.Warn(GetType().Namespace, "Exception in Dispose :" + e.Message);
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
