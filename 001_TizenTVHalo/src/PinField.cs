/*
 * Collects a numeric PIN from remote key presses using a horizontal row of PinBox widgets, one per
 * digit. The constructor builds the boxes, gives each box the configured state images, and hooks
 * up the key and focus handlers. currentPin holds one digit per box, with -1 meaning empty, and
 * curItemIndex names the box that takes the next digit. The key handler writes digits there and
 * moves focus along the row. When the last box is filled, it passes a copy of all digits to
 * EnterCompleteEvent subscribers, while Clear and BackSpace undo entries and move focus back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// PinField widget
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public class PinField : FlowLayout
    {
        /// <summary>
        /// Private delegate behind EnterCompleteEvent. The key handler invokes it only after the
        /// last box receives a digit.
        /// </summary>
        private EventHandler<PinFieldEventArgs> EnterCompleteHandler;
        private List<PinBox> pinBoxes;
        /// <summary>
        /// One slot per box, set to -1 when the box has no digit; stays null when the field is
        /// built with no boxes.
        /// </summary>
        private int[] currentPin;
        /// <summary>
        /// Index of the box that receives the next digit; it stays between 0 and PinBoxCount-1.
        /// </summary>
        private int curItemIndex;
        private string[] pinNumImages = new string[10];

        // The state of the pin number box
        /// <summary>
        /// Defines states that pin box contains
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public enum PinBoxState 
        { 
            /// <summary>The normal state</summary> 
            Normal, 
            /// <summary>The focus state</summary> 
            Focus, 
            /// <summary>The inputting state</summary> 
            Inputting, 
            /// <summary>The inputted state</summary> 
            InputDone 
        }

        /// <summary>
        /// Attributes for PinField
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public new class Attributes : FlowLayout.Attributes
        {
            /// <summary>Attributes of pin field</summary>
            public PinBox.Attributes pinAttr = new PinBox.Attributes();
            /// <summary>PinBox states images list</summary>
            public List<PinBox.PinBoxImages> pinStatesImage = new List<PinBox.PinBoxImages>();
            /// <summary>Pin count</summary>
            public int pinCount = 0;
            /// <summary>Pin gap</summary>
            public int? pinGap = null;
            /// <summary>Margin for pin</summary>
            public Margin pinPadding = null;
        }

        /// <summary>
        /// Creates PinField class with attribute
        /// </summary>
        /// <param name="pinBoxAttr">
        /// The attribute for PinField
        /// </param>
        /// <since_tizen> 3 </since_tizen>
        public PinField(Attributes pinBoxAttr) : base(pinBoxAttr)
        {
            HaloLogger.Log("[------ enter into PinField constructor with attribute parameter ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            // The list is created before the count check, so PinBoxCount reads 0 and Clear does
            // nothing when pinCount is zero or negative. In that case no layout settings are
            // applied and no key or focus handlers are attached.
            pinBoxes = new List<PinBox>();
            if (pinBoxAttr.pinCount <= 0)
            {
                return;
            }
            currentPin = new int[pinBoxAttr.pinCount];
            for (int i = 0; i < pinBoxAttr.pinCount; i++)
            {
                // Every box shares the same PinBox attributes object.
                PinBox pinBox = new PinBox(pinBoxAttr.pinAttr);
                pinBoxes.Add(pinBox);
                this.Add(pinBox);
                // SetStateImage walks every box added so far, so earlier boxes receive the images
                // again on each pass. After the loop every box holds the full set and has been
                // switched to Normal to show it.
                if (pinBoxAttr.pinStatesImage != null)
                {
                    foreach (PinBox.PinBoxImages pinBoxImg in pinBoxAttr.pinStatesImage)
                    {
                        this.SetStateImage(pinBoxImg.State, pinBoxImg.PinItemBGImage, pinBoxImg.pinItemContent);
                    }
                }
                // Boxes must be focusable, because the field passes focus to them and moves focus
                // between them.
                pinBox.StateFocusEnable = true;
                currentPin[i] = -1;
            }

            if (pinBoxAttr.pinPadding != null)
            {
                this.Margin = pinBoxAttr.pinPadding;
            }

            HorizontalWrapContent = true;
            VerticalWrapContent = true;
            LayoutDirection = AlignmentDirection.Horizontal;
            // A null pinGap gives zero spacing here, whereas UpdateAttrs leaves the spacing
            // unchanged for null.
            Spacing = pinBoxAttr.pinGap == null ? 0 : (int)pinBoxAttr.pinGap;
            curItemIndex = 0;
            StateFocusEnable = true;
            KeyEvent += HandleKeyEvent;
            FocusEvent += HandleFocusEvent;
        }

        /// <summary>
        /// The event for this pin box enter complete
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public event EventHandler<PinFieldEventArgs> EnterCompleteEvent
        {
            add
            {
                EnterCompleteHandler += value;
            }
            remove
            {
                EnterCompleteHandler -= value;
            }
        }

        /// <summary>
        /// Contains the count of PinBoxes
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public int PinBoxCount
        {
            get
            {
                return pinBoxes.Count;
            }
        }

        /// <summary>
        /// To know the view if currently focused
        /// </summary>
        /// <returns>
        /// True if focused, otherwise false
        /// </returns>
        /// <since_tizen> 3 </since_tizen>
        public override bool IsFocused
        {
            get
            {
                // The field counts as focused when any of its boxes is, since focus is passed down
                // to them; a disposed field is never focused.
                if (IsDisposed)
                {
                    return false;
                }

                for (int i = 0; i < PinBoxCount; i++)
                {
                    if (pinBoxes[i].IsFocused)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Contains the current pin data
        /// </summary>
        internal int[] CurrentPin
        {
            get
            {
                // Returns the live array, so a caller sees later key presses and can change the
                // digits.
                return currentPin;
            }
        }

        /// <summary>
        /// Set PinNum images
        /// </summary>
        /// <param name="numImagePath">
        /// The path of number images
        /// </param>
        /// <since_tizen> 3 </since_tizen>
        public void SetPinNumImages(string[] numImagePath)
        {
            HaloLogger.Log("[------ enter into PinField SetPinNumImages ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            // Copies exactly ten entries, one per digit; a shorter array makes the indexing throw.
            for (int i = 0; i < 10; i++)
            {
                pinNumImages[i] = numImagePath[i];
            }
        }

        /// <summary>
        /// To set pinBox's image within a given state.
        /// </summary>
        /// <param name="state">
        /// The state of the pin box
        /// </param>
        /// <param name="bgImagePath">
        /// The background image path
        /// </param>
        /// <param name="pinImagePath">
        /// The number image path
        /// </param>
        /// <since_tizen> 3 </since_tizen>
        public void SetStateImage(PinBoxState state, string bgImagePath, string pinImagePath)
        {
            HaloLogger.Log("[------ enter into PinField SetStateImage ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            // The images apply to every existing box, and each box is reset to Normal so its
            // displayed images refresh at once.
            for (int i = 0; i < pinBoxes.Count; i++)
            {
                pinBoxes[i].SetPinBGImage(state, bgImagePath);
                pinBoxes[i].SetPinImage(state, pinImagePath);
                pinBoxes[i].ChangeState(PinBoxState.Normal);
            }
        }

        /// <summary>
        /// Updates specific attributes of current object
        /// </summary>
        /// <param name="attr">
        /// The new attributes
        /// </param>
        /// <since_tizen> 3 </since_tizen>
        public new void UpdateAttrs(Attributes attr)
        {
            HaloLogger.Log("[------ enter into PinField UpdateAttrs ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            // Base attributes are applied first. pinGap and pinPadding change only when set, and
            // the number of boxes and their images stay as they are.
            base.UpdateAttrs(attr);
            if (attr.pinGap != null)
            {
                Spacing = (int)attr.pinGap;
            }
            if (attr.pinPadding != null)
            {
                this.Margin = attr.pinPadding;
            }
        }

        /// <summary>
        /// To clear current pin data
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public void Clear()
        {
            HaloLogger.Log("[------ enter into PinField Clear ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            // Each digit returns to -1 and each box returns to Normal with its input flag cleared,
            // then input restarts at the first box.
            for (int i = 0; i < pinBoxes.Count; i++)
            {
                currentPin[i] = -1;
                pinBoxes[i].Reset();
            }
            curItemIndex = 0;
            if (pinBoxes.Count > 0)
            {
                pinBoxes[curItemIndex].SetFocus();
            }
        }

        private new void HandleFocusEvent(object sender, FocusEventArgs s)
        {
            if (s.FocusType == FocusType.In)
            {
                // Focus arriving on the field is passed to the box at curItemIndex, so input
                // resumes where it stopped.
                pinBoxes[curItemIndex].SetFocus();
            }
        }

        private new bool HandleKeyEvent(object sender, KeyEventArgs s)
        {
            KeyEventType type = s.Type;

            // Only key-down events are handled; every other event type returns false, so the key
            // passes on unconsumed.
            if (type == KeyEventType.Down)
            {
                switch (s.Value)
                {
                    // A digit key only writes the value here; the range check after the switch is
                    // what advances to the next box.
                    case KeyCode.zero:
                        currentPin[curItemIndex] = 0;
                        break;
                    case KeyCode.one:
                        currentPin[curItemIndex] = 1;
                        break;
                    case KeyCode.two:
                        currentPin[curItemIndex] = 2;
                        break;
                    case KeyCode.three:
                        currentPin[curItemIndex] = 3;
                        break;
                    case KeyCode.four:
                        currentPin[curItemIndex] = 4;
                        break;
                    case KeyCode.five:
                        currentPin[curItemIndex] = 5;
                        break;
                    case KeyCode.six:
                        currentPin[curItemIndex] = 6;
                        break;
                    case KeyCode.seven:
                        currentPin[curItemIndex] = 7;
                        break;
                    case KeyCode.eight:
                        currentPin[curItemIndex] = 8;
                        break;
                    case KeyCode.nine:
                        currentPin[curItemIndex] = 9;
                        break;
                    case KeyCode.Left:
                        // Left breaks instead of returning, so it reaches the digit range check
                        // below and returns false unless its code lies in that range.
                        this.MoveFocus(Direction.Left);
                        break;
                    case KeyCode.Right:
                        this.MoveFocus(Direction.Right);
                        return true;
                    case KeyCode.Up:
                        this.MoveFocus(Direction.Up);
                        return true;
                    case KeyCode.Down:
                        // Down leaves the field only from the first box; on any other box it
                        // returns false without moving focus.
                        if (curItemIndex == 0)
                        {
                            this.MoveFocus(Direction.Down);
                            return true;
                        }
                        return false;
                    case KeyCode.BackSpace:
                        // If the current box is empty and not the first, input steps back one box
                        // before clearing. For example, with four boxes after entering 1 and 2,
                        // curItemIndex is 2 and empty, so it moves to 1 and clears the 2. After
                        // completion curItemIndex stays on the last box, which holds a digit, so
                        // that digit is cleared in place.
                        pinBoxes[curItemIndex].Reset();
                        if (curItemIndex > 0 && currentPin[curItemIndex] == -1)
                        {
                            curItemIndex--;
                        }
                        currentPin[curItemIndex] = -1;
                        pinBoxes[curItemIndex].Reset();
                        pinBoxes[curItemIndex].SetFocus();
                        // The box is set to Focus directly as well as through SetFocus;
                        // PinBox.ChangeState ignores a second switch to Focus.
                        pinBoxes[curItemIndex].ChangeState(PinBoxState.Focus);
                        return true;
                }

                // Compares the key code's integer value with the character codes of '0' and '9'
                // (48 to 57). On a match, the current box is marked as filled and input advances.
                if ((int)s.Value >= '0' && (int)s.Value <= '9')
                {
                    pinBoxes[curItemIndex].IsNumIn = true;
                    curItemIndex++;
                    // Past the last box, the index is held on the last box, so a further digit
                    // overwrites the last slot and raises the event again. For example, with four
                    // boxes the index reaches 4, equals the count, and is set back to 3.
                    if (curItemIndex == pinBoxes.Count)
                    {
                        curItemIndex = pinBoxes.Count - 1;
                        pinBoxes[curItemIndex].ChangeState(PinBoxState.InputDone);
                        PinFieldEventArgs eventType = new PinFieldEventArgs();
                        eventType.pinNumbers = new int[pinBoxes.Count];
                        // Subscribers get a copy, so later edits to currentPin do not change the
                        // array they received.
                        currentPin.CopyTo(eventType.pinNumbers, 0);
                        if (EnterCompleteHandler != null)
                        {
                            // Handlers are invoked one by one in subscription order, each with
                            // this field as sender and the same event arguments.
                            Delegate[] delegateList = EnterCompleteHandler.GetInvocationList();
                            foreach (EventHandler<PinFieldEventArgs> del in delegateList)
                            {
                                del.Invoke(this, eventType);
                            }
                        }
                    }
                    else
                    {
                        // Moving focus triggers the PinBox focus-out handler, which shows the
                        // filled box as InputDone because its IsNumIn flag is set.
                        pinBoxes[curItemIndex].SetFocus();
                    }
                    return true;
                }
            }
            return false;
        }
    }
}
