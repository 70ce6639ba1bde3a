/*
 * Draws one sublist row: a background ContentView holding up to two texts, plus a check box or
 * radio button when the item's select button attributes define a first state. LoadItem builds
 * these once from the SubItemData. UpdateItem and FocusChange, called through SubListBridge, then
 * turn the data flags into a state index that picks the background colour, text colour and font
 * from the attribute arrays. The view also writes back into the data: it toggles IsChecked on
 * clicks, clears IsClicked and clears IsSelected on focus, so the data keeps the row's state when
 * the view is disposed and rebuilt.
 */
namespace Tizen.TV.Halo{
    /// <summary>
    /// The sublist item view shows one item of a sublist.
    /// </summary>
    public class SubListItemView : View
    {
        SubItemData subListItemData = null;
        ContentView itemView = null;
        TextContent text1 = null;
        TextContent text2 = null;
        CheckBox checkBox = null;
        RadioButton radioButton = null;
		/// <summary>
		/// Constructor of SubListItemView with given item data.
		/// </summary>
		/// <param name="data">The item data that SubListItemView shows.</param>
		public SubListItemView(object data)
        {
            subListItemData = data as SubItemData;
            // The row takes its size from the item's SubItemSize, whose width Sublist sets to the
            // sublist width.
            Size = new Size(subListItemData.SubItemttrs.SubItemSize.W, subListItemData.SubItemttrs.SubItemSize.H);
            itemView = new ContentView();
            itemView.Size = subListItemData.SubItemttrs.SubItemSize;
            Add(itemView);
            LoadItem();
        }
		/// <summary>
		/// Update the item view according to the item data.
		/// </summary>
		/// <param name="bridge">The bridge of the list.</param>
		/// <param name="index">Item index.</param>
		public void UpdateItem(ListBridge bridge, int index)
        {
            if (bridge == null)
            {
                return;
            }
            // A disabled item ignores clicks: it is drawn dim, its click is consumed and its other
            // flags stay as they are.
            if (subListItemData.IsDisabled == true)
            {
                subListItemData.IsClicked = false;
                DimItem();
                return;
            }
            EnableCheckBoxOrRadioButton();

			// A click on an item that is not marked selected changes its checked state. Example: a
			// check box item with IsChecked false is clicked, so IsChecked becomes true and the
			// box is checked; a second click turns both back to false. A click only ever checks a
			// radio button and never unchecks it.
			if (subListItemData.IsSelected == false &&
				subListItemData.IsClicked == true)
			{
				if (subListItemData.IsCheckBoxOrRadioButton == true)
				{
					if (checkBox != null)
                    {
                        subListItemData.IsChecked = !subListItemData.IsChecked;
                        checkBox.IsChecked = subListItemData.IsChecked;						
					}
				}
				else
				{
					if (radioButton != null)
                    {
						if (subListItemData.IsChecked == false)
						{
							subListItemData.IsChecked = true;
						}
						radioButton.IsChecked = subListItemData.IsChecked;
					}
				}
			}
			else
            {
				// Without a click, IsChecked is re-read from the button, and an item with no
				// button ends up unchecked.
				subListItemData.IsChecked = false;
                if (subListItemData.IsCheckBoxOrRadioButton == true)
                {
                    if (checkBox != null)
                    {
                        subListItemData.IsChecked = checkBox.IsChecked;
                    }
                }
                else
                {
                    if (radioButton != null)
                    {
                        subListItemData.IsChecked = radioButton.IsChecked;
                    }
                }
            }
            // The text style follows the flags. Selected or checked picks the selected style, and
            // a click on an unchecked item picks the highlighted style. Otherwise only items with
            // a button are reset to the unselected style, and an item without one keeps its
            // current text style.
            if (subListItemData.IsSelected == true || subListItemData.IsChecked == true)
            {
                UpdateText1(SubListItemState.StateSelected);
                UpdateText2(SubListItemState.StateSelected);
            }
            else
            {
                if (subListItemData.IsClicked == true)
                {
                    UpdateText1(SubListItemState.StateHighlighted);
                    UpdateText2(SubListItemState.StateHighlighted);
                }
                else if (checkBox != null || radioButton != null)
                {
                    UpdateText1(SubListItemState.StateUnselected);
                    UpdateText2(SubListItemState.StateUnselected);
					
				}
            }

            // Here only the selected state changes the background; the other backgrounds are set
            // by FocusChange and DimItem.
            if (subListItemData.IsSelected == true)
            {
                UpdateBGColor(SubListItemState.StateSelected);
            }
            // The click is consumed, so a later redraw without a new click does not toggle the
            // item again.
            subListItemData.IsClicked = false;
        }
        /// <summary>
        /// Change the item view when it gains or loses focus.
        /// </summary>
        /// <param name="bridge">The bridge of the list.</param>
        /// <param name="index">Item index.</param>
        /// <param name="FlagFocused">Whether the item is focused.</param>
        public void FocusChange(ListBridge bridge, int index, bool FlagFocused)
        {
            if ((bridge == null) || (index < 0))
            {
                return;
            }

            if (subListItemData.IsDisabled == true)
            {
                DimItem();
                return;
            }
            EnableCheckBoxOrRadioButton();
            // On losing focus, a selected item keeps the selected background and text. Any other
            // item goes back to the unselected background, with selected text only if it is
            // checked.
            if (FlagFocused == false)
			{
                if (subListItemData.IsSelected == true)
                {
                    UpdateText1(SubListItemState.StateSelected);
                    UpdateText2(SubListItemState.StateSelected);
                    UpdateBGColor(SubListItemState.StateSelected);
                }
                else
                {
                    if (subListItemData.IsChecked == true)
                    {
                        UpdateText1(SubListItemState.StateSelected);
                        UpdateText2(SubListItemState.StateSelected);
                    }
                    else
                    {
                        UpdateText1(SubListItemState.StateUnselected);
                        UpdateText2(SubListItemState.StateUnselected);
                    }
                    
                    UpdateBGColor(SubListItemState.StateUnselected);
                }
            }
            else
            {
                // Gaining focus clears the selected mark that Sublist set when focus left the
                // list, so the focus highlight replaces it.
                subListItemData.IsSelected = false;
                if (subListItemData.IsChecked == true)
                {
                    UpdateText1(SubListItemState.StateSelected);
                    UpdateText2(SubListItemState.StateSelected);
                }
                else
                {
                    UpdateText1(SubListItemState.StateHighlighted);
                    UpdateText2(SubListItemState.StateHighlighted);
                }

                UpdateBGColor(SubListItemState.StateHighlighted);
            }
        }

        /// <summary>
        /// Gets the select button of the item view.
        /// </summary>
        /// <value>The check box or radio button of the item view.</value>
        public SelectButton ItemSelectButton()
        {
            // Returns null when the matching button was not created, which happens when the select
            // button attributes have no first state.
            return subListItemData.IsCheckBoxOrRadioButton ? checkBox : radioButton;
        }

        void LoadItem()
        {
            itemView.Color = subListItemData.SubItemttrs.ItemBGColor[(int)SubListItemState.StateUnselected];
            if (subListItemData.SubItemttrs.TextAttrs1.text != "" && subListItemData.SubItemttrs.TextAttrs1.text != null)
            {
                text1 = new TextContent(subListItemData.SubItemttrs.TextAttrs1);
                text1.Layout.Font = subListItemData.SubItemttrs.ItemTextFont1[(int)SubListItemState.StateUnselected];
                text1.Layout.FontSize = subListItemData.SubItemttrs.TextAttrs1.layout.FontSize;
                itemView.AddContent(text1);
            }
            if (subListItemData.SubItemttrs.TextAttrs2.text != "" && subListItemData.SubItemttrs.TextAttrs2.text != null)
            {
                text2 = new TextContent(subListItemData.SubItemttrs.TextAttrs2);
                text2.Layout.Font = subListItemData.SubItemttrs.ItemTextFont2[(int)SubListItemState.StateUnselected];
                text2.Layout.FontSize = subListItemData.SubItemttrs.TextAttrs2.layout.FontSize;
                itemView.AddContent(text2);
            }
            // A button is created only when the first entry of StateDataList is set. Its kind
            // follows IsCheckBoxOrRadioButton, which SubListBridge sets before the view is built,
            // and it starts with the item's checked state.
            if (subListItemData.SubItemttrs.SelectButtonAttr.StateDataList[0] != null)
            {
                if (subListItemData.IsCheckBoxOrRadioButton == true)
				{
                    if (checkBox == null)
                    {
                        checkBox = new CheckBox(subListItemData.SubItemttrs.SelectButtonAttr);
                        checkBox.IsChecked = subListItemData.IsChecked;
                        Add(checkBox);
                    }
                }
                else
				{
                    if (radioButton == null)
                    {
                        radioButton = new RadioButton(subListItemData.SubItemttrs.SelectButtonAttr);
                        radioButton.IsChecked = subListItemData.IsChecked;
                        Add(radioButton);
                    }
                }
            }
        }
        void UpdateText1(SubListItemState state)
        {
            if (text1 != null)
            {
                // The state is cast to an index into the four-entry colour and font arrays. The
                // font size always comes from the text attributes, whatever the state.
                text1.TextColor = subListItemData.SubItemttrs.ItemTextColor1[(int)state];
                text1.Layout.Font = subListItemData.SubItemttrs.ItemTextFont1[(int)state];
                text1.Layout.FontSize = subListItemData.SubItemttrs.TextAttrs1.layout.FontSize;
            }
        }
        void UpdateText2(SubListItemState state)
        {
            if (text2 != null)
            {
                text2.TextColor = subListItemData.SubItemttrs.ItemTextColor2[(int)state];
                text2.Layout.Font = subListItemData.SubItemttrs.ItemTextFont2[(int)state];
                text2.Layout.FontSize = subListItemData.SubItemttrs.TextAttrs2.layout.FontSize;
	        }
		}  
        void UpdateBGColor(SubListItemState state)
        {
            itemView.Color = subListItemData.SubItemttrs.ItemBGColor[(int)state];
        }

        void DimItem()
        {
            // Turns off StateEnable on the button of the item's kind, then draws the texts and the
            // background with the disabled entries.
            if (subListItemData.IsCheckBoxOrRadioButton == true)
            {
                if (checkBox != null)
                {
                    checkBox.StateEnable = false;
                }
            }
            else
            {
                if (radioButton != null)
                {    
                    radioButton.StateEnable = false;
                }
            }
            UpdateText1(SubListItemState.StateDisabled);
            UpdateText2(SubListItemState.StateDisabled);
            UpdateBGColor(SubListItemState.StateDisabled);
        }
        void EnableCheckBoxOrRadioButton()
        {
            // Re-enables a button that DimItem turned off. It runs on every update that is not
            // disabled, so undimming needs no extra step.
            if (subListItemData.IsCheckBoxOrRadioButton == true)
            {
                if (checkBox != null && checkBox.StateEnable == false)
                {
                    checkBox.StateEnable = true;
                }
            }
            else
            {
                if (radioButton != null && radioButton.StateEnable == false)
                {
                    radioButton.StateEnable = true;
                }
            }
        }
   }
}
