/*
 * Connects the sublist's data list to ListView. It builds a SubListItemView for each row, reports
 * row heights from the item data, and forwards redraw and focus calls to the row views. One
 * CheckBoxGroup or RadioButtonGroup, chosen by the constructor flag, collects the button of every
 * row view it builds. Row views are disposed when unloaded and rebuilt from the same SubItemData
 * on the next GetItemView.
 */
using System.Collections.Generic;
namespace Tizen.TV.Halo{
    public class SubListBridge : ListBridge
    {
        bool isCheckBoxOrRadioButton;
        CheckBoxGroup checkBoxGroup = null;
        RadioButtonGroup radioButtonGroup = null;
		public SubListBridge(List<object> objects, bool bIsCheckBoxOrRadioButton) : base(objects)
        {
            isCheckBoxOrRadioButton = bIsCheckBoxOrRadioButton;
            if (isCheckBoxOrRadioButton)
			{
                checkBoxGroup = new CheckBoxGroup();
			}
			else
			{
                radioButtonGroup = new RadioButtonGroup();
            }
        }

        public override View GetItemView(int index)
        {
            object data = GetData(index);
            SubItemData itemData = data as SubItemData;
            // The mode is written into the data before the view is built, because LoadItem reads
            // it to choose between a check box and a radio button.
            itemData.IsCheckBoxOrRadioButton = isCheckBoxOrRadioButton;
            View view = new SubListItemView(itemData);
            SubListItemView itemView = view as SubListItemView;
            
            if (isCheckBoxOrRadioButton == true)
            {
                // Rows without a button are not added to the group.
                if (itemView.ItemSelectButton() != null)
                {
                    checkBoxGroup.AddButton(itemView.ItemSelectButton());
				}
			}
			else
			{
                if (itemView.ItemSelectButton() != null)
                {
                    radioButtonGroup.AddButton(itemView.ItemSelectButton());
                }
            }
            return view;
        }

        public override int GetItemHeight(int index)
        {
            object data = GetData(index);
            SubItemData itemData = data as SubItemData;
            return itemData.SubItemttrs.SubItemSize.H;
        }

        public override void UpdateItem(int index, View view)
        {
            SubListItemView itemView = view as SubListItemView;
            if (itemView != null)
            {
                itemView.UpdateItem(this, index );
            }
        }
        public override void FocusChange(int index, View view, bool FlagFocused)
        {
            SubListItemView itemView = view as SubListItemView;
            itemView.FocusChange(this, index, FlagFocused);
        }
        public override void UnloadItem(int index, View view)
        {
            if (view != null)
            {
                view.Dispose();
            }
        }
        public override void UnloadItemByViewType(int viewType, View view)
        {  
        }
    }
}
