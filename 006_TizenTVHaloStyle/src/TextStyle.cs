/*
 * Supplies text rendering attributes for the Halo toolkit in two ways. GetTextAttribute looks up a
 * named style in a static table that the static constructor builds once. It picks that style's
 * per-state TextStyleItem, falling back to Normal, and has it produce new attributes. It then sets
 * the style's font, and lets the style's EnlargeStyle and the state's HighContrastStyle overwrite
 * size, colour and outline when their flags are on. TextAttributes instead builds attributes from
 * a hard-coded switch on a separate set of names and never reads the table, and all lookup data is
 * static and shared by every instance.
 */
using System ;
using System.Collections.Generic;
using Tizen.TV.Halo ;

namespace Tizen.TV.HaloStyle
{

	public class TextStyle
	{

		/// <summary>
		/// Keys for both static tables; highContrastDIC has an entry for every value, while a
		/// style's own state table may hold only Normal.
		/// </summary>
		public enum TextState
		{
			Normal,
			Focused,
			Selected,
			Disabled,
			Disabled_focused
		}

		/// <summary>
		/// Font-size override used when enlarged text is requested; one instance can serve several
		/// styles, as enlarge36 does for R_BLACKTEXT_TITLE2 and R_BLACKTEXT_BODY1.
		/// </summary>
		private class EnlargeStyle
		{

			private int size;


			public EnlargeStyle(int size)
			{
				this.size = size;
			}


			/// <summary>
			/// Writes only FontSize, and only when enabled; it runs after the base item has set its
			/// size, so it replaces it, e.g. R_BLACKTEXT_TITLE2 goes from 30 to 36.
			/// </summary>
			public void ExtractAttributes(bool enabled, Halo.TextContent.Attributes attr)
			{
				if (enabled)
				{
					attr.layout.FontSize = size;
				}
			}
		}

		/// <summary>
		/// Per-state colour, opacity and optional outline laid over a style's own values when high
		/// contrast is on.
		/// </summary>
		private class HighContrastStyle
		{

			private Halo.Color color;
			private int opacity;
			private bool outstroke;


			/// <summary>
			/// rgbHex is handed to the Halo.Color constructor; opacity is a percentage that
			/// ExtractAttributes scales to 0..255.
			/// </summary>
			public HighContrastStyle(int rgbHex, int opacity, bool outstroke, int outstrokeOpacity = 100)
			{
				color = new Halo.Color(rgbHex);
				this.opacity = opacity;
				this.outstroke = outstroke;
			}


			/// <summary>
			/// When enabled, replaces the text colour and opacity with this state's values whatever
			/// the style chose; with outstroke it also forces an Out outline in 0x223036 at 0.4,
			/// and without it the style's own outline settings are left as they were.
			/// </summary>
			public void ExtractAttributes(bool enabled, Halo.TextContent.Attributes attr)
			{

				if (enabled)
				{
					// Integer percent to 0..255: 100 gives 255, 50 gives 12750/100 = 127, since
					// the remainder is dropped.
					attr.Opacity = 255 * opacity / 100;
					// Alpha is written into this instance's stored color before a Clone is
					// assigned, so every call re-stamps the same stored Color with the current
					// opacity.
					color.A = (int)attr.Opacity;
					attr.textColor = color.Clone();

					if (outstroke)
					{
						attr.outline.enable = true;
						attr.outline.type = Halo.TextContent.OutlineAttributes.Type.Out;
						attr.outline.color = new Halo.Color(0x223036);
						attr.outline.opacity = new Halo.OutlineOpacity(0.4f, 0, 0);
					}
				}
			}
		}

		/// <summary>
		/// One style's appearance for one state: font size, base colour, opacity percentage and
		/// optional outline, turned into a new Attributes object by each GetTextAttributes call.
		/// </summary>
		private class TextStyleItem
		{
			private int size;
			private Halo.Color color;
			private int opacity;

			private bool outlineEnable;
			private int outlineType;
			private Halo.Color outlineColor;
			private int outlineOpacity;


			/// <summary>
			/// outlineType selects In (1), Middle (2) or Out (any other value); outlineOpacity is a
			/// percentage; outlineColor is stored as given and is null unless an outline is
			/// configured.
			/// </summary>
			public TextStyleItem(int size, Halo.Color color, int opacity, bool outlineEnable = false, int outlineType = 0, Halo.Color outlineColor = null, int outlineOpacity = 0
			)
			{
				this.size = size;
				this.color = color.Clone();
				this.opacity = opacity;
				this.outlineEnable = outlineEnable;
				this.outlineType = outlineType;
				this.outlineColor = outlineColor;
				this.outlineOpacity = outlineOpacity;
			}


			/// <summary>
			/// Allocates new Attributes on each call; besides colour, size and outline it always
			/// turns on ellipsis and a right-to-left scroll with repeat -1, no delay and spacing
			/// 50.
			/// </summary>
			public Halo.TextContent.Attributes GetTextAttributes()
			{
				Halo.TextContent.Attributes attr = new Halo.TextContent.Attributes();
				attr.ellipsis = true;
				attr.scroll.direction = Halo.TextContent.ScrollAttributes.Direction.Right_Left;
				attr.scroll.speed = 0.06f;
				attr.scroll.repeat = -1;
				attr.scroll.delay = 0;
				attr.scroll.space = 50;

				// Same integer percent-to-255 mapping as the high-contrast style: 90 gives
				// 22950/100 = 229, 20 gives 51, 40 gives 102.
				attr.Opacity = 255 * opacity / 100;
				color.A = (int)attr.Opacity;

				attr.textColor = color.Clone();
				attr.layout.FontSize = size;

				if (outlineEnable)
				{
					attr.outline.enable = outlineEnable;
					// Every registered entry passes 0, so every outline the table produces is of
					// type Out.
					if (outlineType == 1)
					{
						attr.outline.type = Halo.TextContent.OutlineAttributes.Type.In;
					}
					else if (outlineType == 2)
					{
						attr.outline.type = Halo.TextContent.OutlineAttributes.Type.Middle;
					}
					else
					{
						attr.outline.type = Halo.TextContent.OutlineAttributes.Type.Out;
					}

					attr.outline.color = outlineColor;
					// Percentage to fraction, e.g. 25 becomes 0.25f; this local hides the opacity
					// field only inside this block.
					float opacity = outlineOpacity / 100.0f;
					attr.outline.opacity = new Halo.OutlineOpacity(opacity, 0, 0);
				}

				return attr;
			}

		}


		/// <summary>
		/// Key into textStyleDIC; it is null after the parameterless constructor or when null is
		/// passed, and GetTextAttribute then returns null.
		/// </summary>
		private string style;

		private static readonly string fontName_300;
		private static readonly string fontName_400;
		private static readonly string fontName_600;

		private static readonly EnlargeStyle enlarge36;
		private static readonly EnlargeStyle enlarge32;
		private static readonly EnlargeStyle enlarge27;
		private static readonly EnlargeStyle enlarge29;

		/// <summary>
		/// Per-state high-contrast overrides; all five states are present, so the lookup made after
		/// the Normal fallback always finds an entry.
		/// </summary>
		private static Dictionary<TextState, HighContrastStyle> highContrastDIC;
		/// <summary>
		/// Style name to (per-state items, font name, enlarge style); Item1 may lack every state
		/// except Normal.
		/// </summary>
		private static Dictionary<string, Tuple<Dictionary<TextState, TextStyleItem>, string, EnlargeStyle>> textStyleDIC;


		public TextStyle()
		{

		}


		public TextStyle(string style)
		{
			this.style = style;
		}


		/// <summary>
		/// Steps run in this order so later ones win: base item, then font, then enlarge size, then
		/// high-contrast colour and outline. style must be a key of textStyleDIC, or the indexer
		/// throws KeyNotFoundException. Example: R_BLACKTEXT_CALLOUT2, Focused, both flags on: the
		/// item gives size 22 and 0x000000 at 229, enlarge sets 27, and high contrast sets 0x000000
		/// at 255 and adds no outline.
		/// </summary>
		public Halo.TextContent.Attributes GetTextAttribute(TextState state = TextState.Normal, bool enlargeEnabled = false, bool highContrastEnabled = false)
		{
			if (style != null)
			{
				var textStyle = textStyleDIC[style];

				// R_BLACKTEXT_HEADLINE2 and R_BLACKTEXT_CAPTION define only Normal, so any other
				// state falls back to it; the substituted state is also the one used for the
				// high-contrast lookup below.
				if (!textStyle.Item1.ContainsKey(state))
				{
					state = TextState.Normal;
				}

				var attr = textStyle.Item1[state].GetTextAttributes();

				attr.layout.Font = textStyle.Item2;

				textStyle.Item3.ExtractAttributes(enlargeEnabled, attr);
				highContrastDIC[state].ExtractAttributes(highContrastEnabled, attr);

				return attr;
			}

			return null;
		}


		/// <summary>
		/// Independent of the table and of the style field: it uses only its parameter and the
		/// three font names. Ellipsis, scroll and an Out outline at 0.4 with no colour are set for
		/// every input, and a null or unknown name gets no font or text colour.
		/// </summary>
		public Halo.TextContent.Attributes TextAttributes(string style)
		{
			Halo.TextContent.Attributes attr = new Halo.TextContent.Attributes();

			attr.ellipsis = true;
			attr.outline.enable = true;
			attr.outline.type = Halo.TextContent.OutlineAttributes.Type.Out;
			attr.outline.opacity = new Halo.OutlineOpacity(0.4f, 0, 0);
			attr.scroll.direction = Halo.TextContent.ScrollAttributes.Direction.Right_Left;
			attr.scroll.speed = 0.06f;
			attr.scroll.repeat = -1;
			attr.scroll.delay = 0;
			attr.scroll.space = 50;

			if (style != null)
			{
				switch (style)
				{
					case "C_TEXT_NORMAL_MAIN":
						attr.layout.Font = fontName_300;
						attr.textColor = new Halo.Color(0xff, 0xff, 0xff, 0xff);
						break;
					case "C_TEXT_NORMAL_SUB":
						attr.layout.Font = fontName_300;
						attr.textColor = new Halo.Color(0xff, 0xff, 0xff, 128);
						break;
					case "C_TEXT_FOCUSED_MAIN":
						attr.layout.Font = fontName_600;
						attr.textColor = new Halo.Color(0xff, 0xff, 0xff, 0xff);
						break;
					case "C_TEXT_FOCUSED_SUB":
						attr.layout.Font = fontName_400;
						attr.textColor = new Halo.Color(0xff, 0xff, 0xff, 179);
						break;
					case "C_TEXT_SELECTED_NORMAL":
						attr.layout.Font = fontName_300;
						attr.textColor = new Halo.Color(0x3e, 0xae, 0xfe, 0xff);
						break;
					case "C_TEXT_SELECTED_FOCUSED":
						attr.layout.Font = fontName_600;
						attr.textColor = new Halo.Color(0x3e, 0xae, 0xfe, 0xff);
						break;
					case "C_TEXT_DIMMED":
						attr.layout.Font = fontName_300;
						attr.textColor = new Halo.Color(0xff, 0xff, 0xff, 51);
						break;
					case "C_TEXT_WARNING":
						attr.layout.Font = fontName_300;
						attr.textColor = new Halo.Color(0xf8, 0x91, 0x00, 0xff);
						break;
					default:
						break;
				}
			}

			return attr;
		}


		/// <summary>
		/// Runs once before the type is first used. The font names and enlarge styles are assigned
		/// first because table entries capture their values; Dictionary.Add would throw
		/// ArgumentException on a repeated style name.
		/// </summary>
		static TextStyle()
		{

			fontName_300 = "QuavilorOneUI_300 30px";
			fontName_400 = "QuavilorOneUI_400 30px";
			fontName_600 = "QuavilorOneUI_600 30px";

			enlarge36 = new EnlargeStyle(36);
			enlarge32 = new EnlargeStyle(32);
			enlarge27 = new EnlargeStyle(27);
			enlarge29 = new EnlargeStyle(29);

			// Disabled and Disabled_focused share the same override: 0xffffff at 50 percent with
			// the outline.
			highContrastDIC = new Dictionary<TextState, HighContrastStyle>() {
				{ TextState.Normal, new HighContrastStyle(0xffffff, 100, true) },
				{ TextState.Focused, new HighContrastStyle(0x000000, 100, false) },
				{ TextState.Selected, new HighContrastStyle(0xffff00, 100, true) },
				{ TextState.Disabled, new HighContrastStyle(0xffffff, 50, true) },
				{ TextState.Disabled_focused, new HighContrastStyle(0xffffff, 50, true) }
			};


			//
			// title
			//

			textStyleDIC = new Dictionary<string, Tuple<Dictionary<TextState, TextStyleItem>, string, EnlargeStyle>>();

			textStyleDIC.Add("R_BLACKTEXT_TITLE2", new Tuple<Dictionary<TextState, TextStyleItem>, string, EnlargeStyle>(
				new Dictionary<TextState, TextStyleItem>() {
					{ TextState.Normal, new TextStyleItem(30, new Halo.Color(0x262626), 100) },
					{ TextState.Focused, new TextStyleItem(30, new Halo.Color(0x000000), 100) },
					{ TextState.Selected, new TextStyleItem(30, new Halo.Color(0x000000), 100) },
					{ TextState.Disabled, new TextStyleItem(30, new Halo.Color(0x262626), 20) },
					{ TextState.Disabled_focused, new TextStyleItem(30, new Halo.Color(0x000000), 20) },
				}, fontName_600, enlarge36));

			textStyleDIC.Add("R_BLACKTEXT_CALLOUT1", new Tuple<Dictionary<TextState, TextStyleItem>, string, EnlargeStyle>(
				new Dictionary<TextState, TextStyleItem>() {
					{ TextState.Normal, new TextStyleItem(26, new Halo.Color(0x262626), 100) },
					{ TextState.Focused, new TextStyleItem(26, new Halo.Color(0x000000), 100) },
					{ TextState.Selected, new TextStyleItem(26, new Halo.Color(0x000000), 100) },
					{ TextState.Disabled, new TextStyleItem(26, new Halo.Color(0x262626), 20) },
					{ TextState.Disabled_focused, new TextStyleItem(26, new Halo.Color(0x000000), 20) },
				}, fontName_600, enlarge32));

			textStyleDIC.Add("R_BLACKTEXT_CALLOUT2", new Tuple<Dictionary<TextState, TextStyleItem>, string, EnlargeStyle>(
				new Dictionary<TextState, TextStyleItem>() {
					{ TextState.Normal, new TextStyleItem(22, new Halo.Color(0x262626), 90) },
					{ TextState.Focused, new TextStyleItem(22, new Halo.Color(0x000000), 90) },
					{ TextState.Selected, new TextStyleItem(22, new Halo.Color(0x000000), 90) },
					{ TextState.Disabled, new TextStyleItem(22, new Halo.Color(0x262626), 20) },
					{ TextState.Disabled_focused, new TextStyleItem(22, new Halo.Color(0x000000), 20) },
				}, fontName_400, enlarge27));

			// The only style whose items carry their own outline: 0x223036 at 25 percent on
			// Normal, Selected and Disabled, and none on the two focused states.
			textStyleDIC.Add("R_WHITETEXT_CALLOUT2", new Tuple<Dictionary<TextState, TextStyleItem>, string, EnlargeStyle>(
				new Dictionary<TextState, TextStyleItem>() {
					{ TextState.Normal, new TextStyleItem(22, new Halo.Color(0xffffff), 90, true, 0, new Halo.Color(0x223036), 25) },
					{ TextState.Focused, new TextStyleItem(22, new Halo.Color(0x000000), 90) },
					{ TextState.Selected, new TextStyleItem(22, new Halo.Color(0xffffff), 90, true, 0, new Halo.Color(0x223036), 25) },
					{ TextState.Disabled, new TextStyleItem(22, new Halo.Color(0xffffff), 40, true, 0, new Halo.Color(0x223036), 25) },
					{ TextState.Disabled_focused, new TextStyleItem(22, new Halo.Color(0x000000), 40) },
				}, fontName_400, enlarge27));

			//
			// body
			//

			textStyleDIC.Add("R_BLACKTEXT_BODY1", new Tuple<Dictionary<TextState, TextStyleItem>, string, EnlargeStyle>(
				new Dictionary<TextState, TextStyleItem>() {
					{ TextState.Normal, new TextStyleItem(30, new Halo.Color(0x262626), 100) },
					{ TextState.Focused, new TextStyleItem(30, new Halo.Color(0x000000), 100) },
					{ TextState.Selected, new TextStyleItem(30, new Halo.Color(0x000000), 100) },
					{ TextState.Disabled, new TextStyleItem(30, new Halo.Color(0x262626), 20) },
					{ TextState.Disabled_focused, new TextStyleItem(30, new Halo.Color(0x000000), 20) },
				}, fontName_400, enlarge36));

			textStyleDIC.Add("R_BLACKTEXT_BODY2", new Tuple<Dictionary<TextState, TextStyleItem>, string, EnlargeStyle>(
				new Dictionary<TextState, TextStyleItem>() {
					{ TextState.Normal, new TextStyleItem(24, new Halo.Color(0x262626), 90) },
					{ TextState.Focused, new TextStyleItem(24, new Halo.Color(0x000000), 90) },
					{ TextState.Selected, new TextStyleItem(24, new Halo.Color(0x000000), 90) },
					{ TextState.Disabled, new TextStyleItem(24, new Halo.Color(0x262626), 20) },
					{ TextState.Disabled_focused, new TextStyleItem(24, new Halo.Color(0x000000), 20) },
				}, fontName_400, enlarge29));

			textStyleDIC.Add("R_BLACKTEXT_BODY3", new Tuple<Dictionary<TextState, TextStyleItem>, string, EnlargeStyle>(
				new Dictionary<TextState, TextStyleItem>() {
					{ TextState.Normal, new TextStyleItem(24, new Halo.Color(0x262626), 90) },
					{ TextState.Focused, new TextStyleItem(24, new Halo.Color(0x000000), 90) },
					{ TextState.Selected, new TextStyleItem(24, new Halo.Color(0x000000), 90) },
					{ TextState.Disabled, new TextStyleItem(24, new Halo.Color(0x262626), 20) },
					{ TextState.Disabled_focused, new TextStyleItem(24, new Halo.Color(0x000000), 20) },
				}, fontName_600, enlarge29));


			//
			// headline
			//

			textStyleDIC.Add("R_BLACKTEXT_HEADLINE2", new Tuple<Dictionary<TextState, TextStyleItem>, string, EnlargeStyle>(
				new Dictionary<TextState, TextStyleItem>() {
					{ TextState.Normal, new TextStyleItem(46, new Halo.Color(0x262626), 70) },
				}, fontName_400, new EnlargeStyle(52)));


			//
			// caption
			//

			textStyleDIC.Add("R_BLACKTEXT_CAPTION", new Tuple<Dictionary<TextState, TextStyleItem>, string, EnlargeStyle>(
				new Dictionary<TextState, TextStyleItem>() {
					{ TextState.Normal, new TextStyleItem(20, new Halo.Color(0x262626), 80) }
				}, fontName_400, new EnlargeStyle(24)));
		}
	}
}
