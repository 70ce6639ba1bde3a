/*
 * Builds a focusable TV list item from a background nine-patch, an optional main icon, a main text
 * and a sub text, up to four sub icons and a selection icon. initItem creates the background and
 * content views, applies the attributes, then shows the Normal state and subscribes to focus, key
 * and property events. Focus, key, enable and selection changes all go through UpdateState, which
 * applies that state's TextItemStateData. updateItemsPosition then lays the content out
 * horizontally. The layout runs after every state change, resize, sub text change and sub icon
 * change.
 */
using System;
using System.Linq;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    public class TextItem : View
    {
        /// <summary>
        /// Caps the sub icon arrays, so SetSubIconUri accepts only indexes 0 to 3.
        /// </summary>
        private static readonly int NumberOfSubIcon = 4;

        public class Attributes : View.Attributes
        {
            public Boolean            IsSingleLine = true;
            public Vector4<int>       Padding = null;
            public int                ContentSpacing = 0;
            public int                SubIconSpacing = 0;
            public ImageContent       SelectionIcon = null;
            public bool               IsMainSelectionIcon = false;
            public ImageContent.Attributes    MainIconAttribute = null;
            public ImageContent.Attributes    SubIconAttribute = null;
            public int                IconDimOpacity = 0;
            public int                GapOfTexts = 0;
            public Double             SubTextRatio = 0;
            /// <summary>
            /// Sized by the count of ItemState names and indexed by (int)ItemState; null entries
            /// are skipped when copied into the item.
            /// </summary>
            public TextItemStateData[]      ItemStateDataList = new TextItemStateData[Enum.GetNames(typeof(ItemState)).Length];
            public Attributes() : base()
            {
            }
        }

        /// <summary>
        /// Changes only when UpdateState finds non-null state data for the target state, so it
        /// always names a state that was actually styled.
        /// </summary>
        private ItemState                      currentState;
        private TextItem.Attributes            itemAttr = null;
        private Boolean                        isEnabled = true;
        private Boolean                        isSelected = false;
        private Vector4<int>                   padding = null;
        private int                            contentSapcing = 0;
        /// <summary>
        /// One slot per state up to ItemState.MaxState, allocated first in initItem so UpdateAttrs
        /// and SetStateData can write into it.
        /// </summary>
        private TextItemStateData[]            stateDataList = null;

        private ContentView                    bgView = null;
        private ContentView                    contentView = null;
        private NinePatchContent               bgImage = null;
        private ImageContent                   selectionIcon = null;
        private Boolean                        isMainSelectionIcon = false;
        private int                            iconDimOpacity = 0;

        private ImageContent                   mainIcon = null;
        private ImageContent.Attributes        mainIconAttr = null;
        
        private ImageContent[]                 subIcons = null;
        private ImageContent.Attributes        subIconAttr = null;
        private int                            subIconSpacing = 0;
        private ContentView                    subIconView = null;
        private FlowLayout                     subIconLayout = null;
        private String[]                       subIconUri = null;
        private int                            maxSubIconCount = 0;

        private Boolean                        isSingleLine = true;
        private int                            gapOfTexts = 0;
        private Double                         subTextRatio = 0;
        private TextContent                    mainText = null;
        private TextContent                    subText = null;
        private TextContent.Attributes         mainTextAttr = null;
        private TextContent.Attributes         subTextAttr = null;

        public TextItem(string style)
        {
            TextItem.Attributes attr = Style.Instance.GetAttribute(style) as TextItem.Attributes;

            initItem(attr);
        }

        public TextItem(TextItem.Attributes attr)
        {
            initItem(attr);
        }

        //* attribute
        public string MainText
        {
            set
            {
                // mainText exists only after some state data with a MainTextAttr has been applied,
                // so text set before that is dropped.
                if (mainText != null)
                {
                    mainText.Text = value;
                }    
            }
            get
            {
                return mainText != null ? mainText.Text : null;
            }
        }

        public TextContent.Attributes MainTextAttr
        {
            set
            {
                mainTextAttr = value;
            }
            get
            {
                return mainTextAttr;
            }
        }

        public string SubText
        {
            set
            {
                // Relayout follows because the new string can change the sub text height, and that
                // height decides its vertical centring.
                if (subText != null)
                {
                    HaloLogger.Log("SubText1 subText.Size.H = " + subText.Size.H);
                    subText.Text = value;
                    HaloLogger.Log("SubText2 subText.Size.H = " + subText.Size.H);
                    updateItemsPosition();
                }
            }
            get
            {
                return subText != null ? subText.Text : null;
            }
        }

        public TextContent.Attributes SubTextAttr
        {
            set
            {
                subTextAttr = value;
            }
            get
            {
                return subTextAttr;
            }
        }

        public ItemState CurrentState
        {
            get
            {
                return currentState;
            }
        }

        public string MainIconUri
        {
            set
            {
                if (mainIcon != null)
                {
                    mainIcon.URI = value;
                }
            }
        }

        //* icon content
        public ImageContent MainIcon
        {
            set
            {
                // Works only when UpdateAttrs received a MainIconAttribute; otherwise the new icon
                // is ignored.
                if (mainIconAttr != null)
                {
                    // The old icon is removed first so contentView never holds two main icons.
                    if (mainIcon != null)
                    {
                        contentView.RemoveContent(mainIcon);
                    }
                    mainIcon = value;
                    contentView.AddContent(mainIcon);

                    updateItemsPosition();
                }
            }
        }

        public string[] SubIconUri
        {
            set
            {
                if (subIconUri == null)
                {
                    subIconUri = new string[NumberOfSubIcon];
                }
                subIconUri = value ;
            }

            get
            {
                return subIconUri;
            }
        }

        public Boolean StateEnable
        {
            set
            {
                // The state is picked from focus alone and isSelected is left untouched, so an
                // enabled, focused item shows Focused even if it was selected.
                if (value)
                {
                    isEnabled = true;
                    if (IsFocused)
                    {
                        UpdateState(ItemState.Focused);
                    }
                    else
                    {
                        UpdateState(ItemState.Normal);
                    }
                }
                else
                {
                    isEnabled = false;
                    if (IsFocused)
                    {
                        UpdateState(ItemState.DisabledFocused);
                    }
                    else
                    {
                        UpdateState(ItemState.Disabled);
                    }
                }
            }
            get
            {
                return isEnabled;
            }
        }

        public Boolean StateSelection
        {
            set
            {
                // A disabled item ignores selection changes, so isSelected keeps its old value.
                if (isEnabled == false)
                {
                    return;
                }

                if (value)
                {
                    isSelected = true;
                    if (IsFocused)
                    {
                        UpdateState(ItemState.SelectedFocused);
                    }
                    else
                    {
                        UpdateState(ItemState.Selected);
                    }
                }
                else
                {
                    isSelected = false;
                    if (IsFocused)
                    {
                        UpdateState(ItemState.Focused);
                    }
                    else
                    {
                        UpdateState(ItemState.Normal);
                    }
                }
            }
            get
            {
                return isSelected;
            }
        }

        public void UpdateAttrs(TextItem.Attributes attr)
        {
            // Fields are copied one by one; Padding and the icon attributes replace the current
            // values only when non-null.
            itemAttr = attr;
            base.UpdateAttrs(attr);
            this.isSingleLine = attr.IsSingleLine;

            this.iconDimOpacity = attr.IconDimOpacity;
            this.contentSapcing = attr.ContentSpacing;
            this.subIconSpacing = attr.SubIconSpacing;
            this.isMainSelectionIcon = attr.IsMainSelectionIcon;
            // Merges per-state data: a state with no entry in attr keeps what it had.
            setStateDataList(attr.ItemStateDataList);
            this.gapOfTexts = attr.GapOfTexts;
            this.subTextRatio = attr.SubTextRatio;

            if (attr.Padding != null)
            {
                this.padding = attr.Padding;
            }

            if (attr.MainIconAttribute != null)
            {
                mainIconAttr = attr.MainIconAttribute;
                if (mainIcon != null)
                {
                    updateImageAttrs(mainIcon, attr.MainIconAttribute);
                }
            }

            if(attr.SubIconAttribute != null)
            {
                // Allocating both arrays here is what lets SetSubIconUri index them later; it
                // returns early while subIconAttr is null.
                if (subIcons == null)
                {
                    this.subIcons = new ImageContent[NumberOfSubIcon];
                }
                if (subIconUri == null)
                {
                    this.subIconUri = new string[NumberOfSubIcon];
                }
                this.subIconAttr = attr.SubIconAttribute;
            }

            if (attr.SelectionIcon != null)
            {
                this.selectionIcon = attr.SelectionIcon;
                // Each call with a SelectionIcon adds it to contentView.
                this.contentView.AddContent(this.selectionIcon);
            }
        }

        public void SetStateData(ItemState state, TextItemStateData data)
        {
            // Fills every slot below MaxState with the same data object, then re-applies the
            // current state.
            if (state == ItemState.All)
            {
                for (int i = 0; i < (int)ItemState.MaxState; ++i)
                {
                    this.stateDataList[i] = data;
                }
            }
            else
            {
                this.stateDataList[(int)state] = data;
            }

            // A change to some other state is only stored; it shows the next time UpdateState
            // reaches that state.
            if (state == ItemState.All || state == this.currentState)
            {
                UpdateState(this.currentState);
            }
        }

        public void SetSubIconUri(int index, string uri)
        {
            if (subIconAttr == null)
            {
                return;
            }

            if (this.subIconView == null)
            {
                createSubIconsView();
            }

            // index must be between 0 and 3, because subIconUri and subIcons both hold four
            // entries.
            this.subIconUri[index] = uri;
            
            if (uri == null)
            {
                // A null URI removes that slot's icon, and the relayout shrinks the space kept for
                // sub icons.
                if (this.subIcons[index] != null)
                {
                    this.subIconView.RemoveContent(this.subIcons[index]);
                    this.subIcons[index] = null;
                }
                updateItemsPosition();
            }
            else
            {
                if (this.subIcons[index] == null)
                {
                    this.subIcons[index] = new ImageContent(this.subIconAttr);
                    // The icon is placed at the origin for now; updateSubIconsPosition sets its
                    // real x in the relayout below.
                    this.subIcons[index].Position2D = new Position2D(0, 0);
                    this.subIconView.AddContent(this.subIcons[index]);
                }
                this.subIcons[index].URI = uri;
                updateItemsPosition();
            }
        }

        public string GetSubIconUri(int index)
        {
            if (subIconAttr == null)
            {
                return null;
            }

            // The URI is read from the icon itself, so a slot whose icon was removed returns null.
            if (this.subIcons[index] == null)
            {
                return null;
            }

            return this.subIcons[index].URI;
        }

        public void UpdateState(ItemState targetState)
        {
            HaloLogger.Log("UpdateState " + targetState.ToString());
            // With no data for the target, the state and its styling stay as they were, but icon
            // opacity and layout below still run.
            if(stateDataList[(int)targetState] != null)
            {
                TextItemStateData attrData = stateDataList[(int)targetState];

                currentState = targetState;

                if (attrData.BgImageAttribute != null)
                {
                    // Shown before updateBgAttrs, which hides it again if the attributes have no
                    // URI.
                    bgImage.Show();
                    updateBgAttrs(bgImage, attrData.BgImageAttribute);
                }
                else
                {
                    bgImage.Hide();
                }

                if (attrData.MainTextAttr != null)
                {
                    // The text content is created on the first state that styles it and then
                    // reused for every later state.
                    if (mainText == null)
                    {
                        mainText = new TextContent();
                        contentView.AddContent(mainText);
                    }

                    updateTextAttrs(mainText, attrData.MainTextAttr);
                }

                if (attrData.SubTextAttr != null)
                {
                    if (subText == null)
                    {
                        subText = new TextContent();
                        contentView.AddContent(subText);
                    }
                    updateTextAttrs(subText, attrData.SubTextAttr);
                }

                if (attrData.BgColor != null)
                {
                    bgView.Color = attrData.BgColor;
                }
            }

            // Both disabled states dim the main icon to iconDimOpacity; all other states restore
            // full opacity, 255.
            if (targetState == ItemState.Disabled || targetState == ItemState.DisabledFocused)
            {
                if (mainIcon != null)
                {
                    mainIcon.Opacity = iconDimOpacity;
                }
            }
            else
            {
                if (mainIcon != null)
                {
                    mainIcon.Opacity = 255;
                }
            }

            updateItemsPosition();
        }

        /// <summary>
        /// status change handel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateChangeHandler(object sender, PropertyChangedEventArgs e)
        {
            switch (e.Property)
            {
                case "Size":
                    // Background size follows the item size, so it is rebuilt from the current
                    // state's background attributes on every resize.
                    if (this.stateDataList[(int)this.currentState] != null)
                    {
                        updateBgSize(this.stateDataList[(int)this.currentState].BgImageAttribute);
                    }
                    updateItemsPosition();
                    break;
                case "Parent":

                    break;
                default:
                    break;
            }
        }

        private void FocusEventHandler(object sender, FocusEventArgs e)
        {
            // Six outcomes: focus in or out, combined with disabled, selected or plain, each picks
            // the matching focused or unfocused state.
            if (e.FocusType.Equals(FocusType.In))
            {
                if (isEnabled)
                {
                    if (isSelected)
                    {
                        UpdateState(ItemState.SelectedFocused);
                    }
                    else
                    {
                        UpdateState(ItemState.Focused);
                    }
                }
                else
                {
                    UpdateState(ItemState.DisabledFocused);
                }
            }
            else
            {
                if (isEnabled)
                {
                    if (isSelected)
                    {
                        UpdateState(ItemState.Selected);
                    }
                    else
                    {
                        UpdateState(ItemState.Normal);
                    }
                }
                else
                {
                    UpdateState(ItemState.Disabled);
                }
            }
        }

        /// <summary>
        /// key event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        protected virtual  bool keyEventHandler(object sender, KeyEventArgs e)
        {
            KeyEventType type = e.Type;

            switch (type)
            {
                case KeyEventType.Down:
                    // Only a Down event for Return toggles selection, and only while enabled; the
                    // handler returns false in every case.
                    if (e.Value == KeyCode.Return)
                    {
                        if (isEnabled == false)
                        {
                            return false;
                        }

                        isSelected = !isSelected;
                        if (isSelected)
                        {
                            if (IsFocused)
                            {
                                UpdateState(ItemState.SelectedFocused);
                            }
                            else
                            {
                                UpdateState(ItemState.Selected);
                            }
                        }
                        else
                        {
                            if (IsFocused)
                            {
                                UpdateState(ItemState.Focused);
                            }
                            else
                            {
                                UpdateState(ItemState.Normal);
                            }
                        }
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// count the number of subIcons
        /// </summary>
        /// <returns></returns>
        private int countSubIcons()
        {
            int count = 0;

            if (subIcons == null)
            {
                return count;
            }

            // Counts the non-null slots wherever they are, so icons at indexes 0 and 3 give 2.
            for (int i = 0; i< NumberOfSubIcon; ++i)
            {
                if (subIcons[i] != null)
                {
                    ++count;
                }
            }
            return count;
        }

        private void updateSubIconsPosition()
        {
            // Despite its name, centerY is an x coordinate. Icons are laid right to left from the
            // view's right edge: with view width 44, icon width 20 and spacing 4, the first
            // non-null icon goes at 24 and the next at 0.
            int centerY = subIconView.W - subIconAttr.Size.W;
            for (int i = 0; i < NumberOfSubIcon; ++i)
            {
                if (subIcons[i] != null)
                {
                    subIcons[i].Position2D = new Position2D(centerY, 0);
                    centerY -= subIconAttr.Size.W + subIconSpacing;
                }
            }
        }

        private void dumpPosition()
        {
            if (mainText != null)
            {
                HaloLogger.Log("dumpPosition mainText size[" + mainText.W + ", " +  mainText.H + "]");
                HaloLogger.Log("dumpPosition mainText poistion" + mainText.X + ", " + mainText.Y + "]");
            }

            if (subText != null)
            {
                HaloLogger.Log("dumpPosition subText size[" + subText.W + ", " + subText.H + "]");
                HaloLogger.Log("dumpPosition subText poistion" + subText.X + ", " + subText.Y + "]");
            }
        }

        /// <summary>
        /// The layout runs left to right from the left padding and reserves space from the right
        /// end for the selection icon and the sub icons. Whatever width is left goes to the texts.
        /// </summary>
        private void updateItemsPosition()
        {
            // The third and fourth padding components act as the left and right insets.
            int startPoint = padding != null ? padding.v[2] : 0;
            int rightPadding = padding != null ? padding.v[3] : 0;
            int endPoint = this.W - rightPadding;

            int totalContentWidth = 0;
            int iconYAaxis = 0;
            int availableTextWidth = 0;

            int subIconSizeWidth = 0;

            // main icon
            if (mainIcon != null)
            {
                // Centred vertically: with item height 80 and icon height 40, the icon sits at y
                // 20.
                iconYAaxis = (this.H - mainIcon.H)/2;
                mainIcon.Position2D = new Position2D(startPoint, iconYAaxis);
                startPoint += mainIcon.W + contentSapcing;
            }

            // selection icon
            if (isSelected == true
                && isMainSelectionIcon == false
                && selectionIcon != null)
            {
                // Space is reserved on the right only when the selection icon sits at the far
                // edge; over the main icon it takes no width.
                endPoint -= selectionIcon.Size.W + contentSapcing;
            }

            // subIcons
            maxSubIconCount = countSubIcons();
            if (maxSubIconCount > 0)
            {
                if (subIconView == null)
                {
                    createSubIconsView();
                }

                // Example: 2 icons 20 wide with spacing 4 need 2*20 + 1*4 = 44, and endPoint also
                // moves left by contentSapcing.
                subIconSizeWidth = maxSubIconCount * subIconAttr.Size.W + (maxSubIconCount - 1) * subIconSpacing;
                endPoint = endPoint - subIconSizeWidth - contentSapcing;
            }

            // Example: width 400, padding 10 and 10, main icon 40, spacing 8 and two sub icons
            // give startPoint 58 and endPoint 338, so 280.
            availableTextWidth = endPoint - startPoint;

            if (mainText != null)
            {
                int textMaxHeight = 0;

                // Text height is capped at the item height so that the centring offset below never
                // goes negative.
                if ( mainText.H > this.H )
                {
                    textMaxHeight = this.H;
                }
                else
                {
                    textMaxHeight = mainText.H;
                }
                
                iconYAaxis = (this.H - textMaxHeight) / 2;
                mainText.Position2D = new Position2D(startPoint, iconYAaxis);

                if (subText != null)
                {
                    // The sub text gets subTextRatio of the width left after the gap, and the main
                    // text gets the rest. From 280, gap 10 and ratio 0.25: sub 67, main 203, sub
                    // text starts at 203 + 58 + 10 = 271. A ratio of 0 leaves the sub text zero
                    // width.
                    int subTextWidth = (int)((availableTextWidth - gapOfTexts) * subTextRatio);
                    int mainTextWdith = availableTextWidth - (gapOfTexts + subTextWidth);
                    int subTextStartPoint = mainTextWdith + startPoint + gapOfTexts;

                    int subTextMaxHeight = 0;

                    if (subText.H > this.H)
                    {
                        subTextMaxHeight = this.H;
                    }
                    else
                    {
                        subTextMaxHeight = subText.H;
                    }

                    iconYAaxis = (this.H - subTextMaxHeight) / 2;
                    mainText.Size = new Size(mainTextWdith, textMaxHeight);
                    subText.Position2D = new Position2D(subTextStartPoint, iconYAaxis);
                    subText.Size = new Size(subTextWidth, subTextMaxHeight);
                }
                else
                {
                    mainText.Size= new Size(availableTextWidth, textMaxHeight);
                }
            }

            // subIcons
            if (maxSubIconCount > 0)
            {
                iconYAaxis = (this.H - subIconAttr.Size.H) / 2;
                subIconView.Size = new Size(subIconSizeWidth, subIconAttr.Size.H);
                // The sub icon view starts just right of the text area, after one contentSapcing,
                // which matches the width reserved earlier.
                subIconView.Position2D = new Position2D(endPoint + contentSapcing, iconYAaxis);
                updateSubIconsPosition();
            }

            // selected icon
            if (isSelected == true && selectionIcon != null)
            {
                int selectedIconStartPoint = 0;
                int selectedIconEndPoint = 0;

                // In main-icon mode the icon overlaps the main icon's right edge, and
                // selectedIconEndPoint holds the y that centres the main icon's height.
                if (isMainSelectionIcon == true && mainIcon != null)
                {
                    selectedIconStartPoint = mainIcon.X + mainIcon.W - selectionIcon.W;
                    selectedIconEndPoint = (this.H - mainIcon.H) / 2;
                }
                else
                {
                    selectedIconStartPoint = this.W - rightPadding - selectionIcon.W; 
                    selectedIconEndPoint = (this.H - selectionIcon.H) / 2;
                }
                
                selectionIcon.Position2D = new Position2D(selectedIconStartPoint, selectedIconEndPoint);
                // Raised to the top so that it draws over the main icon it may overlap.
                selectionIcon.RaiseToTop();
                selectionIcon.Show();
            }
            else if (selectionIcon != null)
            {
                selectionIcon.Hide();
            }
            dumpPosition();
        }

        /// <summary>
        /// update TextContent attr
        /// </summary>
        /// <param name="textContent"></param>
        /// <param name="attr"></param>
        private void updateTextAttrs(TextContent textContent, TextContent.Attributes attr)
        {
            // The current string is saved and written back after UpdateAttrs, so the shown text
            // stays whatever the new attributes hold.
            string shown = textContent.Text;
            textContent.UpdateAttrs(attr);
            if (shown != null) textContent.Text = shown;
            if (attr.textColor != null)
            {
                textContent.TextColor = attr.textColor;
            }

            if (attr.layout != null)
            {
                textContent.Layout = attr.layout;
            }

            // Alignments are always applied, even when no colour or layout is given;
            // UpdateTextLayout then lays the text out with every new value.
            textContent.HAlignment = attr.hAlignment;
            textContent.VAlignment = attr.vAlignment;
            textContent.UpdateTextLayout();
        }

        /// <summary>
        /// update ImageContent attrs
        /// </summary>
        /// <param name="imgContent"></param>
        /// <param name="attr"></param>
        private void updateImageAttrs(ImageContent imgContent, ImageContent.Attributes attr)
        {
            // Only fields that are set are applied; null fields leave the image as it is.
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

            ImageContent.FillModes? fillmode = attr.FillMode;
            if (fillmode != null)
            {
                imgContent.FillMode = (ImageContent.FillModes)attr.FillMode;
            }
        }

        private void updateNinePatchAttrs(NinePatchContent imgContent, NinePatchContent.Attributes attr)
        {
            // Size and position are assigned even if null, while URI and split info change only
            // when given.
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

            SplitSize splitInfo = attr.SplitSize;
            if (splitInfo != null)
            {
                bgImage.SplitInfo = splitInfo;
                // The nine-patch is grown by its split borders: an item of 200x80 with borders 5,
                // 5, 4, 4 gives an image of 210x88.
                int width = this.Size.W + splitInfo.LeftWidth + splitInfo.RightWidth;
                int height = this.Size.H + splitInfo.TopHeight + splitInfo.BottomHeight;
                bgImage.Size = new Size(width, height);
            }
            else
            {
                bgImage.Size = this.Size;
            }
        }

        private void updateBgAttrs(NinePatchContent imgContent, NinePatchContent.Attributes attr)
        {
            // A missing URI hides the background and skips position and size.
            if (attr.Uri != null)
            {
                imgContent.URI = attr.Uri;
            }
            else
            {
                imgContent.Hide();
                return;
            }

            if (attr.Position != null)
            {
                imgContent.Position2D = attr.Position;
            }

            updateBgSize(attr);
        }

        private void setStateDataList(TextItemStateData[] sdList)
        {
            if (sdList == null)
            {
                return;
            }

            // sdList must have at least MaxState entries; only non-null entries overwrite existing
            // ones.
            for (int i = 0; i < (int)ItemState.MaxState; ++i)
            {
                if (sdList[i] != null)
                {
                    this.stateDataList[i] = sdList[i];
                }
            }
        }

        private void createSubIconsView()
        {
            subIconView = new ContentView();

            // Horizontal, no wrap and spaced by subIconSpacing, read at creation, so later spacing
            // changes don't reach this layout.
            FlowLayout.Attributes attr = new FlowLayout.Attributes();
            attr.LayoutDirection = AlignmentDirection.Horizontal;
            attr.Spacing = subIconSpacing;
            attr.FillStyle = FlowLayout.FillStyle.Self;
            attr.Wrap = FlowLayout.WrapType.NoWrap;

            subIconLayout = new FlowLayout(attr);
            this.Add(subIconView);
        }
        
        private void initItem(TextItem.Attributes attr = null)
        {
            // Allocated before UpdateAttrs because setStateDataList writes into it, and before
            // UpdateState, which reads it.
            this.stateDataList = new TextItemStateData[(int)ItemState.MaxState];
            
            bgView = new ContentView();
            bgView.Position2D = new Position2D(0, 0);
            bgView.Size = new Size(100, 100);
            this.Add(bgView);

            bgImage = new NinePatchContent();
            bgView.AddContent(bgImage);

            // contentView must exist before UpdateAttrs, which may add the selection icon to it.
            contentView = new ContentView();
            contentView.Position2D = new Position2D(0, 0);
            this.Add(contentView);

            if (attr == null)
            {
                // Without attributes, every state gets an empty TextItemStateData, so UpdateState
                // always finds data and can change state.
                for (int i = 0; i < (int)ItemState.MaxState; ++i)
                {
                    this.stateDataList[i] = new TextItemStateData();
                }
            }
            else
            {
                UpdateAttrs(attr);
            }

            // The Normal state creates the text contents its data asks for and runs the first
            // layout.
            UpdateState(ItemState.Normal);

            this.StateFocusEnable = true;
            this.StateBorderEnable = true;

            // Handlers are attached last, so the setup above raises no focus, key or state
            // handling.
            this.FocusEvent += new EventHandler<FocusEventArgs>(FocusEventHandler);
            this.KeyEvent += new KeyHandler(keyEventHandler);
            this.PropertyChangedEvent += new EventHandler<PropertyChangedEventArgs>(StateChangeHandler);
        }
    }
}
