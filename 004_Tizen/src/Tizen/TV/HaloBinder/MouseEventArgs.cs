/*
 * Reads mouse data from a native event, choosing which fields to fill by the event type the base
 * class has already read.
 */
namespace Tizen.TV.HaloBinder
{
    public class MouseEventArgs : BaseEventArgs
    {
        uint button;
        Vector2<float> position;
        uint clickCount;
        NativeScrollDirection scrollDirection;
        internal MouseEventArgs(BaseHandle e) : base(e)
        {
            GetMouseEventData(e);
        }
        private void GetMouseEventData(BaseHandle e)
        {
            // EventType is set by the BaseEventArgs constructor, which runs before this method, so
            // the switch sees the real type.
            switch (EventType)
            {
                case EventType.ButtonPress:
                case EventType.ButtonRelease:
                    button = EventHandlerInterop.native_event_get_button(e);
                    clickCount = EventHandlerInterop.native_event_get_click_count(e);
                    EventHandlerInterop.native_event_get_coords(e, out position.X, out position.Y);
                    break;
                // Scroll fills only the direction. Other types such as motion, enter and leave
                // keep button, click count, position and direction at their defaults.
                case EventType.Scroll:
                    scrollDirection = EventHandlerInterop.native_event_get_scroll_direction(e);
                    break;
                default:
                    break;
            }
        }
        public uint Button => button;
        public Vector2<float> Position => position;
        public uint ClickCount => clickCount;
        public NativeScrollDirection ScrollDirection => scrollDirection;
    }
}
