/*
 * Holds the font, size, line mode, wrap mode, line gap and style flags for one TextContent. Once
 * SetContainer binds an element, every property setter calls its UpdateTextLayout, so each
 * assignment reapplies the whole layout and resizes. Unbound instances, including those built by
 * the copy constructor, only store values. Attributes is a plain bundle that UpdateAttrs applies.
 */
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
	public class TextLayout
	{
		public class Attributes
		{
			public string font;
			public int fontSize;
			public bool singleLine;
			public WrapMode mode;
			public int lineGap;
			public bool italic;
			public bool bold;

			public Attributes()
			{
			}
		}

		/// <summary>
		/// Element to notify; null until SetContainer runs, so setters before that only store.
		/// </summary>
		private TextContent sourceTC;
		private string font = "";
        private int fontSize = 0;
        private bool singleLine = true;
        private WrapMode mode = WrapMode.NoWrap;
        private int lineGap = 0;
        private bool italic = false;
        private bool bold = false;

		public TextLayout()
        {
        }

        /// <summary>
        /// Starts from the defaults and applies the bundle, so a null font or a size of 0 or less
        /// keeps the default.
        /// </summary>
        public TextLayout (Attributes attribute) {
            this.UpdateAttrs(attribute);
        }

		/// <summary>
		/// Copies through the property setters; sourceTC is still null at this point, so no
		/// callbacks fire.
		/// </summary>
		public TextLayout (TextLayout layout) {
			if (layout.Font != Font)
				Font = layout.Font;

			if (layout.FontSize != FontSize)
				FontSize = layout.FontSize;

			if (layout.SingleLine != SingleLine)
				SingleLine = layout.SingleLine;

			if (layout.WrapMode != WrapMode)
				WrapMode = layout.WrapMode;

			if (layout.LineGap != LineGap)
				LineGap = layout.LineGap;

			if (layout.Italic != Italic)
				Italic = layout.Italic;

			if (layout.Bold != Bold)
				Bold = layout.Bold;
		}

        /// <summary>
        /// Each differing field fires its own UpdateTextLayout when bound; a bundle that changes
        /// three fields reapplies the layout three times.
        /// </summary>
        public void UpdateAttrs(Attributes attribute)
        {
			if (attribute.font != null && attribute.font != Font)
				Font = attribute.font;

			if (attribute.fontSize != FontSize && attribute.fontSize > 0)
				FontSize = attribute.fontSize;

			if (attribute.singleLine != SingleLine)
				SingleLine = attribute.singleLine;

			if (attribute.mode != WrapMode)
				WrapMode = attribute.mode;

			if (attribute.lineGap != LineGap)
				LineGap = attribute.lineGap;

			if (attribute.italic != Italic)
				Italic = attribute.italic;

			if (attribute.bold != Bold)
				Bold = attribute.bold;
        }

		/// <summary>
		/// Unlike the Attributes overload, this accepts any font, including null, and any size.
		/// </summary>
		public void UpdateAttrs(TextLayout layout)
		{
			if (layout.Font != Font)
				Font = layout.Font;

			if (layout.FontSize != FontSize)
				FontSize = layout.FontSize;

			if (layout.SingleLine != SingleLine)
				SingleLine = layout.SingleLine;

			if (layout.WrapMode != WrapMode)
				WrapMode = layout.WrapMode;

			if (layout.LineGap != LineGap)
				LineGap = layout.LineGap;

			if (layout.Italic != Italic)
				Italic = layout.Italic;

			if (layout.Bold != Bold)
				Bold = layout.Bold;
		}

		public string Font
		{
			get
			{
				return font;
			}
			set
			{
				font = value;
				if (sourceTC != null)
				{
					sourceTC.UpdateTextLayout();
				}
			}
		}
		public int FontSize
		{
			get
			{
				return fontSize;
			}
			set
			{
				fontSize = value;
				if (sourceTC != null)
				{
					sourceTC.UpdateTextLayout();
				}
			}
		}

		public bool SingleLine
		{
			get
			{
				return singleLine;
			}
			set
			{
				singleLine = value;
				if (sourceTC != null)
				{
					sourceTC.UpdateTextLayout();
				}
			}
		}

		public WrapMode WrapMode
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
				if (sourceTC != null)
				{
					sourceTC.UpdateTextLayout();
				}
			}
		}

		public int LineGap
		{
			get
			{
				return lineGap;
			}
			set
			{
				lineGap = value;
				if (sourceTC != null)
				{
					sourceTC.UpdateTextLayout();
				}
			}
		}

		public bool Italic
		{
			get
			{
				return italic;
			}
			set
			{
				italic = value;
				if (sourceTC != null)
				{
					sourceTC.UpdateTextLayout();
				}
			}
		}

		public bool Bold
		{
			get
			{
				return bold;
			}
			set
			{
				bold = value;
				if (sourceTC != null)
				{
					sourceTC.UpdateTextLayout();
				}
			}
		}

		/// <summary>
		/// Rebinding replaces the previous element, which then receives no further updates.
		/// </summary>
		public void SetContainer(TextContent TC)
		{
			sourceTC = TC;
		}

		public Size GetTextDrawingSize(string text, string font)
		{
			return null;
		}
	}
}
