/*
 * A TV popup control that shows a background image, a title label and a configurable number of
 * buttons laid out either in a row along the bottom or in a column on the right. Construction
 * stores the attribute set and creates the background and title views. Setting ButtonCount builds
 * the buttons. OnUpdate then lays out the background, title and buttons from popupAttrs and the
 * popup's current Size. Key presses move focusedIndex along the axis that matches ButtonStyle or
 * raise PopupEvent, and button clicks come back through ClickedEvent as PopupEvent with the
 * button's index. The layout code reads ButtonWidth, ButtonHeight, ButtonGap, TitleHeight, the
 * offsets and the title PointSize through .Value, so a style must supply them.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    public class Popup : Control
    {
        /// <summary>
        /// Popup Event type
        /// </summary>
        public enum EventType
        {
            /// <summary>
            /// popup button key pressed.
            /// </summary>
            ButtonKeyUp,
            /// <summary>
            /// popup button key pressed.
            /// </summary>
            ButtonKeyDown,
            /// <summary>
            /// popup button key pressed.
            /// </summary>
            ButtonKeyLeft,
            /// <summary>
            /// popup button key pressed.
            /// </summary>
            ButtonKeyRight,
            /// <summary>
            /// popup button clicked.
            /// </summary>
            ButtonClicked
        }

        /// <summary>
        /// Style attribute for ButtonStyle (Default : ButtonBottem)
        /// </summary>
        public enum ButtonPositionStyle
        {
            ButtonBottom,
            ButtonRight,
        };

        /// <summary>
        /// Style data for the popup, in which a null field means unset. ButtonWidth is indexed by
        /// buttonCount - 1, so entry k gives the width shared by all buttons when the popup has k +
        /// 1 buttons.
        /// </summary>
        public class Attributes : Control.Attributes
        {
            public ImageAttributes BgImageAttrs = null;

            public TextAttributes TitleAttrs = null;

            public Button.Attributes ButtonAttrs = null;

            public ButtonPositionStyle? ButtonStyle = null;

            public float? ButtonHeight = null;

            /// <summary>
            /// For example, a popup with 3 buttons uses ButtonWidth[2] for each of them.
            /// </summary>
            public float?[] ButtonWidth;

            public float? TitleHeight = null;

            public int? ButtonGap = null;

            public int? ButtonBottomOffsetY = null;

            public int? ButtonRightOffsetX = null;

            public Attributes()
            {
            }

            /// <summary>
            /// BgImageAttrs, TitleAttrs and the ButtonWidth array are cloned, but ButtonAttrs is
            /// shared by reference between the copy and the source. With null input, the copy keeps
            /// whatever the base copy constructor set.
            /// </summary>
            public Attributes(Attributes attrs) : base(attrs)
            {
                if (attrs == null)
                {
                    return;
                }
                BgImageAttrs = attrs.BgImageAttrs?.Clone() as ImageAttributes;
                TitleAttrs = attrs.TitleAttrs?.Clone() as TextAttributes;
                ButtonAttrs = attrs.ButtonAttrs;
                ButtonWidth = attrs.ButtonWidth?.Clone() as float?[];
                ButtonStyle = attrs.ButtonStyle;
                ButtonHeight = attrs.ButtonHeight;
                TitleHeight = attrs.TitleHeight;
                ButtonGap = attrs.ButtonGap;
                ButtonBottomOffsetY = attrs.ButtonBottomOffsetY;
                ButtonRightOffsetX = attrs.ButtonRightOffsetX;
            }

            /// <summary>
            /// Built through the copy constructor, so the clone shares its ButtonAttrs object with
            /// this instance.
            /// </summary>
            public override Control.Attributes Clone()
            {
                Attributes attrs = new Attributes(this);
                return attrs;
            }
        }

        /// <summary>
        /// The active attribute set. TitleText and SetButtonText write into it, and OnUpdate
        /// replaces it.
        /// </summary>
        private Attributes popupAttrs;
        private ImageView bgImage;
        private TextLabel titleText;
        private Button[] popupButton;
        /// <summary>
        /// Backing delegate for PopupEvent, invoked by OnKey and ClickedEvent.
        /// </summary>
        private EventHandler<PopupEventArgs> clickCallbacks;
        /// <summary>
        /// Index into popupButton of the button that receives control focus. It is reset to 0
        /// whenever the button count changes.
        /// </summary>
        private int focusedIndex = 0;
        /// <summary>
        /// Length of popupButton. It stays 0 until ButtonCount is set.
        /// </summary>
        private int buttonCount = 0;

        /// <summary>
        /// Constructor of Popup. (Default size is automatically fitted for default value)
        /// </summary>
        /// <param name="attr">attribute</param>
        public Popup(Attributes attr) : base(attr)
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into Popup constructor with attribute parameter ------]");
            // Only a non-null attribute set is stored and gets the background and title views.
            // With null, popupAttrs stays unassigned.
            if (attr != null)
            {
                popupAttrs = attr;
                Initialize();
            }
            else
            {
                Tizen.Log.Debug("TV.NUI", " [------enter into Popup constructor with null attribute parameter ------]");
            }
        }

        /// <summary>
        /// Constructor of Popup. (Default size is automatically fitted for default value)
        /// </summary>
        /// <param name="style">attribute for style setting</param>
        public Popup(string style) : base(style)
        {
            // The cast yields null when the style lookup returns nothing or returns a different
            // attribute type.
            Attributes attrs = Style.GetAttribute(style) as Attributes;
            if(attrs != null)
            {
                Tizen.Log.Debug("TV.NUI", " [------enter into Popup constructor with style parameter ------]");
                popupAttrs = attrs;
                Initialize();
            }
            else
            {
                // Fallback attributes are empty, and Initialize is not called, so no background or
                // title views exist in this case.
                popupAttrs = new Attributes();
                Tizen.Log.Debug("TV.NUI", " [------enter into Popup constructor with null style parameter ------]");
            }
        }

        /// <summary>
        /// ButtonCount is used for setting number of buttons in Popup. (Value is between 1 to 3)
        /// </summary>
        public int ButtonCount
        {
            set
            {
                // Assigning the current count does nothing. Otherwise every old button is detached
                // and disposed before CreateButton builds a fresh array, and focus returns to the
                // first button.
                if (buttonCount != value)
                {
                    for(int i = 0; i < buttonCount; i++)
                    {
                        Remove(popupButton[i]);
                        popupButton[i].Dispose();
                        popupButton[i] = null;
                    }

                    buttonCount = value;
                    focusedIndex = 0;
                    CreateButton();
                }
            }
        }

        /// <summary>
        /// Current focused button's index (Value should be same or smaller than ButtonCount - 1)
        /// </summary>
        public int FocusedButtonIndex
        {
            get
            {
                return focusedIndex;
            }
            set
            {
                // Valid indices are 0 to buttonCount - 1, so with no buttons every value throws.
                if (value >= buttonCount || value < 0)
                {
                    Tizen.Log.Error("TV.NUI", "Focus value <= 0. value = " + value + ";");
                    throw new ArgumentOutOfRangeException("Wrong focus index value. It should be set between 0 and buttonCount -1");
                }
                // Control focus is only reassigned when the index actually changes.
                if (focusedIndex != value)
                {
                    focusedIndex = value;
                    FocusedControl = popupButton[focusedIndex];
                }
            }
        }

        /// <summary>
        /// Popup's title text
        /// </summary>
        public string TitleText
        {
            set
            {
                // The text is kept in the attributes so that later title refreshes
                // (UpdateTitleText, which OnUpdate calls) keep showing it.
                popupAttrs.TitleAttrs.Text = value;
                UpdateTitleText();
            }
        }

        /// <summary>
        /// Set button's text
        /// </summary>
        /// <param name="index">index</param>
        /// <param name="text">text string to be shown.</param>
        public void SetButtonText(int index, string text)
        {
            if (index >= buttonCount || index < 0)
            {
                Tizen.Log.Error("TV.NUI", "button index <= 0. index = " + index + ";");
                throw new ArgumentOutOfRangeException("Wrong index value. It should be set between 0 and ButtonCount -1");
            }
            if (popupButton[index] != null)
            {
                // The text also lands in ButtonAttrs, the object CreateButton passes to new
                // buttons and that copies of these attributes share.
                popupAttrs.ButtonAttrs.TextAttrs.Text = text;
                popupButton[index].Text = text;
            }
        }

        /// <summary>
        /// Enable or Disable button
        /// </summary>
        /// <param name="index">index</param>
        /// <param name="enbale">enable or disable</param>
        public void EnableButton(int index, bool enbale)
        {
            if (index >= buttonCount || index < 0)
            {
                Tizen.Log.Error("TV.NUI", "enable button index <= 0. index = " + index + ";");
                throw new ArgumentOutOfRangeException("Wrong index value. It should be set between 0 and ButtonCount -1");
            }
            // ClickedEvent checks StateEnable, so a disabled button raises no PopupEvent when
            // clicked.
            popupButton[index].StateEnable = enbale;
        }

        /// <summary>
        /// Derives from the view key-event args, but this class only fills in PopupEventType and
        /// ButtonIndex.
        /// </summary>
        public class PopupEventArgs : Tizen.NUI.BaseComponents.View.KeyEventArgs
        {
            public EventType PopupEventType;
            public int ButtonIndex = 0;
        }

        /// <summary>
        /// Emitted when button clicked
        /// </summary>
        public event EventHandler<PopupEventArgs> PopupEvent
        {
            // Subscribers go straight into clickCallbacks, so an event is raised only when at
            // least one handler is attached.
            add
            {
                clickCallbacks += value;
            }
            remove
            {
                clickCallbacks -= value;
            }
        }

        /// <summary>
        /// Callback when Popup Gained Focus
        /// </summary>
        public override void OnFocusGained()
        {
            // Focus returns to the last focused button, so leaving and re-entering the popup keeps
            // the position.
            FocusedControl = popupButton[focusedIndex];
        }

        /// <summary>
        /// Callback when Popup Lost Focus
        /// </summary>
        public override void OnFocusLost()
        {
            FocusedControl = null;
        }

        /// <summary>
        /// Callback when KeyEvent occurred.
        /// </summary>
        /// <param name="e">KeyEvent argument.</param>
        public override bool OnKey(Key e)
        {
            Tizen.Log.Debug("TV.NUI", "[-----OnKeyPressed--------]");
            // Only key-down is handled. Any key not consumed below returns false.
            if (e.State == Key.StateType.Down)
            {
                if (e.KeyPressedName == "Right")
                {
                    Tizen.Log.Debug("TV.NUI", "[-------right--------before focusedIndex =" + focusedIndex + "----]");
                    // In the bottom row, Right moves focus until the last button. At the end, or
                    // in any other layout, it returns false and raises nothing, so ButtonKeyRight
                    // is never sent.
                    if (popupAttrs.ButtonStyle == ButtonPositionStyle.ButtonBottom)
                    {
                        if (focusedIndex < buttonCount - 1)
                        {
                            focusedIndex++;
                            FocusedControl = popupButton[focusedIndex];
                            return true;
                        }
                    }
                }
                else if (e.KeyPressedName == "Left")
                {
                    Tizen.Log.Debug("TV.NUI", "[-------Left--------before focusedIndex =" + focusedIndex + "----]");
                    if (popupAttrs.ButtonStyle == ButtonPositionStyle.ButtonBottom)
                    {
                        if (focusedIndex > 0)
                        {
                            focusedIndex--;
                            FocusedControl = popupButton[focusedIndex];
                            return true;
                        }
                    }
                    else if (clickCallbacks != null)
                    {
                        PopupEventArgs args = new PopupEventArgs();
                        args.ButtonIndex = focusedIndex;
                        args.PopupEventType = EventType.ButtonKeyLeft;
                        clickCallbacks(this, args);
                    }
                }
                else if (e.KeyPressedName == "Up")
                {
                    Tizen.Log.Debug("TV.NUI", "[-------Up--------before focusedIndex =" + focusedIndex + "----]");
                    // In the right column, Up moves focus toward index 0. In any other layout it
                    // reports ButtonKeyUp instead of moving focus.
                    if (popupAttrs.ButtonStyle == ButtonPositionStyle.ButtonRight)
                    {
                        if (focusedIndex > 0)
                        {
                            focusedIndex--;
                            FocusedControl = popupButton[focusedIndex];
                            return true;
                        }
                    }
                    else
                    {
                        if (clickCallbacks != null)
                        {
                            PopupEventArgs args = new PopupEventArgs();
                            args.ButtonIndex = focusedIndex;
                            args.PopupEventType = EventType.ButtonKeyUp;
                            clickCallbacks(this, args);
                        }
                    }
                }
                else if (e.KeyPressedName == "Down")
                {
                    Tizen.Log.Debug("TV.NUI", "[-------Down--------before focusedIndex =" + focusedIndex + "----]");
                    // Down moves focus only in the right column. It raises no event, so
                    // ButtonKeyDown is never sent from here.
                    if (popupAttrs.ButtonStyle == ButtonPositionStyle.ButtonRight)
                    {
                        if (focusedIndex < buttonCount - 1)
                        {
                            focusedIndex++;
                            FocusedControl = popupButton[focusedIndex];
                            return true;
                        }
                    }
                }
                else if (e.KeyPressedName == "Return")
                {
                    // Return is passed to the button only while control focus is on the tracked
                    // button, and the button's result becomes the popup's result.
                    if (FocusedControl == popupButton[focusedIndex])
                    {
                        return FocusedControl.OnKey(e);
                    }

                }
            }

            return false;
        }

        /// <summary>
        /// Callback when attributes are is set.
        /// </summary>
        /// <param name="attrs">attributes</param>
        protected override void OnUpdate(Control.Attributes attrs)
        {
            // Input that is null or not a Popup.Attributes is replaced by empty attributes with
            // fresh background and title parts, and nothing is laid out.
            popupAttrs = attrs as Attributes;
            if (popupAttrs == null)
            {
                popupAttrs = new Attributes();
                popupAttrs.BgImageAttrs = new ImageAttributes();
                popupAttrs.TitleAttrs = new TextAttributes();
            }
            else
            {
                // The label's current text is copied into the new attributes first, so swapping
                // the style does not erase text set through TitleText.
                if (titleText.Text != null)
                {
                    popupAttrs.TitleAttrs.Text = titleText.Text;
                }
                // All three updates read the popup's Size, so the layout follows the size at the
                // time of the update.
                UpdateBackgroundImage();
                UpdateTitleText();
                UpdateButton();
            }
        }

        /// <summary>
        /// Dispose all resources
        /// </summary>
        public override void Dispose()
        {
            // Each child is detached from its parent before it is disposed. Button entries in the
            // array are disposed but left in place.
            if (bgImage != null)
            {
                bgImage.Parent.Remove(bgImage);
                bgImage.Dispose();
                bgImage = null;
            }
            if (titleText != null)
            {
                titleText.Parent.Remove(titleText);
                titleText.Dispose();
                titleText = null;
            }
            if (popupButton != null)
            {
                foreach (var button in popupButton)
                {
                    if (button != null)
                    {
                        button.Parent.Remove(button);
                        button.Dispose();
                    }
                }
            }

            base.Dispose();
        }

        /// <summary>
        /// Adds the background first and then the title. Buttons are added later, by CreateButton.
        /// </summary>
        private void Initialize()
        {
            CreateBackgroundImage();

            CreateTitleText();
        }

        /// <summary>
        /// The image is centered on the popup, and UpdateBackgroundImage then sizes it to the full
        /// popup.
        /// </summary>
        private void CreateBackgroundImage()
        {
            bgImage = new ImageView();
            bgImage.PositionUsesAnchorPoint = true;
            bgImage.ParentOrigin = ParentOrigin.Center;
            bgImage.AnchorPoint = AnchorPoint.Center;
            Add(bgImage);
        }

        private void UpdateBackgroundImage()
        {
            // The image takes its URL and position from BgImageAttrs and always matches the
            // popup's own size.
            bgImage.ResourceUrl = popupAttrs.BgImageAttrs.ResourceURL;
            bgImage.Position = popupAttrs.BgImageAttrs.Position;
            bgImage.Size = Size;
        }

        /// <summary>
        /// With a top-left anchor, TitleAttrs.Position becomes an offset from the popup's top-left
        /// corner.
        /// </summary>
        private void CreateTitleText()
        {
            titleText = new TextLabel();
            titleText.PositionUsesAnchorPoint = true;
            titleText.ParentOrigin = ParentOrigin.TopLeft;
            titleText.AnchorPoint = AnchorPoint.TopLeft;
            titleText.VerticalAlignment = VerticalAlignment.Center;
            titleText.HorizontalAlignment = HorizontalAlignment.Begin;
            Add(titleText);
        }

        private void UpdateTitleText()
        {
            titleText.Position = popupAttrs.TitleAttrs.Position;
            titleText.FontFamily = popupAttrs.TitleAttrs.FontFamily;
            // PointSize and TitleHeight must be set, since .Value is read on both.
            titleText.PointSize = popupAttrs.TitleAttrs.PointSize.Value;
            titleText.TextColor = popupAttrs.TitleAttrs.TextColor;
            titleText.Text = popupAttrs.TitleAttrs.Text;
            // The width leaves the X offset as a margin on both sides. For example, a popup 800
            // wide with X 40 gives a 720-wide label.
            titleText.Size = new Size(Size.Width - popupAttrs.TitleAttrs.Position.X * 2, popupAttrs.TitleHeight.Value, 0);
        }

        private void CreateButton()
        {
            // Each button is built from the shared ButtonAttrs, with its BGAttrs background color
            // copied onto the view, or from a named style when ButtonAttrs is null.
            popupButton = new Button[buttonCount];
            for (int i = 0; i < buttonCount; i++)
            {
                if (popupAttrs.ButtonAttrs != null)
                {
                    popupButton[i] = new Button(popupAttrs.ButtonAttrs);
                    popupButton[i].BackgroundColor = popupAttrs.ButtonAttrs.BGAttrs.BackgroundColor;
                }
                else
                {
                    popupButton[i] = new Button("C_ButtonBasic_WhiteIcon");
                }

                // The name carries the index, for example "dalibutton0" for the first button.
                popupButton[i].Name = "dalibutton" + i;
                // All buttons get the same size. Their positions are set later, by UpdateButton.
                popupButton[i].Size = new Size(popupAttrs.ButtonWidth[buttonCount - 1].Value, popupAttrs.ButtonHeight.Value, 0);
                Add(popupButton[i]);
                popupButton[i].Focusable = true;
                // Every button shares one handler, which finds the button's index from the sender.
                popupButton[i].ClickedEvent += ClickedEvent;
            }
            // After a count change focusedIndex is 0, so the first button receives control focus.
            if(focusedIndex > -1)
            {
                FocusedControl = popupButton[focusedIndex];
            }
        }

        private void UpdateButton()
        {
            // Left margin that centers the row. For example, width 1000, 3 buttons 200 wide and a
            // gap of 20 give (1000 - 600 - 40) / 2 = 180, so the buttons sit at X 180, 400 and
            // 620.
            float horizontalPos = (Size.Width - popupAttrs.ButtonWidth[buttonCount - 1].Value * buttonCount - popupAttrs.ButtonGap.Value * (buttonCount - 1)) / 2;
            // Top offset that centers the column in the space below the title. For example, height
            // 600, title 100, 3 buttons 80 high and a gap of 20 give 100 + (600 - 100 - 240 - 40)
            // / 2 = 210, so the buttons sit at Y 210, 310 and 410.
            float verticalPos = popupAttrs.TitleHeight.Value + (Size.Height - popupAttrs.TitleHeight.Value - popupAttrs.ButtonHeight.Value * buttonCount - popupAttrs.ButtonGap.Value * (buttonCount - 1)) / 2;
            for (int i = 0; i < buttonCount; i++)
            {
                if (popupButton[i] != null)
                {
                    // The bottom row is anchored bottom-left, so PositionY is ButtonBottomOffsetY
                    // measured from the popup's bottom edge.
                    if (popupAttrs.ButtonStyle == ButtonPositionStyle.ButtonBottom)
                    {
                        popupButton[i].Size = new Size(popupAttrs.ButtonWidth[buttonCount - 1].Value, popupAttrs.ButtonHeight.Value, 0);
                        popupButton[i].PositionUsesAnchorPoint = true;
                        popupButton[i].ParentOrigin = ParentOrigin.BottomLeft;
                        popupButton[i].AnchorPoint = AnchorPoint.BottomLeft;
                        popupButton[i].PositionX = horizontalPos + i * (popupAttrs.ButtonWidth[buttonCount - 1].Value + popupAttrs.ButtonGap.Value);
                        popupButton[i].PositionY = popupAttrs.ButtonBottomOffsetY.Value;
                    }
                    else
                    {
                        // The right column is anchored top-right, with X taken from
                        // ButtonRightOffsetX. With ButtonStyle unset, buttons keep the size from
                        // CreateButton and are not positioned.
                        if (popupAttrs.ButtonStyle == ButtonPositionStyle.ButtonRight)
                        {
                            popupButton[i].Size = new Size(popupAttrs.ButtonWidth[buttonCount - 1].Value, popupAttrs.ButtonHeight.Value, 0);
                            popupButton[i].PositionUsesAnchorPoint = true;
                            popupButton[i].ParentOrigin = ParentOrigin.TopRight;
                            popupButton[i].AnchorPoint = AnchorPoint.TopRight;
                            popupButton[i].PositionX = popupAttrs.ButtonRightOffsetX.Value;
                            popupButton[i].PositionY = verticalPos + i * (popupAttrs.ButtonHeight.Value + popupAttrs.ButtonGap.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The index comes from the sender's place in popupButton and falls back to focusedIndex
        /// when the sender is not found. Disabled buttons and popups without subscribers raise
        /// nothing.
        /// </summary>
        private void ClickedEvent(object o, Button.ClickEventArgs e)
        {
            Tizen.Log.Debug("TV.NUI", "[-------ClickedEvent--------focusedIndex =" + focusedIndex + "----]");
            if (clickCallbacks != null)
            {
                int index = Array.IndexOf(popupButton, o);
                if (index < 0)
                {
                    index = focusedIndex;
                }
                if (popupButton[index].StateEnable)
                {
                    PopupEventArgs args = new PopupEventArgs();
                    args.ButtonIndex = index;
                    args.PopupEventType = EventType.ButtonClicked;
                    clickCallbacks(this, args);
                }
            }
        }
    }
}
