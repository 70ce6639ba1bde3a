namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// TextOutline that can be stored in a Text.
    /// </summary>
    public class TextOutline
    {
        private readonly Text text;
        private OutlineMode type;

        private bool enable = false;

        internal TextOutline(Text text)
        {
            this.text = text;
        }

        /// <summary>
        /// The enable of the Text TextOutline.
        /// Enable determines whether the TextOutline will be enabled.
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
                TextInterop.native_text_set_outline_enable(text.baseHandle, enable);
            }
        }

        /// <summary>
        /// The Type of the Text TextOutline.
        /// Type determines how the TextOutline is drawn.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public OutlineMode Type
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                return type;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                type = value;
                TextInterop.native_text_set_outline_mode(text.baseHandle, type);
            }
        }

        /// <summary>
        /// The Color of the Text TextOutline.
        /// Color determines the color of the TextOutline.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public Vector4<byte> Color
        {
            get
            {
                Vector4<byte> color = new Vector4<byte>();
                MainThread.Instance.ThrowIfNotCurrent();
                TextInterop.native_text_get_outline_color_rgba(text.baseHandle, out color.X, out color.Y, out color.Z, out color.W);
                return color;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                TextInterop.native_text_set_outline_color_rgba(text.baseHandle, value.X, value.Y, value.Z, value.W);
            }
        }

        /// <summary>
        /// The Opacity of the Text TextOutline.
        /// Opacity determines opacity of the TextOutline.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public Vector3<float> Opacity
        {
            get 
            {
                Vector3<float> opacity = new Vector3<float>();
                MainThread.Instance.ThrowIfNotCurrent();
                TextInterop.native_text_get_outline_opacity(text.baseHandle, out opacity.X, out opacity.Y, out opacity.Z);
                return opacity;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                TextInterop.native_text_set_outline_opacity(text.baseHandle, value.X, value.Y, value.Z);
            }
        }
    }
}
