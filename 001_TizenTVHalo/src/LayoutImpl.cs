/*
 * Keeps a view's child items in parallel linked lists that share one index per item: the items,
 * their measured sizes, cell sizes, cell positions and alignment values. AddItem and RemoveItem
 * keep those lists in step and subscribe to each item's property changes, so a "Size" change calls
 * ResizeItem. An item is read and moved as Content when it is one and as View otherwise. When
 * reversal is enabled, layoutReverse mirrors the stored cell X positions across the owner's width
 * for right-to-left orientation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace Tizen.TV.Halo
{
	class LayoutImpl<T, P> : ILayout<T, LayoutParams> where P : LayoutParams
	{
		/// <summary>
		/// True only while a setW or setH call runs, so it marks sizes that the layout writes
		/// itself.
		/// </summary>
		protected bool ignoreResize = false;
    private Tizen.TV.Halo.Margin mMargin;
    protected Tizen.TV.Halo.View ownerView = null;
		protected LinkedList<T> itemList = null;
		/// <summary>
		/// One entry per item at the same index as itemList: slot 0 holds the horizontal alignment
		/// and slot 1 the vertical alignment as integers, and AddItem starts all three slots at 0.
		/// </summary>
		protected LinkedList<Vector3<int>> layoutParamsList = null;
		protected LinkedList<Vector2<int>> itemTruthSizeList = null;
		protected LinkedList<Vector2<int>> cellSizeList = null;
		/// <summary>
		/// X and Y stored for each item before any mirroring; layoutReverse reads these and does
		/// nothing unless the list has exactly one entry per item.
		/// </summary>
		protected LinkedList<Vector2<int>> cellPositionList = null;
		void initial(Tizen.TV.Halo.View view)
		{
			itemList = new LinkedList<T>();
			layoutParamsList = new LinkedList<Vector3<int>>();
			cellSizeList = new LinkedList<Vector2<int>>();
			cellPositionList = new LinkedList<Vector2<int>>();
			itemTruthSizeList = new LinkedList<Vector2<int>>();
			mMargin = new Margin(0, 0, 0, 0);
			ownerView = view;
		}
		public LayoutImpl(Tizen.TV.Halo.View ownerView)
		{
			initial(ownerView);
		}
		public virtual Margin Margin
		{
			get
			{
				return mMargin;
			}
			set
			{
				mMargin = value;
			}
		}
		public virtual void AddItem(T item)
		{
      // Null items and items already present are ignored, so each item appears at most once and
      // every list keeps the same index for it.
      if (item == null)
        return;
			if (itemList.Contains(item))
				return;
			itemList.AddLast(item);
			Vector2<int> size = new Vector2<int>();
			// The item was just appended, so this is the last index, and its width and height are
			// read back through it.
			int index = GetItemIndex(item);
			size.v[0] = GetItemW(index);
			size.v[1] = GetItemH(index);
			itemTruthSizeList.AddLast(size);
			cellSizeList.AddLast(size);
			Vector3<int> para = new Vector3<int>();
			para.v[0] = 0;
			para.v[1] = 0;
			para.v[2] = 0;
			layoutParamsList.AddLast(para);
			// After this, a "Size" change on the item reaches ResizeItem through
			// childPropertyChangedHandler.
			AddHandler(item);
		}
		public virtual void RemoveItem(T item)
		{
      if (item == null)
        return;
      int size = itemList.Count;
      if (size <= 0)
        return;
			if (!itemList.Contains(item))
				return;
			// The size and alignment lists are rebuilt without the entry at the item's index; this
			// must happen before itemList.Remove, because the index comparison walks itemList.
			Vector2<int>[] sizeList = new Vector2<int>[size];
			itemTruthSizeList.CopyTo(sizeList, 0);
			itemTruthSizeList.Clear();
			Vector3<int>[] paraList = new Vector3<int>[size];
			layoutParamsList.CopyTo(paraList, 0);
			layoutParamsList.Clear();
			for (int i = 0; i < size; i++)
			{
				if (!itemList.ElementAt(i).Equals(item))
				{
					itemTruthSizeList.AddLast(sizeList[i]);
					layoutParamsList.AddLast(paraList[i]);
				}
			}
			LinkedListNode<Vector2<int>> cellNode = cellSizeList.First;
			for (int i = GetItemIndex(item); i > 0 && cellNode != null; i--)
				cellNode = cellNode.Next;
			if (cellNode != null)
				cellSizeList.Remove(cellNode);
			itemList.Remove(item);
			RemoveHandler(item);
		}
		public virtual void RelayoutAll()
		{
			ownerView.ClipArea = new ClipArea(0, 0, ownerView.W, ownerView.H);
		}

    public virtual void ResizeItem(T item)
		{
      if (item == null)
        return;
      int size = itemList.Count;
      if (size <= 0)
        return;
			if (!itemList.Contains(item))
				return;
			// The size is read from the item now and written at the item's index, while every
			// other recorded size is kept.
			Vector2<int> currentSize = new Vector2<int>();
			int index = GetItemIndex(item);
			currentSize.v[0] = GetItemW(index);
			currentSize.v[1] = GetItemH(index);
			Vector2<int>[] sizeList = new Vector2<int>[size];
			itemTruthSizeList.CopyTo(sizeList, 0);
			itemTruthSizeList.Clear();
			for (int i = 0; i < size; i++)
			{
				if (!itemList.ElementAt(i).Equals(item))
				{
					itemTruthSizeList.AddLast(sizeList[i]);
				}
				else
				{
					itemTruthSizeList.AddLast(currentSize);
				}
			}
		}
		public virtual void SetParams(T item,LayoutParams param)
		{
			int index = GetItemIndex(item);
			// An index of -1 means the item is not in the layout, and the call is ignored.
			if (index >= 0)
			{
				layoutParamsList.ElementAt(index).v[0] = (int)param.HorizontalAlignment;
				layoutParamsList.ElementAt(index).v[1] = (int)param.VerticalAlignment;
			}
		}
		public virtual LayoutParams GetParams(T item)
		{
			// Returns null for unknown items; otherwise a new LayoutParams built from the stored
			// integers, so changing it has no effect until SetParams is called.
			int index = GetItemIndex(item);
			if (index < 0)
			{
				return null;
			}
			LayoutParams para = new LayoutParams();
			para.HorizontalAlignment = (LayoutAlignment) layoutParamsList.ElementAt(index).v[0];
			para.VerticalAlignment = (LayoutAlignment) layoutParamsList.ElementAt(index).v[1];
			return para;
		}
		public void Reverse()
		{
			layoutReverse();
		}
		protected void layoutReverse()
		{
            // Does nothing unless the owner allows reversal and every item has a stored cell
            // position.
            if (!ownerView.StateReverseEnable)
            {
				return;
			}
			int size = itemList.Count();
			if (size <= 0)
			{
				return;
			}
			int sizeP = cellPositionList.Count();
			if (sizeP <= 0 || sizeP != size)
			{
				return;
			}
			var ori = ownerView.validOrientation();
			for (int i = 0; i < size; i++)
			{
				if (ori == Orientation.R2L)
				{
            int positionX = cellPositionList.ElementAt(i).v[0];
            int itemW = GetItemW(i);
            int mViewWidth = ownerView.W;
            // Mirrors across the owner's width: with W 1920, cell X 100 and item width 300, the
            // item is set to X 1520, so its right edge sits 100 from the right edge.
            int resultX = mViewWidth - positionX - itemW;
					SetItemX(i, resultX);
				}
				else
				{
					// In any other orientation the stored X is applied unchanged, which undoes an
					// earlier mirroring.
					SetItemX(i, cellPositionList.ElementAt(i).v[0]);
				}
			}
		}
		protected void setW(int index, int currentW)
		{
			ignoreResize = true;
			T myItem = itemList.ElementAt(index);
			if (myItem is Content)
			{
				(myItem as Content).W = currentW;
			}
			else
			{
				(myItem as View).W = currentW;
			}
			ignoreResize = false; ;
		}
		protected void setH(int index, int currentH)
		{
			ignoreResize = true;
			T myItem = itemList.ElementAt(index);
			if (myItem is Content)
			{
				(myItem as Content).H = currentH;
			}
			else
			{
				(myItem as View).H = currentH;
			}
			ignoreResize = false;
		}
		protected int GetItemW(int index)
		{
			T myItem = itemList.ElementAt(index);
			if (myItem is Content)
			{
				return (myItem as Content).W;
			}
			else
			{
				return (myItem as View).W;
			}
		}
		protected int GetItemH(int index)
		{
			T myItem = itemList.ElementAt(index);
			if (myItem is Content)
			{
				return (myItem as Content).H; ;
			}
			else
			{
				return (myItem as View).H;
			}
		}
		protected void SetItemX(int index, int x)
		{
      T myItem = itemList.ElementAt(index);
			if (myItem is Content)
			{
				(myItem as Content).X = x;
			}
			else
			{
				(myItem as View).X = x;
			}
		}
		protected void SetItemY(int index, int y)
		{
      T myItem = itemList.ElementAt(index);
			if (myItem is Content)
			{
				(myItem as Content).Y = y;
			}
			else
			{
				(myItem as View).Y = y;
			}

		}
		protected int GetItemX(int index)
		{
      T myItem = itemList.ElementAt(index);
			if (myItem is Content)
			{
				return (myItem as Content).X;
			}
			else
			{
				return (myItem as View).X;
			}
		}
		protected int GetItemY(int index)
		{
      T myItem = itemList.ElementAt(index);
			if (myItem is Content)
			{
				return (myItem as Content).Y;
			}
			else
			{
				return (myItem as View).Y;
			}
		}
		protected int GetItemW(T item)
		{
			if (item is Content)
			{
				return (item as Content).W;
			}
			else
			{
				return (item as View).W;
			}
		}
		protected int GetItemH(T item)
		{
			if (item is Content)
			{
				return (item as Content).H;
			}
			else
			{
				return (item as View).H;
			}
		}
		protected void SetItemX(T item,int x)
		{
			if (item is Content)
			{
				(item as Content).X=x;
			}
			else
			{
				(item as View).X = x;
			}
		}
		protected void SetItemY(T item,int y)
		{
			if (item is Content)
			{
				(item as Content).Y = y;
			}
			else
			{
				(item as View).Y = y;
			}

		}
		protected int GetItemX(T item)
		{
			if (item is Content)
			{
				return (item as Content).X;
			}
			else
			{
				return (item as View).X;
			}
		}
		protected int GetItemY(T item)
		{
			if (item is Content)
			{
				return (item as Content).Y;
			}
			else
			{
				return (item as View).Y;
			}
		}
		/// <summary>
		/// Linear search with Equals that returns the first matching index, or -1 when absent;
		/// callers use -1 to skip unknown items.
		/// </summary>
		protected int GetItemIndex(T item)
		{
			int count = -1;
			for (int i = 0; i < itemList.Count; i++)
			{
				if (itemList.ElementAt(i).Equals(item))
				{
					count = i;
					break;
				}
			}
			return count;
		}
		protected void AddHandler(T item)
		{
			if (item is Content)
			{
				(item as Content).PropertyChangedEvent += childPropertyChangedHandler;
			}
			else
			{
				(item as View).PropertyChangedEvent += childPropertyChangedHandler;
			}
		}
		protected void RemoveHandler(T item)
		{
			if (item is Content)
			{
				(item as Content).PropertyChangedEvent -= childPropertyChangedHandler;
			}
			else
			{
				(item as View).PropertyChangedEvent -= childPropertyChangedHandler;
			}
		}
		void childPropertyChangedHandler(object sender,PropertyChangedEventArgs e)
		{
			// Only "Size" changes are handled; ResizeItem is virtual, so a subclass can relayout
			// in response.
			if (e.Property == "Size")
			{
				ResizeItem((T)sender);
			}
		}
  }
}
