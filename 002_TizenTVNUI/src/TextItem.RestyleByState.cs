/*
 * Restyles the row's main, secondary and icon texts and re-lays out its parts whenever focus,
 * selection, layout type or a stored value changes. Each Update…FontStyleByState method picks a
 * state name from the shared isFocused and isSelected flags and looks up that state in the text's
 * named font style. It merges the non-null results into the matching entry of textItemAttrs, then
 * calls the Apply… method that pushes those attributes onto the view. The two UpdateComponentsBy…
 * methods read the layout type from StyleTypeState and re-run only the size and position steps
 * that type uses. ApplyCheckIconPosition places the check mark against the main icon, and the
 * remaining methods copy stored switch, slider and progress-bar values onto their widgets.
 */
using Tizen.NUI.BaseComponents;
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    public partial class TextItem : Control
    {
        /// <summary>
        /// Merges the main text's state-specific style into MainTextAttrs and applies it. It
        /// returns without change unless the attribute holder, the mainText view and a style name
        /// all exist, so it can be called before the text is created.
        /// </summary>
        private void UpdateMainTextFontStyleByState()
        {
            if (textItemAttrs.MainTextAttrs == null)
            {
                return;
            }

            if (mainText == null)
            {
                return;
            }

            if (textItemAttrs.mainTextStyle == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Update MainText FontStyle");

            TextAttributes attrs = new TextAttributes();
            string fontStyle = textItemAttrs.mainTextStyle;

            // Focus takes precedence over selection: a row that is both focused and selected gets
            // the Focused attributes, and a row that is neither falls back to Normal.
            if ((isFocused == true) && (isEnabled != false))
            {
                attrs = FontStyle.GetAttribute(fontStyle, "Focused", false, false);
            }
            else if ((isFocused == true) && (isEnabled == false))
            {
                attrs = FontStyle.GetAttribute(fontStyle, "DisableFocused", false, false);
            }
            else if (isSelected == true)
            {
                attrs = FontStyle.GetAttribute(fontStyle, "Selected", false, false);
            }
            else
            {
                attrs = FontStyle.GetAttribute(fontStyle, "Normal", false, false);
            }

            // Each attribute is copied only when the style defines it for this state. An attribute
            // the state omits therefore keeps whatever value an earlier state left in
            // MainTextAttrs; for example, a color set by Focused stays after a move to a state
            // that defines no color.
            if (attrs.HorizontalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "HorizontalAlignment = " + attrs.HorizontalAlignment);
                textItemAttrs.MainTextAttrs.HorizontalAlignment = attrs.HorizontalAlignment;
            }

            if (attrs.VerticalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "VerticalAlignment = " + attrs.VerticalAlignment);
                textItemAttrs.MainTextAttrs.VerticalAlignment = attrs.VerticalAlignment;
            }

            if (attrs.FontFamily != null)
            {
                Tizen.Log.Info("TV.NUI", "FontFamily = " + attrs.FontFamily);
                textItemAttrs.MainTextAttrs.FontFamily = attrs.FontFamily;
            }

            if (attrs.PointSize != null)
            {
                Tizen.Log.Info("TV.NUI", "PointSize = " + attrs.PointSize);
                textItemAttrs.MainTextAttrs.PointSize = attrs.PointSize;
            }

            if (attrs.TextColor != null)
            {
                float r = attrs.TextColor.R;
                float g = attrs.TextColor.G;
                float b = attrs.TextColor.B;
                float a = attrs.TextColor.A;

                Tizen.Log.Info("TV.NUI", "TextColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                // A new Color is built from the four components, so MainTextAttrs holds its own
                // instance rather than the one returned by the style lookup.
                textItemAttrs.MainTextAttrs.TextColor = new Color(r, g, b, a);
            }

            if (attrs.ShadowColor != null)
            {
                float r = attrs.ShadowColor.R;
                float g = attrs.ShadowColor.G;
                float b = attrs.ShadowColor.B;
                float a = attrs.ShadowColor.A;

                Tizen.Log.Info("TV.NUI", "ShadowColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                textItemAttrs.MainTextAttrs.ShadowColor = new Color(r, g, b, a);
            }

            if (attrs.ShadowOffset != null)
            {
                float x = attrs.ShadowOffset.X;
                float y = attrs.ShadowOffset.Y;

                Tizen.Log.Info("TV.NUI", "ShadowOffset, x = " + x + ", y = " + y);
                // Same as the colors: the offset is rebuilt as a new Vector2 from X and Y before
                // it is stored.
                textItemAttrs.MainTextAttrs.ShadowOffset = new Vector2(x, y);
            }

            if (attrs.Text != null)
            {
                Tizen.Log.Info("TV.NUI", "Text = " + attrs.Text);
                // A state may carry its own text, which replaces the stored main text until
                // another state supplies one.
                textItemAttrs.MainTextAttrs.Text = attrs.Text;
            }

            // Runs after every merge so the view receives the combined attributes in one pass.
            // Without it, MainTextAttrs would change while the view kept showing the previous
            // state's style.
            ApplyMainTextFontStyle();
        }

        /// <summary>
        /// Same lookup-and-merge as for the main text, but it targets SubText1Attrs, subText1Style
        /// and subText1, so the first secondary line follows the same state precedence.
        /// </summary>
        private void UpdateSubText1FontStyleByState()
        {
            if (textItemAttrs.SubText1Attrs == null)
            {
                return;
            }

            if (subText1 == null)
            {
                return;
            }

            if (textItemAttrs.subText1Style == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Update SubText1 FontStyle");

            TextAttributes attrs = new TextAttributes();
            string fontStyle = textItemAttrs.subText1Style;

            // Focused outranks Selected, and Normal is the fallback, matching the main text so
            // that all lines change style together.
            if ((isFocused == true) && (isEnabled != false))
            {
                attrs = FontStyle.GetAttribute(fontStyle, "Focused", false, false);
            }
            else if ((isFocused == true) && (isEnabled == false))
            {
                attrs = FontStyle.GetAttribute(fontStyle, "DisableFocused", false, false);
            }
            else if (isSelected == true)
            {
                attrs = FontStyle.GetAttribute(fontStyle, "Selected", false, false);
            }
            else
            {
                attrs = FontStyle.GetAttribute(fontStyle, "Normal", false, false);
            }

            // Only attributes defined for the chosen state overwrite SubText1Attrs; the others
            // keep their earlier values.
            if (attrs.HorizontalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "HorizontalAlignment = " + attrs.HorizontalAlignment);
                textItemAttrs.SubText1Attrs.HorizontalAlignment = attrs.HorizontalAlignment;
            }

            if (attrs.VerticalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "VerticalAlignment = " + attrs.VerticalAlignment);
                textItemAttrs.SubText1Attrs.VerticalAlignment = attrs.VerticalAlignment;
            }

            if (attrs.FontFamily != null)
            {
                Tizen.Log.Info("TV.NUI", "FontFamily = " + attrs.FontFamily);
                textItemAttrs.SubText1Attrs.FontFamily = attrs.FontFamily;
            }

            if (attrs.PointSize != null)
            {
                Tizen.Log.Info("TV.NUI", "PointSize = " + attrs.PointSize);
                textItemAttrs.SubText1Attrs.PointSize = attrs.PointSize;
            }

            if (attrs.TextColor != null)
            {
                float r = attrs.TextColor.R;
                float g = attrs.TextColor.G;
                float b = attrs.TextColor.B;
                float a = attrs.TextColor.A;

                Tizen.Log.Info("TV.NUI", "TextColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                textItemAttrs.SubText1Attrs.TextColor = new Color(r, g, b, a);
            }

            if (attrs.ShadowColor != null)
            {
                float r = attrs.ShadowColor.R;
                float g = attrs.ShadowColor.G;
                float b = attrs.ShadowColor.B;
                float a = attrs.ShadowColor.A;

                Tizen.Log.Info("TV.NUI", "ShadowColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                textItemAttrs.SubText1Attrs.ShadowColor = new Color(r, g, b, a);
            }

            if (attrs.ShadowOffset != null)
            {
                float x = attrs.ShadowOffset.X;
                float y = attrs.ShadowOffset.Y;

                Tizen.Log.Info("TV.NUI", "ShadowOffset, x = " + x + ", y = " + y);
                textItemAttrs.SubText1Attrs.ShadowOffset = new Vector2(x, y);
            }

            if (attrs.Text != null)
            {
                Tizen.Log.Info("TV.NUI", "Text = " + attrs.Text);
                textItemAttrs.SubText1Attrs.Text = attrs.Text;
            }

            // Pushes the merged SubText1Attrs onto the subText1 view.
            ApplySubText1FontStyle();
        }

        /// <summary>
        /// Same merge for the second secondary line. The view is checked before the attribute
        /// holder here, but all three of view, holder and style name must be non-null before
        /// anything changes.
        /// </summary>
        private void UpdateSubText2FontStyleByState()
        {
            if (subText2 == null)
            {
                return;
            }

            if (textItemAttrs.SubText2Attrs == null)
            {
                return;
            }

            if (textItemAttrs.subText2Style == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Update SubText2 FontStyle");

            TextAttributes attrs = new TextAttributes();
            string fontStyle = textItemAttrs.subText2Style;

            // State choice is the same as for the other texts, so the second line never shows a
            // different state from the main line.
            if ((isFocused == true) && (isEnabled != false))
            {
                attrs = FontStyle.GetAttribute(fontStyle, "Focused", false, false);
            }
            else if ((isFocused == true) && (isEnabled == false))
            {
                attrs = FontStyle.GetAttribute(fontStyle, "DisableFocused", false, false);
            }
            else if (isSelected == true)
            {
                attrs = FontStyle.GetAttribute(fontStyle, "Selected", false, false);
            }
            else
            {
                attrs = FontStyle.GetAttribute(fontStyle, "Normal", false, false);
            }

            // Partial styles merge over the existing SubText2Attrs in the same way as for the
            // other texts.
            if (attrs.HorizontalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "HorizontalAlignment = " + attrs.HorizontalAlignment);
                textItemAttrs.SubText2Attrs.HorizontalAlignment = attrs.HorizontalAlignment;
            }

            if (attrs.VerticalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "VerticalAlignment = " + attrs.VerticalAlignment);
                textItemAttrs.SubText2Attrs.VerticalAlignment = attrs.VerticalAlignment;
            }

            if (attrs.FontFamily != null)
            {
                Tizen.Log.Info("TV.NUI", "FontFamily = " + attrs.FontFamily);
                textItemAttrs.SubText2Attrs.FontFamily = attrs.FontFamily;
            }

            if (attrs.PointSize != null)
            {
                Tizen.Log.Info("TV.NUI", "PointSize = " + attrs.PointSize);
                textItemAttrs.SubText2Attrs.PointSize = attrs.PointSize;
            }

            if (attrs.TextColor != null)
            {
                float r = attrs.TextColor.R;
                float g = attrs.TextColor.G;
                float b = attrs.TextColor.B;
                float a = attrs.TextColor.A;

                Tizen.Log.Info("TV.NUI", "TextColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                textItemAttrs.SubText2Attrs.TextColor = new Color(r, g, b, a);
            }

            if (attrs.ShadowColor != null)
            {
                float r = attrs.ShadowColor.R;
                float g = attrs.ShadowColor.G;
                float b = attrs.ShadowColor.B;
                float a = attrs.ShadowColor.A;

                Tizen.Log.Info("TV.NUI", "ShadowColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                textItemAttrs.SubText2Attrs.ShadowColor = new Color(r, g, b, a);
            }

            if (attrs.ShadowOffset != null)
            {
                float x = attrs.ShadowOffset.X;
                float y = attrs.ShadowOffset.Y;

                Tizen.Log.Info("TV.NUI", "ShadowOffset, x = " + x + ", y = " + y);
                textItemAttrs.SubText2Attrs.ShadowOffset = new Vector2(x, y);
            }

            if (attrs.Text != null)
            {
                Tizen.Log.Info("TV.NUI", "Text = " + attrs.Text);
                textItemAttrs.SubText2Attrs.Text = attrs.Text;
            }

            // Pushes the merged SubText2Attrs onto the subText2 view.
            ApplySubText2FontStyle();
        }

        /// <summary>
        /// Same merge for the icon text, driven by iconTextStyle. It returns early when
        /// IconTextAttrs, the iconText view or the style name is missing.
        /// </summary>
        private void UpdateIconTextFontStyleByState()
        {
            if (textItemAttrs.IconTextAttrs == null)
            {
                return;
            }

            if (iconText == null)
            {
                return;
            }

            if (textItemAttrs.iconTextStyle == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Update IconText FontStyle");

            TextAttributes attrs = new TextAttributes();
            string fontStyle = textItemAttrs.iconTextStyle;

            // Uses the same state precedence as the other texts, so the icon text restyles
            // together with them.
            if ((isFocused == true) && (isEnabled != false))
            {
                attrs = FontStyle.GetAttribute(fontStyle, "Focused", false, false);
            }
            else if ((isFocused == true) && (isEnabled == false))
            {
                attrs = FontStyle.GetAttribute(fontStyle, "DisableFocused", false, false);
            }
            else if (isSelected == true)
            {
                attrs = FontStyle.GetAttribute(fontStyle, "Selected", false, false);
            }
            else
            {
                attrs = FontStyle.GetAttribute(fontStyle, "Normal", false, false);
            }

            // As with the other texts, only attributes present for the chosen state replace the
            // values in IconTextAttrs.
            if (attrs.HorizontalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "HorizontalAlignment = " + attrs.HorizontalAlignment);
                textItemAttrs.IconTextAttrs.HorizontalAlignment = attrs.HorizontalAlignment;
            }

            if (attrs.VerticalAlignment != null)
            {
                Tizen.Log.Info("TV.NUI", "VerticalAlignment = " + attrs.VerticalAlignment);
                textItemAttrs.IconTextAttrs.VerticalAlignment = attrs.VerticalAlignment;
            }

            if (attrs.FontFamily != null)
            {
                Tizen.Log.Info("TV.NUI", "FontFamily = " + attrs.FontFamily);
                textItemAttrs.IconTextAttrs.FontFamily = attrs.FontFamily;
            }

            if (attrs.PointSize != null)
            {
                Tizen.Log.Info("TV.NUI", "PointSize = " + attrs.PointSize);
                textItemAttrs.IconTextAttrs.PointSize = attrs.PointSize;
            }

            if (attrs.TextColor != null)
            {
                float r = attrs.TextColor.R;
                float g = attrs.TextColor.G;
                float b = attrs.TextColor.B;
                float a = attrs.TextColor.A;

                Tizen.Log.Info("TV.NUI", "TextColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                textItemAttrs.IconTextAttrs.TextColor = new Color(r, g, b, a);
            }

            if (attrs.ShadowColor != null)
            {
                float r = attrs.ShadowColor.R;
                float g = attrs.ShadowColor.G;
                float b = attrs.ShadowColor.B;
                float a = attrs.ShadowColor.A;

                Tizen.Log.Info("TV.NUI", "ShadowColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                textItemAttrs.IconTextAttrs.ShadowColor = new Color(r, g, b, a);
            }

            if (attrs.ShadowOffset != null)
            {
                float x = attrs.ShadowOffset.X;
                float y = attrs.ShadowOffset.Y;

                Tizen.Log.Info("TV.NUI", "ShadowOffset, x = " + x + ", y = " + y);
                textItemAttrs.IconTextAttrs.ShadowOffset = new Vector2(x, y);
            }

            if (attrs.Text != null)
            {
                Tizen.Log.Info("TV.NUI", "Text = " + attrs.Text);
                textItemAttrs.IconTextAttrs.Text = attrs.Text;
            }

            // Pushes the merged IconTextAttrs onto the iconText view.
            ApplyIconTextFontStyle();
        }

        /// <summary>
        /// Re-lays out the parts after the main icon is turned on or off, because the icon changes
        /// how much room the texts get. The layout type decides which parts exist; TypeState.None
        /// means no known layout, so nothing is touched.
        /// </summary>
        private void UpdateComponentsByMainIconEnabled()
        {
            TypeState typeState = StyleTypeState();

            Tizen.Log.Info("TV.NUI", "typeState = " + typeState);

            if (typeState == TypeState.None)
            {
                return;
            }

            // Every known layout has a main text, so it is always resized and repositioned here.
            ApplyMainTextSize();
            ApplyMainTextPosition();

            // Only these layouts carry a first secondary line, which is Singleline03 to 05 and all
            // three multiline types.
            if (typeState == TypeState.WhiteSingleline03 ||
                typeState == TypeState.WhiteSingleline04 ||
                typeState == TypeState.WhiteSingleline05 ||
                typeState == TypeState.WhiteMultiline01 ||
                typeState == TypeState.WhiteMultiline02 ||
                typeState == TypeState.WhiteMultiline03)
            {
                ApplySubText1Size();
                ApplySubText1Position();
            }

            // A second secondary line exists only in Multiline02 and Multiline03.
            if (typeState == TypeState.WhiteMultiline02 || typeState == TypeState.WhiteMultiline03)
            {
                ApplySubText2Size();
                ApplySubText2Position();
            }

            // This is the same set of layouts for which ApplyCheckIconPosition can compute a
            // position when none is given explicitly.
            if (typeState == TypeState.WhiteSingleline02 ||
                typeState == TypeState.WhiteSingleline04 ||
                typeState == TypeState.WhiteMultiline01 ||
                typeState == TypeState.WhiteMultiline02 ||
                typeState == TypeState.WhiteMultiline03)
            {
                ApplyCheckIconPosition();
            }

            // Only Singleline04 and Multiline02 have an icon text to resize and move.
            if (typeState == TypeState.WhiteSingleline04 || typeState == TypeState.WhiteMultiline02)
            {
                ApplyIconTextSize();
                ApplyIconTextPosition();
            }
        }

        /// <summary>
        /// Re-lays out the parts after the information icon is turned on or off. Unlike the
        /// main-icon path, it mostly resizes and leaves positions alone, and it does nothing for
        /// None or Singleline06.
        /// </summary>
        private void UpdateComponentsByInformationIconEnabled()
        {
            TypeState typeState = StyleTypeState();

            if (typeState == TypeState.None || typeState == TypeState.WhiteSingleline06)
            {
                return;
            }

            // Multiline01 keeps its main text size when the information icon changes, and no
            // layout repositions the main text on this path.
            if (typeState != TypeState.WhiteMultiline01)
            {
                ApplyMainTextSize();
            }

            // These layouts both resize and move the first secondary line.
            if (typeState == TypeState.WhiteSingleline03 ||
                typeState == TypeState.WhiteSingleline04 ||
                typeState == TypeState.WhiteSingleline05 ||
                typeState == TypeState.WhiteMultiline01)
            {
                ApplySubText1Size();
                ApplySubText1Position();
            }

            // Multiline02 resizes both secondary lines but moves only the second. Multiline03 just
            // resizes the first line and keeps every position.
            if (typeState == TypeState.WhiteMultiline02)
            {
                ApplySubText1Size();
                ApplySubText2Size();
                ApplySubText2Position();
            }
            else if (typeState == TypeState.WhiteMultiline03)
            {
                ApplySubText1Size();
            }
        }

        /// <summary>
        /// Places the check mark over the main icon. It needs both the checkIcon view and
        /// CheckIconAttrs, and it returns early otherwise.
        /// </summary>
        private void ApplyCheckIconPosition()
        {
            if (checkIcon == null)
            {
                return;
            }

            if (textItemAttrs.CheckIconAttrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Apply CheckIcon Position");

            // An explicit Position in the attributes always wins and is used unchanged, with z set
            // to 0.
            if (textItemAttrs.CheckIconAttrs.Position != null)
            {
                float x = textItemAttrs.CheckIconAttrs.Position.X;
                float y = textItemAttrs.CheckIconAttrs.Position.Y;

                Tizen.Log.Info("TV.NUI", "x = " + x + ", y = " + y);
                checkIcon.Position = new Position(x, y, 0.0f);
            }
            else
            {
                TypeState typeState = StyleTypeState();

                // Without an explicit position, the placement is computed only for these layouts.
                // In any other layout the icon stays where it already is.
                if (typeState == TypeState.WhiteSingleline02 ||
                    typeState == TypeState.WhiteSingleline04 ||
                    typeState == TypeState.WhiteMultiline01 ||
                    typeState == TypeState.WhiteMultiline02 ||
                    typeState == TypeState.WhiteMultiline03)
                {
                    // The row's own height is used to centre the check mark vertically against the
                    // main icon.
                    float itemHeight = Size.Height;
                    float itemPadding = 0.0f;

                    // A missing parent gap or check-icon gap counts as zero, so the formula still
                    // works with partial attributes.
                    if (textItemAttrs.parentGap != null)
                    {
                        itemPadding = (float)textItemAttrs.parentGap;
                    }

                    float checkIconPadding = 0.0f;

                    if (textItemAttrs.checkIconGap != null)
                    {
                        checkIconPadding = (float)textItemAttrs.checkIconGap;
                    }

                    float checkIconWidth = 0.0f;
                    float checkIconHeight = 0.0f;

                    // With no check-icon size, the width is taken as 0 and the mark's left edge
                    // lands on the main icon's right edge minus the gap.
                    if (textItemAttrs.CheckIconAttrs.Size != null)
                    {
                        checkIconWidth = textItemAttrs.CheckIconAttrs.Size.Width;
                        checkIconHeight = textItemAttrs.CheckIconAttrs.Size.Height;
                    }

                    float mainIconWidth = 0.0f;
                    float mainIconHeight = 0.0f;

                    // An explicitly stored mainIconSize is preferred over the size in
                    // MainIconAttrs. If neither is present, the icon is treated as 0 by 0.
                    if (mainIconSize != null)
                    {
                        mainIconWidth = mainIconSize.Width;
                        mainIconHeight = mainIconSize.Height;

                        Tizen.Log.Info("TV.NUI", "mainIconSize != null, mainIconWidth = " + mainIconWidth + ", mainIconHeight = " + mainIconHeight);
                    }
                    else if (textItemAttrs.MainIconAttrs != null)
                    {
                        if (textItemAttrs.MainIconAttrs.Size != null)
                        {
                            mainIconWidth = textItemAttrs.MainIconAttrs.Size.Width;
                            mainIconHeight = textItemAttrs.MainIconAttrs.Size.Height;
                            Tizen.Log.Info("TV.NUI", "MainIconAttrs.Size != null, mainIconWidth = " + mainIconWidth + ", mainIconHeight = " + mainIconHeight);
                        }
                    }

                    // Aligns the mark's right edge with the main icon's right edge, inset by the
                    // gap. Example: parent gap 24, icon width 80, check width 30 and gap 4 give x
                    // = 24 + 80 − 30 − 4 = 70.
                    float x = itemPadding + mainIconWidth - checkIconWidth - checkIconPadding;
                    // Puts the mark at the top of the vertically centred main icon, pushed down by
                    // the gap. Example: row height 120, icon height 80 and gap 4 give y = (120 −
                    // 80) / 2 + 4 = 24.
                    float y = ((itemHeight - mainIconHeight) / 2.0f) + checkIconPadding;

                    Tizen.Log.Info("TV.NUI", "x = " + x + ", y = " + y);
                    checkIcon.Position = new Position(x, y, 0.0f);
                }
            }
        }

        /// <summary>
        /// Maps the stored boolean onto the switch widget, with true giving On and false giving
        /// Off. It does nothing until switchObj exists.
        /// </summary>
        private void UpdateSwitchState()
        {
            if (switchObj == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Update Switch state = " + switchState);
            switchObj.CurrentState = (switchState ? Switch.OnOffStates.OnState : Switch.OnOffStates.OffState);
        }

        /// <summary>
        /// The stored value is nullable, so it is pushed only when both the slider and a value
        /// exist. It is narrowed to int for the slider's CurrentValue.
        /// </summary>
        private void UpdateSliderCurrentValue()
        {
            if ((slider != null) && (sliderCurrentValue != null))
            {
                Tizen.Log.Info("TV.NUI", "Update Slider current value = " + sliderCurrentValue);
                slider.CurrentValue = (int)sliderCurrentValue;
            }
        }

        /// <summary>
        /// Copies the stored maximum onto the progress bar as a uint. If either the value or the
        /// bar is missing, nothing changes and the stored value stays unapplied.
        /// </summary>
        private void UpdateProgressBarMaxValue()
        {
            if (progressBarMaxValue == null)
            {
                return;
            }

            if (progressBar == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Update ProgressBar max value = " + progressBarMaxValue);
            progressBar.MaxValue = (uint)progressBarMaxValue;
        }

        /// <summary>
        /// Copies the stored minimum onto the progress bar as a uint, following the same rule as
        /// the maximum.
        /// </summary>
        private void UpdateProgressBarMinValue()
        {
            if (progressBarMinValue == null)
            {
                return;
            }

            if (progressBar == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", "Update ProgressBar min value = " + progressBarMinValue);
            progressBar.MinValue = (uint)progressBarMinValue;
        }
    }
}
