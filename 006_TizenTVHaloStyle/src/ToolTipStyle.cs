/*
 * Builds ToolTip attributes for four named layouts: one or two text lines, each with or without an
 * icon. All four share the body image, the arrow offsets, the text colour, a text height of 60 and
 * a font size of 34. Each takes its font from TextStyle.TextAttributes for C_TEXT_FOCUSED_MAIN,
 * which is fontName_600. An unknown name still returns an object holding the shared background and
 * arrow settings but no text or icon attributes.
 */
using Tizen.TV.Halo ;

namespace Tizen.TV.HaloStyle
{
	internal class TooltipStyle
	{

		public TooltipStyle()
		{
		}


		/// <summary>
		/// A TextStyle is built only to read its font; only layout.Font is copied from that result,
		/// so its colour, outline and scroll settings are not carried over.
		/// </summary>
		public ToolTip.Attributes GetAttribute(string style)
		{
			Halo.TextContent.Attributes defaultTextAttr = new TextStyle().TextAttributes("C_TEXT_FOCUSED_MAIN");
			ToolTip.Attributes attr = new ToolTip.Attributes();

			attr.BackgroundImage = "../../resource/halosharp/ToolTip/tooltip_body.png";
			attr.ArrowPosOffset = 10;
			attr.ArrowBodyOverlap = 4;

			Color targetColor = new Color(0x05, 0x15, 0x1e, 0xff);

			switch (style)
			{
				case "C_TOOLTIP_ONE_LINE":
					Halo.TextContent.Attributes attrText = new Halo.TextContent.Attributes();
					attrText.Size = new Size(-1, 60);
					attrText.textColor = targetColor;
					attrText.layout.Font = defaultTextAttr.layout.Font;
					attrText.layout.FontSize = 34;
					attrText.hAlignment = HAlignment.Center;
					attr.TextAttributes.Add(attrText);

					attr.Margin = new Halo.Margin(3, 3, 18, 18);

					break;
				case "C_TOOLTIP_ONE_LINE_WITH_ICON":
					Halo.TextContent.Attributes attrText2 = new Halo.TextContent.Attributes();
					attrText2.Size = new Size(-1, 60);
					attrText2.textColor = targetColor;
					attrText2.layout.Font = defaultTextAttr.layout.Font;
					attrText2.layout.FontSize = 34;
					attrText2.hAlignment = HAlignment.Center;
					attr.TextAttributes.Add(attrText2);

					Halo.ImageContent.Attributes icionAttr = new Halo.ImageContent.Attributes();
					icionAttr.Size = new Size(50, 50);
					attr.IconAttributes = icionAttr;

					attr.Margin = new Halo.Margin(8, 8, 13, 18);
					attr.IconTextGap = 6;
					break;
				// Two lines, the first centred and the second start-aligned; they are added to
				// TextAttributes in that order after the margin is set.
				case "C_TOOLTIP_TWO_LINE":
					Halo.TextContent.Attributes attrText3 = new Halo.TextContent.Attributes();
					attrText3.Size = new Size(-1, 60);
					attrText3.textColor = targetColor;
					attrText3.layout.Font = defaultTextAttr.layout.Font;
					attrText3.layout.FontSize = 34;
					attrText3.hAlignment = HAlignment.Center;
					Halo.TextContent.Attributes attrText4 = new Halo.TextContent.Attributes();
					attrText4.Size = new Size(-1, 60);
					attrText4.textColor = targetColor;
					attrText4.layout.Font = defaultTextAttr.layout.Font;
					attrText4.layout.FontSize = 34;
					attrText4.hAlignment = HAlignment.Start;

					attr.Margin = new Halo.Margin(3, 3, 18, 18);

					attr.TextAttributes.Add(attrText3);
					attr.TextAttributes.Add(attrText4);

					break;
				// With an icon, both lines are start-aligned and the icon is 100 by 100, twice the
				// 50 by 50 icon of the one-line layout, with an icon-to-text gap of 8 instead of
				// 6.
				case "C_TOOLTIP_TWO_LINE_WITH_ICON":
					Halo.TextContent.Attributes attrText5 = new Halo.TextContent.Attributes();
					attrText5.Size = new Size(-1, 60);
					attrText5.textColor = targetColor;
					attrText5.layout.Font = defaultTextAttr.layout.Font;
					attrText5.layout.FontSize = 34;
					attrText5.hAlignment = HAlignment.Start;
					Halo.TextContent.Attributes attrText6 = new Halo.TextContent.Attributes();
					attrText6.Size = new Size(-1, 60);
					attrText6.textColor = targetColor;
					attrText6.layout.Font = defaultTextAttr.layout.Font;
					attrText6.layout.FontSize = 34;
					attrText6.hAlignment = HAlignment.Start;

					Halo.ImageContent.Attributes iconAttr6 = new Halo.ImageContent.Attributes();
					iconAttr6.Size = new Size(100, 100);

					attr.TextAttributes.Add(attrText5);
					attr.TextAttributes.Add(attrText6);
					attr.IconAttributes = iconAttr6;

					attr.Margin = new Halo.Margin(13, 13, 13, 18);
					attr.IconTextGap = 8;

					break;
				default:
					break;
			}

			return attr;
		}
	}
}
