/*
 * Implements a checkable button that redraws itself from one of four per-state appearance records:
 * background color, optional nine-patch background, box image, check image and label. Focus
 * changes, enable changes, the Return key and the IsChecked setter all funnel into UpdateState.
 * UpdateState picks the record for the target state and draws it. It runs a frame animation or a
 * static image when the checked flag changed, and raises SelectButtonStateHandlers when the check
 * or the state changed. The oldCheckState and oldStateEnable snapshots, taken before a change and
 * reset at the end of each drawn update, are what let UpdateState see what changed.
 * SelectButtonEventArgs copies the button's id, flags, state and shared group dictionary for
 * listeners.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// Takes a snapshot at construction time; ItemGroup holds the same dictionary reference the
    /// button holds, not a copy.
    /// </summary>
    public class SelectButtonEventArgs : EventArgs
    {
        public int Id;
        public bool IsChecked;
        public bool IsFocused;
        public SelectButtonState State;
        public Dictionary<int, SelectButton> ItemGroup;

        public SelectButtonEventArgs(SelectButton checkControl)
        {
            this.Id = checkControl.Id;
            this.IsChecked = checkControl.IsChecked;
            this.IsFocused = checkControl.IsFocusedState;
            this.State = checkControl.CurrentState;
            this.ItemGroup = checkControl.ItemGroup;
        }
    }

    /// <summary>
    /// Appearance for one visual state. The constructor defaults are a fully transparent white
    /// background, black "Sans 20" text at (60, 6) to the right of a 38-wide box, and 38x38 box and
    /// check images at the origin.
    /// </summary>
    public class SelectButtonStateData
    {
        public Color BgColor;
        public TextContent.Attributes TextAttr = new TextContent.Attributes();

        public ImageContent.Attributes BoxBGImageAttr = new ImageContent.Attributes(); 
        public ImageContent.Attributes CheckImageAttr = new ImageContent.Attributes();

        public NinePatchContent.Attributes ButtonBGImageAttr = new NinePatchContent.Attributes();
        public Vector4<int> Padding = null;

        public int CheckOpacity = 255;
        public int BoxBgOpacity = 255;

        public string[] CheckInImageArray = null;
        public string[] CheckOutImageArray = null;

        public FrameAnimation.Attributes FrameAniAttr = null;

        public Size ButtonBGSize = null;

        public SelectButtonStateData()
        {
            BgColor = new Color(255, 255, 255, 0);
            TextAttr.layout = new TextLayout();
            TextAttr.layout.Font = "Sans 20";
            TextAttr.text = string.Empty;
            TextAttr.Position = new Position2D(60, 6);
            TextAttr.textColor = new Color(0, 0, 0, 255);

            BoxBGImageAttr.Size = new Size(38, 38);
            BoxBGImageAttr.Position = new Position2D(0, 0);

            CheckImageAttr.Size = new Size(38, 38);
            CheckImageAttr.Position = new Position2D(0, 0);
        }

        /// <summary>
        /// TextAttr and its layout become new objects. The image and nine-patch attributes, image
        /// arrays, frame animation attributes and background size are shared references, so copying
        /// one record into all four slots leaves them sharing those objects. Padding is not copied
        /// and keeps the target's own value.
        /// </summary>
        public void Copy(SelectButtonStateData data)
        {
            this.BgColor = data.BgColor;
            this.TextAttr = new TextContent.Attributes(data.TextAttr);
            // Wrapping the layout in a new TextLayout keeps a later SetTextFont on this record
            // from reaching the source record's layout.
            this.TextAttr.layout = new TextLayout(this.TextAttr.layout);
            this.BoxBGImageAttr = data.BoxBGImageAttr;
            this.CheckImageAttr = data.CheckImageAttr;
            this.ButtonBGImageAttr = data.ButtonBGImageAttr;
            this.CheckOpacity = data.CheckOpacity;
            this.BoxBgOpacity = data.BoxBgOpacity;
            this.CheckInImageArray = data.CheckInImageArray;
            this.CheckOutImageArray = data.CheckOutImageArray;
            this.FrameAniAttr = data.FrameAniAttr;
            this.ButtonBGSize = data.ButtonBGSize;
        }
    }

    public class SelectButton : ContentView
    {
        /// <summary>
        /// Four slots, indexed by casting a SelectButtonState to int; SelectButtonState.All has no
        /// slot and is handled by looping over all four.
        /// </summary>
        public class Attributes : View.Attributes
        {
            public SelectButtonStateData[] StateDataList = new SelectButtonStateData[4];
        }

        int id;

        SelectButtonEventArgs eventArgs;
        /// <summary>
        /// The parameterless constructor fills this default instance. InitSelectButton replaces it
        /// with the caller's own object, so later setter calls change that caller-supplied
        /// Attributes.
        /// </summary>
        SelectButton.Attributes selectButtonAttrs = new SelectButton.Attributes();

        SelectButtonState currentState = SelectButtonState.Normal;

        ImageContent checkImage = null;
        ImageContent boxBgImage = null;
        TextContent itemText = null;

        Dictionary<int, SelectButton> itemGroup = null;

        bool isFocused = false;
        bool isChecked = false;
        /// <summary>
        /// Snapshots compared in UpdateState to decide whether to redraw the check image and
        /// whether to raise the state event; each drawn update resets them.
        /// </summary>
        bool oldCheckState = false;
        bool stateEnable = true;
        bool oldStateEnable = true;

        EventHandler<SelectButtonEventArgs> stateChangeHandlers = null;

        /// <summary>
        /// Created only when some state has check-in or check-out frame arrays.
        /// </summary>
        FrameAnimation frameAni = null;

        NinePatchContent btnBg = null;
        public SelectButton() : base()
        {
            // Every slot gets a default record here, so no setter or UpdateState call meets a null
            // slot on this path.
            for (int i = 0; i < 4; i ++)
            {
                selectButtonAttrs.StateDataList[i] = new SelectButtonStateData();
            }
            this.FocusEvent += OnFocusEvent;
            this.KeyEvent += OnKeyEvent;
        }

        public SelectButton(string style)
        {
            // A missing style, or one that is not SelectButton.Attributes, falls back to default
            // records, as the parameterless constructor does.
            SelectButton.Attributes attr = Style.Instance.GetAttribute(style, false) as SelectButton.Attributes;
            if (attr != null)
            {
                InitSelectButton(attr);
            }
            else
            {
                for (int i = 0; i < 4; i ++)
                {
                    selectButtonAttrs.StateDataList[i] = new SelectButtonStateData();
                }
                this.FocusEvent += OnFocusEvent;
                this.KeyEvent += OnKeyEvent;
            }
        }

        public SelectButton(SelectButton.Attributes selectButtonAttributes): base(selectButtonAttributes)
        {
            InitSelectButton(selectButtonAttributes);
        }

        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Ignored while the button is disabled. The previous value is saved first so UpdateState
        /// sees the change, redraws the check image in the current state and raises the event.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return isChecked ;
            }
            set
            {
                if(stateEnable)
                {
                    oldCheckState = isChecked;
                    isChecked = value;
                    UpdateState(currentState);
                }
            }
        }

        public bool StateEnable
        {
            get 
            {
                return stateEnable;
            }
            // Always redraws, even when the value is unchanged, choosing the disabled or enabled
            // variant of the focused or unfocused state. When the value does change, UpdateState
            // sees the oldStateEnable difference and shows or hides the static check image without
            // animation.
            set
            {
                oldStateEnable = stateEnable;
                stateEnable = value;
                if(!stateEnable)
                {
                    if(!isFocused)
                    {
                        UpdateState(SelectButtonState.Disabled);
                    }
                    else
                    {
                        UpdateState(SelectButtonState.DisabledFocused);
                    }
                }
                else
                {
                    if(!isFocused)
                    {
                        UpdateState(SelectButtonState.Normal);
                    }
                    else
                    {
                        UpdateState(SelectButtonState.Focused);
                    }
                }
            }
        }

        public bool IsFocusedState
        {
            get
            {
                return isFocused;
            }
            // Only stores the flag; nothing is redrawn. OnFocusEvent keeps it in step with real
            // focus.
            set
            {
                isFocused = value;
            }
        }

        public Dictionary<int, SelectButton> ItemGroup
        {
            get
            {
                return  itemGroup;
            }
            set
            {
                itemGroup = value;
            }
        }

        public SelectButtonState CurrentState
        {
            get
            {
                return currentState;
            }
            // Only stores the value; UpdateState is the path that actually redraws.
            set
            {
                currentState = value;
            }
        }

        /// <summary>
        /// All copies the same record into every non-null slot, which through Copy leaves them
        /// sharing image attributes. A redraw happens only when the change touches the state now
        /// shown.
        /// </summary>
        public void SetStateData(SelectButtonState state, SelectButtonStateData data)
        {
            if(state == SelectButtonState.All)
            {
                for(int i = 0; i < 4; i ++)
                {
                    if(selectButtonAttrs.StateDataList[i] != null)
                    {
                        selectButtonAttrs.StateDataList[i].Copy(data);
                    }
                }
            }
            else
            {
                if(selectButtonAttrs.StateDataList[(int)state] != null)
                {
                    selectButtonAttrs.StateDataList[(int)state].Copy(data);
                }
            }

            if(state == SelectButtonState.All || state == currentState)
            {
                UpdateState(currentState);
            }
        }

        /// <summary>
        /// The same pattern runs through the per-state setters below: write to one slot or all,
        /// then redraw only if the shown state is affected.
        /// </summary>
        public void SetItemText(SelectButtonState state, string text)
        {
            if(state == SelectButtonState.All)
            {
                for(int i = 0; i < 4; i ++)
                {
                    if(selectButtonAttrs.StateDataList[i] != null)
                    {
                        selectButtonAttrs.StateDataList[i].TextAttr.text = text;
                    }
                }
            }
            else
            {
                if(selectButtonAttrs.StateDataList[(int)state] != null)
                {
                    selectButtonAttrs.StateDataList[(int)state].TextAttr.text = text;
                }
            }

            if(state == SelectButtonState.All || state == currentState)
            {
                UpdateState(currentState);
            }
        }

        public void SetTextFont(SelectButtonState state, string font)
        {
            if(state == SelectButtonState.All)
            {
                for(int i = 0; i < 4; i ++)
                {
                    if(selectButtonAttrs.StateDataList[i] != null)
                    {
                        // The font goes into the slot's TextLayout, which UpdateState copies onto
                        // the label's layout.
                        selectButtonAttrs.StateDataList[i].TextAttr.layout.Font = font;
                    }
                }
            }
            else
            {
                if(selectButtonAttrs.StateDataList[(int)state] != null)
                {
                    selectButtonAttrs.StateDataList[(int)state].TextAttr.layout.Font = font;
                }
            }

            if(state == SelectButtonState.All || state == currentState)
            {
                UpdateState(currentState);
            }
        }

        public void SetTextColor(SelectButtonState state, Color color)
        {
            if(state == SelectButtonState.All)
            {
                for(int i = 0; i < 4; i ++)
                {
                    if(selectButtonAttrs.StateDataList[i] != null)
                    {
                        selectButtonAttrs.StateDataList[i].TextAttr.textColor = color;
                    }
                }
            }
            else
            {
                if(selectButtonAttrs.StateDataList[(int)state] != null)
                {
                    selectButtonAttrs.StateDataList[(int)state].TextAttr.textColor = color;
                }
            }

            if(state == SelectButtonState.All || state == currentState)
            {
                UpdateState(currentState);
            }
        }

        public void SetCheckImage(SelectButtonState state, string iconPath)
        {
            if(state == SelectButtonState.All)
            {
                for(int i = 0; i < 4; i ++)
                {
                    if(selectButtonAttrs.StateDataList[i] != null)
                    {
                        // Only the Uri of the slot's CheckImageAttr changes; slots sharing that
                        // object through Copy all see the new path.
                        selectButtonAttrs.StateDataList[i].CheckImageAttr.Uri = iconPath;
                    }
                }
            }
            else
            {
                if(selectButtonAttrs.StateDataList[(int)state] != null)
                {
                    selectButtonAttrs.StateDataList[(int)state].CheckImageAttr.Uri = iconPath;
                }
            }

            if(state == SelectButtonState.All || state == currentState)
            {
                UpdateState(currentState);
            }
        }
        public void SetCheckImageOpacity(SelectButtonState state, int checkOpacity)
        {
            if(state == SelectButtonState.All)
            {
                for(int i = 0; i < 4; i ++)
                {
                    if(selectButtonAttrs.StateDataList[i] != null)
                    {
                        // Used as the check image's Opacity in showCheckInImg; the record default
                        // is 255.
                        selectButtonAttrs.StateDataList[i].CheckOpacity = checkOpacity;
                    }
                }
            }
            else
            {
                if(selectButtonAttrs.StateDataList[(int)state] != null)
                {
                    selectButtonAttrs.StateDataList[(int)state].CheckOpacity = checkOpacity;
                }
            }

            if(state == SelectButtonState.All || state == currentState)
            {
                UpdateState(currentState);
            }
        }

        public void SetBoxBackGroundImage(SelectButtonState state, string iconPath)
        {
            if(state == SelectButtonState.All)
            {
                for(int i = 0; i < 4; i ++)
                {
                    if(selectButtonAttrs.StateDataList[i] != null)
                    {
                        selectButtonAttrs.StateDataList[i].BoxBGImageAttr.Uri = iconPath;
                    }
                }
            }
            else
            {
                if(selectButtonAttrs.StateDataList[(int)state] != null)
                {
                    selectButtonAttrs.StateDataList[(int)state].BoxBGImageAttr.Uri = iconPath;
                }
            }

            if(state == SelectButtonState.All || state == currentState)
            {
                UpdateState(currentState);
            }
        }

        public void SetBoxBackGroundImageOpacity(SelectButtonState state, int boxbgOpacity)
        {
            if(state == SelectButtonState.All)
            {
                for(int i = 0; i < 4; i ++)
                {
                    if(selectButtonAttrs.StateDataList[i] != null)
                    {
                        selectButtonAttrs.StateDataList[i].BoxBgOpacity = boxbgOpacity;
                    }
                }
            }
            else
            {
                if(selectButtonAttrs.StateDataList[(int)state] != null)
                {
                    selectButtonAttrs.StateDataList[(int)state].BoxBgOpacity = boxbgOpacity;
                }
            }

            if(state == SelectButtonState.All || state == currentState)
            {
                UpdateState(currentState);
            }
        }

        /// <summary>
        /// Unlike the sibling setters, this applies the color straight to the view instead of
        /// running UpdateState. That lets UpdateState call it for its own background without
        /// calling itself again.
        /// </summary>
        public void SetBackGroundColor(SelectButtonState state, Color bgColor)
        {
            if(state == SelectButtonState.All)
            {
                for(int i = 0; i < 4; i ++)
                {
                    if(selectButtonAttrs.StateDataList[i] != null)
                    {
                        selectButtonAttrs.StateDataList[i].BgColor = bgColor;
                    }
                }
            }
            else
            {
                if(selectButtonAttrs.StateDataList[(int)state] != null)
                {
                    selectButtonAttrs.StateDataList[(int)state].BgColor = bgColor;
                }
            }

            if(state == SelectButtonState.All || state == currentState)
            {
                this.Color = bgColor;
            }
        }

        /// <summary>
        /// Raised from UpdateState after a drawn update in which the check flag or the state
        /// changed.
        /// </summary>
        public event EventHandler<SelectButtonEventArgs> SelectButtonStateHandlers
        {
            add
            {
                stateChangeHandlers += value;
            }
            remove
            {
                stateChangeHandlers -= value;
            }
        }

        /// <summary>
        /// The single redraw path. currentState is assigned before any check, so passing All leaves
        /// the button in All with nothing drawn.
        /// </summary>
        public void UpdateState(SelectButtonState toState)
        {
            SelectButtonState oldState = currentState;
            currentState = toState;

            if(toState == SelectButtonState.All)
            {
                return;
            }

            // A disabled state is drawn only while stateEnable is false, and any other state only
            // while it is true. On a mismatch currentState still changes, but nothing is drawn, no
            // event fires and the snapshots stay as they were.
            if(((toState == SelectButtonState.Disabled || toState == SelectButtonState.DisabledFocused) && !stateEnable) 
                || ((toState != SelectButtonState.Disabled && toState != SelectButtonState.DisabledFocused) && stateEnable))
            {
                SelectButtonStateData sData = selectButtonAttrs.StateDataList[(int)toState];
                if(sData != null)
                {
                    if(sData.ButtonBGImageAttr.Uri != null)
                    {
                        // When a nine-patch background is configured, the button's size is
                        // replaced by ButtonBGSize before the background is sized from it.
                        this.Size = sData.ButtonBGSize;
                        if(btnBg == null)
                        {
                            btnBg = new NinePatchContent(sData.ButtonBGImageAttr);
                            this.AddContent(btnBg);
                        }
                        else
                        {
                            btnBg.Position2D = sData.ButtonBGImageAttr.Position;
                            btnBg.URI = sData.ButtonBGImageAttr.Uri;
                            btnBg.SplitInfo = sData.ButtonBGImageAttr.SplitSize;
                        }
                        // The background extends past the button by the nine-patch borders: a
                        // 200x60 button with left/right 10 and top/bottom 5 gives a 220x70
                        // background.
                        int btnBgWidth = this.Size.W + btnBg.SplitInfo.LeftWidth + btnBg.SplitInfo.RightWidth;
                        int btnBgHeight = this.Size.H + btnBg.SplitInfo.TopHeight + btnBg.SplitInfo.BottomHeight;
                        btnBg.Size = new Size(btnBgWidth, btnBgHeight);

                        btnBg.Show();
                    }

                    if(sData.BgColor != null)
                    {
                        SetBackGroundColor(toState, sData.BgColor);
                    }

                    if(sData.BoxBGImageAttr.Uri != null)
                    {
                        if(boxBgImage == null)
                        {
                            boxBgImage = new ImageContent();
                            AddContent(boxBgImage);
                        }

                        boxBgImage.Size = sData.BoxBGImageAttr.Size;
                        boxBgImage.Opacity = sData.BoxBgOpacity;
                        boxBgImage.URI = sData.BoxBGImageAttr.Uri;
                        boxBgImage.Position2D = sData.BoxBGImageAttr.Position;
                        boxBgImage.Show();
                    }

                    // The check image is created hidden from the first drawn state's attributes;
                    // later states reposition it through showCheckInImg.
                    if(checkImage == null)
                    {
                        checkImage = new ImageContent(sData.CheckImageAttr);
                        AddContent(checkImage);
                        checkImage.Hide();
                    }

                    // A changed check flag goes through UpdateCheckImg, which may animate. A
                    // changed enable flag only shows the static image or hides it.
                    if(oldCheckState != isChecked)
                    {
                        UpdateCheckImg(toState);
                    }
                    else if(oldStateEnable != stateEnable)
                    {
                        if(isChecked)
                        {
                            showCheckInImg(sData.CheckImageAttr, sData.CheckOpacity);
                        }
                        else
                        {
                            checkImage.Hide();
                        }
                    }

                    // Empty text skips the label, so an existing label keeps whatever text an
                    // earlier state gave it.
                    if(sData.TextAttr.text != string.Empty)
                    {
                        if(itemText == null)
                        {
                            itemText = new TextContent();
                            AddContent(itemText);
                        }
                        itemText.Text = sData.TextAttr.text;
                        itemText.TextColor = sData.TextAttr.textColor;
                        itemText.Layout.Font = sData.TextAttr.layout.Font;
                        itemText.Position2D = sData.TextAttr.Position;
                        if(sData.TextAttr.Size == null)
                        {
                            // Without an explicit size the label fills the rest of the width at
                            // full height; W 300 and X 60 give a 240-wide label. this.W already
                            // reflects any ButtonBGSize applied above.
                            int newW = this.W - itemText.Position2D.X;
                            itemText.Size = new Size(newW, this.H);
                        }
                        itemText.AutoFitWidth = true;
                        itemText.Ellipsis = true;
                    }
                }

                // Raised after drawing, so handlers see the new state and check flag.
                if(oldCheckState != isChecked || oldState != currentState)
                {
                    if(stateChangeHandlers != null)
                    {
                        eventArgs = new SelectButtonEventArgs(this);
                        stateChangeHandlers.Invoke(this,eventArgs);
                    }
                }

                // Resetting the snapshots makes the next update compare against what was just
                // drawn.
                oldCheckState = isChecked;
                oldStateEnable = stateEnable;
            }
        }

        private void initFrameAni(FrameAnimation.Attributes attr)
        {
            if(attr == null)
            {
                frameAni = new FrameAnimation();
            }
            else
            {
                frameAni = new FrameAnimation(attr);
            }
        }

        /// <summary>
        /// A running animation is cancelled, and the check image is detached and reattached around
        /// the image-array swap so the new frames take effect. UpdateCheckImg only calls this when
        /// a frame array exists, which is also when it creates frameAni.
        /// </summary>
        private void playCheckAni(string[] imgArray)
        {
            checkImage.Show();
            if(frameAni.IsPlaying)
            {
                frameAni.Stop(Animation.EndAction.Cancel);
            }
           
            frameAni.Detach(checkImage);
            frameAni.ImagePathArray = imgArray;
            frameAni.Attach(checkImage);
            frameAni.Play();
        }

        void showCheckInImg(ImageContent.Attributes imgAttr, int opacity)
        {
            // A null Uri leaves the check image untouched, whether hidden or showing an earlier
            // image.
            if(imgAttr.Uri != null)
            {
                checkImage.Size = imgAttr.Size;
                checkImage.URI = imgAttr.Uri;
                checkImage.Opacity = opacity;
                checkImage.Position2D = imgAttr.Position;
                checkImage.Show();
            }
        }
        protected void UpdateCheckImg(SelectButtonState toState)
        {
            // frameAni is built from the first record that needs it, so the FrameAniAttr of later
            // states is not applied.
            SelectButtonStateData data = selectButtonAttrs.StateDataList[(int)toState];
            if(frameAni == null)
            {
                if(data.CheckInImageArray != null || data.CheckOutImageArray != null)
                {
                    initFrameAni(data.FrameAniAttr);
                }
            }

            HaloLogger.Log("upate img cur = " + currentState + ", to = " + toState, "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            // Checked shows the check-in frames or the static image; unchecked plays the check-out
            // frames or hides the image.
            if(isChecked)
            {
                checkImage.Show();
                if(data.CheckInImageArray != null)
                {
                    playCheckAni(data.CheckInImageArray);
                }
                else
                {
                    showCheckInImg(data.CheckImageAttr, data.CheckOpacity);
                }
            }
            else
            {
                if(data.CheckOutImageArray != null)
                {
                    playCheckAni(data.CheckOutImageArray);
                }
                else
                {
                    checkImage.Hide();
                }
            }
        }

        protected void OnFocusEvent(object sender, FocusEventArgs e)
        {
            // Equalising the snapshot keeps the focus redraw from replaying the check animation,
            // while the state change still raises the event.
            this.oldCheckState = this.IsChecked;
            SelectButtonState newState;
            if(e.FocusType == FocusType.In)
            {
                isFocused = true;

                if(!stateEnable)
                {
                    newState = SelectButtonState.DisabledFocused;
                }
                else
                {
                    newState = SelectButtonState.Focused;
                }
                UpdateState(newState);
            }
            else 
            {
                isFocused = false;

                if(!stateEnable)
                {
                    newState = SelectButtonState.Disabled;
                }
                else
                {
                    newState = SelectButtonState.Normal;
                }
                UpdateState(newState);
            }
        }

        /// <summary>
        /// Only a Return press toggles the check, and only while enabled; the method returns false
        /// on every path.
        /// </summary>
        protected virtual bool OnKeyEvent(object sender, KeyEventArgs e)
        {
            KeyEventType keyEventType = e.Type;
            switch (keyEventType)
            {
                case KeyEventType.Pressed:
                    if (e.Value == KeyCode.Return)
                    {
                        if(stateEnable)
                        {
                            oldCheckState = isChecked;
                            isChecked = !isChecked;
                            UpdateState(currentState);
                        }
                    }
                    break;
            }

            return false;
        }

        private void InitSelectButton(SelectButton.Attributes selectButtonAttributes)
        {
            // The caller's object itself becomes the backing store. A non-null Size is applied
            // before the slots are drawn, and slots left null are skipped by every setter and draw
            // nothing in UpdateState.
            selectButtonAttrs = selectButtonAttributes;
            if(selectButtonAttrs.Size != null)
            {
                this.Size = selectButtonAttrs.Size;
            }
            for(int i = 0; i < 4; i ++)
            {
                if(selectButtonAttributes.StateDataList[i] != null)
                {
                    SetStateData((SelectButtonState)i, selectButtonAttributes.StateDataList[i]);
                }
            }

            // Frame animation settings come from slot 0 only, and only when that slot has check-in
            // or check-out frames.
            if(selectButtonAttributes.StateDataList[0] != null)
            {
                if(selectButtonAttributes.StateDataList[0].CheckInImageArray != null ||
                selectButtonAttributes.StateDataList[0].CheckOutImageArray != null)
                {
                    initFrameAni(selectButtonAttributes.StateDataList[0].FrameAniAttr);
                }
            }
            this.FocusEvent += OnFocusEvent;
            this.KeyEvent += OnKeyEvent;
        }
    }
}
