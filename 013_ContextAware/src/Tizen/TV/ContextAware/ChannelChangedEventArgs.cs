using System;

namespace Tizen.TV.ContextAware
{
    /// <summary>
    /// This Event Args will be used to get Channel Changed event
    /// </summary>
    public class ChannelChangedEventArgs : EventArgs
    {
        private ContextAwareEventType eventType;
        private string eventData;
        private int eventSize;

        internal ChannelChangedEventArgs(ContextAwareEventType eventType, string eventData, int eventSize)
        {
            this.eventType = eventType;
            this.eventData = eventData;
            this.eventSize = eventSize;
        }

        /// <summary>
        /// Gets the ChannelEventType.
        /// </summary>
        /// <remarks>
        /// <para>If the event type is ChannelListChanged then need to call GetChannelList API to get the updated channel list</para>
        /// <para>If the event type is ChannelRemoved then EventData holds the removed channel data.
        /// therefore application don't need to call RemoveChannelFromList API again</para>
        /// <para>If the event type is STBChannelChanged then need to call GetCurrentChannelInfo API to get the updated channel</para>
        /// <para>If the event type is OCRStatusChanged then need to call GetCurrentChannelInfo API to get updated OCR status.</para>
        /// </remarks>
        public ContextAwareEventType EventType { get { return eventType; } }

        /// <summary>
        /// Gets the EventData.
        /// </summary>
        public string EventData { get { return eventData; } }

        /// <summary>
        /// Gets the EventData size.
        /// </summary>
        public int EventSize { get { return eventSize; } }
    }
}
