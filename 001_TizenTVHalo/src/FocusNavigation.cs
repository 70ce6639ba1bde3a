/*
 * Picks the next view to focus for a directional key press. Navigation roots form a stack, each
 * owning a list of candidate views. Navigate looks only at the top root's list, keeps focusable
 * candidates that lie in the pressed direction, and narrows them pairwise with getNear. Positions
 * are compared centre to centre in world coordinates.
 */
using Tizen.TV.HaloBinder;
using System;
using System.Collections.Generic;

namespace Tizen.TV.Halo
{

class FocusNavigation
{
	private static LinkedList<View> naviRootList = new LinkedList<View>();
	private static Dictionary<View, LinkedList<View>> rootViewListMap = new Dictionary<View, LinkedList<View> >();

	private FocusNavigation() {}

	public static void AddToAutoNavigationList(View view, View naviRoot=null) {
		// Without an explicit root the view joins the top root's list, or is dropped when no root
		// is pushed; an explicit root that was never pushed throws. Duplicates are ignored.
		if (naviRoot == null) {
			if (naviRootList.Count> 0) {
				naviRoot = naviRootList.Last.Value;
			} else {
				return;
			}
		} else if (naviRootList.Find(naviRoot) == null) {
			throw new System.Exception("Can not found navigation root.");
		}

		LinkedList<View> list = rootViewListMap[naviRoot];
		if (list.Find(view) == null) {
			list.AddLast(view);
		}
	}

	public static void RemoveFromAutoNavigationList(View view, View naviRoot=null) {
		if (naviRoot == null) {
			// Without a root, the view is removed from the first list that holds it and the search
			// stops there.
			foreach(KeyValuePair<View, LinkedList<View> > pair in rootViewListMap) {
				if (pair.Value.Remove(view)) {
					return;
				}
			}
		} else if (rootViewListMap.ContainsKey(naviRoot)) {
			if(!rootViewListMap [naviRoot].Remove(view)) {
			}
		}
	}

	public static void PushNavigationRoot(View view) {
		// Pushing a root that is already present moves it to the top and keeps its list; a new
		// root gets an empty list.
		if (naviRootList.Find(view) != null) {
			if (naviRootList.Last.Value != view) {
				naviRootList.Remove(view);
				naviRootList.AddLast(view);
			}
		} else {
			naviRootList.AddLast(view);
			rootViewListMap[view] = new LinkedList<View>();
		}
	}

	public static void PopNavigationRoot(View view) {
		if(naviRootList.Find(view ) != null) {
			naviRootList.Remove(view);
			rootViewListMap.Remove(view);
		}
	}

	public static View Navigate(View original, Direction direction) {
		if (naviRootList.Count== 0) {
			return null;
		}
		if (rootViewListMap.Count == 0) {
			return null;
		}
		// Returns null when the root stack and its map of lists differ in size.
		if (naviRootList.Count != rootViewListMap.Count) {
			return null;
		}

		View select = null;
		View naviRoot = naviRootList.Last.Value;
		LinkedList<View> list = rootViewListMap [naviRoot];

		foreach(View target in list) {

			if ((target == original) || !target.EnableFocus) {
				continue;
			}

			if (isNext(original, target, direction)) {
				if (select == null) {
					select = target;
				} else {
					select = getNear(original, select, target);
				}
			}
		}
		return select;
	}

	public static Position2D getDistance(View source, View target) {
		Position2D position1 = source.CurrentWorldPosition + new Position2D(source.W / 2, source.H / 2);
		Position2D position2 = target.CurrentWorldPosition + new Position2D(target.W / 2, target.H / 2);
		return position2 - position1;
	}

	public static bool isNext(View source, View target, Direction dir) {
		bool isNextInDirection = false;
		// Example: source centre (100,100) and target centre (50,80) give a distance of (-50,-20);
		// for Left, X is below 0 and |Y|=20 is not above |X|=50, so the target qualifies. At
		// exactly 45 degrees (|X| equal to |Y|) a target counts for both a horizontal and a
		// vertical direction.
		Position2D distance = getDistance(source, target);
		if (distance == null) {
			return false;
		}

		switch (dir) {
			case Direction.Left:
				isNextInDirection = (distance.X < 0  && !(Math.Abs(distance.Y) > Math.Abs(distance.X)) );
				break;

			case Direction.Up:
				isNextInDirection = (distance.Y < 0  && !(Math.Abs(distance.Y) < Math.Abs(distance.X)) );
				break;

			case Direction.Right:
				isNextInDirection = (distance.X > 0  && !(Math.Abs(distance.Y) > Math.Abs(distance.X)) );
				break;

			case Direction.Down:
				isNextInDirection = (distance.Y > 0  && !(Math.Abs(distance.Y) < Math.Abs(distance.X)) );
				break;
		}
		return isNextInDirection;
	}

    public static View getNear(View source, View target1, View target2)
    {
        Position2D pos1 = getDistance(source, target1);
        Position2D pos2 = getDistance(source, target2);

        // Compares the two offsets with Position2D's < operator; when it is false, ties included,
        // target2 wins.
        return (pos1 < pos2) ? target1 : target2;
    }
 }
 }
