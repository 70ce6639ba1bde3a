/*
 * Exposes preview database change notices to apps as a .NET event. Each ContentDBEvent owns one
 * ContentDBMessagePort. Listen copies the current subscribers of EventReceived into the port's
 * callback list and then starts the port; StopListening stops the port and then removes those
 * subscribers again. The port parses each incoming message into a ContentDBEventArgs and raises it
 * to the registered handlers. Failures from the port are logged and rethrown as
 * InvalidOperationException carrying only the original message.
 */
using System;
using System.Runtime.InteropServices;


using Tizen;
using Tizen.Applications;
using Tizen.Applications.Messages;


namespace Tizen.TV.Service.ContentService
{
    /**
     * @brief ContentDBEventArgs contains the event argument for the DB change event
     */
    public partial class ContentDBEventArgs : EventArgs
    {
        /// <summary>
        /// Filled from each incoming message. OperationType is InsertAll when no section ID came,
        /// DeleteAll when the section ID was the word delete, and InsertSection otherwise;
        /// SectionID is empty in the first two cases.
        /// </summary>
        public ContentDBOperationType OperationType;
        public string PackageID;
        public string SectionID;

        /**
        * @brief Initializes a new instance of the ContentDBEventArgs class
        * @param[in]  packageId App's PackageId
        * @param[in]  type    Type of Operation's preview state
        * @param[in]  sectionId  Specific Update section ID
        *      This param can be seemed as string
        *      And the characters can be figured as [a-zA-Z0-9._%]
        */
        public ContentDBEventArgs(string packageId, ContentDBOperationType type, string sectionId)
        {
            PackageID = packageId;
            OperationType = type;
            SectionID = sectionId;
            PackageName = packageId;
            Operation = type;
            ID = sectionId;
        }
    }

    /**
     * @brief ContentDBEvent provides functions which are a wrapper class of messageport API for db event.
     * @remarks In order to receive update notification, it needs to use  ContentDBEventReceived.
     * @code
     sample source code for receiving preview update information.
     class Sample
     {
         ContentDBEvent localdbport;
         public Sample() {
             localdbport = new ContentDBEvent();
             localdbport.EventReceived += OnEventReceived;
             localdbport.Listen(); // start listening DB change event.
         }
         ~Sample() {
             localdbport.EventReceived -= OnEventReceived;
             localdbport.StopListening(); // stop listening DB change event.
         }
         // callback of the function, EventReceived of the instance
         public void OnEventReceived(object sender, ContentDBEventArgs ev) {
             Log.Info(GBS_TV_LOGTAG, "packageName:" + ev.PackageID);
             Log.Info(GBS_TV_LOGTAG, "Type:" + ev.OperationType);
             Log.Info(GBS_TV_LOGTAG, "sectionId:" + ev.SectionID);
         }
     }
     * @endcode
     */
    public class ContentDBEvent : IDisposable
    {
        /// <summary>
        /// Created once per instance, so every ContentDBEvent gets its own numbered local port
        /// name.
        /// </summary>
        private ContentDBMessagePort dbPort = null;

        // Handlers that Listen passed to the port, so that they can be removed again later.
        private EventHandler<ContentDBEventArgs> addedCallback = null;

        /**
        * @brief   Initializes a new instance of the ContentDBEvent class
        * @details The update process of the preview system works based on the message port communication.
                   It needs listening message port.
        */
        public ContentDBEvent()
        {
            dbPort = new ContentDBMessagePort();
        }

        /**
        * @brief    EventReceived is an event handler invoked when preview update notified.
        * @details  In order to receive preview update message, user has to register this event handler after initializing the ContentDBEvent.
                    In this event handler, we will pass event arguments( ContentDBEventArgs ) above.
        * @code
            void OnEventReceived(object sender, ContentDBEventArgs ev) {
                Log.Info(GBS_TV_LOGTAG, "packageName:" + ev.PackageID);
                Log.Info(GBS_TV_LOGTAG, "Type:" + ev.OperationType);
                Log.Info(GBS_TV_LOGTAG, "sectionId:" + ev.SectionID);
            }
        * @endcode
        */
        public event EventHandler<ContentDBEventArgs> EventReceived;

        /// <summary>
        /// Runs only when Dispose was not called, since Dispose suppresses finalization. It takes
        /// the same path, so it sends an unsubscribe request if the port is still listening.
        /// </summary>
        ~ContentDBEvent()
        {
            try
            {
                Dispose();
            }
            catch (InvalidOperationException)
            {
                // Already logged by StopListening; nothing may escape the finalizer thread.
            }
        }

        /**
        * @brief  The method for listening preview update event.
        * @details  This method should be called for listening preview update event.
        * @remarks  Every ContentDBMessagePort in same process gets local port name from category and counter.
        * @code
            try {
                 localdbport.Listen();
             } catch (Exception e) {
                 Log.Error(GBS_TV_LOGTAG, e.Message);
             }
        * @endcode
        */
        public void Listen()
        {
            // Only the handlers subscribed at this moment are passed on, because the delegate
            // value is copied; handlers added to EventReceived after Listen are not forwarded.
            if (EventReceived != null)
            {
                // The port keeps handlers in a static list shared by all ports in the process, so
                // a message arriving on any port reaches every handler registered here.
                if (addedCallback != null)
                {
                    dbPort.RemoveCallback(addedCallback);
                }
                addedCallback = EventReceived;
                dbPort.AddCallback(addedCallback);
            }

            try
            {
                dbPort.Listen();
            }
            catch (Exception e)
            {
                Log.Error(ContentDBAPI.LOGTAG, "Exception was occurred at Listen() : " + e.Message);
                // The original exception type is replaced; only its message survives.
                throw new InvalidOperationException(e.Message);
            }
        }

        /**
        * @brief  The method for stop listening preview update event.
        * @details  This method should be called for stop listening preview update event.
        * @remarks  It also clears internal contentdb Eventhandler.
        * @code
            try {
                  localdbport.StopListening();
              } catch (Exception e) {
                  Log.Error(GBS_TV_LOGTAG, e.Message);
              }
        * @endcode
        */
        public void StopListening()
        {
            try
            {
                dbPort.StopListening();
            }
            catch (Exception e)
            {
                Log.Error(ContentDBAPI.LOGTAG, "Exception was occurred at StopListening() : " + e.Message);
                throw new InvalidOperationException(e.Message);
            }

            // Reached only when the port stopped without throwing, so after a failed stop the
            // handlers stay registered. The handlers that Listen registered are removed.
            if (addedCallback != null)
            {
                dbPort.RemoveCallback(addedCallback);
                addedCallback = null;
            }
        }

        /**
        * @brief  The method for getting portname.
        * @details  This method should be called for getting portname.
        * @code
            string portname = localdbport.GetPortName();
        * @endcode
        */
        public string GetPortName()
        {
            return dbPort.GetPortName();
        }

        /**
        * @brief  Releases resources
        * @details This method is called by the public Dispose() method and the Finalize method.
        */
        protected virtual void Dispose(bool disposing)
        {
            // The disposing flag is ignored, so Dispose and the finalizer stop listening the same
            // way. The port's own check makes this a no-op when it is not listening.
            StopListening();
        }

        /**
        * @brief   Dispose() method releases the resources and performs the other cleanup operations before the ContentDBEvent is updated by garbage collection
        */
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
