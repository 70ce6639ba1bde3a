/*
 * Lays out a text list item's secondary texts from its style attributes. Each text is sized,
 * positioned, styled and filled from its own part of textItemAttrs, in that order, after its
 * initializer runs. The sizing and placement steps read the current style type and take away the
 * width used by the main icon and the information icons. Widths are split between texts by
 * textAreaRatio. The fields mainTextPosX, subText1PosX and subText1Width are written while one
 * text is laid out and read while a later one is placed, so position and size steps depend on
 * earlier steps having run.
 */
using Tizen.TV.NUI;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// Represents a item which holds one mainText, one subText1, one subText2 and one iconText as text.
    /// </summary>
    public partial class TextItem : Control
    {
        /// <summary>
        /// Returns the horizontal space the information icons take: the gaps between them plus each
        /// icon's configured width. It returns 0 when there are no icons. Example with 3 icons,
        /// informationGap 10, siblingGap 20 and each icon 30 wide: WhiteSingleline01 gives 3*10 +
        /// 90 = 120; WhiteMultiline02 gives 20 + 2*10 + 90 = 130.
        /// </summary>
        private float UsedSpaceByInformationIcon(TextItem.TypeState state)
        {
            float widthUsed = 0.0f;
            int iconArrayLength;

            // A null icon array and an empty one both give 0, so callers can add the result
            // without checking.
            if (informationIconArray != null)
            {
                iconArrayLength = informationIconArray.Length;
                Tizen.Log.Info("TV.NUI", "iconArrayLength = " + iconArrayLength + ", state = " + state);

                if (iconArrayLength <= 0)
                {
                    return widthUsed;
                }

                // Either gap is 0 when its style value is unset.
                float siblingGap = 0.0f;
                if (textItemAttrs.siblingGap != null)
                {
                    siblingGap = (float)textItemAttrs.siblingGap;
                }

                float informationGap = 0.0f;
                if (textItemAttrs.informationGap != null)
                {
                    informationGap = (float)textItemAttrs.informationGap;
                }

                // These two styles count one informationGap per icon, so every icon carries its
                // own gap.
                if (state == TextItem.TypeState.WhiteSingleline01 || state == TextItem.TypeState.WhiteSingleline03)
                {
                    widthUsed += iconArrayLength * informationGap;
                }
                else if (state == TextItem.TypeState.WhiteSingleline02 || state == TextItem.TypeState.WhiteSingleline04 || state == TextItem.TypeState.WhiteSingleline05 || state == TextItem.TypeState.WhiteMultiline01 || state == TextItem.TypeState.WhiteMultiline02 || state == TextItem.TypeState.WhiteMultiline03)
                {
                    // These styles add a single siblingGap before the icon group and
                    // informationGap only between neighbouring icons, so n icons get n - 1 inner
                    // gaps. Any other style, InvalidType included, adds no gap and only sums the
                    // icon widths.
                    widthUsed += siblingGap + (iconArrayLength - 1) * informationGap;
                }
                Tizen.Log.Info("TV.NUI", "widthUsed = " + widthUsed);

                // An icon whose attribute entry or Size is null adds no width. Its gap still
                // counts, because the gaps were already added from the array length.
                for (int i = 0; i < iconArrayLength; ++i)
                {
                    if (textItemAttrs.InformationIconAttrs != null)
                    {
                        if (textItemAttrs.InformationIconAttrs.IconAttributesArray != null)
                        {
                            if (textItemAttrs.InformationIconAttrs.IconAttributesArray[i] != null)
                            {
                                if (textItemAttrs.InformationIconAttrs.IconAttributesArray[i].Size != null)
                                {
                                    float width = textItemAttrs.InformationIconAttrs.IconAttributesArray[i].Size.Width;
                                    widthUsed += width;
                                    Tizen.Log.Info("TV.NUI", "i = " + i + ", width = " + width + ", usedSpace = " + widthUsed);
                                }
                            }
                        }
                    }
                }
            }

            return widthUsed;
        }

        /// <summary>
        /// Places the main text at its style position, shifted right by the width the main icon
        /// uses. It records the resulting x in mainTextPosX, which SubText1PosX reads for
        /// single-line styles. It does nothing when the main text or its attributes are missing.
        /// </summary>
        private void ApplyMainTextPosition()
        {
            if (mainText == null || textItemAttrs.MainTextAttrs == null)
            {
                return;
            }

            float offsetX = 0.0f;
            // With None the offset stays 0, so the text sits exactly at its style position.
            TextItem.TypeState typeState = StyleTypeState();
            Tizen.Log.Info("TV.NUI", "Apply MainText Position, typeState = " + typeState);
            if (typeState != TextItem.TypeState.None)
            {
                // the main icon should be placed on the left of the main text, as per design
                offsetX = MainIconWidthUsed(typeState);
                Tizen.Log.Info("TV.NUI", "offsetX = " + offsetX);
            }

            float x = 0.0f;
            float y = 0.0f;
            // Without a style Position the text starts from (0, 0) before the icon offset is
            // added.
            if (textItemAttrs.MainTextAttrs.Position != null)
            {
                x = textItemAttrs.MainTextAttrs.Position.X;
                y = textItemAttrs.MainTextAttrs.Position.Y;
                Tizen.Log.Info("TV.NUI", "MainTextAttrs.Position, x = " + x + ", y = " + y + ", offsetX = " + offsetX);
            }

            x += offsetX; // Apply the offset after applying the position
            // This is kept so sub text 1 can be placed right after the main text. Example: a style
            // x of 40 plus an icon offset of 60 stores 100.
            mainTextPosX = x;
            Tizen.Log.Info("TV.NUI", "result Position, x = " + x + ", y = " + y);

            mainText.Position = new Position(x, y, 0.0f);
        }

        /// <summary>
        /// Creates or refreshes sub text 1 through InitializeSubText1, then applies size, position,
        /// font style and content. Size runs before position so that subText1Width is set before
        /// later layout reads it. ApplySubText2Position, for WhiteMultiline02, places sub text 2
        /// from subText1PosX and subText1Width, which are written in this sequence.
        /// </summary>
        private void ApplySubText1()
        {
            InitializeSubText1();

            // The guard comes after initialization, so it also catches the case where
            // initialization left no sub text 1.
            if (textItemAttrs.SubText1Attrs == null || subText1 == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply SubText1");
            ApplySubText1Size();
            ApplySubText1Position();
            ApplySubText1FontStyle();
            ApplySubText1Content();
        }

        /// <summary>
        /// Sets sub text 1's size from its style Size and narrows the width to leave room for icons
        /// and for any text sharing the row. The height is always the style height, or 0 when no
        /// Size is given. Only the multiline styles update subText1Width.
        /// </summary>
        private void ApplySubText1Size()
        {
            if (subText1 == null || textItemAttrs.SubText1Attrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply SubText1 Size");
            float width = 0.0f;
            float height = 0.0f;
            if (textItemAttrs.SubText1Attrs.Size != null)
            {
                width = textItemAttrs.SubText1Attrs.Size.Width;
                height = textItemAttrs.SubText1Attrs.Size.Height;
                Tizen.Log.Info("TV.NUI", "SubText1Attrs.Size, width = " + width + ", height = " + height);
            }

            float offsetWidth = 0.0f;
            TextItem.TypeState typeState = StyleTypeState();
            // Single-line styles 03 to 05 take the icon space out of the style width and keep the
            // share 1 - textAreaRatio. The ratio defaults to 0, which keeps the whole remainder.
            // Example: a width of 1000, an offset of 200 and a ratio of 0.6 give 800 * 0.4 = 320.
            if (typeState == TextItem.TypeState.WhiteSingleline03 || typeState == TextItem.TypeState.WhiteSingleline04 || typeState == TextItem.TypeState.WhiteSingleline05)
            {
                offsetWidth = UsedSpaceForStyle(typeState);
                float ratio = 0.0f;
                if (textItemAttrs.textAreaRatio != null)
                {
                    ratio = (float)textItemAttrs.textAreaRatio;
                }
                Tizen.Log.Info("TV.NUI", "offsetWidth = " + offsetWidth + ", ratio = " + ratio);

                width = (width - offsetWidth) * (1.0f - ratio);
            }
            else if (typeState == TextItem.TypeState.WhiteMultiline01 || typeState == TextItem.TypeState.WhiteMultiline02 || typeState == TextItem.TypeState.WhiteMultiline03)
            {
                // Multiline styles subtract both the main icon and the information icons from the
                // style width.
                offsetWidth = UsedSpaceForStyle2(typeState);
                Tizen.Log.Info("TV.NUI", "WhiteMultiline01 || WhiteMultiline02 || WhiteMultiline03, offsetWidth = " + offsetWidth);
                if (typeState == TextItem.TypeState.WhiteMultiline01 || typeState == TextItem.TypeState.WhiteMultiline03)
                {
                    // In WhiteMultiline01 and 03 sub text 1 takes all the remaining width.
                    width -= offsetWidth;
                }
                else if (typeState == TextItem.TypeState.WhiteMultiline02)
                {
                    float ratio = 1.0f;
                    if (textItemAttrs.textAreaRatio != null)
                    {
                        ratio = (float)textItemAttrs.textAreaRatio;
                    }
                    // In WhiteMultiline02 sub text 1 keeps the textAreaRatio share, and sub text 2
                    // later gets 1 - ratio of the same remainder. Example: 1000 - 200 = 800, and a
                    // ratio of 0.6 gives 480 here and 320 to sub text 2. An unset ratio gives sub
                    // text 1 the whole 800.
                    width = (width - offsetWidth) * ratio;
                }
                // This stored width is what ApplySubText2Position adds to place sub text 2 just
                // after sub text 1 in WhiteMultiline02. Other styles leave the previously stored
                // value unchanged.
                subText1Width = width;
            }
            Tizen.Log.Info("TV.NUI", "result size, width = " + width + ", height = " + height);

            subText1.Size = new Size(width, height, 0.0f);
        }

        /// <summary>
        /// Adds the space used by the main icon to the space used by the information icons, for the
        /// multiline width calculations.
        /// </summary>
        private float UsedSpaceForStyle2(TextItem.TypeState state)
        {
            float widthUsed = 0.0f;

            widthUsed = UsedSpaceByMainIcon(state);
            widthUsed += UsedSpaceByInformationIcon(state);
            return widthUsed;
        }

        private void ApplySubText1Position()
        {
            if (subText1 == null || textItemAttrs.SubText1Attrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply SubText1 Position");
            float x = 0.0f;
            TextItem.TypeState typeState = StyleTypeState();
            if (typeState == TextItem.TypeState.WhiteSingleline03 || typeState == TextItem.TypeState.WhiteSingleline04 || typeState == TextItem.TypeState.WhiteSingleline05 || typeState == TextItem.TypeState.WhiteMultiline01 || typeState == TextItem.TypeState.WhiteMultiline02 || typeState == TextItem.TypeState.WhiteMultiline03)
            {
                x = SubText1PosX(typeState);
            }
            float y = 0.0f;
            if (textItemAttrs.SubText1Attrs.Position != null)
            {
                y = textItemAttrs.SubText1Attrs.Position.Y;
            }
            // The stored x lets sub text 2 be placed relative to sub text 1 in WhiteMultiline02.
            subText1PosX = x;
            Tizen.Log.Info("TV.NUI", "x = " + x + ", y = " + y);

            subText1.Position = new Position(x, y, 0.0f);
        }

        /// <summary>
        /// Computes sub text 1's left edge. Single-line styles place it after the main text.
        /// Multiline styles place it after the main icon, on the icon's right. Any other style
        /// returns 0.
        /// </summary>
        private float SubText1PosX(TextItem.TypeState state)
        {
            float x = 0.0f;
            float gap = 0.0f;
            if (state == TextItem.TypeState.WhiteSingleline03 || state == TextItem.TypeState.WhiteSingleline04 || state == TextItem.TypeState.WhiteSingleline05)
            {
                if (textItemAttrs.mainSubTextGap != null)
                {
                    gap = (float)textItemAttrs.mainSubTextGap;
                }
                // This relies on mainTextPosX and mainTextWidth already holding the main text's
                // layout. Example: 40 + 300 + a gap of 16 = 356.
                x = mainTextPosX + mainTextWidth + gap;
            }
            else if (state == TextItem.TypeState.WhiteMultiline01 || state == TextItem.TypeState.WhiteMultiline02 || state == TextItem.TypeState.WhiteMultiline03)
            {
                float parentGap = 0.0f;
                if (textItemAttrs.parentGap != null)
                {
                    parentGap = (float)textItemAttrs.parentGap;
                }
                float siblingGap = 0.0f;
                if (textItemAttrs.siblingGap2 != null)
                {
                    siblingGap = (float)textItemAttrs.siblingGap2;
                }
                float iconWidth = 0.0f;
                // The icon's actual size in mainIconSize wins over the style size. When neither is
                // set, the icon width counts as 0.
                if (mainIconSize != null)
                {
                    iconWidth = mainIconSize.Width;
                }
                else if (textItemAttrs.MainIconAttrs != null)
                {
                    if (textItemAttrs.MainIconAttrs.Size != null)
                    {
                        iconWidth = textItemAttrs.MainIconAttrs.Size.Width;
                    }
                }

                // Example: a parentGap of 20, an icon width of 80 and a siblingGap2 of 12 put the
                // text at 112.
                x = parentGap + iconWidth + siblingGap;
            }
            return x;
        }

        /// <summary>
        /// Copies each font and shadow setting that the style defines onto sub text 1. A property
        /// whose style value is null is left as it is, so values set earlier stay in place.
        /// </summary>
        private void ApplySubText1FontStyle()
        {
            if (textItemAttrs.SubText1Attrs == null || subText1 == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply SubText1 FontStyle");
            if (textItemAttrs.SubText1Attrs.FontFamily != null)
            {
                Tizen.Log.Info("TV.NUI", "FontFamily = " + textItemAttrs.SubText1Attrs.FontFamily);
                subText1.FontFamily = textItemAttrs.SubText1Attrs.FontFamily;
            }

            if (textItemAttrs.SubText1Attrs.PointSize != null)
            {
                Tizen.Log.Info("TV.NUI", "PointSize = " + textItemAttrs.SubText1Attrs.PointSize);
                subText1.PointSize = (float)textItemAttrs.SubText1Attrs.PointSize;
            }

            if (textItemAttrs.SubText1Attrs.HorizontalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "HorizontalAlign = " + textItemAttrs.SubText1Attrs.HorizontalAlignment);
                subText1.HorizontalAlignment = textItemAttrs.SubText1Attrs.HorizontalAlignment ?? subText1.HorizontalAlignment;
            }

            if (textItemAttrs.SubText1Attrs.VerticalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "VerticalAlign = " + textItemAttrs.SubText1Attrs.VerticalAlignment);
                subText1.VerticalAlignment = textItemAttrs.SubText1Attrs.VerticalAlignment ?? subText1.VerticalAlignment;
            }

            // Colors are rebuilt from their R, G, B and A parts into a new Color, so the view does
            // not share the style's Color instance.
            if (textItemAttrs.SubText1Attrs.TextColor != null)
            {
                float red = textItemAttrs.SubText1Attrs.TextColor.R;
                float green = textItemAttrs.SubText1Attrs.TextColor.G;
                float blue = textItemAttrs.SubText1Attrs.TextColor.B;
                float alpha = textItemAttrs.SubText1Attrs.TextColor.A;
                Tizen.Log.Info("TV.NUI", "TextColor, r = " + red + ", g = " + green + ", b = " + blue + ", a = " + alpha);

                subText1.TextColor = new Color(red, green, blue, alpha);
            }

            if (textItemAttrs.SubText1Attrs.ShadowColor != null)
            {
                float red = textItemAttrs.SubText1Attrs.ShadowColor.R;
                float green = textItemAttrs.SubText1Attrs.ShadowColor.G;
                float blue = textItemAttrs.SubText1Attrs.ShadowColor.B;
                float alpha = textItemAttrs.SubText1Attrs.ShadowColor.A;
                Tizen.Log.Info("TV.NUI", "ShadowColor, r = " + red + ", g = " + green + ", b = " + blue + ", a = " + alpha);

                subText1.ShadowColor = new Color(red, green, blue, alpha);
            }

            if (textItemAttrs.SubText1Attrs.ShadowOffset != null)
            {
                float x = textItemAttrs.SubText1Attrs.ShadowOffset.X;
                float y = textItemAttrs.SubText1Attrs.ShadowOffset.Y;
                Tizen.Log.Info("TV.NUI", "ShadowOffset, x = " + x + ", y = " + y);

                subText1.ShadowOffset = new Vector2(x, y);
            }
        }

        /// <summary>
        /// Sets sub text 1's text. Content assigned to the item in subText1Content takes precedence
        /// over the style's default text. If both are null the current text is kept.
        /// </summary>
        private void ApplySubText1Content()
        {
            if (textItemAttrs.SubText1Attrs == null || subText1 == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply SubText1 content");

            if (subText1Content != null)
            {
                subText1.Text = subText1Content;
            }
            else if (textItemAttrs.SubText1Attrs.Text != null)
            {
                subText1.Text = textItemAttrs.SubText1Attrs.Text;
            }
        }

        /// <summary>
        /// Does the same for sub text 2 as ApplySubText1 does for sub text 1: initialize, guard,
        /// then size, position, font style and content. For WhiteMultiline02 its position reads the
        /// sub text 1 layout fields, so those must already reflect the current style.
        /// </summary>
        private void ApplySubText2()
        {
            InitializeSubText2();

            if (textItemAttrs.SubText2Attrs == null || subText2 == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply SubText2");
            ApplySubText2Size();
            ApplySubText2Position();
            ApplySubText2FontStyle();
            ApplySubText2Content();
        }

        /// <summary>
        /// Sets sub text 2's size from its style Size. The width is narrowed only for
        /// WhiteMultiline02 and WhiteMultiline03. All other styles use the style width unchanged.
        /// </summary>
        private void ApplySubText2Size()
        {
            if (subText2 == null || textItemAttrs.SubText2Attrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply SubText2 Size");
            float width = 0.0f;
            float height = 0.0f;
            if (textItemAttrs.SubText2Attrs.Size != null)
            {
                width = textItemAttrs.SubText2Attrs.Size.Width;
                height = textItemAttrs.SubText2Attrs.Size.Height;
                Tizen.Log.Info("TV.NUI", "SubText2Attrs.Size, width = " + width + ", height = " + height);
            }

            float offsetWidth = 0.0f;
            TextItem.TypeState typeState = StyleTypeState();
            // WhiteMultiline02 gives sub text 2 the 1 - textAreaRatio share of the width left
            // after the icons, the counterpart of sub text 1's share. The ratio defaults to 1
            // here, so with no ratio set the width comes to 0.
            if (typeState == TextItem.TypeState.WhiteMultiline02)
            {
                offsetWidth = UsedSpaceForStyle2(typeState);
                Tizen.Log.Info("TV.NUI", "offsetWidth = " + offsetWidth);

                float ratio = 1.0f;
                if (textItemAttrs.textAreaRatio != null)
                {
                    ratio = (float)textItemAttrs.textAreaRatio;
                }
                width = (width - offsetWidth) * (1.0f - ratio);
                Tizen.Log.Info("TV.NUI", "ratio = " + ratio + ", width = " + width);
            }
            else if (typeState == TextItem.TypeState.WhiteMultiline03)
            {
                // WhiteMultiline03 subtracts only the main icon's space, not the information
                // icons'.
                offsetWidth = UsedSpaceByMainIcon(typeState);
                Tizen.Log.Info("TV.NUI", "offsetWidth = " + offsetWidth + ", width = " + width);

                width -= offsetWidth;
            }
            Tizen.Log.Info("TV.NUI", "result size, width = " + width + ", height = " + height);

            subText2.Size = new Size(width, height, 0.0f);
        }

        /// <summary>
        /// Positions sub text 2. In WhiteMultiline02 it follows sub text 1 on the same row. In
        /// WhiteMultiline03 it shares sub text 1's left edge after the main icon. Every other style
        /// leaves it at (0, 0), ignoring the style position.
        /// </summary>
        private void ApplySubText2Position()
        {
            if (subText2 == null || textItemAttrs.SubText2Attrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply SubText2 Position");
            float x = 0.0f;
            float y = 0.0f;
            TextItem.TypeState typeState = StyleTypeState();
            if (typeState == TextItem.TypeState.WhiteMultiline02)
            {
                float siblingGap = 0.0f;
                if (textItemAttrs.siblingGap != null)
                {
                    siblingGap = (float)textItemAttrs.siblingGap;
                }
                // Example: subText1PosX 112 plus subText1Width 480 plus a siblingGap of 20 gives
                // 612.
                x = subText1PosX + subText1Width + siblingGap;
                if (textItemAttrs.SubText2Attrs.Position != null)
                {
                    y = textItemAttrs.SubText2Attrs.Position.Y;
                }
            }
            else if (typeState == TextItem.TypeState.WhiteMultiline03)
            {
                // The y comes from the style, while the x is computed exactly as SubText1PosX does
                // for multiline styles. This keeps both texts aligned on the same left edge.
                if (textItemAttrs.SubText2Attrs.Position != null)
                {
                    y = textItemAttrs.SubText2Attrs.Position.Y;
                }

                float parentGap = 0.0f;
                if (textItemAttrs.parentGap != null)
                {
                    parentGap = (float)textItemAttrs.parentGap;
                }
                float siblingGap = 0.0f;
                if (textItemAttrs.siblingGap2 != null)
                {
                    siblingGap = (float)textItemAttrs.siblingGap2;
                }
                float iconWidth = 0.0f;
                if (mainIconSize != null)
                {
                    iconWidth = mainIconSize.Width;
                }
                else if (textItemAttrs.MainIconAttrs != null)
                {
                    if (textItemAttrs.MainIconAttrs.Size != null)
                    {
                        iconWidth = textItemAttrs.MainIconAttrs.Size.Width;
                    }
                }

                x = parentGap + iconWidth + siblingGap;
            }
            Tizen.Log.Info("TV.NUI", "x = " + x + ", y = " + y);

            subText2.Position = new Position(x, y, 0.0f);
        }

        /// <summary>
        /// Copies each font and shadow setting that the style defines onto sub text 2. Unset style
        /// values leave the text's current properties unchanged.
        /// </summary>
        private void ApplySubText2FontStyle()
        {
            if (subText2 == null || textItemAttrs.SubText2Attrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply SubText2 FontStyle");
            if (textItemAttrs.SubText2Attrs.FontFamily != null)
            {
                Tizen.Log.Info("TV.NUI", "FontFamily = " + textItemAttrs.SubText2Attrs.FontFamily);
                subText2.FontFamily = textItemAttrs.SubText2Attrs.FontFamily;
            }

            if (textItemAttrs.SubText2Attrs.PointSize != null)
            {
                Tizen.Log.Info("TV.NUI", "PointSize = " + textItemAttrs.SubText2Attrs.PointSize);
                subText2.PointSize = (float)textItemAttrs.SubText2Attrs.PointSize;
            }

            if (textItemAttrs.SubText2Attrs.HorizontalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "HorizontalAlign = " + textItemAttrs.SubText2Attrs.HorizontalAlignment);
                subText2.HorizontalAlignment = textItemAttrs.SubText2Attrs.HorizontalAlignment ?? subText1.HorizontalAlignment;
            }

            if (textItemAttrs.SubText2Attrs.VerticalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "VerticalAlign = " + textItemAttrs.SubText2Attrs.VerticalAlignment);
                subText2.VerticalAlignment = textItemAttrs.SubText2Attrs.VerticalAlignment ?? subText1.VerticalAlignment;
            }

            // The colors and the shadow offset are rebuilt component by component into new values
            // before they are assigned.
            if (textItemAttrs.SubText2Attrs.TextColor != null)
            {
                float red = textItemAttrs.SubText2Attrs.TextColor.R;
                float green = textItemAttrs.SubText2Attrs.TextColor.G;
                float blue = textItemAttrs.SubText2Attrs.TextColor.B;
                float alpha = textItemAttrs.SubText2Attrs.TextColor.A;
                Tizen.Log.Info("TV.NUI", "TextColor, r = " + red + ", g = " + green + ", b = " + blue + ", a = " + alpha);

                subText2.TextColor = new Color(red, green, blue, alpha);
            }

            if (textItemAttrs.SubText2Attrs.ShadowColor != null)
            {
                float red = textItemAttrs.SubText2Attrs.ShadowColor.R;
                float green = textItemAttrs.SubText2Attrs.ShadowColor.G;
                float blue = textItemAttrs.SubText2Attrs.ShadowColor.B;
                float alpha = textItemAttrs.SubText2Attrs.ShadowColor.A;
                Tizen.Log.Info("TV.NUI", "ShadowColor, r = " + red + ", g = " + green + ", b = " + blue + ", a = " + alpha);

                subText2.ShadowColor = new Color(red, green, blue, alpha);
            }

            if (textItemAttrs.SubText2Attrs.ShadowOffset != null)
            {
                float x = textItemAttrs.SubText2Attrs.ShadowOffset.X;
                float y = textItemAttrs.SubText2Attrs.ShadowOffset.Y;
                Tizen.Log.Info("TV.NUI", "ShadowOffset, x = " + x + ", y = " + y);

                subText2.ShadowOffset = new Vector2(x, y);
            }
        }

        /// <summary>
        /// Sets sub text 2's text. Content assigned to the item takes precedence over the style
        /// text, and the current text stays when both are null.
        /// </summary>
        private void ApplySubText2Content()
        {
            if (textItemAttrs.SubText2Attrs == null || subText2 == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply SubText2 content");

            if (subText2Content != null)
            {
                subText2.Text = subText2Content;
            }
            else if (textItemAttrs.SubText2Attrs.Text != null)
            {
                subText2.Text = textItemAttrs.SubText2Attrs.Text;
            }
        }

        /// <summary>
        /// Creates or refreshes the icon text, then applies its size, position, font style and
        /// content in the same fixed order as the sub texts.
        /// </summary>
        private void ApplyIconText()
        {
            InitializeIconText();

            // The check follows initialization, so an icon text that is still missing, or style
            // attributes that are null, skip every later step.
            if (iconText == null || textItemAttrs.IconTextAttrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply IconText");
            ApplyIconTextSize();
            ApplyIconTextPosition();
            ApplyIconTextFontStyle();
            ApplyIconTextContent();
        }
    }
}
