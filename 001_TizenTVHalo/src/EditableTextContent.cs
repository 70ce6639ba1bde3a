/*
 * Extends TextContent with editing, selection, cursor and input-method settings for a text object.
 * Most properties forward straight to TextObj and its Selection and Cursor parts, so their values
 * live in that object rather than in this class; only the IME flag and IME data are kept in local
 * fields. The nested Attributes type carries the same settings, and the constructor that takes it
 * applies them after the base constructor has run. DumpObjectInfo writes one debug line describing
 * the object's current state.
 */
using System.Text;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    public class EditableTextContent : TextContent
    {

        /// <summary>
        /// Defaults to editable and selectable text with the cursor enabled, a selection colour
        /// whose components are all zero, and IME turned off with empty data.
        /// </summary>
        public EditableTextContent()
        {
            // Setting EnableEditable also makes the text reactive and hooks the TextChanged
            // handler, as the setter shows.
            EnableEditable = true;
            EnableSelectable = true;
            EnableCursor = true;
            SelectionColor = new Color(0, 0, 0, 0);
            TextObj.TextChanged += new TextChangedEventHandler(TextChanged);

            EnableIME = false;
            IMEData = string.Empty;
        }

        /// <summary>
        /// The editable, selectable and cursor flags are applied only when they differ from the
        /// current value, so an unchanged editable flag does not run the setter's event hook or
        /// unhook again.
        /// </summary>
        public EditableTextContent(Attributes attribute) : base(attribute)
        {
            if (attribute.enableEditable != EnableEditable)
            {
                EnableEditable = attribute.enableEditable;
            }
            if (attribute.enableSelectable != EnableSelectable)
            {
                EnableSelectable = attribute.enableSelectable;
            }
            if (attribute.enableCursor != EnableCursor)
            {
                EnableCursor = attribute.enableCursor;
            }
            // A null selection colour falls back to a colour with every component zero, the same
            // default as the parameterless constructor.
            if (attribute.selectionColor != null)
            {
                SelectionColor = attribute.selectionColor;
            }
            else
            {
                SelectionColor = new Color(0, 0, 0, 0);
            }
            // IME settings are copied as given, with no check, so a null imeData stays null.
            EnableIME = attribute.enableIME;
            IMEData = attribute.imeData;
        }

        /// <summary>
        /// Editable and Reactive always change together. The handler is attached on true and
        /// detached on false; C# compares delegates by target and method, so the new delegate built
        /// for removal matches one added earlier.
        /// </summary>
        public bool EnableEditable
        {
            get
            {
                return TextObj.Editable;
            }
            set
            {
                TextObj.Editable = value;
                TextObj.Reactive = value;
                if (value == true)
                {
                    TextObj.TextChanged += new TextChangedEventHandler(TextChanged);
                }
                else
                {
                    TextObj.TextChanged -= new TextChangedEventHandler(TextChanged);
                }
            }
        }

        /// <summary>
        /// Forwards to the text object's selection state and stores nothing here.
        /// </summary>
        public bool EnableSelectable
        {
            get
            {
                return TextObj.Selection.Enable;
            }
            set
            {
                TextObj.Selection.Enable = value;
            }

        }

        /// <summary>
        /// Read-only; returns the currently selected text as reported by the text object.
        /// </summary>
        public string Selection
        {
            get
            {
                return TextObj.Selection.Value;
            }
        }

        /// <summary>
        /// The getter builds a fresh Color from the vector's X, Y, Z and W as R, G, B and A, so
        /// changing the returned Color does not change the selection. The setter casts each channel
        /// to byte.
        /// </summary>
        public Color SelectionColor
        {
            get
            {
                return new Color(TextObj.Selection.Color.X, TextObj.Selection.Color.Y, TextObj.Selection.Color.Z, TextObj.Selection.Color.W);
            }
            set
            {
                TextObj.Selection.Color = new Vector4<byte>((byte)value.R, (byte)value.G, (byte)value.B, (byte)value.A);
            }
        }

        /// <summary>
        /// Forwards to Selection.Bound with no range check in this class.
        /// </summary>
        public int SelectionBound
        {
            get
            {
                return TextObj.Selection.Bound;
            }
            set
            {
                TextObj.Selection.Bound = value;
            }
        }

        /// <summary>
        /// Forwards to the text object's cursor and stores nothing here.
        /// </summary>
        public bool EnableCursor
        {
            get
            {
                return TextObj.Cursor.Enable;
            }
            set
            {
                TextObj.Cursor.Enable = value;
            }

        }

        /// <summary>
        /// The position is passed to the text object with no range check in this class.
        /// </summary>
        public int CursorPosition
        {
            get
            {
                return TextObj.Cursor.Position;
            }
            set
            {
                TextObj.Cursor.Position = value;
            }
        }

        public int CursorSize
        {
            get
            {
                return TextObj.Cursor.Size;
            }
            set
            {
                TextObj.Cursor.Size = value;
            }
        }

        /// <summary>
        /// Unlike the other settings, the IME flag and data are held in these fields rather than in
        /// TextObj.
        /// </summary>
        bool enableIME;
        string imeData;
        public bool EnableIME
        {
            get
            {
                return enableIME;
            }
            set
            {
                enableIME = value;
            }
        }

        public string IMEData
        {
            get
            {
                return imeData;
            }
            set
            {
                imeData = value;
            }
        }

        public void SetSelection(int startIndex, int endIndex)
        {
        }

        public void Insert()
        {
        }

        public void Delete()
        {
        }

        public void Copy()
        {
        }

        public void Cut()
        {
        }

        public void Paste()
        {
        }

        private void TextChanged(object ob, TextEventArgs args)
        {
        }

        /// <summary>
        /// Settings bag for the constructor above. Its own fields default to false and null, so a
        /// bare instance turns editing, selection and cursor off and leaves the selection colour to
        /// the constructor's zero fallback.
        /// </summary>
        public new class Attributes : TextContent.Attributes
        {
            public bool enableEditable;
            public bool enableSelectable;
            public bool enableCursor;
            public Color selectionColor;
            public bool enableIME;
            public string imeData;

            public Attributes() : base()
            {
            }

            /// <summary>
            /// Copies the shared text settings from a plain TextContent.Attributes. It skips null
            /// references and values that are already equal, and leaves the editing fields at their
            /// defaults.
            /// </summary>
            public Attributes(TextContent.Attributes attribute) : base(attribute)
            {
                if (attribute.text != null)
                {
                    text = attribute.text;
                }
                if (attribute.textColor != null)
                {
                    textColor = attribute.textColor;
                }
                if (attribute.layout != null)
                {
                    layout = attribute.layout;
                }
                if (maxLen != attribute.maxLen)
                {
                    maxLen = attribute.maxLen;
                }
                if (hAlignment != attribute.hAlignment)
                {
                    hAlignment = attribute.hAlignment;
                }
                if (vAlignment != attribute.vAlignment)
                {
                    vAlignment = attribute.vAlignment;
                }
                if (ellipsis != attribute.ellipsis)
                {
                    ellipsis = attribute.ellipsis;
                }
            }

        }


        /// <summary>
        /// Builds one line: a "- " for each nesting level, then the type, name, text, visibility, a
        /// fixed Non-FA marker, position and size, then each colour as lowercase two-digit hex per
        /// channel, for example R 255, G 0, B 16, A 255 gives #ff0010ff, followed by the layout
        /// fields.
        /// </summary>
        protected internal override void DumpObjectInfo(int layer)
        {
            StringBuilder objectInfo = new StringBuilder();
            for (int i = 0; i < layer; i++)
            {
                objectInfo.Append("- ");
            }
            objectInfo.Append(string.Format("[{0},", GetType().Name));
            // A null Name is printed as an empty quoted string.
            objectInfo.Append(string.Format("\"{0}\",", Name == null? "" : Name));
            objectInfo.Append(string.Format("\"{0}\",", Text));
            objectInfo.Append(binderActor.Visible ? "\"show\"," : "\"hide\",");
            objectInfo.Append("Non-FA,");
            objectInfo.Append(string.Format("({0},{1},{2},{3})]", Position.X, Position.Y, Size.W, Size.H));
            objectInfo.Append(string.Format("[bg_color:\"#{0}{1}{2}{3}\"]", Color.R.ToString("x2"), Color.G.ToString("x2"), Color.B.ToString("x2"), Color.A.ToString("x2")));
            objectInfo.Append(string.Format("[text_abbr:{0}]", (Ellipsis == true ? "true" : "false")));
            objectInfo.Append(string.Format("[font_color:\"#{0}{1}{2}{3}\"]", TextColor.R.ToString("x2"), TextColor.G.ToString("x2"), TextColor.B.ToString("x2"), TextColor.A.ToString("x2")));
            objectInfo.Append(string.Format("[font_name:\"{0}\"]", Layout.Font));
            objectInfo.Append(string.Format("[font_size:\"{0}\"]", Layout.FontSize));
            objectInfo.Append(string.Format("[text_valign:\"{0}\"]", VAlignment.ToString()));
            objectInfo.Append(string.Format("[text_halign:\"{0}\"]", HAlignment.ToString()));
            // multi_line is reported as true exactly when Layout.SingleLine is false.
            objectInfo.Append(string.Format("[multi_line:\"{0}\"]", (Layout.SingleLine == false ? "true" : "false")));
            objectInfo.Append(string.Format("[line_spacing:\"{0}\"]", Layout.LineGap));
            HaloLogger.LogObjectDump(objectInfo.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
        }
    }
}
