namespace Tizen.TV.Broadcast.Hybridcast
{
    /// <summary>
    /// Hybridcast event type.
    /// </summary>
    public enum HybridcastEvent
    {
        /// <summary>
        /// Live content information UPDATE_COMPLETE event
        /// </summary>
        LiveUpdateComplete = 90001,
        /// <summary>
        /// TV+ Service update complete event.
        /// </summary>
        TvPlusServiceUpdateComplete = 90014,
        /// <summary>
        /// TV+ update complete event with regard to fetched Broadcast Service Guide information.
        /// </summary>
        TvPlusUpdateComplete = 90018
    }

    /// <summary>
    /// Event handle function
    /// </summary>
    public delegate void EventHandleFunc(HybridcastEvent eventName, int param1, int param2, int param3);

    /// <summary>
    /// Provides functions to set and event handler, subscribe and publish event.
    /// </summary>
    public interface IEventSubscriber
    {
        /// <summary>
        /// Sets user event handle function for Hybridcast events such as TVPLUS_UPDATE_COMPLETE or TVPLUS_SERVICE_UPDATE_COMPLETE.
        /// </summary>
        /// <param name="handler"> event handle function </param>
        void SetEventHandler(EventHandleFunc handler);

        /// <summary>
        /// Subscribes an event.
        /// </summary>
        /// <param name="eventType"> event list </param>
        void SubscribeEvent(HybridcastEvent eventType);

        /// <summary>
        /// Unsubscribes an event.
        /// </summary>
        /// <param name="eventType"> event list </param>
        void UnsubscribeEvent(HybridcastEvent eventType);
    }
}
