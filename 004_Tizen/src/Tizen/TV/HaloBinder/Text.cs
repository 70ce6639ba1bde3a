/*
 * Wraps a native text actor: the constructor creates the native object and subscribes to its
 * insert and delete notifications, and each property checks the calling thread and disposal before
 * reading or writing native state through TextInterop. Some properties (wrap mode, alignment,
 * ellipsize, bold, italic, single-line mode, vertical alignment, cache) keep a managed copy, and
 * their getters return that copy rather than asking native code. Text changes flow from the
 * TextHandle callbacks into curVal and oldVal and then out through the TextChanged event. Native
 * change notification is registered only while TextChanged has a handler and the text is editable.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Tizen.TV.HaloBinder
{
    public class Text : Actor
    {
        /// <summary>
        /// Text constructor.
        /// </summary>
        public Text() : base()
        {
            // The handle must exist before CreateAnimationProperty and before the cast below,
            // because both work on baseHandle.
            baseHandle = new TextHandle(TextInterop.native_text_new());
            CreateAnimationProperty();
            TextHandle textHandle = baseHandle as TextHandle;

            // These subscriptions keep curVal up to date even when nobody listens to TextChanged.
            // Whether the handle actually calls them depends on the native registration done in
            // AddTextChangeCallbackToNative.
            textHandle.TextInserted += new ManagedTextInsertCallback(InsertTextCallback);
            textHandle.TextDeleted += new ManagedTextInsertCallback(DeleteTextCallback);
        }

        protected override void Dispose(bool disposing)
        {
            // A second Dispose call returns here, so the handle events are not unsubscribed twice.
            if (disposed)
            {
                return;
            }
            TextHandle textHandle = baseHandle as TextHandle;
            // Removing a new delegate instance still works, because delegates built from the same
            // target and method compare equal.
            textHandle.TextInserted -= new ManagedTextInsertCallback(InsertTextCallback);
            textHandle.TextDeleted -= new ManagedTextInsertCallback(DeleteTextCallback);
            // Only the scroll reference is dropped here. The cursor, selection and outline fields
            // are left as they are.
            scroll = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Text to display in Text. It accepts UTF-8 format.
        /// </summary>
        public string Value
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Reads the current text from native code each time, so edits made by the user are
                // included, not just the last value assigned here.
                return Utility.ConvertToUTF8(TextInterop.native_text_get_text(baseHandle));
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Recording the assigned text in curVal makes it the PreviousText of the next
                // insert or delete event.
                curVal = value;
                // The array is one byte longer than the UTF-8 encoding, and that last byte stays
                // zero, giving a terminated string. For example, "héllo" encodes to 6 bytes, so
                // the array holds 7 and its final byte is 0. A null value throws
                // ArgumentNullException from GetBytes.
                byte[] utf8Bytes = new byte[Encoding.UTF8.GetBytes(value).Length + 1];
                Encoding.UTF8.GetBytes(value, 0, value.Length, utf8Bytes, 0);
                TextInterop.native_set_text(baseHandle, utf8Bytes);
            }
        }

        void AddTextChangeCallbackToNative()
        {
            // Registration needs both a subscriber and an editable text. Calling this from both
            // the Editable setter and the TextChanged add accessor makes either order of setup
            // work. The Editable check reads the native flag.
            if (onTextChanged != null && Editable)
            {
                TextHandle textHandle = baseHandle as TextHandle;
                textHandle.RegisterToNativeText();
            }
        }

        void RemoveTextChangeCallbackFromNative()
        {
            TextHandle textHandle = baseHandle as TextHandle;
            // Deregisters without checking for handlers. The callers decide when this is needed.
            textHandle.DeregisterFromNativeText();
        }

        /// <summary>
        /// Whether the Text can be editable or not.
        /// </summary>
        public bool Editable
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return TextInterop.native_get_editable(baseHandle);
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // The native flag must be set before AddTextChangeCallbackToNative runs, because
                // that method reads Editable back from native code. In the other order, enabling
                // editing would see false and skip the registration.
                TextInterop.native_set_editable(baseHandle, value);
                if (value == true)
                {
                    AddTextChangeCallbackToNative();
                }
                else
                {
                    // Turning editing off drops native change notification even if TextChanged
                    // still has handlers. Setting Editable back to true registers it again.
                    RemoveTextChangeCallbackFromNative();
                }
            }
        }

        /// <summary>
        /// wrapMode for sets Text wrap mode.
        /// </summary>
        public TextWrapMode WrapMode
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Returns the cached value, which is Word until it is set, not a value read from
                // native code.
                return wrapMode;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                wrapMode = value;
                // The enum goes to native code as its underlying number.
                TextInterop.native_text_set_wrap_mode(baseHandle, (uint)wrapMode);
            }
        }

        /// <summary>
        /// Whether the Text Wrap is enabled or disabled.
        /// </summary>
        public bool Wrap
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Unlike WrapMode, this value is queried from native code on every read.
                return TextInterop.native_text_is_line_wrap(baseHandle);
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                TextInterop.native_text_set_line_wrap(baseHandle, value);
            }
        }

        /// <summary>
        /// The Text vertical line spacing.
        /// </summary>
        public uint LineSpacing
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return TextInterop.native_text_get_line_spacing(baseHandle);
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                TextInterop.native_text_set_line_spacing(baseHandle, value);
            }
        }

        /// <summary>
        /// The maximum number of characters that can be entered into an editable Text.
        /// </summary>
        public int MaxLength
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return TextInterop.native_text_get_max_length(baseHandle);
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                TextInterop.native_text_set_max_length(baseHandle, value);
            }
        }

        /// <summary>
        /// Alignment for sets Text alignment type.
        /// </summary>
        public TextAlign Alignment
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Returns the cached alignment, which is Left by default.
                return this.align;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                this.align = value;
                TextInterop.native_text_set_alignment(baseHandle, (uint)this.align);
            }
        }

        /// <summary>
        /// Ellipsize for Sets Text ellipsize type.
        /// </summary>
        [Obsolete("Ellipsize is deprecated, please use EllipsizeMode instead. It will be deleted in Future release")]
        public EllipsizeMode Ellipsize
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return this.ellipsize;
            }

            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Shares the ellipsize field with EllipsizeMode, so a value set through either
                // property is seen by both.
                ellipsize = value;
                TextInterop.native_text_set_ellipsize(baseHandle, (uint)ellipsize);
            }
        }

        /// <summary>
        /// EllipsizeMode for Sets Text ellipsize type.
        /// </summary>
        public EllipsizeMode EllipsizeMode
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Returns the cached mode, which is None until it is set. Use IsEllipsized to
                // learn whether text was actually cut.
                return this.ellipsize;
            }

            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                ellipsize = value;
                TextInterop.native_text_set_ellipsize(baseHandle, (uint)ellipsize);
            }
        }

        /// <summary>
        /// The font family's name.
        /// </summary>
        public string FontName
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                IntPtr ptr = TextInterop.native_get_font_name(baseHandle);
                // The native string is read as ANSI. PtrToStringAnsi returns null when the pointer
                // is zero.
                return Marshal.PtrToStringAnsi(ptr);
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                TextInterop.native_set_font_name(baseHandle, value);
            }
        }

        /// <summary>
        /// The value whether the italic status or not.
        /// </summary>
        public bool Italic
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Returns the cached flag, which is false by default.
                return italic;
            }

            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                italic = value;
                TextInterop.native_text_set_italic(baseHandle, italic);
            }
        }

        /// <summary>
        /// The value whether the bold status or not.
        /// </summary>
        public bool Bold
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Returns the cached flag, which is false by default.
                return bold;
            }

            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                bold = value;
                TextInterop.native_text_set_bold(baseHandle, bold);
            }
        }

        /// <summary>
        /// The font size.
        /// </summary>
        public int FontSize
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return TextInterop.native_get_font_size(baseHandle);
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                TextInterop.native_set_font_size(baseHandle, value);
            }
        }

        /// <summary>
        /// The font color.
        /// </summary>
        public Vector4<byte> FontColor
        {
            get
            {
                Vector4<byte> colorValue = new Vector4<byte>();
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Native code fills the four channels straight into the vector's X, Y, Z and W as
                // red, green, blue and alpha bytes.
                TextInterop.native_text_get_color_rgba(baseHandle, out colorValue.X, out colorValue.Y, out colorValue.Z, out colorValue.W);
                return colorValue;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                TextInterop.native_text_set_color_rgba(baseHandle, value.X, value.Y, value.Z, value.W);
            }
        }

        /// <summary>
        /// Scroll object enables a Text's scroll.
        /// </summary>
        public TextScroll Scroll
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // The scroll object is created on first access and then reused. On creation its
                // handle is also given to the TextHandle, which is only done for scroll and not
                // for cursor, selection or outline.
                if (scroll == null)
                {
                    scroll = new TextScroll(this);
                    TextHandle textHandle = baseHandle as TextHandle;
                    textHandle.SetScrollHandle(scroll.baseHandle);
                }
                return scroll;
            }
        }

        /// <summary>
        /// Text cursor object.
        /// </summary>
        public TextCursor Cursor
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Created on first access and reused after that.
                if (cursor == null)
                {
                    cursor = new TextCursor(this);
                }
                return cursor;
            }
        }

        /// <summary>
        /// Text Selection object.
        /// </summary>
        public TextSelection Selection
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Created on first access and reused after that.
                if (selection == null)
                {
                    selection = new TextSelection(this);
                }
                return selection;
            }
        }

        /// <summary>
        /// Text Outline object.
        /// </summary>
        public TextOutline Outline
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Created on first access and reused after that.
                if (outline == null)
                {
                    outline = new TextOutline(this);
                }
                return outline;
            }
        }

        /// <summary>
        /// Set Text into single line mode.
        /// </summary>
        public bool SingleLineMode
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Returns the cached flag, which is false by default.
                return singleLineMode;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                singleLineMode = value;
                TextInterop.native_set_single_line_mode(baseHandle, singleLineMode);
            }
        }

        /// <summary>
        /// VerticalAlign for Sets Text vertical alignment type.
        /// </summary>
        public TextVerticalAlign VerticalAlign
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return verticalAlign;
            }

            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                verticalAlign = value;
                // The enum is passed to native code as it is, without a cast to uint.
                TextInterop.native_text_set_vertical_align(baseHandle, verticalAlign);
            }
        }

        /// <summary>
        /// Returns whether a Text object has been ellipsized
        /// </summary>
        public bool IsEllipsized()
        {
            MainThread.Instance.ThrowIfNotCurrent();
            ThrowIfDisposed();
            // Asks native code about the current layout, as opposed to the configured
            // EllipsizeMode.
            return TextInterop.native_text_is_ellipsized(baseHandle);
        }

        /// <summary>
        /// The value whether the cache is enabled or disabled.
        /// </summary>
        public bool EnableCache
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Returns the last value set, or true if it was never set.
                return enableCache;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                enableCache = value;
                TextInterop.native_text_set_texture_cache(baseHandle, enableCache);
            }
        }

        private TextChangedEventHandler onTextChanged;

        public event TextChangedEventHandler TextChanged
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // The handler is added first, so the non-null check in
                // AddTextChangeCallbackToNative passes. Registration still waits for Editable to
                // be true.
                onTextChanged += value;
                AddTextChangeCallbackToNative();
            }
            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                onTextChanged -= value;
                // Deregistration happens only when the last handler is removed, so removing one of
                // several handlers keeps notifications flowing.
                if (onTextChanged == null) {
                    RemoveTextChangeCallbackFromNative();
                }
            }
        }

        void NativeTextChangedCallback()
        {
            // The event arguments are built from the values saved by the insert or delete
            // callbacks. Before any Value assignment or earlier event, oldVal is null.
            TextEventArgs e = new TextEventArgs(oldVal, curVal);
            if (onTextChanged != null)
            {
                onTextChanged(this, e);
            }
        }

        void InsertTextCallback(string currVal)
        {
            // Shifts the previous current value into oldVal. For example, after Value = "ab",
            // typing "c" makes native code report "abc", so the event carries PreviousText "ab"
            // and CurrentText "abc".
            oldVal = curVal;
            curVal = currVal;
            NativeTextChangedCallback();
        }

        void DeleteTextCallback(string currVal)
        {
            // Works the same way as the insert callback. Deleting "c" from "abc" reports "ab", so
            // the event carries PreviousText "abc" and CurrentText "ab".
            oldVal = curVal;
            curVal = currVal;
            NativeTextChangedCallback();
        }

        /// <summary>
        /// These defaults are what the cached getters return until the matching setter sends a new
        /// value to native code. They are not read back from the native object.
        /// </summary>
        private TextWrapMode wrapMode = TextWrapMode.Word;
        private TextAlign align = TextAlign.Left;
        private EllipsizeMode ellipsize = EllipsizeMode.None;
        private bool bold = false;
        private bool italic = false;
        private bool enableCache = true;
        /// <summary>
        /// The helper objects below stay null until their property getter first creates them.
        /// </summary>
        private TextScroll scroll = null;
        private TextOutline outline = null;
        private TextSelection selection = null;
        private TextCursor cursor = null;
        private bool singleLineMode = false;
        private TextVerticalAlign verticalAlign = TextVerticalAlign.Fill;

        /// <summary>
        /// oldVal and curVal hold the text before and after the latest change, as recorded by the
        /// Value setter and the native callbacks.
        /// </summary>
        private string oldVal = null;
        private string curVal = null;
    }

    /// <summary>
    /// Text - Actor Event Arguments and data related to text event
    /// </summary>
    public class TextEventArgs : EventArgs
    {
        public TextEventArgs(string oldValue, string currentValue) : base()
        {
            // Both values are stored as given and cannot change later, and either may be null.
            previousText = oldValue;
            currentText = currentValue;
        }

        public string PreviousText
        {
            get
            {
                return previousText;
            }
        }
        public string CurrentText
        {
            get
            {
                return currentText;
            }
        }
        private readonly string previousText;
        private readonly string currentText;
    }
}
