/*
 * Places items against a sibling item, on top of FixedLayoutImpl. Besides the base lists, it keeps
 * at each item's index the sibling the item is placed against and two integers, an alignment code
 * and a position code. Every add, remove, resize, parameter change and spacing change calls
 * relayoutRelativeItem. That method groups items into chains that start at an item with no sibling
 * in the layout, sets each chained item's X and Y from its sibling, stores the result in
 * cellPositionList, and then calls layoutReverse for right-to-left mirroring.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace Tizen.TV.Halo
{
	class RelativeLayoutImpl<T,P>: FixedLayoutImpl<T,FixedLayout.LayoutParams> where P :Tizen.TV.Halo.RelativeLayout.LayoutParams, new()
	{
		private int mColumnSpacing = 0;
		private int mRowSpacing = 0;
		/// <summary>
		/// Sibling of each item at that item's index; default(T) means the item has no sibling and
		/// starts its own chain.
		/// </summary>
		private LinkedList<T> mRelativeItemList = null;
		/// <summary>
		/// Slot 0 is the alignment code and slot 1 the position code; both start at 0 for a new
		/// item.
		/// </summary>
		private LinkedList<Vector2<int>> mRelativeParamsList = null;
    public RelativeLayoutImpl(View ownerView) : base(ownerView)
		{
			mColumnSpacing = 0;
			mRowSpacing = 0;
			mRelativeItemList = new LinkedList<T>();
			mRelativeParamsList = new LinkedList<Vector2<int>>();
		}
    public RelativeLayoutImpl(View ownerView, RelativeLayout.Attributes attr) : base(ownerView)
		{
			// Spacing values other than the 0 defaults are taken from the attributes; no relayout
			// happens here because there are no items yet.
			if (attr.columnSpacing != mColumnSpacing)
			{
				mColumnSpacing = attr.columnSpacing;
			}
			if (attr.rowSpacing != mRowSpacing)
			{
				mRowSpacing = attr.rowSpacing;
			}
			mRelativeItemList = new LinkedList<T>();
			mRelativeParamsList = new LinkedList<Vector2<int>>();
		}
		public int ColumnSpacing
		{
			get
			{
				return mColumnSpacing;
			}
			set
			{
				if (mColumnSpacing != value)
				{
					mColumnSpacing = value;
					relayoutRelativeItem();
				}
			}
		}
		public int RowSpacing
		{
      get 
			{
        return mRowSpacing;
      }
			set
			{
				if (mRowSpacing != value)
				{
					mRowSpacing = value;
					relayoutRelativeItem();
				}
			}
		}

		public override void AddItem(T item)
		{
      if (item == null)
        return;
			addItem(item);
			relayoutRelativeItem();
    }
    
		public override void RemoveItem(T item)
		{
      if (item == null)
        return;
			removeItem(item);
			relayoutRelativeItem();
		}

		public override void ResizeItem(T item)
		{
      if (item == null)
        return;
			base.ResizeItem(item);
			relayoutRelativeItem();
		}
		public P GetParams(T item)
		{
			int index = GetItemIndex(item);
			if (index < 0)
			{
				return null;
			}
        // Combines the base alignments with the relative entries at the same index;
        // RelativeSibling is null when no sibling is set or the sibling is not a View.
        var param = new P();
        param.HorizontalAlignment = (Tizen.TV.Halo.LayoutAlignment)layoutParamsList.ElementAt(index).v[0];
        param.VerticalAlignment = (Tizen.TV.Halo.LayoutAlignment)layoutParamsList.ElementAt(index).v[1];
        param.RelativeAlign = mRelativeParamsList.ElementAt(index).v[0];
        param.RelativePosition = mRelativeParamsList.ElementAt(index).v[1];
        param.RelativeSibling = mRelativeItemList.ElementAt(index) as View;
        return param;
    }
    
		public void SetParams(T item, P param)
		{
			if (this.ownerView == null || item == null)
      {
				return;
			}
			int currentItemSize = itemList.Count;
			if (currentItemSize <= 0)
			{
				return;
			}
			if (!itemList.Contains(item))
			{
				return;
			}
			int currentItemRelativeSize = mRelativeItemList.Count();
			if (currentItemRelativeSize <= 0)
			{
				return;
			}
			int currentItemRelativeParmas = mRelativeParamsList.Count();
			if (currentItemRelativeParmas <= 0)
			{
				return;
			}
			// Nothing changes unless itemList and both relative lists have the same length, so
			// that one index means the same item in all three.
			if (currentItemSize != currentItemRelativeSize || currentItemSize != currentItemRelativeParmas || currentItemRelativeSize != currentItemRelativeParmas)
			{
				return;
			}
			Vector2<int>[] itemRelativeParamsList = new Vector2<int>[currentItemSize];
			mRelativeParamsList.CopyTo(itemRelativeParamsList,0);
			mRelativeParamsList.Clear();
			T[] itemRelativeItemList = new T[currentItemSize];
			mRelativeItemList.CopyTo(itemRelativeItemList, 0);
			mRelativeItemList.Clear();
			// Rebuilds both relative lists and replaces only the entry at the item's index with
			// the new codes and sibling.
			for (int i = 0; i < currentItemSize; i++)
			{
				if (itemList.ElementAt(i).Equals(item))
				{
					Vector2<int> relativeParam = new Vector2<int>();
					relativeParam.v[0] = param.RelativeAlign;
					relativeParam.v[1] = param.RelativePosition;
					mRelativeParamsList.AddLast(relativeParam);
					mRelativeItemList.AddLast((T)(object)param.RelativeSibling);
				}
				else
				{
          mRelativeParamsList.AddLast(itemRelativeParamsList[i]);
          mRelativeItemList.AddLast(itemRelativeItemList[i]);
				}
			}
			// Only the two alignments go to the base layout; the relative values are kept in this
			// class's own lists.
			P fixdParam = new P();
			fixdParam.HorizontalAlignment = param.HorizontalAlignment;
			fixdParam.VerticalAlignment = param.VerticalAlignment;
			base.SetParams(item, fixdParam);
      relayoutRelativeItem();
    }
    
		private void addItem(T item)
		{
			// The empty relative entries are appended before base.AddItem, so the new item's index
			// points at them.
			T element = default(T);
			mRelativeItemList.AddLast(element);
			Vector2<int> param = new Vector2<int>(0,0);
			mRelativeParamsList.AddLast(param);
			base.AddItem(item);
		}
    
		private void removeItem(T item)
		{
			int currentItemSize = itemList.Count;
			if (currentItemSize <= 0)
			{
				return;
			}
			if (!itemList.Contains(item))
			{
				return;
			}
			int currentItemRelativeSize = mRelativeItemList.Count();
			if (currentItemRelativeSize <= 0)
			{
				return;
			}
			int currentItemRelativeParmas = mRelativeParamsList.Count();
			if (currentItemRelativeParmas <= 0)
			{
				return;
			}
			if (currentItemSize != currentItemRelativeSize || currentItemSize!= currentItemRelativeParmas || currentItemRelativeSize != currentItemRelativeParmas)
			{
				return;
			}
			T[] itemRelativeItemList = new T[currentItemSize];
			mRelativeItemList.CopyTo(itemRelativeItemList, 0);
			mRelativeItemList.Clear();
			Vector2<int>[] itemRelativeParamsList = new Vector2<int>[currentItemSize];
			mRelativeParamsList.CopyTo(itemRelativeParamsList, 0);
			mRelativeParamsList.Clear();
			for (int i = 0; i < currentItemSize; i++)
			{
				if (!itemList.ElementAt(i).Equals(item))
				{
					mRelativeItemList.AddLast(itemRelativeItemList[i]);
					mRelativeParamsList.AddLast(itemRelativeParamsList[i]);
				}
			}
			// The base lists are rebuilt after the relative ones, because both rebuilds find the
			// removed index by walking itemList, which base.RemoveItem shrinks.
			base.RemoveItem(item);
		}
		private int itemIndex(T item)
		{
			return GetItemIndex(item);
		}
		private void relayoutRelativeItem()
		{
			int size = itemList.Count();
			if (size <= 0)
			{
				return;
			}
			// AList holds items that wait for a chain, BList holds the chain starts, and each list
			// in CList is one chain: first its start, then the items placed against earlier
			// members.
			LinkedList<T> AList = new LinkedList<T>();
			LinkedList<T> BList = new LinkedList<T>();
			LinkedList<LinkedList<T>> CList = new LinkedList<LinkedList<T>>();
			for (int i = 0; i < size; i++)
			{
				T itemAfter = mRelativeItemList.ElementAt(i);
				// An item with no sibling, or whose sibling is not in the layout, starts a chain
				// and is never moved by this method.
				if (itemAfter == null || !itemList.Contains(itemAfter))
				{
					LinkedList<T> itemList = new LinkedList<T>();
					itemList.AddLast(this.itemList.ElementAt(i));
					CList.AddLast(itemList);
					BList.AddLast(this.itemList.ElementAt(i));
				}
				else
				{
					AList.AddLast(itemList.ElementAt(i));
				}
			}
			int cSize = BList.Count();
			// If every item points at another item there is no chain start, and nothing is placed
			// or mirrored.
			if (cSize <= 0)
				return;

			// Each pass moves at most one waiting item, the first whose sibling is already in a
			// chain, to the end of that chain, so every item comes after its sibling.
			do
			{
				bool flag = false;
				int aSize = AList.Count();
				for (int i = 0; i < aSize; i++)
				{
					T item = AList.ElementAt(i);
					int index_A = itemIndex(item);
					T afterItem = mRelativeItemList.ElementAt(index_A);
					for (int j = 0; j < cSize; j++)
					{
						int bSize = CList.ElementAt(j).Count();
						if (bSize > 0)
						{
							for (int k = 0; k < bSize; k++)
							{
								T beforeItem = CList.ElementAt(j).ElementAt(k);
								if (afterItem.Equals(beforeItem))
								{
									CList.ElementAt(j).AddLast(item);
									AList.Remove(item);
										flag = true;
										break;
								}
							}
						}
							if (flag)
							{
								break;
							}
					}
						if (flag)
						{
							break;
						}
				}
				if (!flag)
				{
					break;
				}
			} while (AList.Count() > 0);

			// Chains are walked from their second member, so each item is placed after its sibling
			// has its final position.
			for (int i = 0; i < cSize; i++)
			{
				int bSize = CList.ElementAt(i).Count();
				if (bSize > 1)
				{
					for (int j = 1; j < bSize; j++)
					{
						T item = CList.ElementAt(i).ElementAt(j);
						int index = itemIndex(item);
						int siblingX = GetItemX(mRelativeItemList.ElementAt(index));
						int siblingY = GetItemY(mRelativeItemList.ElementAt(index));
						int siblingW = GetItemW(mRelativeItemList.ElementAt(index));
						int siblingH = GetItemH(mRelativeItemList.ElementAt(index));
						int paramAlign = 0;
						paramAlign = mRelativeParamsList.ElementAt(index).v[0];
						int paramPosition = 0;
						paramPosition = mRelativeParamsList.ElementAt(index).v[1];
						int itemW = GetItemW(item);
						int itemH = GetItemH(item);
						int specX = 0;
						int specY = 0;
						// The alignment code sets one axis: 0 copies the sibling's Y, 1 lines up
						// the Y + H edges, 2 copies its X, 3 lines up the X + W edges, and 4 and 5
						// centre on Y and X; for a sibling at X 100 with W 200 and an item with W
						// 80, code 5 gives X 160.
						if (paramAlign == 0)
						{
							specY = siblingY;
						}
						else if (paramAlign == 1)
						{
							specY = siblingY + (siblingH - itemH);
						}
						else if (paramAlign == 2)
						{
							specX = siblingX;
						}
						else if (paramAlign == 3)
						{
							specX = siblingX + (siblingW - itemW);
						}
						else if (paramAlign == 5)
						{
							specX = siblingX + (siblingW - itemW) / 2;
						}
						else if (paramAlign == 4)
						{
							specY = siblingY + (siblingH - itemH) / 2;
						}
						// The position code puts the item beside the sibling with spacing between
						// them: 0 before it on Y, 1 after it on Y, 2 before it on X, 3 after it on
						// X; with the sibling above and column spacing 10, code 3 gives X 310 and
						// code 2 gives X 10. A position on the same axis as the alignment replaces
						// it, and an axis that neither code sets stays 0.
						if (paramPosition == 0)
						{
							specY = siblingY - itemH - mRowSpacing;
						}
						else if (paramPosition == 1)
						{
							specY = siblingY + siblingH + mRowSpacing;
						}
						else if (paramPosition == 2)
						{
							specX = siblingX - itemW - mColumnSpacing;

						}
						else if (paramPosition == 3)
						{
							specX = siblingX + siblingW + mColumnSpacing;
						}
						SetItemX(item, specX);
						SetItemY(item, specY);
						// Stored as the unmirrored cell position that layoutReverse reads.
						cellPositionList.ElementAt(index).v[0] = specX;
            cellPositionList.ElementAt(index).v[1] = specY;
					}
				}
			}

			layoutReverse();
		}
    
	}
}
