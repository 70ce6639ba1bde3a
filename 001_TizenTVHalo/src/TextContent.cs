/*
 * Wraps a HaloBinder.Text actor as a content element. It keeps local copies of the layout, scroll
 * and outline settings and pushes each change through to the actor. Settings come from single
 * property setters, from an Attributes bundle through initialAttributes or UpdateAttrs, or from a
 * named style and mode looked up in Style.Instance. TextLayout holds the font and wrapping values
 * and calls back UpdateTextLayout whenever one changes; that call reapplies them to the actor and
 * then asks the parent to resize. Scrolling is gated by isScrollStarted: StartScroll and
 * StopScroll flip the flag, and changes to the text or layout pause and resume the private scroll
 * around their update.
 */
using System;
using System.Text;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
	public class TextContent : Content
	{
		/// <summary>
		/// Actor assigned in CreateActor and cleared in Dispose; nearly every property below reads
		/// or writes through it, so it must exist before they are used.
		/// </summary>
		private HaloBinder.Text text;
		private TextLayout layout;
		/// <summary>
		/// Local copies of the scroll and outline settings. Getters return these rather than the
		/// actor's values, so each setter and updateScrollAttributes or updateOutlineAttributes
		/// keep the two in step.
		/// </summary>
		private ScrollAttributes scroll;
		private OutlineAttributes outline;
		private HAlignment hAlignment;
		private VAlignment vAlignment;
		private bool ellipsis;
		/// <summary>
		/// Style name kept so that SetTextStyleMode can look up another mode of the same style
		/// later; only the style constructors set it.
		/// </summary>
		private string style;

		/// <summary>
		/// Records that a caller asked for scrolling. The actor may still be static, because
		/// startScroll does nothing unless the text is currently ellipsized.
		/// </summary>
		private bool isScrollStarted = false;

		/// <summary>
		/// Defaults: a new layout bound to this element, left and top alignment, a 65535-character
		/// limit, and default scroll and outline settings pushed to the actor.
		/// </summary>
		public TextContent() : base()
		{
			layout = new TextLayout();
			layout.SetContainer(this);
			HAlignment = HAlignment.Left;
			VAlignment = VAlignment.Top;
			MaxLength = 65535;

			scroll = new ScrollAttributes();
			updateScrollAttributes();

			outline = new OutlineAttributes();
			updateOutlineAttributes();
		}

		/// <summary>
		/// Looks up the style with no mode; if the lookup returns nothing of type Attributes,
		/// nothing is applied.
		/// </summary>
		public TextContent(string style) : this()
		{
			this.style = style;
			Attributes attr = Style.Instance.GetContentAttribute(style, null) as Attributes;
			if (attr != null)
				initialAttributes(attr);
		}

		/// <summary>
		/// Same as the single-argument form, but passes a style mode to the lookup.
		/// </summary>
		public TextContent(string style, string mode) : this()
		{
			this.style = style;
			Attributes attr = Style.Instance.GetContentAttribute(style, mode) as Attributes;
			if (attr != null)
				initialAttributes(attr);
		}

		/// <summary>
		/// The base gets the bundle for its shared fields; the text-specific fields are then
		/// applied here.
		/// </summary>
		public TextContent(Attributes textAttr) : base(textAttr)
		{
			this.initialAttributes(textAttr);
		}

		public string Text
		{
			get
			{
				return text.Value;
			}
			set
			{
				// Scrolling stops before the text changes and restarts afterwards, so startScroll
				// re-checks whether the new string is ellipsized. The resize in between runs with
				// tail ellipsis restored.
				if (isScrollStarted)
					this.stopScroll();

				text.Value = value;
				this.autoResizeItem();

				if (isScrollStarted)
					this.startScroll();
			}
		}

		public bool StateCacheEnable
		{
			get
			{
				return text.EnableCache;
			}
			set
			{
				// Writes only when the value differs from the actor's current setting.
				if (text.EnableCache != value)
					text.EnableCache = value;
			}
		}

		public TextLayout Layout
		{
			get
			{
				return layout;
			}
			// Replaces the object without calling SetContainer or UpdateTextLayout, so the new
			// layout's values reach the actor only once those are called.
			set
			{
				layout = value;
			}
		}

		public HAlignment HAlignment
		{
			get
			{
				return hAlignment;
			}
			set
			{
				hAlignment = value;
				// Both alignment setters store the value and write it straight to the actor.
				text.Alignment = (TextAlign)hAlignment;
			}
		}

		public VAlignment VAlignment
		{
			get
			{
				return vAlignment;
			}
			set
			{
				vAlignment = value;
				text.VerticalAlign = (TextVerticalAlign)vAlignment;
			}
		}

		public bool Ellipsis
		{
			get
			{
				// Derived from the actor's ellipsize mode, so this reads false while scrolling,
				// because startScroll sets the mode to NONE; the cached field is overwritten on
				// every read.
				if (text.EllipsizeMode == EllipsizeMode.NONE)
					ellipsis = false;
				else
					ellipsis = true;

				return ellipsis;
			}
			set
			{
				ellipsis = value;
				// True maps to tail ellipsis; no other ellipsize position can be chosen here.
				if (ellipsis)
					text.EllipsizeMode = EllipsizeMode.ELLIPSIZE_TAIL;
				else
					text.EllipsizeMode = EllipsizeMode.NONE;
			}
		}

		public int MaxLength
		{
			get
			{
				return text.MaxLength;
			}
			set
			{
				text.MaxLength = value;
			}
		}

		public Color TextColor
		{
			get
			{
				// Converts between Color and the actor's byte vector. Components are cast to byte,
				// so values outside 0..255 wrap; for example, 256 becomes 0.
				return new Color((int)text.FontColor.X, (int)text.FontColor.Y,
					(int)text.FontColor.Z, (int)text.FontColor.W);
			}
			set
			{
				text.FontColor = new Vector4<byte>((byte)value.R, (byte)value.G,
					(byte)value.B, (byte)value.A);
			}
		}

		public ScrollAttributes.Type ScrollType
		{
			get
			{
				return scroll.type;
			}

			set
			{
				// Each scroll property updates the local copy and the matching field of the
				// actor's Scroll object in one step.
				scroll.type = value;
				text.Scroll.Type = (TextScrollType)scroll.type;
			}
		}

		public ScrollAttributes.Direction ScrollDirection
		{
			get
			{
				return scroll.direction;
			}

			set
			{
				scroll.direction = value;
				text.Scroll.Dir = (AnimationDirection)scroll.direction;
			}
		}

		public float ScrollSpeed
		{
			get
			{
				return scroll.speed;
			}

			set
			{
				scroll.speed = value;
				text.Scroll.Speed = scroll.speed;
			}
		}

		public uint ScrollDuration
		{
			get
			{
				return scroll.duration;
			}

			set
			{
				scroll.duration = value;
				text.Scroll.Duration = scroll.duration;
			}
		}

		public int ScrollRepeat
		{
			get
			{
				return scroll.repeat;
			}

			set
			{
				scroll.repeat = value;
				text.Scroll.RepeateCount = scroll.repeat;
			}
		}

		public uint ScrollContinueGap
		{
			get
			{
				return scroll.space;
			}

			set
			{
				scroll.space = value;
				text.Scroll.Gap = scroll.space;
			}
		}



		public void UpdateAttrs(Attributes textAttr)
		{
			// Applies only the parts of the bundle that are set or differ: null text, layout,
			// colour, scroll and outline are skipped, and value fields are compared with the
			// current values.
			base.UpdateAttrs(textAttr);

			if (textAttr.text != null)
				Text = textAttr.text;

			if (textAttr.layout != null)
			{
				// Copying into the existing layout fires UpdateTextLayout once per changed
				// property; the explicit call below still runs when nothing changed.
				layout.UpdateAttrs(textAttr.layout);
				layout.SetContainer(this);

				this.UpdateTextLayout();
			}

			if (textAttr.hAlignment != HAlignment)
				HAlignment = textAttr.hAlignment;

			if (textAttr.vAlignment != VAlignment)
				VAlignment = textAttr.vAlignment;

			if (textAttr.ellipsis != Ellipsis)
				Ellipsis = textAttr.ellipsis;

			if (textAttr.maxLen != MaxLength)
				MaxLength = textAttr.maxLen;

			if (textAttr.textColor != null)
				TextColor = textAttr.textColor;

			if (textAttr.scroll != null)
			{
				// The bundle's scroll object is shared by reference, so later edits to it change
				// what the getters return, though not the actor until updateScrollAttributes runs
				// again.
				scroll = textAttr.scroll;
				updateScrollAttributes();
			}

			if (textAttr.outline != null)
			{
				outline = textAttr.outline;
				updateOutlineAttributes();
			}
		}

		public void StartScroll()
		{
			// A second call while the flag is set returns without touching the actor.
			if(isScrollStarted == true)
			{
				return;
			}else
				isScrollStarted = true;


			startScroll();
		}

		public void StopScroll()
		{
			// Does nothing unless StartScroll was called before.
			if(isScrollStarted == false)
				return;
			else
				isScrollStarted = false;

			stopScroll();
		}

		public bool OutlineEnable
		{
			get
			{
				return outline.enable;
			}

			set
			{
				// The outline properties work like the scroll ones: each writes the local copy,
				// then the actor's Outline field.
				outline.enable = value;
				text.Outline.Enable = outline.enable;
			}
		}

		public OutlineAttributes.Type OutlineType
		{
			get
			{
				return outline.type;
			}

			set
			{
				outline.type = value;
				text.Outline.Type = (OutlineMode)outline.type;
			}
		}

		public Color OutlineColor
		{
			get
			{
				return outline.color;
			}

			set
			{
				outline.color = value;
				text.Outline.Color = new Vector4<byte>((byte)outline.color.R, (byte)outline.color.G,
					(byte)outline.color.B, (byte)outline.color.A);
			}
		}

		public OutlineOpacity OutlineOpacity
		{
			get
			{
				return outline.opacity;
			}

			set
			{
				outline.opacity = value;
				// Reads the first three entries of v in order and passes them as a three-float
				// vector.
				text.Outline.Opacity = new Vector3<float>(outline.opacity.v[0] ,
					outline.opacity.v[1], outline.opacity.v[2]);
			}
		}

		public class ScrollAttributes
		{
			public enum Type
			{
				OutToOut,
				OutToIn,
				InToOut,
				InToIn,
				Continues,
				INVALID
			}

			public enum Direction
			{
				Forword,
				Backward,
				Right_Left = Forword
			}

			public Type type;
			public Direction direction;
			public float speed;
			public int delay;
			public uint duration ;
			public int repeat ;
			public uint space ;

			/// <summary>
			/// Defaults: continuous backward scrolling at speed 0.06, duration 2000, repeat -1 and
			/// gap 20.
			/// </summary>
			public ScrollAttributes()
			{
				type = Type.Continues;
				direction = Direction.Backward;
				speed = 0.06f;
				duration = 2000;
				delay = 100;
				repeat = -1;
				space = 20;
			}
		}

		public class OutlineAttributes
		{
			public enum Type
			{
				Single,
				Dual,
				Triple,
				In = Single,
				Middle = Dual,
				Out = Triple,
				Overlay = Single
			}

			public bool enable;
			public Type type;
			public Color color;
			public OutlineOpacity opacity;

			/// <summary>
			/// Defaults: disabled, Dual type, opaque black colour and all three opacity components
			/// at 1.
			/// </summary>
			public OutlineAttributes()
			{
				enable = false;
				type = Type.Dual;
				color = new Color(0, 0, 0, 255);
				opacity = new OutlineOpacity(1f, 1f, 1f);
			}
		}

		public class Attributes : Content.Attributes
		{
			public string text;
			public TextLayout layout;
			public Color textColor;
			public ScrollAttributes scroll;
			public OutlineAttributes outline;
			public int maxLen;
			public HAlignment hAlignment;
			public VAlignment vAlignment;
			public bool ellipsis;

			/// <summary>
			/// Always provides fresh layout, scroll and outline objects, so a new bundle carries
			/// full defaults.
			/// </summary>
			public Attributes() : base()
			{
				if (this.layout == null) {
					this.layout = new TextLayout();
				}
				if (this.scroll == null) {
					this.scroll = new ScrollAttributes();
				}
				if (this.outline == null) {
					this.outline = new OutlineAttributes();
				}
			}

			/// <summary>
			/// Reference fields are shared with the source, not cloned; a missing layout, scroll or
			/// outline is replaced by a default.
			/// </summary>
			public Attributes(Attributes attribute) : base()
			{
				if (attribute.Position != null)
					this.Position = attribute.Position;

				if (attribute.Size != null)
					this.Size = attribute.Size;

				if (attribute.BGColor != null)
					this.BGColor = attribute.BGColor;

				if (attribute.text != null)
					this.text = attribute.text;

				if (attribute.layout != null)
					this.layout = attribute.layout;
				else
					this.layout = new TextLayout();

				if (attribute.textColor != null)
					this.textColor = attribute.textColor;

				if (attribute.scroll != null)
					this.scroll = attribute.scroll;
				else
					this.scroll = new ScrollAttributes();

				if (attribute.outline != null)
					this.outline = attribute.outline;
				else
					this.outline = new OutlineAttributes();

				if (this.maxLen != attribute.maxLen)
					this.maxLen = attribute.maxLen;

				if (this.hAlignment != attribute.hAlignment)
					this.hAlignment = attribute.hAlignment;

				if (this.vAlignment != attribute.vAlignment)
					this.vAlignment = attribute.vAlignment;

				if (this.ellipsis != attribute.ellipsis)
					this.ellipsis = attribute.ellipsis;
			}
		}
		/// <summary>
		/// Pushes every local scroll setting to the actor at once; used after the scroll object is
		/// replaced as a whole.
		/// </summary>
		private void updateScrollAttributes()
		{
			text.Scroll.Duration = scroll.duration;
			text.Scroll.Speed = scroll.speed;
			text.Scroll.Type = (TextScrollType)scroll.type;
			text.Scroll.Dir = (AnimationDirection)scroll.direction;
			text.Scroll.Gap = scroll.space;
			text.Scroll.RepeateCount = scroll.repeat;
		}

		private void updateOutlineAttributes()
		{
			text.Outline.Enable = outline.enable;
			text.Outline.Type = (OutlineMode)outline.type;
			text.Outline.Color = new Vector4<byte>((byte)outline.color.R, (byte)outline.color.G,
				(byte)outline.color.B, (byte)outline.color.A);
			text.Outline.Opacity = new Vector3<float>(outline.opacity.v[0], outline.opacity.v[1], outline.opacity.v[2]);
		}

		/// <summary>
		/// Pauses scrolling first, because stopScroll restores tail ellipsis and sets single-line
		/// mode from the layout. It restarts scrolling afterwards, so startScroll judges the new
		/// layout. A font size of 0 or less is skipped and leaves the actor's size unchanged. Ends
		/// by resizing the parent.
		/// </summary>
		public void UpdateTextLayout()
		{
			if(isScrollStarted)
			{
				stopScroll();
			}

			if (layout.Font != text.FontName)
				text.FontName = layout.Font;

			if (layout.FontSize > 0)
				text.FontSize = layout.FontSize;

			if (layout.SingleLine != text.SingleLineMode)
				text.SingleLineMode = layout.SingleLine;

			if (layout.Italic != text.Italic)
				text.Italic = layout.Italic;

			if (layout.Bold != text.Bold)
				text.Bold = layout.Bold;

			// The cast to uint wraps a negative gap; for example, -1 becomes 4294967295.
			if (layout.LineGap != text.LineSpacing)
				text.LineSpacing = (uint)layout.LineGap;

			// NoWrap only turns wrapping off. Wrap and CharWrap also select word or character
			// breaking. Any other value turns wrapping on and keeps the actor's current break
			// mode.
			switch (layout.WrapMode)   /* WrapMode */
			{
				case WrapMode.NoWrap:   /* No (none) */
					if (text.Wrap == true)
						text.Wrap = false;
					break;
				case WrapMode.Wrap:   /* Line-wrap */
					if (text.Wrap == false)
						text.Wrap = true;
					if (text.WrapMode != TextWrapMode.WORD)
						text.WrapMode = TextWrapMode.WORD;
					break;
				case WrapMode.CharWrap:   /* Character-wrap*/
					if (text.Wrap == false)
						text.Wrap = true;
					if (text.WrapMode != TextWrapMode.CHAR)
						text.WrapMode = TextWrapMode.CHAR;
					break;
				default:
					if (text.Wrap == false)
						text.Wrap = true;
					break;
			}
			if(isScrollStarted)
			{
				startScroll();
			}
			this.autoResizeItem();
		}

		public void SetTextStyleMode(string mode)
		{
			// Takes only the text colour from the given mode of the saved style; the other
			// attributes of that mode are not applied.
			Attributes attr = Style.Instance.GetContentAttribute(style, mode) as Attributes;
			if(attr != null && attr.textColor != null){
				this.TextColor = attr.textColor;
			}
		}
		private void initialAttributes(Attributes textAttr)
		{
			// Full set-up from a bundle. The layout is copied into a new object, and the copy
			// fires no callbacks because it has no container yet; UpdateTextLayout then applies it
			// once. Missing colour, scroll or outline fall back to white text and default
			// settings.
			if (textAttr.text != null)
				Text = textAttr.text;
			if (textAttr.layout != null)
				layout = new TextLayout(textAttr.layout);
			else
				layout = new TextLayout();

			layout.SetContainer(this);
			UpdateTextLayout();

			if (textAttr.hAlignment != HAlignment)
				HAlignment = textAttr.hAlignment;

			if (textAttr.vAlignment != VAlignment)
				VAlignment = textAttr.vAlignment;

			if (textAttr.ellipsis != Ellipsis)
				Ellipsis = textAttr.ellipsis;

			if (textAttr.maxLen != MaxLength)
				MaxLength = textAttr.maxLen;

			if (textAttr.textColor != null)
				TextColor = textAttr.textColor;
			else
				TextColor = new Color(255, 255, 255, 255);

			if (textAttr.scroll != null)
				scroll = textAttr.scroll;
			else
				scroll = new ScrollAttributes();

			updateScrollAttributes();

			if (textAttr.outline != null)
				outline = textAttr.outline;
			else
				outline = new OutlineAttributes();

			updateOutlineAttributes();
		}

		protected internal override void DumpObjectInfo(int layer)
		{
			// Builds one debug line: a "- " for each nesting layer, then type, name, text,
			// visibility, position and size, then bracketed fields. Colours are two hex digits per
			// component, so R=5, G=255, B=0, A=255 gives #05ff00ff.
			StringBuilder info = new StringBuilder();
			for(int i=0;i<layer;i++){
				info.Append("- ");
			}

			info.Append(string.Format("[{0},", GetType().Name));

			if (Name != null)
				info.Append(Name);
			else
				info.Append("");

			info.Append(string.Format("\"{0}\",",Text));

			if(binderActor.Visible)
				info.Append("\"show\",");
			else
				info.Append("\"hide\",");
			info.Append("Non-FA,");
			info.Append(string.Format("({0},{1},{2},{3})]",Position.X,Position.Y,Size.W,Size.H));
			info.Append(string.Format("[bg_color:\"#{0}{1}{2}{3}\"]",Color.R.ToString("x2"),Color.G.ToString("x2"),Color.B.ToString("x2"),Color.A.ToString("x2")));
			info.Append(string.Format("[text_abbr:{0}]", Ellipsis ? "true" : "false"));
			info.Append(string.Format("[font_color:\"#{0}{1}{2}{3}\"]",TextColor.R.ToString("x2"),TextColor.G.ToString("x2"),TextColor.B.ToString("x2"),TextColor.A.ToString("x2")));
			info.Append(string.Format("[font_name:\"{0}\"]",Layout.Font));
			info.Append(string.Format("[font_size:\"{0}\"]",Layout.FontSize));
			info.Append(string.Format("[text_valign:\"{0}\"]",VAlignment.ToString()));
			info.Append(string.Format("[text_halign:\"{0}\"]",HAlignment.ToString()));
			// multi_line is written as the inverse of SingleLine.
			info.Append(string.Format("[multi_line:\"{0}\"]",Layout.SingleLine ? "false" : "true"));
			info.Append(string.Format("[line_spacing:\"{0}\"]",Layout.LineGap));
			HaloLogger.LogObjectDump(info.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);

		}

		private void autoResizeItem()
		{
			// Does nothing without a parent. An axis flagged by autoFixWidth or autoFixHeight is
			// set to -1; otherwise its current size is truncated to int and kept. The parent is
			// then asked to resize around this element.
			if(parent != null)
			{
				var width = autoFixWidth ? -1 : (int)text.Size.X;
				var height = autoFixHeight ? -1 : (int)text.Size.Y;
				text.Size = new Vector2<float>(width, height);
				parent.autoResizeItem(this);
			}
		}

		private void startScroll()
		{
			// Scrolls only text that does not fit, as reported by IsEllipsized. It then drops the
			// ellipsis and forces single-line mode so the whole string runs as one line.
			if(!text.IsEllipsized())
				return;

			text.EllipsizeMode = EllipsizeMode.NONE;
			if (!text.SingleLineMode)
				text.SingleLineMode = true;
			this.text.Scroll.Start();
		}

		private void stopScroll()
		{
			// Reverses startScroll whether or not it actually started: tail ellipsis is always
			// set, and single-line mode is cleared only when the layout asks for several lines.
			this.text.Scroll.Stop();
			text.EllipsizeMode = EllipsizeMode.ELLIPSIZE_TAIL;
			if (!layout.SingleLine)
				text.SingleLineMode = false;
		}

		protected override void CreateActor()
		{
			// Caching starts on; binderActor is also what DumpObjectInfo reads for visibility.
			text = new HaloBinder.Text();
			text.EnableCache = true;
			this.binderActor = text;
		}

		protected override void Dispose(bool disposing)
		{
			// Repeat calls return early. The settings objects are dropped only when disposing,
			// while the actor reference is cleared on both paths before the base dispose.
			if (IsDisposed)
				return;

			if (disposing)
			{
				layout = null;
				scroll = null;
				outline = null;
			}
			text = null;
			base.Dispose(disposing);
		}

		internal HaloBinder.Text TextObj
		{
			// Gives other classes in the assembly direct access to the actor.
			get {
				return text;
			}
		}
	}
}
