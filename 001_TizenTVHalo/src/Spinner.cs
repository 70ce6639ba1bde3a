/*
 * Implements a row of spin boxes: Spinner creates SpinnerCell views side by side, with optional
 * delimiter text in the gaps. Each cell holds one integer that is either a number in a min–max
 * range or an index into a list of strings. Up and Down keys or typed digits change that integer,
 * and UpdateValue renders it through a format string, fires the value-change callback and dims the
 * arrow at a range edge. Each cell keeps one SpinStateData slot per SpinState for its look.
 * SetFormatValuesByIndex must load a range before a format is used, and focus entering the Spinner
 * links the cells as neighbours and focuses the first one.
 */
using Tizen.TV.HaloBinder;
using System;
using System.Collections.Generic;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// class for spin state's data like background image
    /// </summary>
    public class SpinStateData
    {
        /// <summary>
        /// Which SpinState this entry describes. Spinner.SetSpinStateData uses it to pick the slot
        /// in each cell, while the cell's own copy leaves it untouched because the slot index
        /// already gives the state.
        /// </summary>
        public Spinner.SpinState state;
        public string BackgroundImage = null;
        /// <summary>
        /// Full opacity of the up arrow in this state. CheckBorderOpacity scales it by 0.4 when the
        /// value sits at the maximum, so the default 102 becomes 40.
        /// </summary>
        public int TopIndicatorOpacity = 102;
        public int BottomIndicatorOpacity = 102;
        public Color SpinTextColor =new Color(0,0,0,255);
        /// <summary>
        /// OnStateChange applies the font only when non-null and the size only when above zero;
        /// otherwise the text keeps its previous font settings.
        /// </summary>
        public string SpinFont = null;
        public int SpinFontSize = 0;
    }

    /// <summary>
    /// In which spin cell indicator exists
    /// </summary>
    public class SpinnerCell : ContentView
    {
        /// <summary>
        /// Delegate for value changed callback
        /// </summary>
        /// <param name="sender">object instance</param>
        /// <param name="currentValue">current value has been set</param>
        public delegate void ValueChangeHandler(object sender, object currentValue);

        /// <summary>
        /// Event for value change
        /// </summary>
        public event ValueChangeHandler ValueChangeEvent
        {
            add
            {
                // Handlers are invoked only from UpdateValue, and only while a format is set; they
                // receive the formatted text rather than the numeric value.
                valueChangeCallback += value;
            }
            remove
            {
                valueChangeCallback -= value;
            }
        }

        private int maxValue;
        private int minValue;
        /// <summary>
        /// The number itself for an integer range, or the index into range for a string range;
        /// minValue and maxValue bound it in both cases.
        /// </summary>
        private int currentValue;

        private Size minSize = new Size(68, 68);

        private ValueChangeHandler valueChangeCallback = null;//for user define callback

        /// <summary>
        /// Count of decimal digits in maxValue, e.g. 59 gives 2. Digit-key entry works only while
        /// this is above zero, so string ranges and a maximum of 0 disable it.
        /// </summary>
        private int maxBitNum = 0;//the max bit if the range values is the number
        /// <summary>
        /// Digits typed so far. Once its length reaches maxBitNum it becomes a jump target, and Up,
        /// Down, Left, Right and Return clear it.
        /// </summary>
        private String jumpValue = "";

        /// <summary>
        /// For integer ranges only the first and last elements are read, as min and max; for string
        /// ranges every element is a selectable item.
        /// </summary>
        private object[] range = null;//if the range is composed by string, then the range will show the character like "Sa Mo Tu We Th Fr Su", use "SaMoTuWeThFrSu" as the range

        private ImageContent topIndicator = new ImageContent();
        private ImageContent downIndicator = new ImageContent();
        private NinePatchContent background = new NinePatchContent();
        private TextContent textContent = new TextContent();

        private String format = null;
        /// <summary>
        /// One entry per SpinState, indexed by (int)state. Entries are created in Init and
        /// afterwards only overwritten field by field, so references taken from StateDataArray stay
        /// current.
        /// </summary>
        private SpinStateData[] states = null;

        /// <summary>
        /// Pixel gap between the cell edge and each arrow image.
        /// </summary>
        private int upDownMargin = 4;

        private Attributes spinAttribute = null;

        /// <summary>
        /// State whose opacities CheckBorderOpacity and the increment methods treat as full
        /// brightness.
        /// </summary>
        private Spinner.SpinState curState = Spinner.SpinState.Normal;

        public class Attributes : View.Attributes
        {
            public Size ArrowSize = null;
            /// <summary>
            /// SetAttribute applies this only when above zero, while UpdateAttrs also accepts zero.
            /// </summary>
            public int InputAreaUpDownMargin = 4;
        }

        /// <summary>
        /// default constructor
        /// </summary>
        public SpinnerCell()
        {
            HaloLogger.Log("[------ enter into SpinnerCell default constructor ------]");
            Init();
        }

        /// <summary>
        /// SpinnerCell consturctor with a element has been predefined.
        /// </summary>
        /// <param name="attr">value has been defined</param>
        public SpinnerCell(Attributes attr)
        {
            HaloLogger.Log("[------ enter into SpinnerCell constructor with attribute parameter ------]");
            // Init runs first because SetAttribute sizes and positions the arrow contents created
            // there.
            Init();
            SetAttribute(attr);
        }

        /// <summary>
        /// Getter and Setter for contentValue's format
        /// Format's pattern is "%d%s%c" which match the c language's pattern
        /// If you want to get a different number format string,Just input the number with your favorite format
        /// </summary>
        public string Format
        {
            set
            {
                format = value;
                // Re-renders at once. UpdateValue reads range[0] whenever a format is set, so a
                // range must already exist via SetMaxMinCurValue before this setter is used.
                UpdateValue();
            }

            get
            {
                return format;
            }
        }

        /// <summary>
        /// Getter and Setter for content text
        /// </summary>
        public string ContentText
        {
            set
            {
                try
                {
                    // With a string range the numeric parse is skipped on purpose: the throw sends
                    // control to the catch block, which does the name lookup.
                    if (value != null && range != null && range[0] is string)
                    {
                        throw new FormatException();
                    }

                    // Numbers outside [minValue, maxValue] are ignored and the old value stays.
                    // Non-numeric text throws and falls into the catch block.
                    if (Convert.ToInt32(value) >= minValue && Convert.ToInt32(value) <= maxValue)
                    {
                        currentValue = Convert.ToInt32(value);
                    }
                }
                catch (Exception)
                {
                    // Case-insensitive match against each range item's text, where the last
                    // matching index wins and no match leaves currentValue unchanged. For a string
                    // range {"Sa","Mo","Tu"}, "mo" selects index 1.
                    if (range != null)
                    {
                        for (int i = 0; i < range.Length; i++)
                        {
                            if (value.ToLower().Equals(range[i].ToString().ToLower()))
                            {
                                currentValue = i;
                            }
                        }
                    }
                }

                // Runs on every path, so the display refreshes (and the callback fires if a format
                // is set) even when the input was rejected.
                UpdateValue();
            }

            get
            {
                // Returns what is on screen, which can be an uncommitted partial digit entry
                // rather than the committed value.
                return textContent.Text;
            }
        }

        /// <summary>
        /// Setter for text font
        /// </summary>
        public string TextFont
        {
            set
            {
                if (value == null)
                {
                    return;
                }
                textContent.Layout.Font = value;
            }
        }

        /// <summary>
        /// Getter and Setter for UpDownMargin
        /// </summary>
        public int UpDownMargin
        {
            set
            {
                upDownMargin = value;
                // Centres both arrows horizontally and places them outside the cell. With a 68x68
                // cell, 20x12 arrows and margin 4, x is 24, the top arrow sits at y -16 and the
                // bottom arrow at y 72.
                int x = (Size.W - topIndicator.Size.W) / 2;
                topIndicator.Position = new Position(x, -topIndicator.Size.H - upDownMargin, 0);
                downIndicator.Position = new Position(x, Size.H + upDownMargin, 0);
            }

            get
            {
                return upDownMargin;
            }
        }

        public int MaxValue
        {
            get
            {
                return maxValue;
            }
        }

        public int MinValue
        {
            get
            {
                return minValue;
            }
        }

        public SpinStateData[] StateDataArray
        {
            get
            {
                return states;
            }
        }
        /// <summary>
        /// Set attribute for spin cell
        /// </summary>
        /// <param name="attr">predefined attribute</param>
        public void SetAttribute(Attributes attr)
        {
            HaloLogger.Log("[------ enter into SpinnerCell SetAttribute ------]");
            // A null Position or Size leaves the cell's current value in place.
            if (attr.Position != null)
            {
                Position = attr.Position;
            }

            if (attr.Size != null)
            {
                Size = attr.Size;
            }

            if (attr.ArrowSize != null)
            {
                topIndicator.Size = attr.ArrowSize;
                downIndicator.Size = attr.ArrowSize;
            }

            // The UpDownMargin setter recomputes arrow positions from the current Size and arrow
            // size, so it runs after both have been applied.
            if (attr.InputAreaUpDownMargin > 0)
            {
                UpDownMargin = attr.InputAreaUpDownMargin;
            }

            // Kept so that OnResize can reapply ArrowSize after every resize.
            spinAttribute = attr;
        }

        /// <summary>
        /// update attributes
        /// </summary>
        /// <param name="attr">the attributes has been set</param>
        public void UpdateAttrs(Attributes attr)
        {
            HaloLogger.Log("[------ enter into SpinnerCell UpdateAttrs ------]");
            base.UpdateAttrs(attr);
            // Unlike SetAttribute, zero is accepted here, which places the arrows flush against
            // the cell edge.
            if (attr.InputAreaUpDownMargin >= 0)
            {
                UpDownMargin = attr.InputAreaUpDownMargin;
            }
        }
        /// <summary>
        /// increase the value
        /// </summary>
        /// <param name="step">increase step</param>
        /// <param name="isJump">flag of whether current increase operation is a jump operation or not</param>
        public void IncreaseValue(int step = 0, bool isJump = false)
        {
            HaloLogger.Log("[------ enter into SpinnerCell IncreaseValue ------]");
            // The step must be zero or positive. A negative step, or a result above maxValue,
            // leaves the value as it is and only refreshes: with current 5, max 9 and step 5, the
            // result 10 exceeds 9 and nothing changes.
            int tmpValue = currentValue;
            tmpValue += step;

            if (step < 0 || tmpValue > maxValue)
            {
                UpdateValue();
                return;
            }

            if (tmpValue == maxValue)
            {
                tmpValue = maxValue;
            }

            // Moving up leaves the minimum, so the bottom arrow (possibly dimmed there) is raised
            // back to this state's full opacity before the refresh.
            if (downIndicator.Opacity < states[(int)curState].BottomIndicatorOpacity)
            {
                downIndicator.Opacity = states[(int)curState].BottomIndicatorOpacity;
            }

            currentValue = tmpValue;
            UpdateValue();

            // A completed digit jump hands focus to the next cell. A rejected jump has already
            // returned above, so focus stays here.
            if (isJump)
            {
                MoveFocus(Direction.Right);
            }
        }

        /// <summary>
        /// Dims the arrow pointing past a range edge to 40 percent of the state's opacity (102
        /// becomes 40) and restores both arrows away from the edges. If maxValue equals minValue,
        /// only the top arrow is dimmed. At an edge the opposite arrow is not touched here;
        /// IncreaseValue and DecreaseValue restore it.
        /// </summary>
        public void CheckBorderOpacity()
        {
            HaloLogger.Log("[------ enter into SpinnerCell CheckBorderOpacity ------]");
            if (currentValue == maxValue)
            {
                topIndicator.Opacity = (int)(states[(int)curState].TopIndicatorOpacity * 0.4);
            }
            else if (currentValue == minValue)
            {
                downIndicator.Opacity = (int)(states[(int)curState].BottomIndicatorOpacity * 0.4);
            }
            else
            {
                topIndicator.Opacity = states[(int)curState].TopIndicatorOpacity;
                downIndicator.Opacity = states[(int)curState].BottomIndicatorOpacity;
            }
        }

        /// <summary>
        /// Mirror of IncreaseValue for a step that is zero or negative. A positive step, or a
        /// result below minValue, only refreshes.
        /// </summary>
        public void DecreaseValue(int step = 0, bool isJump = false)
        {
            HaloLogger.Log("[------ enter into SpinnerCell DecreaseValue ------]");
            int tmpValue = currentValue;
            tmpValue += step;

            if (step > 0 || tmpValue < minValue)
            {
                UpdateValue();
                return;
            }

            if (tmpValue == minValue)
            {
                tmpValue = minValue;
            }

            if (topIndicator.Opacity < states[(int)curState].TopIndicatorOpacity)
            {
                topIndicator.Opacity = states[(int)curState].TopIndicatorOpacity;
            }

            currentValue = tmpValue;
            // A zero step, used when Left, Right or Return commits entry, skips the refresh here;
            // the key handler updates the text right after through ContentText.
            if (step != 0)
            {
                UpdateValue();
            }

            if (isJump)
            {
                MoveFocus(Direction.Right);
            }
        }

        /// <summary>
        /// update the value
        /// If the value has been changed, need to call this interface to update
        /// </summary>
        public void UpdateValue()
        {
            // Without a format, nothing is rendered and the callback does not fire; only the arrow
            // opacities are checked. The element type of range[0] decides whether currentValue is
            // formatted as a number or used as an index into the strings.
            HaloLogger.Log("[------ enter into SpinnerCell UpdateValue ------]");
            if (format != null)
            {
                if (range[0].GetType().Equals(typeof(int)))
                {
                    textContent.Text = string.Format(format, currentValue);
                }
                else if (range[0].GetType().Equals(typeof(string)))
                {
                    textContent.Text = string.Format(format, range[currentValue].ToString());
                }

                //call user define callback when value changed
                if (valueChangeCallback != null)
                {
                    valueChangeCallback(this, textContent.Text);
                }
            }

            // Runs after the text update so that arrow dimming matches the final value.
            CheckBorderOpacity();
        }

        /// <summary>
        /// Set indicator image
        /// </summary>
        /// <param name="topIndicatorPath">path for top indicator image file</param>
        /// <param name="downIndicatorPath">path for down indicator image file</param>
        public void SetIndicatorImage(string topIndicatorPath, string downIndicatorPath)
        {
            HaloLogger.Log("[------ enter into SpinnerCell SetIndicatorImage ------]");
            topIndicator.URI = topIndicatorPath;
            downIndicator.URI = downIndicatorPath;

            topIndicator.FillMode = ImageContent.FillModes.Center;
            downIndicator.FillMode = ImageContent.FillModes.Center;
        }

        /// <summary>
        /// the state change interface
        /// </summary>
        /// <param name="state">the state that expect to change</param>
        public void OnStateChange(Spinner.SpinState state)
        {
            // Applies every visual of the target state with both arrows at full opacity. Callers
            // such as HandleFocusEvent run CheckBorderOpacity afterwards to re-dim an edge arrow.
            topIndicator.Opacity = states[(int)state].TopIndicatorOpacity;
            downIndicator.Opacity = states[(int)state].BottomIndicatorOpacity;
            background.URI = states[(int)state].BackgroundImage;
            textContent.TextColor = states[(int)state].SpinTextColor;

            if (states[(int)state].SpinFont != null)
            {
                textContent.Layout.Font = states[(int)state].SpinFont;
            }

            if (states[(int)state].SpinFontSize > 0)
            {
                textContent.Layout.FontSize = states[(int)state].SpinFontSize;
            }

            // Stored last, so IncreaseValue, DecreaseValue and CheckBorderOpacity use the new
            // state from here on.
            curState = state;

        }

        public void SetMaxMinCurValue(object cur, object[] rangeList)
        {
            HaloLogger.Log("[------ enter into SpinnerCell SetMaxMinCurValue ------]");
            // An empty list returns before anything is changed.
            int leng = rangeList.Length;
            if (leng == 0)
            {
                return;
            }

            // Reset so that switching from a numeric to a string range turns digit entry off.
            maxBitNum = 0;

            Type type = cur.GetType();
            // The type of cur, not of the list, selects the mode. Any type other than int or
            // string leaves the value, bounds and range as they were.
            if (type.Equals(typeof(int)))
            {
                currentValue = Convert.ToInt32(cur);
                minValue = Convert.ToInt32(rangeList[0]);
                maxValue = Convert.ToInt32(rangeList[leng - 1]);
                range = rangeList;

                // Counts the decimal digits of the maximum by repeated division: 59 goes to 5 and
                // then 0, giving 2. A maximum of 0 gives 0 and disables digit entry.
                for (int i = maxValue; i != 0; i /= 10)
                {
                    maxBitNum++;
                }
            }
            else if (type.Equals(typeof(string)))
            {
                // Stores the index of the last item equal to cur; if cur is not in the list,
                // currentValue keeps its previous value.
                for (int i = 0; i < leng; i++)
                {
                    if (cur.Equals(rangeList[i]))
                    {
                        currentValue = i;
                    }
                }

                minValue = 0;
                maxValue = leng - 1;
                range = rangeList;
            }

            // While no format is set yet, this only updates arrow opacity.
            // Spinner.SetFormatValuesByIndex sets the format right after, and that renders the
            // text.
            UpdateValue();
        }

        /// <summary>
        /// Copies the fields into the existing slot instead of replacing it, and ignores null data.
        /// The new look shows at the next OnStateChange into that state.
        /// </summary>
        public void SetSpinStateData(Spinner.SpinState state, SpinStateData data)
        {
            HaloLogger.Log("[------ enter into SpinnerCell SetSpinStateData ------]");
            if (data != null)
            {
                states[(int)state].BackgroundImage = data.BackgroundImage;
                states[(int)state].BottomIndicatorOpacity = data.BottomIndicatorOpacity;
                states[(int)state].TopIndicatorOpacity = data.TopIndicatorOpacity;
                states[(int)state].SpinTextColor = data.SpinTextColor;
                states[(int)state].SpinFont = data.SpinFont;
                states[(int)state].SpinFontSize = data.SpinFontSize;
            }
        }

        /// <summary>
        /// resize interface, will be called when the element's size has been changed
        /// </summary>
        /// <param name="width">new width</param>
        /// <param name="height">new height</param>
        protected override void OnResize(int width, int height)
        {
            // Enforces a 68x68 minimum: a requested 50x80 becomes 68x80 before the base class
            // applies it.
            if (width < minSize.W || height < minSize.H)
            {
                width = Math.Max(width, minSize.W);
                height = Math.Max(height, minSize.H);
            }

            base.OnResize(width, height);

            // Background and text fill the whole cell, while the arrows sit outside it above and
            // below.
            background.Size = Size;
            textContent.Size = Size;
            if (spinAttribute != null)
            {
                if (spinAttribute.ArrowSize != null)
                {
                    // Reapplied on each resize so that the arrow size from the attributes is kept.
                    topIndicator.Size = downIndicator.Size = spinAttribute.ArrowSize;
                }
            }

            background.Position2D = textContent.Position2D = new Position2D(0, 0);
            // Same placement as the UpDownMargin setter, recomputed for the new size.
            int x = (Size.W - topIndicator.Size.W) / 2;
            topIndicator.Position = new Position(x, -topIndicator.Size.H - upDownMargin, 0);
            downIndicator.Position = new Position(x, Size.H + upDownMargin, 0);
        }

        private void Init()
        {
            // One state slot per SpinState member, so (int)state is always a valid index.
            int stateNum = Enum.GetValues(typeof(Spinner.SpinState)).Length;

            states = new SpinStateData[stateNum];

            StateFocusEnable = true;

            for (int i = 0; i < stateNum; i++)
            {
                states[i] = new SpinStateData();
            }

            // Arrows, background and text are all contents of this single cell view.
            AddContent(topIndicator);
            AddContent(downIndicator);
            AddContent(background);
            AddContent(textContent);

            textContent.VAlignment = VAlignment.Middle;
            textContent.HAlignment = HAlignment.Center;
            textContent.Ellipsis = true;


            KeyEvent += HandleKeyEvent;
            FocusEvent += HandleFocusEvent;
        }

        /// <summary>
        /// Handles key presses only: digits build a jump target, Up and Down step by one, and Left,
        /// Right and Return commit any partial entry. Handled keys return true; anything else
        /// returns false.
        /// </summary>
        private bool HandleKeyEvent(object sender, KeyEventArgs e)
        {
            KeyEventType type = e.Type;
            switch (type)
            {
                case KeyEventType.Down: //KEY.PRESS
                    {
                        // Digit keys count only for numeric ranges. Otherwise they fall through to
                        // the arrow-key switch below, which does not handle them.
                        if ((e.Value >= KeyCode.zero && e.Value <= KeyCode.nine) && maxBitNum > 0)
                        {
                            string val = "";
                            switch (e.Value)
                            {
                                case KeyCode.zero:
                                    {
                                        val = "0";
                                        break;
                                    }
                                case KeyCode.one:
                                    {
                                        val = "1";
                                        break;
                                    }
                                case KeyCode.two:
                                    {
                                        val = "2";
                                        break;
                                    }
                                case KeyCode.three:
                                    {
                                        val = "3";
                                        break;
                                    }
                                case KeyCode.four:
                                    {
                                        val = "4";
                                        break;
                                    }
                                case KeyCode.five:
                                    {
                                        val = "5";
                                        break;
                                    }
                                case KeyCode.six:
                                    {
                                        val = "6";
                                        break;
                                    }
                                case KeyCode.seven:
                                    {
                                        val = "7";
                                        break;
                                    }
                                case KeyCode.eight:
                                    {
                                        val = "8";
                                        break;
                                    }
                                case KeyCode.nine:
                                    {
                                        val = "9";
                                        break;
                                    }
                                default:
                                    break;
                            }
                            jumpValue += val;

                            // A full-length entry becomes a step relative to the current value.
                            // With range 0..59 and current 3, typing 3 then 7 gives 37, so step 34
                            // goes to IncreaseValue(34, true) and focus moves on. Typing 7 then 5
                            // gives 75, which exceeds 59, so the value and focus stay.
                            if (jumpValue.Length == maxBitNum)
                            {
                                int step = Convert.ToInt32(jumpValue) - Convert.ToInt32(currentValue);
                                if (step < 0)
                                {
                                    DecreaseValue(step, true);
                                }
                                else
                                {
                                    IncreaseValue(step, true);
                                }
                                // Cleared whether or not the jump was accepted.
                                jumpValue = "";
                            }
                            else
                            {
                                //show current ui state
                                textContent.Text = string.Format(format, Convert.ToInt32(jumpValue));
                                //assign current value
                                if (Convert.ToInt32(jumpValue) >= minValue && Convert.ToInt32(jumpValue) <= maxValue)
                                {
                                    // A partial entry is shown through the format at once, and
                                    // also becomes the value if it is already in range. With range
                                    // 10..59, a first digit 3 is displayed but not stored. Because
                                    // the value can change here, the later step is computed from
                                    // it.
                                    currentValue = Convert.ToInt32(jumpValue);
                                    UpdateValue();
                                }
                            }
                            return true;
                        }

                        switch (e.Value)
                        {
                            case KeyCode.Up:
                                {
                                    IncreaseValue(1, false);
                                    jumpValue = "";
                                    return true;
                                }

                            case KeyCode.Down:
                                {
                                    DecreaseValue( -1, false);
                                    jumpValue = "";
                                    return true;
                                }

                            case KeyCode.Left:
                            case KeyCode.Right:
                            case KeyCode.Return:
                                {
                                    // DecreaseValue(0) only restores the top arrow's opacity. The
                                    // pending digits are then committed through ContentText, where
                                    // an empty string fails to parse, matches nothing and leaves
                                    // the value unchanged.
                                    DecreaseValue(0, false);
                                    ContentText = jumpValue;
                                    jumpValue = "";
                                    return true;
                                }

                        }

                        break;
                    }
            }


            return false;
        }

        /// <summary>
        /// Switches the cell's look with focus, then re-dims an arrow if the value sits at a range
        /// edge, because OnStateChange restored both arrows to full.
        /// </summary>
        private void HandleFocusEvent(object sender, FocusEventArgs e)
        {
            if (e.FocusType == FocusType.In)
            {
                OnStateChange(Spinner.SpinState.Focus);
            }
            else if (e.FocusType == FocusType.Out)
            {
                OnStateChange(Spinner.SpinState.Normal);
            }

            CheckBorderOpacity();
        }
    }

    public class Spinner : View
    {
        /// <summary>
        /// Each member's integer value indexes SpinnerCell's state slots, so member order matters.
        /// </summary>
        public enum SpinState
        {
            Normal,
            Focus,
            Selected,
            Dim
        }

        public class Attributes : View.Attributes
        {
            public SpinnerCell.Attributes SpinCellAttribute = null;
            public int SpinCellCount = 0;
            public int SpinCellGap = 10;
            public TextContent.Attributes DelimiterSymbolAttribute = null;
            /// <summary>
            /// One slot per state, all null by default; SetAttribute skips null entries. A non-null
            /// entry takes effect in the slot named by its state field, not by its position in this
            /// array.
            /// </summary>
            public SpinStateData[] SpinStateDataArray = new SpinStateData[Enum.GetNames(typeof(SpinState)).Length];
            public string UpArrowImage = null;
            public string BottomArrowImage = null;
        }

        private TextContent.Attributes delimiterAttr = null;
        private View spinnerCellContainer = null;
        private List<TextContent> delimiters = null;
        private List<SpinnerCell> spinners = null;

        private ContentView delimiterContainer = null;
        private int spinGap = 0;

        /// <summary>
        /// default constructor
        /// </summary>
        public Spinner()
        {
            HaloLogger.Log("[------ enter into Spinner default constructor ------]");
            Init();
        }

        /// <summary>
        /// Spinner constructor with a style attribute predefined
        /// </summary>
        /// <param name="style">predefined style</param>
        public Spinner(String style)
        {
            HaloLogger.Log("[------ enter into Spinner constructor with style parameter ------]");
            Init();
            // The style must resolve to a Spinner.Attributes; any other result is ignored and the
            // spinner stays without cells.
            Attributes attr = Style.Instance.GetAttribute(style, false, false) as Attributes;
            if (attr != null)
            {
                SetAttribute(attr);
            }
        }

        /// <summary>
        /// Spinner constructor with a element has been predefined.
        /// </summary>
        /// <param name="attr">value has been defined</param>
        public Spinner(Attributes attr)
        {
            HaloLogger.Log("[------ enter into Spinner constructor with attribute parameter ------]");
            Init();
            if (attr != null)
            {
                SetAttribute(attr);
            }
        }

        /// <summary>
        /// Getter for spinner values
        /// </summary>
        public string[] ContentArray
        {
            get
            {
                // One entry per cell in creation order, each holding that cell's displayed text.
                int num = spinners.Count;
                string[] res = new string[num];
                for (int i = 0; i < num; i++)
                {
                    res[i] = spinners[i].ContentText;
                }
                return res;
            }
        }

        /// <summary>
        /// Set up down arrow's margin
        /// </summary>
        public int SpinnerCellUpDownMargin
        {
            set
            {
                // Negative margins are ignored; zero is allowed.
                if (value >= 0)
                {
                    for (int i = 0; i < spinners.Count; i++)
                    {
                        spinners[i].UpDownMargin = value;
                    }
                }
            }
        }

        /// <summary>
        /// set attribute for spinner with a attribute set
        /// </summary>
        /// <param name="attr">a attribute set predefined</param>
        public void SetAttribute(Attributes attr)
        {
            HaloLogger.Log("[------ enter into Spinner SetAttribute ------]");
            // Cells are mandatory: a missing cell attribute or a count of zero or less throws
            // before anything is changed.
            if(attr.SpinCellCount <= 0 || attr.SpinCellAttribute == null)
            {
                throw new Exception("the spinner cell's attribute can't be null");
            }
            
            if (attr.Position != null)
            {
                Position = attr.Position;
            }

            if (attr.Size != null)
            {
                Size = attr.Size;
            }

            if(attr.Color != null)
            {
                Color = attr.Color;
            }

            // Runs after Size is applied because cell layout needs a positive spinner width and
            // height. Each call appends cells to any already present.
            CreateMultiSpinnerCell(attr.SpinCellAttribute, attr.SpinCellCount, attr.SpinCellGap);

            // State data is pushed only after the cells exist, since it is copied into each cell.
            if (attr.SpinStateDataArray != null)
            {
                for (int i = 0; i < attr.SpinStateDataArray.Length; i++)
                {
                    if (attr.SpinStateDataArray[i] != null)
                    {
                        SetSpinStateData(attr.SpinStateDataArray[i]);
                    }
                }
            }

            // Arrow images are applied only when both paths are given.
            if(attr.UpArrowImage != null && attr.BottomArrowImage != null)
            {
                SetIndicatorImage(attr.UpArrowImage, attr.BottomArrowImage);
            }
            

            if (attr.DelimiterSymbolAttribute != null)
            {
                SetDelimiterSymbol(attr.DelimiterSymbolAttribute);
            }

            // Delimiters need both the cell positions and the stored delimiter attributes, so this
            // step comes last.
            CreateDelimiters();
        }

        /// <summary>
        /// update attributes
        /// </summary>
        /// <param name="attr">the attributes set</param>
        public void UpdateAttrs(Attributes attr)
        {
            HaloLogger.Log("[------ enter into Spinner UpdateAttrs ------]");
            base.UpdateAttrs(attr);

            // Only cell attributes are forwarded, to every cell; delimiters and state data are
            // left as they are.
            if (attr.SpinCellAttribute != null)
            {
                for (int i = 0; i < spinners.Count; i++)
                {
                    spinners[i].UpdateAttrs(attr.SpinCellAttribute);
                }
            }
        }

        public void CreateMultiSpinnerCell(SpinnerCell.Attributes attr, int count, int gap)
        {
            HaloLogger.Log("[------ enter into Spinner CreateMultiSpinnerCell ------]");
            // A zero or negative count, or a negative gap, creates nothing and keeps the previous
            // gap.
            if (count <= 0 || gap < 0)
            {
                return;
            }

            spinGap = gap;

            for (int i = 0; i < count; i++)
            {
                CreateSpinnerCell(attr);
            }
            
            // Lays cells out left to right from the attribute's position, each one cell width plus
            // gap apart: x 0, width 68 and gap 10 give 0, 78 and 156. Without a positive spinner
            // size or a cell position and size, every cell keeps the position from its shared
            // attribute.
            if ((H > 0) && (W > 0) && (attr.Position != null) && (attr.Size != null))
            {
                int x = attr.Position.X;
                int y = attr.Position.Y;
                for (int i = 0; i < count; i++)
                {
                    spinners[i].Position = new Position(x + (attr.Size.W + gap) * i, y, attr.Position.Z);
                }
            }
        }

        /// <summary>
        /// set delimiter symbol between two spinners in multiple spin state
        /// </summary>
        /// <param name="attr">attribute set</param>
        public void SetDelimiterSymbol(TextContent.Attributes attr)
        {
            HaloLogger.Log("[------ enter into Spinner SetDelimiterSymbol ------]");
            // Takes effect only once, and only with at least two cells; later calls change
            // nothing.
            if (delimiterAttr != null || spinners.Count <= 1)
            {
                return;
            }

            delimiterAttr = new TextContent.Attributes(attr);
            // Each delimiter is exactly as wide as the gap and as tall as the first cell.
            delimiterAttr.Size = new Size(spinGap, spinners[0].Size.H);
            delimiterAttr.hAlignment = HAlignment.Center;
            delimiterAttr.ellipsis = true;
        }

        public void CreateDelimiters()
        {
            HaloLogger.Log("[------ enter into Spinner CreateDelimiters ------]");
            // Does nothing until SetDelimiterSymbol has stored attributes.
            if (delimiterAttr == null || spinners.Count <= 1)
            {
                return;
            }

            for (int i = 1; i < spinners.Count; i++)
            {
                // One delimiter per gap, placed directly left of cell i. With cells at 0 and 78
                // and gap 10, it spans x 68 to 78 at that cell's y. The shared attribute's
                // Position is updated before each construction.
                delimiterAttr.Position = new Position2D(spinners[i].X - delimiterAttr.Size.W, spinners[i].Y);
                TextContent delimiter = new TextContent(delimiterAttr);
                delimiterContainer.AddContent(delimiter);
                delimiters.Add(delimiter);
            }
        }

        /// <summary>
        /// Set spin cell's state data
        /// Base function for set state data when created the spinner
        /// </summary>
        /// <param name="data">state data</param>
        public void SetSpinStateData(SpinStateData data)
        {
            HaloLogger.Log("[------ enter into Spinner SetSpinStateData ------]");
            // Each cell copies the data into the slot named by data.state, so data must not be
            // null here.
            if (spinners != null)
            {
                for (int i = 0; i < spinners.Count; i++)
                {
                    spinners[i].SetSpinStateData(data.state, data);
                }
            }
        }

        /// <summary>
        /// set format, values, and current index by range and its format char array format, all element in range should be same type
        /// </summary>
        /// <param name="SpinIndex">which spinner to set</param>
        /// <param name="format">format</param>
        /// <param name="rangeList">when range is int type,first is the minimum value, and last one is maximum value. when range is string type
        ///                         Like {"01", "02", "03"., "15"} or {"one", "two", "three"}, character array</param>
        /// <param name="initialValue">initial value if the value out of range the value will be set as range[0]</param>
        public void SetFormatValuesByIndex(int SpinIndex, string format, object[] rangeList, object initialValue)
        {
            HaloLogger.Log("[------ enter into Spinner SetFormatValuesByIndex ------]");
            // An index at or beyond the cell count throws.
            if (SpinIndex >= spinners.Count)
            {
                throw new Exception("index is out of boundary");
            }

            // At least two entries are required, since for numbers the first and last are the
            // bounds.
            if (rangeList == null || rangeList.Length < 2)
            {
                throw new Exception("please input right range list");
            }

            Type type = initialValue.GetType();
            if (type.Equals(typeof(int)))
            {
                // The casts require the initial value and both bound elements to be boxed ints. An
                // out-of-range initial value falls back to the first element: range {0, 59} with
                // 75 starts at 0.
                if ((int)initialValue < (int)rangeList[0] || (int)initialValue > (int)rangeList[rangeList.Length - 1])
                {
                    initialValue = rangeList[0];
                }
            }
            else if (type.Equals(typeof(string)))
            {
                // Scans for an exact match, and reaching the last item without one resets to the
                // first item: {"one","two","three"} with "four" starts at "one".
                for (int i = 0; i < rangeList.Length; i++)
                {
                    if ((string)initialValue == (string)rangeList[i])
                    {
                        break;
                    }

                    if (i == rangeList.Length - 1)
                    {
                        initialValue = rangeList[0];
                    }
                }
            }
            else
            {
                throw new Exception("make sure the initial value's type is same with the values in range list");
            }

            // Range and value are set before the format because the Format setter renders through
            // UpdateValue, which reads range.
            spinners[SpinIndex].SetMaxMinCurValue(initialValue, rangeList);
            //do not write UpdateValue, will be done in set max min current value str
            spinners[SpinIndex].Format = format;
        }

        /// <summary>
        /// Set all spinners's indicator image
        /// The device is now supporting just a image single a indicator, so there are supporting two image path,
        /// one is used for up indicator, another is used for down indicator
        /// </summary>
        /// <param name="upPath">up indicator's image path</param>
        /// <param name="downPath">down indicator's image path</param>
        public void SetIndicatorImage(string upPath, string downPath)
        {
            HaloLogger.Log("[------ enter into Spinner SetIndicatorImage ------]");
            // Every cell gets the same pair of images.
            for (int i = 0; i < spinners.Count; i++)
            {
                spinners[i].SetIndicatorImage(upPath, downPath);
            }
        }

        internal void CreateSpinnerCell(SpinnerCell.Attributes attr)
        {
            HaloLogger.Log("[------ enter into Spinner CreateSpinnerCell ------]");
            // The cell is tracked in the list for indexing and added to the container for display.
            SpinnerCell cell = new SpinnerCell(attr);
            spinners.Add(cell);
            spinnerCellContainer.Add(cell);
        }

        internal List<SpinnerCell> Spinners
        {
            get
            {
                return spinners;
            }
        }

        /// <summary>
        /// resize interface, will be called when the element's size has been changed
        /// </summary>
        /// <param name="width">new width</param>
        /// <param name="height">new height</param>
        protected override void OnResize(int width, int height)
        {
            base.OnResize(width, height);

            // Keeps the delimiter layer the same size as the spinner.
            delimiterContainer.Size = new Size(width, height);
        }

        private void Init()
        {
            HaloLogger.Log("[------ enter into Spinner Init ------]");
            StateFocusEnable = true;

            // The delimiter container is added before the cell container.
            delimiterContainer = new ContentView();
            Add(delimiterContainer);

            spinnerCellContainer = new View();
            Add(spinnerCellContainer);

            // Created here so that every other method can rely on non-null lists.
            spinners = new List<SpinnerCell>();
            delimiters = new List<TextContent>();

            KeyEvent += HandleKeyEvent;
            FocusEvent += HandleFocusEvent;
        }

        private void SetInternalFocusRule()
        {
            // Links adjacent cells as Left and Right tab neighbours: for three cells, 0 with 1 and
            // 1 with 2. The first cell gets no Left link and the last no Right link here.
            for (int i = 0; i < spinners.Count; i++)
            {
                if (i > 0)
                {
                    spinners[i].TabViews.Left = spinners[i - 1];
                    spinners[i - 1].TabViews.Right = spinners[i];
                }
            }
        }

        private bool HandleKeyEvent(object sender, KeyEventArgs e)
        {
            KeyEventType type = e.Type;
            switch (type)
            {
                case KeyEventType.Down: //KEY.PRESS
                    {
                        switch (e.Value)
                        {
                            case KeyCode.Return:
                                {
                                    // Return moves focus right from the focused view unless that
                                    // view is the last cell; the key is consumed either way.
                                    View view = FocusManager.FocusedView;
                                    if (view != null && spinners != null && spinners.Count > 0 && !view.Equals(spinners[spinners.Count - 1]))
                                    {
                                        view.MoveFocus(Direction.Right);
                                    }
                                    return true;
                                }

                        }
                        break;
                    }
            }

            return false;
        }

        private void HandleFocusEvent(object sender, FocusEventArgs e)
        {
            if (e.FocusType == FocusType.In)
            {
                // On focus entry, neighbour links are rebuilt (so cells added later are included)
                // and focus goes to the first cell. Focus leaving the spinner is not handled here.
                if (spinners != null && spinners.Count > 0)
                {
                    //set rule
                    SetInternalFocusRule();

                    spinners[0].SetFocus();

                    spinners[0].UpdateValue();

                    // The remaining cells are reset to the Normal look and refreshed so that their
                    // text and arrow dimming are current.
                    for (int i = 1; i < spinners.Count; i++)
                    {
                        spinners[i].OnStateChange(SpinState.Normal);
                        spinners[i].UpdateValue();
                    }
                }

            }
        }
    }



}
