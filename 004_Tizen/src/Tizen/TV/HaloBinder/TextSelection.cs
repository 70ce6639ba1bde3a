namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// TextSelection that can be stored in a Text.
    /// </summary>
    public class TextSelection
    {
        private readonly Text text;

        private bool enable = true;

        internal TextSelection(Text text)
        {
            this.text = text;
        }

        /// <summary>
        /// The enable of the Text TextSelection.
        /// Enable determines whether the TextSelection will be enabled.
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
                TextInterop.native_text_set_selectable(text.baseHandle, enable);
            }
        }

        /// <summary>
        /// The color of the Text TextSelection.
        /// Color determines the color of the TextSelection.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public Vector4<byte> Color
        {
            get
            {
                Vector4<byte> color = new Vector4<byte>();
                MainThread.Instance.ThrowIfNotCurrent();
                TextInterop.native_text_get_selection_color_rgba(text.baseHandle, out color.X, out color.Y, out color.Z, out color.W);
                return color;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                TextInterop.native_text_set_selection_color_rgba(text.baseHandle, value.X, value.Y, value.Z, value.W);
            }
        }

        /// <summary>
        /// The bound of the Text TextSelection.
        /// Bound determines the start position of the TextSelection.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public int Bound
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                return TextInterop.native_text_get_selection_bound(text.baseHandle);
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                TextInterop.native_text_set_selection_bound(text.baseHandle, value);
            }
        }

        /// <summary>
        /// The Value of the Text TextSelection.
        /// Value determines a text of the TextSelection.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public string Value
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                System.IntPtr value = TextInterop.native_text_get_selection(text.baseHandle);
                string selection = Utility.ConvertToUTF8(value);
                GlibInterop.native_g_free(value);

                return selection;
            }
        }
    }
}
