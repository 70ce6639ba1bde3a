/*
 * Defines CheckBox as a SelectButton with no added behaviour, plus a group that looks items up by
 * id and reports which ids are checked.
 */
using System;
using System.Collections.Generic;
namespace Tizen.TV.Halo
{
	public class CheckBoxStateData:SelectButtonStateData
	{
		public CheckBoxStateData ()
		{
		}
	}

	public class CheckBox:SelectButton
	{
		public CheckBox ():base()
		{
		}

		public CheckBox(String style) : base(style)
		{
		}

		public CheckBox(SelectButton.Attributes checkBoxAttributes) : base(checkBoxAttributes)
		{
		}

	}

	public class CheckBoxGroup : SelectButtonGroup
	{
		List<int> selectedItemsList = null;

		public CheckBoxGroup () : base()
		{
		}

		public CheckBox GetItemById(int itemId)
		{
			// Returns null when the item stored under that id is not a CheckBox.
			CheckBox checkBoxItem = this.itemGroup [itemId] as CheckBox;

			return checkBoxItem;
		}

		public int[] SelectedItemIndexList()
		{
			// Builds a fresh list on each call; the ids come out in itemGroup's key enumeration
			// order.
			selectedItemsList = new List<int>();
			foreach(int key in itemGroup.Keys)
			{
				if (itemGroup [key].IsChecked)
					selectedItemsList.Add (key);
			}

			return selectedItemsList.ToArray();
		}
	}
}
