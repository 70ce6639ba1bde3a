/*
 * Pushes the style settings held in textItemAttrs onto the item's child views: the icon caption,
 * the main text, the check icon and the row of information icons. Each Apply method returns early
 * when its view or its attribute block is null, and otherwise copies only the attributes that are
 * set, so an unset value leaves the view's current property untouched. Caller-given values such as
 * mainIconSize, iconTextContent and mainTextContent win over the style values, while caller image
 * addresses for information icons are used only where the style gives none. MainIconWidthUsed
 * reports how much width the main icon and its gap take in a given layout state, and
 * ApplyComponents runs the shared and per-component passes only in one style state.
 */
namespace Tizen.TV.NUI
{
    using Tizen.NUI;
    using Tizen.NUI.BaseComponents;

    public partial class TextItem : Control
    {
        /// <summary>
        /// Sizes the caption from the main icon's width rather than from its own width attribute,
        /// so the caption always spans the icon minus a gap on each side; only the height comes
        /// from IconTextAttrs.
        /// </summary>
        private void ApplyIconTextSize()
        {
            if (iconText == null || textItemAttrs.IconTextAttrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply IconText Size");

            // The width comes from the caller-set mainIconSize when present, else from the style's
            // main icon size, else it stays 0.
            float mainIconWidth = 0f;
            if (mainIconSize != null)
            {
                mainIconWidth = mainIconSize.Width;
            }
            else
            {
                if (textItemAttrs.MainIconAttrs != null)
                {
                    if (textItemAttrs.MainIconAttrs.Size != null)
                    {
                        mainIconWidth = (float)textItemAttrs.MainIconAttrs.Size.Width;
                    }
                }
            }

            float iconTextGap = 0f;
            if (textItemAttrs.iconTextGap != null)
            {
                iconTextGap = (float)textItemAttrs.iconTextGap;
            }

            // Example: main icon width 80 and iconTextGap 8 give 80 - 16 = 64; with no icon width
            // and a gap of 8 the result is -16.
            float iconTextWidth = mainIconWidth - (iconTextGap * 2f);

            float iconTextHeight = 0f;
            // With no size in IconTextAttrs the height stays 0.
            if (textItemAttrs.IconTextAttrs.Size != null)
            {
                iconTextHeight = (float)textItemAttrs.IconTextAttrs.Size.Height;
            }

            Tizen.Log.Info("TV.NUI", "textWidth = " + iconTextWidth + ", textHeight = " + iconTextHeight);

            iconText.Size = new Size(iconTextWidth, iconTextHeight, 0f);
        }

        /// <summary>
        /// Places the caption horizontally by the gaps alone and vertically by the style's Y,
        /// ignoring the style's X.
        /// </summary>
        private void ApplyIconTextPosition()
        {
            if (iconText == null || textItemAttrs.IconTextAttrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply IconText Size");

            float parentGap = 0f;
            if (textItemAttrs.parentGap != null)
            {
                parentGap = (float)textItemAttrs.parentGap;
            }

            float iconTextGap = 0f;
            if (textItemAttrs.iconTextGap != null)
            {
                iconTextGap = (float)textItemAttrs.iconTextGap;
            }

            // Example: parentGap 20 and iconTextGap 8 give X = 28; paired with the width from
            // ApplyIconTextSize (icon 80, gap 8 gives 64), the caption covers 28 to 92, inset by 8
            // on each side of the span 20 to 100.
            float iconTextPosX = parentGap + iconTextGap;

            // Without a style position the caption sits at Y = 0 in its parent.
            float iconTextPosY = 0f;
            if (textItemAttrs.IconTextAttrs.Position != null)
            {
                iconTextPosY = (float)textItemAttrs.IconTextAttrs.Position.Y;
            }

            Tizen.Log.Info("TV.NUI", "iconTextPosX = " + iconTextPosX + ", iconTextPosY = " + iconTextPosY);

            iconText.Position = new Position(iconTextPosX, iconTextPosY, 0f);
        }

        /// <summary>
        /// Copies each font attribute from IconTextAttrs to the caption only when it is set; the
        /// nullable values are cast to their plain types, which is only valid inside these null
        /// checks.
        /// </summary>
        private void ApplyIconTextFontStyle()
        {
            if (iconText == null || textItemAttrs.IconTextAttrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply IconText FontStyle");

            if (textItemAttrs.IconTextAttrs.FontFamily != null)
            {
                Tizen.Log.Info("TV.NUI", "FontFamily = " + textItemAttrs.IconTextAttrs.FontFamily);
                iconText.FontFamily = textItemAttrs.IconTextAttrs.FontFamily;
            }

            if (textItemAttrs.IconTextAttrs.PointSize != null)
            {
                Tizen.Log.Info("TV.NUI", "PointSize = " + textItemAttrs.IconTextAttrs.PointSize);
                iconText.PointSize = (float)textItemAttrs.IconTextAttrs.PointSize;
            }

            if (textItemAttrs.IconTextAttrs.HorizontalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "HorizontalAlign = " + textItemAttrs.IconTextAttrs.HorizontalAlignment);
                iconText.HorizontalAlignment = textItemAttrs.IconTextAttrs.HorizontalAlignment != null
                    ? (HorizontalAlignment)textItemAttrs.IconTextAttrs.HorizontalAlignment
                    : this.subText1.HorizontalAlignment;
            }

            if (textItemAttrs.IconTextAttrs.VerticalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "VerticalAlign = " + textItemAttrs.IconTextAttrs.VerticalAlignment);
                iconText.VerticalAlignment = textItemAttrs.IconTextAttrs.VerticalAlignment != null
                    ? (VerticalAlignment)textItemAttrs.IconTextAttrs.VerticalAlignment
                    : this.subText1.VerticalAlignment;
            }

            // The colour components are cast to float and a new Color is built, so the caption
            // does not share the style's colour object.
            if (textItemAttrs.IconTextAttrs.TextColor != null)
            {
                float r = (float)textItemAttrs.IconTextAttrs.TextColor.R;
                float g = (float)textItemAttrs.IconTextAttrs.TextColor.G;
                float b = (float)textItemAttrs.IconTextAttrs.TextColor.B;
                float a = (float)textItemAttrs.IconTextAttrs.TextColor.A;
                Tizen.Log.Info("TV.NUI", "TextColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);

                iconText.TextColor = new Color(r, g, b, a);
            }

            if (textItemAttrs.IconTextAttrs.ShadowColor != null)
            {
                float r = (float)textItemAttrs.IconTextAttrs.ShadowColor.R;
                float g = (float)textItemAttrs.IconTextAttrs.ShadowColor.G;
                float b = (float)textItemAttrs.IconTextAttrs.ShadowColor.B;
                float a = (float)textItemAttrs.IconTextAttrs.ShadowColor.A;
                Tizen.Log.Info("TV.NUI", "ShadowColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                iconText.ShadowColor = new Color(r, g, b, a);
            }

            // The shadow offset keeps only X and Y, since ShadowOffset is a two-component vector.
            if (textItemAttrs.IconTextAttrs.ShadowOffset != null)
            {
                float x = (float)textItemAttrs.IconTextAttrs.ShadowOffset.X;
                float y = (float)textItemAttrs.IconTextAttrs.ShadowOffset.Y;

                Tizen.Log.Info("TV.NUI", "ShadowOffset, x = " + x + ", y = " + y);
                iconText.ShadowOffset = new Vector2(x, y);
            }
        }

        /// <summary>
        /// The caller-set iconTextContent wins over the style text; when both are null the caption
        /// keeps whatever text it already has.
        /// </summary>
        private void ApplyIconTextContent()
        {
            if (textItemAttrs.IconTextAttrs == null || iconText == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply IconText content");

            if (iconTextContent != null)
            {
                iconText.Text = iconTextContent;
            }
            else if (textItemAttrs.IconTextAttrs.Text != null)
            {
                iconText.Text = textItemAttrs.IconTextAttrs.Text;
            }
        }

        /// <summary>
        /// Returns the horizontal space the main icon reserves before the text, as icon width plus
        /// a sibling gap, or 0 when the state does not show an icon or there are no main icon
        /// attributes.
        /// </summary>
        private float MainIconWidthUsed(TypeState state)
        {
            Tizen.Log.Info("TV.NUI", "isMainIconEnabled = " + isMainIconEnabled + ", state = " + state);

            float usedWidth = 0f;

            if (textItemAttrs.MainIconAttrs == null)
            {
                return usedWidth;
            }

            // For WhiteSingleline01, 03, 05 and 06 the icon counts only when isMainIconEnabled is
            // set; WhiteSingleline02, 04 and WhiteMultiline01 to 03 count it regardless of that
            // flag, and every other state yields 0.
            if ((isMainIconEnabled && state == TypeState.WhiteSingleline01) || (isMainIconEnabled && state == TypeState.WhiteSingleline03) ||
                (isMainIconEnabled && state == TypeState.WhiteSingleline05) || (isMainIconEnabled && state == TypeState.WhiteSingleline06) ||
                (isMainIconEnabled && state == TypeState.WhiteMultiline01) || (state == TypeState.WhiteSingleline02) ||
                (state == TypeState.WhiteSingleline04) || (state == TypeState.WhiteMultiline01) || (state == TypeState.WhiteMultiline02) ||
                (state == TypeState.WhiteMultiline03))
            {
                float siblingGap = 0f;

                // Multiline states take their gap from siblingGap2, single-line states from
                // siblingGap; an unset gap counts as 0.
                if (state == TypeState.WhiteMultiline01 || state == TypeState.WhiteMultiline02 || state == TypeState.WhiteMultiline03)
                {
                    if (textItemAttrs.siblingGap2 != null)
                    {
                        siblingGap = (float)textItemAttrs.siblingGap2;
                    }
                }
                else
                {
                    if (textItemAttrs.siblingGap != null)
                    {
                        siblingGap = (float)textItemAttrs.siblingGap;
                    }
                }

                Tizen.Log.Info("TV.NUI", "siblingGap = " + siblingGap);

                // Same precedence as in ApplyIconTextSize: caller-set mainIconSize first, then the
                // style's main icon size, else 0.
                float mainIconWidth = 0f;
                if (mainIconSize != null)
                {
                    mainIconWidth = mainIconSize.Width;
                    Tizen.Log.Info("TV.NUI", "mainIconWidth = " + mainIconWidth);
                }
                else
                {
                    if (textItemAttrs.MainIconAttrs.Size != null)
                    {
                        mainIconWidth = (float)textItemAttrs.MainIconAttrs.Size.Width;
                        Tizen.Log.Info("TV.NUI", "mainIconWidth = " + mainIconWidth);
                    }
                }

                // Example: icon width 48 and siblingGap 12 give 60; in a multiline state with
                // siblingGap2 16 the same icon gives 64.
                usedWidth = mainIconWidth + siblingGap;

                Tizen.Log.Info("TV.NUI", "usedWidth = " + usedWidth);
            }

            return usedWidth;
        }

        /// <summary>
        /// Copies each main text font attribute only when it is set, in the same way as the
        /// caption; unset attributes leave the main text's current values in place.
        /// </summary>
        private void ApplyMainTextFontStyle()
        {
            if (textItemAttrs.MainTextAttrs == null || mainText == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply MainText FontStyle");

            if (textItemAttrs.MainTextAttrs.FontFamily != null)
            {
                Tizen.Log.Info("TV.NUI", "FontFamily = " + textItemAttrs.MainTextAttrs.FontFamily);
                mainText.FontFamily = textItemAttrs.MainTextAttrs.FontFamily;
            }

            if (textItemAttrs.MainTextAttrs.PointSize != null)
            {
                Tizen.Log.Info("TV.NUI", "PointSize = " + textItemAttrs.MainTextAttrs.PointSize);
                mainText.PointSize = (float)textItemAttrs.MainTextAttrs.PointSize;
            }

            if (textItemAttrs.MainTextAttrs.HorizontalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "HorizontalAlign = " + textItemAttrs.MainTextAttrs.HorizontalAlignment);
                mainText.HorizontalAlignment = textItemAttrs.MainTextAttrs.HorizontalAlignment != null
                    ? (HorizontalAlignment)textItemAttrs.MainTextAttrs.HorizontalAlignment
                    : mainText.HorizontalAlignment;
            }

            if (textItemAttrs.MainTextAttrs.VerticalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "VerticalAlign = " + textItemAttrs.MainTextAttrs.VerticalAlignment);
                mainText.VerticalAlignment = textItemAttrs.MainTextAttrs.VerticalAlignment != null
                    ? (VerticalAlignment)textItemAttrs.MainTextAttrs.VerticalAlignment
                    : mainText.VerticalAlignment;
            }

            // As with the caption, a fresh Color is built from the float-cast components.
            if (textItemAttrs.MainTextAttrs.TextColor != null)
            {
                float r = (float)textItemAttrs.MainTextAttrs.TextColor.R;
                float g = (float)textItemAttrs.MainTextAttrs.TextColor.G;
                float b = (float)textItemAttrs.MainTextAttrs.TextColor.B;
                float a = (float)textItemAttrs.MainTextAttrs.TextColor.A;
                Tizen.Log.Info("TV.NUI", "TextColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);

                mainText.TextColor = new Color(r, g, b, a);
            }

            if (textItemAttrs.MainTextAttrs.ShadowColor != null)
            {
                float r = (float)textItemAttrs.MainTextAttrs.ShadowColor.R;
                float g = (float)textItemAttrs.MainTextAttrs.ShadowColor.G;
                float b = (float)textItemAttrs.MainTextAttrs.ShadowColor.B;
                float a = (float)textItemAttrs.MainTextAttrs.ShadowColor.A;
                Tizen.Log.Info("TV.NUI", "ShadowColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);

                mainText.ShadowColor = new Color(r, g, b, a);
            }

            if (textItemAttrs.MainTextAttrs.ShadowOffset != null)
            {
                float x = (float)textItemAttrs.MainTextAttrs.ShadowOffset.X;
                float y = (float)textItemAttrs.MainTextAttrs.ShadowOffset.Y;
                Tizen.Log.Info("TV.NUI", "ShadowOffset, x = " + x + ", y = " + y);
                mainText.ShadowOffset = new Vector2(x, y);
            }
        }

        /// <summary>
        /// The caller-set mainTextContent wins and is applied even when MainTextAttrs is null;
        /// otherwise the style text is used, and when neither is set the main text keeps its
        /// current text.
        /// </summary>
        private void ApplyMainTextContent()
        {
            if (mainText == null)
            {
                return;
            }

            if (mainTextContent != null)
            {
                Tizen.Log.Info("TV.NUI", "mainTextContent = " + mainTextContent);
                mainText.Text = mainTextContent;
            }
            else
            {
                if (textItemAttrs.MainTextAttrs != null)
                {
                    if (textItemAttrs.MainTextAttrs.Text != null)
                    {
                        string text = textItemAttrs.MainTextAttrs.Text;
                        Tizen.Log.Info("TV.NUI", "textItemAttrs.MainTextAttrs.Text = " + text);
                        mainText.Text = text;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the check icon's image and size from CheckIconAttrs, positions it, then shows or
        /// hides it by selection state.
        /// </summary>
        private void ApplyCheckIcon()
        {
            if (textItemAttrs.CheckIconAttrs == null || checkIcon == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply SubIcon");

            // Without a ResourceURL the check icon keeps its current image.
            if (textItemAttrs.CheckIconAttrs.ResourceURL != null)
            {
                string url = textItemAttrs.CheckIconAttrs.ResourceURL;
                Tizen.Log.Info("TV.NUI", "URL = " + url);
                checkIcon.SetImage(url);
            }

            if (textItemAttrs.CheckIconAttrs.Size != null)
            {
                float width = (float)textItemAttrs.CheckIconAttrs.Size.Width;
                float height = (float)textItemAttrs.CheckIconAttrs.Size.Height;

                Tizen.Log.Info("TV.NUI", "width = " + width + ", height = " + height);
                checkIcon.Size = new Size(width, height, 0f);
            }

            // Positioning runs after the image and size have been set.
            ApplyCheckIconPosition();

            Tizen.Log.Info("TV.NUI", "isSelected = " + isSelected);

            // The check icon stays in place and is only made fully opaque or fully transparent, so
            // toggling selection does not change the layout.
            if (isSelected)
            {
                checkIcon.Opacity = 1;
            }
            else
            {
                checkIcon.Opacity = 0;
            }
        }

        /// <summary>
        /// Applies size, position and image to each information icon from the matching entry of
        /// IconAttributesArray; it needs the style attributes, the caller URL array and the icon
        /// views all present.
        /// </summary>
        private void ApplyInformationIcon()
        {
            if (textItemAttrs.InformationIconAttrs == null || informationIconURLArray == null || informationIconArray == null)
            {
                return;
            }

            if (textItemAttrs.InformationIconAttrs.IconAttributesArray != null)
            {
                // The loop runs over informationIconArray, and IconAttributesArray and
                // informationIconURLArray are indexed with the same i, so both need at least as
                // many entries as informationIconArray or an IndexOutOfRangeException is thrown.
                int iconArrayLength = informationIconArray.Length;
                Tizen.Log.Info("TV.NUI", "Apply InformationIcon, iconArrayLength = " + iconArrayLength);

                for (int i = 0; i < iconArrayLength; i++)
                {
                    // A null icon view or a null attribute entry skips that slot entirely, leaving
                    // its size, position and image unchanged.
                    if (informationIconArray[i] != null)
                    {
                        if (textItemAttrs.InformationIconAttrs.IconAttributesArray[i] != null)
                        {
                            if (textItemAttrs.InformationIconAttrs.IconAttributesArray[i].Size != null)
                            {
                                float width = (float)textItemAttrs.InformationIconAttrs.IconAttributesArray[i].Size.Width;
                                float height = (float)textItemAttrs.InformationIconAttrs.IconAttributesArray[i].Size.Height;

                                Tizen.Log.Info("TV.NUI", "width = " + width + ", height = " + height);
                                informationIconArray[i].Size = new Size(width, height, 0f);
                            }

                            if (textItemAttrs.InformationIconAttrs.IconAttributesArray[i].Position != null)
                            {
                                float x = (float)textItemAttrs.InformationIconAttrs.IconAttributesArray[i].Position.X;
                                float y = (float)textItemAttrs.InformationIconAttrs.IconAttributesArray[i].Position.Y;

                                Tizen.Log.Info("TV.NUI", "x = " + x + ", y = " + y);
                                informationIconArray[i].Position = new Position(x, y, 0f);
                            }

                            // The style's ResourceURL takes precedence; the caller's address for
                            // this slot is used only when the style gives none.
                            if (textItemAttrs.InformationIconAttrs.IconAttributesArray[i].ResourceURL == null)
                            {
                                string url = informationIconURLArray[i];
                                Tizen.Log.Info("TV.NUI", "informationIconURLArray, i = " + i + ", url = " + url);
                                // A null caller address leaves the icon's current image in place.
                                if (url != null)
                                {
                                    informationIconArray[i].SetImage(url);
                                }
                            }
                            else
                            {
                                string url = textItemAttrs.InformationIconAttrs.IconAttributesArray[i].ResourceURL;
                                Tizen.Log.Info("TV.NUI", "IconAttributesArray, i = " + i + ", ResourceURL = " + url);
                                informationIconArray[i].SetImage(url);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the component styling passes only when the computed style state is
        /// WhiteSingleline06; in every other state this method changes nothing.
        /// </summary>
        private void ApplyComponents()
        {
            TypeState newState = StyleTypeState();

            if (newState != TypeState.WhiteSingleline06)
            {
                return;
            }
            Tizen.Log.Info("TV.NUI", "Apply Components");

            // The shared attributes are applied before each component's own attributes, and the
            // main text is sized last.
            ApplyComponentCommonAttrs();
            ApplyComponentsSelfAttrs();
            ApplyMainTextSize();
        }
    }
}
