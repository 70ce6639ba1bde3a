/*
 * Shows a focusable item with a background view that holds a nine-patch image, plus a content
 * view. The item scales up about its centre on focus and back down on focus-out. Its ItemState
 * follows from three flags: enabled, selected and focused. The StateEnable and StateSelection
 * setters, the focus handler and the Return key each pick a state from these flags and call
 * UpdateState. UpdateState applies the ImageItemStateData stored for that state. Size changes
 * resize the nine-patch so its split borders reach outside the item.
 */
using System;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// Background settings for one item state. A null BgImageAttribute hides the background image.
    /// A null BgColor leaves the background colour as it was.
    /// </summary>
    public class ImageItemStateData
    {
        public NinePatchContent.Attributes BgImageAttribute = null;
        public Color BgColor = null;
    }

    public class ImageItem : View
    {
        public class Attributes : View.Attributes
        {
            /// <summary>
            /// One slot for each name in ItemState. setStateDataList reads the slots below
            /// (int)ItemState.All.
            /// </summary>
            public ImageItemStateData[] ItemStateDataList = new ImageItemStateData[Enum.GetNames(typeof(ItemState)).Length];
        }

        public ImageItem(string style)
        {
            var attr = global::Tizen.TV.Halo.Style.Instance.GetAttribute(style) as Attributes;
            // The cast gives null when the style is not an ImageItem.Attributes. initItem then
            // gives every state empty data.
            this.initItem(attr);
        }

        public ImageItem(Attributes attr)
        {
            this.initItem(attr);
        }

        public ItemState CurrentState
        {
            get
            {
                return this.currentState;
            }
        }

        public bool StateEnable
        {
            get
            {
                return this.isEnabled;
            }

            set
            {
                // Enabling picks Focused or Normal whatever isSelected holds. The selected flag is
                // kept and shows again on the next focus or selection change.
                if (value)
                {
                    this.isEnabled = true;

                    if (this.IsFocused == true)
                    {
                        this.UpdateState(ItemState.Focused);
                    }
                    else
                    {
                        this.UpdateState(ItemState.Normal);
                    }
                }
                else
                {
                    this.isEnabled = false;

                    if (this.IsFocused == true)
                    {
                        this.UpdateState(ItemState.DisabledFocused);
                    }
                    else
                    {
                        this.UpdateState(ItemState.Disabled);
                    }
                }
            }
        }

        public bool StateSelection
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                // Changes to the selection are ignored while the item is disabled.
                if (!this.isEnabled)
                {
                    return;
                }

                if (value)
                {
                    this.isSelected = true;

                    if (this.IsFocused == true)
                    {
                        this.UpdateState(ItemState.SelectedFocused);
                    }
                    else
                    {
                        this.UpdateState(ItemState.Selected);
                    }
                }
                else
                {
                    this.isSelected = false;

                    if (this.IsFocused == true)
                    {
                        this.UpdateState(ItemState.Focused);
                    }
                    else
                    {
                        this.UpdateState(ItemState.Normal);
                    }
                }

            }
        }

        /// <summary>
        /// Hides View.UpdateAttrs. It stores the attributes, lets the base apply the common ones,
        /// then merges only the non-null per-state entries.
        /// </summary>
        new public void UpdateAttrs(Attributes attr)
        {
            this.itemAttr = attr;

            base.UpdateAttrs(attr);

            setStateDataList(attr.ItemStateDataList);
        }

        public void SetStateData(ItemState state, ImageItemStateData data)
        {
            // ItemState.All writes the same data object into every slot, so all states share one
            // instance.
            if (state == ItemState.All)
            {
                for (int i = 0; i < (int)ItemState.All; i++)
                {
                    this.stateDataList[i] = data;
                }
            }
            else
            {
                this.stateDataList[(int)state] = data;
            }

            // A refresh is needed only when the slot that changed is the one being shown.
            if (state == ItemState.All || state == this.currentState)
            {
                this.UpdateState(this.currentState);
            }
        }

        public void UpdateState(ItemState targetState)
        {
            HaloLogger.Log("UpdateState " + targetState.ToString());

            // With no data for the target state, currentState is left unchanged and nothing is
            // applied. The position update below still runs.
            if (this.stateDataList[(int)targetState] != null)
            {
                ImageItemStateData data = this.stateDataList[(int)targetState];

                this.currentState = targetState;

                if (data.BgImageAttribute != null)
                {
                    this.bgImage.Show();
                    updateBgAttrs(this.bgImage, data.BgImageAttribute);
                }

                else
                {
                    // A state without a background image hides it, so the image of the previous
                    // state does not stay visible.
                    this.bgImage.Hide();
                }

                if (data.BgColor != null)
                {
                    this.bgView.Color = data.BgColor;
                }
            }

            this.updateItemsPosition();
        }

        private void StateChangeHandler(object sender, PropertyChangedEventArgs e)
        {
            switch (e.Property)
            {
                case "Size":
                    // The null-conditional handles a state with no data, and updateBgSize returns
                    // early on null.
                    updateBgSize(this.stateDataList[(int)currentState]?.BgImageAttribute);
                    this.updateItemsPosition();
                    break;
                case "Parent":
                    break;
            }
        }

        private void FocusEventHandler(object sender, FocusEventArgs e)
        {
            if (e.FocusType.Equals(FocusType.In))
            {
                // Both animations are stopped before starting the new one, so a quick in-then-out
                // begins from the current scale.
                this.stopFocusAni();
                this.startFocusInAni();

                if (this.isEnabled)
                {
                    if (this.isSelected)
                    {
                        this.UpdateState(ItemState.SelectedFocused);
                    }
                    else
                    {
                        this.UpdateState(ItemState.Focused);
                    }
                }
                else
                {
                    this.UpdateState(ItemState.DisabledFocused);
                }
            }
            else
            {
                this.stopFocusAni();
                this.startFocusOutAni();

                // Focus-out picks Selected or Normal while enabled, and Disabled otherwise,
                // mirroring the focus-in branch.
                if (isEnabled)
                {
                    if (this.isSelected)
                    {
                        this.UpdateState(ItemState.Selected);
                    }
                    else
                    {
                        this.UpdateState(ItemState.Normal);
                    }
                }
                else
                {
                    this.UpdateState(ItemState.Disabled);
                }
            }
        }

        virtual protected bool keyEventHandler(object sender, KeyEventArgs e)
        {
            switch (e.Type)
            {
                case KeyEventType.Release:
                    {
                        switch (e.Value)
                        {
                            case KeyCode.Return:
                                {
                                    if (!(this.isEnabled))
                                    {
                                        return false;
                                    }

                                    // Each Return release toggles selection. A disabled item
                                    // returns before the toggle. Every path returns false.
                                    this.isSelected = !isSelected;

                                    if (this.isSelected)
                                    {
                                        if (this.IsFocused == true)
                                        {
                                            this.UpdateState(ItemState.SelectedFocused);
                                        }
                                        else
                                        {
                                            this.UpdateState(ItemState.Selected);
                                        }
                                    }
                                    else
                                    {
                                        if (this.IsFocused == true)
                                        {
                                            this.UpdateState(ItemState.Focused);
                                        }
                                        else
                                        {
                                            this.UpdateState(ItemState.Normal);
                                        }
                                    }
                                    break;
                                }
                        }
                        return false;
                    }
            }
            return false;
        }

        /// <summary>
        /// This is empty. It is called after every state change and after a size change.
        /// </summary>
        private void updateItemsPosition()
        { }

        private void startFocusInAni()
        {
            this.focusInAniX.Play();
        }

        private void startFocusOutAni()
        {
            this.focusOutAniX.Play();
        }

        private void stopFocusAni()
        {
            this.focusInAniX.Stop(Animation.EndAction.Cancel);
            this.focusOutAniX.Stop(Animation.EndAction.Cancel);
        }

        private void initFocusInAni()
        {
            focusInAniX = new PhysicsAnimation(PhysicsAnimation.BuiltinFunction.Snap);
            // Focus-in animates to a scale of 1.46 on X and Y, and focus-out returns to 1.
            // initItem sets a centre anchor point, so the scaling is about the middle of the item.
            focusInAniX.AnimateTo(this, "Scale", new Scale(1.46f, 1.46, 1f));

            focusOutAniX = new PhysicsAnimation(PhysicsAnimation.BuiltinFunction.Snap);
            focusOutAniX.AnimateTo(this, "Scale", new Scale(1.0f, 1.0f, 1f));
        }

        private void updateImageAttrs(ImageContent imgContent, ImageContent.Attributes attr)
        {
            // Only the fields that are set are copied, so null entries keep the current values.
            if (attr.Size != null)
            {
                imgContent.Size = attr.Size;
            }

            if (attr.Position != null)
            {
                imgContent.Position2D = attr.Position;
            }

            if (attr.Uri != null)
            {
                imgContent.URI = attr.Uri;
            }

            if (attr.FillMode != null)
            {
                imgContent.FillMode = (ImageContent.FillModes)attr.FillMode;
            }
        }

        private void updateNinePatchAttrs(NinePatchContent imgContent, NinePatchContent.Attributes attr)
        {
            // Size and position are assigned without null checks, unlike the URI and split size.
            imgContent.Size = attr.Size;
            imgContent.Position2D = attr.Position;

            if (attr.Uri != null)
            {
                imgContent.URI = attr.Uri;
            }
            if (attr.SplitSize != null)
            {
                imgContent.SplitInfo = attr.SplitSize;
            }
        }

        private void updateBgSize(NinePatchContent.Attributes attr)
        {
            if (attr == null)
            {
                return;
            }

            if (attr.SplitSize != null)
            {
                bgImage.SplitInfo = attr.SplitSize;
                // The nine-patch is enlarged by its split borders. For example, a 200x100 item
                // with left and right widths of 10 and top and bottom heights of 8 gets a 220x116
                // image.
                int outSizeW = this.Size.W + attr.SplitSize.LeftWidth + attr.SplitSize.RightWidth;
                int outSizeH = this.Size.H + attr.SplitSize.TopHeight + attr.SplitSize.BottomHeight;
                bgImage.Size = new Size(outSizeW, outSizeH);
            }
            else
            {
                bgImage.Size = this.Size;
            }
        }

        private void updateBgAttrs(NinePatchContent imgContent, NinePatchContent.Attributes attr)
        {

            if (attr.Uri != null)
            {
                imgContent.URI = attr.Uri;
            }
            else
            {
                // With no URI the image is hidden and its position and size are left alone, even
                // though UpdateState showed it just before.
                imgContent.Hide();
                return;
            }

            if (attr.Position != null)
            {
                imgContent.Position2D = attr.Position;
            }

            updateBgSize(attr);
        }

        private void setStateDataList(ImageItemStateData[] sdList)
        {
            if (sdList == null)
            {
                return;
            }

            // Only non-null entries overwrite existing slots, so states that the attributes leave
            // out keep their earlier data.
            for (int i = 0; i < (int)ItemState.All; i++)
            {
                if (sdList[i] != null)
                {
                    this.stateDataList[i] = sdList[i];
                }
            }
        }

        private void initItem(Attributes attr = null)
        {
            // The length is (int)ItemState.All, so the All value itself has no slot.
            this.stateDataList = new ImageItemStateData[(int)ItemState.All];

            //Init bg view
            this.bgView = new ContentView();
            this.bgView.Position2D = new Position2D(0, 0);
            this.bgView.Size = new Size(100, 100);
            this.Add(this.bgView);

            this.bgImage = new NinePatchContent();
            this.bgView.AddContent(this.bgImage);

            //Init content view
            this.contentView = new ContentView();
            this.contentView.Position2D = new Position2D(0, 0);
            this.Add(this.contentView);

            // A centre anchor makes the focus scale grow evenly from the middle.
            this.AnchorPoint = new AnchorPoint(0.5f, 0.5f, 0.5f);
            initFocusInAni();

            // Without attributes every state gets empty data. UpdateState(Normal) then just hides
            // the background image.
            if (attr == null)
            {
                for (int i = 0; i < (int)ItemState.All; i++)
                {
                    this.stateDataList[i] = new ImageItemStateData();
                }
            }
            else
            {
                UpdateAttrs(attr);
            }

            // The initial state is applied only after the state data exists. Handlers are attached
            // afterwards, so the setup itself triggers none of them.
            this.UpdateState(ItemState.Normal);
            this.StateFocusEnable = true;
            this.StateBorderEnable = true;

            FocusEvent += FocusEventHandler;
            KeyEvent += keyEventHandler;
            this.PropertyChangedEvent += this.StateChangeHandler;
        }

        private ItemState currentState;
        private Attributes itemAttr = null;
        private bool isEnabled = true;
        private bool isSelected = false;

        private PhysicsAnimation focusInAniX = null;
        private PhysicsAnimation focusOutAniX = null;

        private ImageItemStateData[] stateDataList = null;

        private ContentView bgView = null;
        private ContentView contentView = null;

        private NinePatchContent bgImage = null;
    }
}
