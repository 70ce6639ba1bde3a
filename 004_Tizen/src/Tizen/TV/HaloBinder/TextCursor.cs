namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// TextCursor that can be stored in a Text.
    /// </summary>
    public class TextCursor
    {
        private readonly Text text;

        private int size;

        private bool enable = false;

        internal TextCursor(Text text)
        {
            this.text = text;
        }

        /// <summary>
        /// The enable of the Text TextCursor.
        /// Enable determines whether the TextCursor will be enabled.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public bool Enable
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                return enable;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                enable = value;
                TextInterop.native_text_set_cursor_visible(text.baseHandle, value);
            }
        }

        /// <summary>
        /// The position of the Text TextCursor in text.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public int Position
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                return TextInterop.native_text_get_cursor_position(text.baseHandle);
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                TextInterop.native_text_set_cursor_position(text.baseHandle, value);
            }
        }

        /// <summary>
        /// The size of the Text TextCursor in text.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public int Size
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                return size;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                size = value;
                TextInterop.native_text_set_cursor_size(text.baseHandle, value);
            }
        }
    }
}
