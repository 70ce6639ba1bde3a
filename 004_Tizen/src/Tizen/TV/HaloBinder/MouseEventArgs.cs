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
            GetMouseEventData();
        }
        private void GetMouseEventData()
        {
            switch (EventType)
            {
                case EventType.ButtonPress:
                case EventType.ButtonRelease:
                    break;
                case EventType.Scroll:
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
