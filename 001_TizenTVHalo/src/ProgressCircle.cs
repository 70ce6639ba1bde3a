/*
 * Shows progress as one image picked from a list of paths by the ratio of curValue to maxValue,
 * with an optional centred text of curValue over it. initial() creates the image and text contents
 * stretched over the control. initialAttributes or the setters then fill in values, and
 * updateValue picks the image and refreshes the text whenever the list or values change. The style
 * constructor keeps the style name and the enlarge-text and high-contrast flags, so
 * SetHighContrast and SetEnlargeText can fetch that style's matching variant again and apply it
 * through updateAttributes.
 */
using Tizen.TV.HaloBinder;
using System.Collections.Generic;

namespace Tizen.TV.Halo
{
    public class ProgressCircle : ContentFixedLayout
    {
        /// <summary>
        /// In initialAttributes, negative values and a non-positive fontSize are skipped, a null
        /// list or colour is replaced by a default, and a null font or outline is skipped.
        /// </summary>
        public class Attributes : View.Attributes
        {
            public int maxValue;
            public int curValue;
            public bool enableShowText;
            public Color textColor;
            public string font;
            public int fontSize;
            public List<string> imagePathList = null;
            public TextContent.OutlineAttributes textOutline = null;
        }

        /**
         * @brief Constructs ProgressCircle.
         * @since_tizen 3.0
         */
        public ProgressCircle() : base()
        {
            // A maxValue of 0 makes updateValue return at once, so no image or text is shown until
            // MaxValue and a non-empty ImagePathList are set.
            initial();
            imagePathList = new List<string>();
            maxValue = 0;
            curValue = 0;
            enableShowText = false;
            textColor = new Color(255, 255, 255, 255);
            updateValue();
        }

        /**
         * @brief Constructs ProgressCircle using style.
         * @since_tizen 3.0
         * @param[in] style Style name string.
         */
        public ProgressCircle(string style) : base()
        {
            // The style name and both flags are kept for later lookups by SetHighContrast and
            // SetEnlargeText.
            this.style = style;
            enableEnlargeText = Enlarge.Instance.StateEnlargeEnabled;
            enableHighContrast = HighContrast.Instance.StateHighContrastEnabled;

            var attr = Style.Instance.GetAttribute(style, enableEnlargeText, enableHighContrast) as ProgressCircle.Attributes;
            if ( attr != null )
            {
                initialAttributes(attr);
            }
            else
            {
                // Without a matching style only the contents are created; imagePathList stays
                // null, so updateValue does nothing until ImagePathList is assigned.
                initial();
            }
        }

        /**
         * @brief Constructs ProgressCircle using Attributes object.
         * @since_tizen 3.0
         * @param[in] attr Attributes object.
         * @see ProgressCircle.Attributes
         */
        public ProgressCircle(ProgressCircle.Attributes attr): base(attr)
        {
            initialAttributes(attr);
        }

        /**
         * @brief Sets the enable of high contrast.
         * @since_tizen 6.0
         * @param[in]    enable    Enable high contrast mode.
         */
        public void SetHighContrast(bool enable)
        {
            // An unchanged flag is a no-op. The new flag is stored even when the lookup returns
            // null, in which case the current look is left as is.
            if (enableHighContrast == enable)
            {
                return;
            }

            enableHighContrast = enable;

            var attr = Style.Instance.GetAttribute(style, enableEnlargeText, enableHighContrast) as ProgressCircle.Attributes;
            if (attr != null)
            {
                updateAttributes(attr);
            }
        }

        /**
         * @brief Sets the enable of enlarge text.
         * @since_tizen 6.0
         * @param[in]    enable    Enable enlarge text mode.
         */
        public void SetEnlargeText(bool enable)
        {
            if (enableEnlargeText == enable)
            {
                return;
            }

            enableEnlargeText = enable;

            var attr = Style.Instance.GetAttribute(style, enableEnlargeText, enableHighContrast) as ProgressCircle.Attributes;
            if ( attr != null )
            {
                updateAttributes(attr);
            }
        }

        /**
         * @brief Gets the maximum value.
         * @since_tizen 3.0
         * @return Value Maximum value of progress circle.
         */
        public int MaxValue
        {
            get
            {
                return this.maxValue;
            }
            // Negative and unchanged values are ignored. curValue is not clamped, so a maximum
            // below it makes updateValue skip until CurValue is brought back into range.
            set
            {
                if (value < 0 || value == maxValue)
                {
                    return;
                }
                else
                {
                    this.maxValue = value;
                    updateValue();
                }
            }
        }

        /**
         * @brief Gets the current value.
         * @since_tizen 3.0
         * @return Value Current value of progress circle.
         */
        public int CurValue
        {
            get
            {
                return this.curValue;
            }
            // Accepts only 0..maxValue, so while maxValue is 0 every value is refused; set
            // MaxValue first.
            set
            {
                if (value == curValue || value < 0 || value > this.maxValue)
                {
                    return;
                }
                else
                {
                    this.curValue = value;
                    updateValue();
                }
            }
        }

        /**
         * @brief Gets the progress circle image list which refers during progress.
         * @since_tizen 3.0
         * @return List Circle list of progress circle.
         */
        public List<string> ImagePathList
        {
            get
            {
                return this.imagePathList;
            }
            // Refreshes the image and text at once; a null list makes updateValue return.
            set
            {
                this.imagePathList = value;
                updateValue();
            }
        }

        /**
         * @brief Gets the enable of displaying text which shows current value.
         * @since_tizen 3.0
         * @return bool Enable of displaying text value.
         */
        public bool StateShowTextEnable
        {
            get
            {
                return this.enableShowText;
            }
            // Calls updateText directly, so the text changes even when the image list is empty.
            set
            {
                if (this.enableShowText != value)
                {
                    enableShowText = value;
                    updateText();
                }
            }
        }

        /**
         * @brief Gets the color of text that represents current value.
         * @since_tizen 3.0
         * @return Color The color of text with RGBA format.
         * @see Color
         */
        public Color TextColor
        {
            get
            {
                return this.textColor;
            }
            // Null is ignored; otherwise the colour is applied to the text content immediately.
            set
            {
                if (value == null)
                {
                    return;
                }
                textColor = value;
                textContent.TextColor = this.textColor;
            }
        }

        /**
         * @brief Gets the font of text that represents current value.
         * @since_tizen 3.0
         * @return string Font of progress circle.
         */
        public string Font
        {
            get
            {
                return this.font;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                this.font = value;
                textContent.Layout.Font = this.font;
            }
        }

        /**
         * @brief Gets the fontsize of text that represents current value.
         * @since_tizen 3.0
         * @return int Fontsize of progress circle.
         */
        public int FontSize
        {
            get
            {
                return this.fontSize;
            }
            // Unchanged or non-positive sizes are ignored.
            set
            {
                if (value == fontSize || value <= 0)
                {
                    return;
                }
                this.fontSize = value;
                textContent.Layout.FontSize = this.fontSize;
            }
        }

        /// <summary>
        /// initial() runs first because the colour, font and outline settings below write to
        /// textContent.
        /// </summary>
        private void initialAttributes(ProgressCircle.Attributes attr)
        {
            initial();
            if (attr.imagePathList == null)
            {
                imagePathList = new List<string>();
            }
            else
            {
                this.imagePathList = attr.imagePathList;
            }
            if (attr.maxValue >= 0)
            {
                maxValue = attr.maxValue;
            }
            if (attr.curValue >= 0)
            {
                curValue = attr.curValue;
            }
            this.enableShowText = attr.enableShowText;
            if (attr.textColor != null)
            {
                this.textColor = attr.textColor;
            }
            else
            {
                this.textColor = new Color(255, 255, 255, 255);
            }
            textContent.TextColor = this.textColor;

            if (attr.font != null)
            {
                this.font = attr.font;
                textContent.Layout.Font = this.font;
            }
            if (attr.fontSize > 0)
            {
                this.fontSize = attr.fontSize;
                textContent.Layout.FontSize = this.fontSize;
            }
            if (attr.textOutline != null)
            {
                textContent.OutlineEnable = attr.textOutline.enable;
                textContent.OutlineColor = attr.textOutline.color;
                textContent.OutlineType = attr.textOutline.type;
                textContent.OutlineOpacity = attr.textOutline.opacity;
            }
            /* size */
            Size = attr.Size;
            updateValue();
        }

        /// <summary>
        /// Used on a high-contrast or enlarge-text change. It copies the list, maximum, text
        /// settings and size as they come, with none of initialAttributes' null or range checks,
        /// and turns the outline off when the style has none. curValue is kept, so the same
        /// progress is redrawn with the new look.
        /// </summary>
        private void updateAttributes(ProgressCircle.Attributes attr)
        {
            imagePathList = attr.imagePathList;
            maxValue = attr.maxValue;
            enableShowText = attr.enableShowText;
            textColor = attr.textColor;
            textContent.TextColor = this.textColor;
            font = attr.font;
            textContent.Layout.Font = this.font;
            fontSize = attr.fontSize;
            textContent.Layout.FontSize = this.fontSize;
            Size = attr.Size;

            if (attr.textOutline != null)
            {
                textContent.OutlineEnable = attr.textOutline.enable;
                textContent.OutlineColor = attr.textOutline.color;
                textContent.OutlineType = attr.textOutline.type;
                textContent.OutlineOpacity = attr.textOutline.opacity;
            }
            else
            {
                textContent.OutlineEnable = false;
            }

            updateValue();
        }

        /// <summary>
        /// Both contents share one stretched LayoutParams, so the image and the text each fill the
        /// control; the text is centred both ways with Ellipsis enabled.
        /// </summary>
        private void initial()
        {
            /* add image content */
            imageContent = new ImageContent();
            AddContent(imageContent);
            /* add text content */
            textContent = new TextContent();
            // Color, separate from TextColor, is given zero alpha here.
            textContent.Color = new Color(0, 0, 0, 0);
            textContent.Ellipsis = true;
            textContent.HAlignment = HAlignment.Center;
            textContent.VAlignment = VAlignment.Middle;
            AddContent(textContent);

            fixedLayoutParams = new FixedLayout.LayoutParams();
            fixedLayoutParams.HorizontalAlignment = LayoutAlignment.Stretch;
            fixedLayoutParams.VerticalAlignment = LayoutAlignment.Stretch;
            SetParams(imageContent, fixedLayoutParams);
            SetParams(textContent, fixedLayoutParams);
        }

        /// <summary>
        /// Returns without change when the list is null, maxValue is not positive, or curValue lies
        /// outside 0..maxValue. With an empty list, neither the image nor the text changes.
        /// </summary>
        private void updateValue()
        {
            if ( this.imagePathList == null || this.curValue < 0 || this.maxValue <= 0 || this.curValue > this.maxValue )
            {
                return;
            }

            int listSize = imagePathList.Count;
            if (listSize > 0)
            {
                int newIndex;
                // Zero and the maximum map to the first and last path exactly; in between, the
                // range is split into listSize - 1 equal steps and the index is truncated.
                // Example: maxValue 100 with five paths gives a step of 25, so curValue 60 → 2.4 →
                // index 2 and curValue 99 → 3.96 → index 3.
                if (curValue == 0)
                {
                    newIndex = 0;
                }
                else if (curValue == maxValue)
                {
                    newIndex = listSize - 1;
                }
                else if (listSize == 1)
                {
                    newIndex = 0;
                }
                else
                {
                    float ratio = (float)maxValue / (float)(listSize - 1);
                    newIndex = (int)(curValue / ratio);
                }
                // The bounds check keeps the list lookup in range.
                if (newIndex >= 0 && newIndex < listSize)
                {
                    imageContent.URI = this.imagePathList[newIndex];
                }

                updateText();
            }
        }

        /// <summary>
        /// Shows curValue as plain digits, or clears the text when display is disabled.
        /// </summary>
        private void updateText()
        {
            if (enableShowText )
            {
                textContent.Text = curValue.ToString();
            }
            else
            {
                textContent.Text = "";
            }
        }

        /* common attributes */
        private int curValue;
        private int maxValue;
        private bool enableShowText;
        private Color textColor;
        private string font;
        private int fontSize;
        /// <summary>
        /// Style name reused by SetHighContrast and SetEnlargeText.
        /// </summary>
        private string style;

        /* other attributes */
        private List<string> imagePathList = null;
        ImageContent imageContent = null;
        TextContent textContent = null;
        private FixedLayout.LayoutParams fixedLayoutParams = null;

        private bool autoTTS = true;
        /// <summary>
        /// Current flag values passed to Style.Instance.GetAttribute; read from the Enlarge and
        /// HighContrast instances only in the style constructor.
        /// </summary>
        private bool enableEnlargeText = false;
        private bool enableHighContrast = false;
        private string ttsText = null;
    };
}
