/*
 * Keeps the one focused view for the whole process in static state, plus a history of up to ten
 * previously focused views. Assigning FocusedView ungrabs and records the old view, then grabs the
 * new one. KillFocus, HideFocus and DisposeFocus clear focus and, when asked, walk the history
 * from newest to oldest to hand focus back. When Enable is false, reads return null and every
 * operation does nothing.
 */
using Tizen.TV.HaloBinder;
using System.Collections.Generic;

namespace Tizen.TV.Halo
{

internal static class FocusManager
{
	private static View focusedView = null;
	private static LinkedList<View> preFocusedViewList = new LinkedList<View>();
	private static bool enable = true;
	public static bool Enable {
		get
		{
			return enable;
		}
		set
		{
			enable = value;
		}
	}

	public static View FocusedView {
		get
		{
			if (Enable) {
				return focusedView;
			}
			return null;
		}
		set
		{
			if (Enable) {
				if (focusedView != value) {
					View currFocusedView = focusedView;
					if (currFocusedView != null) {
						focusedView = null;

						// The old view is appended before it is ungrabbed; past ten entries the
						// oldest is dropped, so an eleventh change evicts the first recorded view.
						preFocusedViewList.AddLast(currFocusedView);
						if (preFocusedViewList.Count > 10) {
							preFocusedViewList.RemoveFirst();
						}

						currFocusedView.UngrabFocus();
					}

					focusedView = value;
					if (focusedView != null) {
						focusedView.GrabFocus();
					}
				}
			}
		}
	}

	public static void KillFocus(View view, bool autoFocus)
	{
		if (Enable) {
			if (FocusedView == view) {
				FocusedView = null;

				if ((autoFocus ) && (preFocusedViewList.Count > 0)) {
					while(preFocusedViewList.Count > 0) {
						View tempView   = preFocusedViewList.Last.Value;
						preFocusedViewList.RemoveLast();
						if (tempView != null && tempView != view && tempView.EnableFocus) {
							FocusedView = tempView;
							break;
						}
					}
				}
			}
		}
	}

	public static void HideFocus(View view, bool autoFocus)
	{
		if (Enable) {
			// Also matches when the focused view sits inside view, so hiding a container takes
			// focus from its descendants, and the history walk skips views inside it as well.
			if (FocusedView == view  || view.IsAncestor(FocusedView)  ) {

				FocusedView = null;

				if ((autoFocus ) && (preFocusedViewList.Count > 0)) {
					while(preFocusedViewList.Count > 0) {
						View tempView   = preFocusedViewList.Last.Value;
						preFocusedViewList.RemoveLast();
						if (tempView != null && tempView != view && !view.IsAncestor(tempView) && tempView.EnableFocus) {
							FocusedView = tempView;
							break;
						}
					}
				}
			}
		}
	}

	public static void DisposeFocus(View view)
	{
		if (Enable) {
			if (FocusedView == view) {

	            // Cleared through the field rather than the property, so the disposed view is not
	            // pushed into the history; afterwards every copy of it is removed from the list.
	            focusedView = null;

				if (preFocusedViewList.Count > 0) {
					while(preFocusedViewList.Count > 0) {
						View tempView   = preFocusedViewList.Last.Value;
						preFocusedViewList.RemoveLast();
						if (tempView != null && tempView != view && tempView.EnableFocus) {
							FocusedView = tempView;
							break;
						}
					}
				}
			}

			while (preFocusedViewList.Remove(view)) { }
		}
	}

	internal static void RestoreFocus()
	{
		if (Enable) {
	        // Takes the newest history entry as is, without the EnableFocus test used elsewhere,
	        // then regrabs whichever view is focused.
	        if (focusedView == null) {
	            if (preFocusedViewList.Count > 0) {
	                focusedView = preFocusedViewList.Last.Value;
	                preFocusedViewList.RemoveLast();
	            }
	        }

	        if (focusedView != null) {
	            focusedView.GrabFocus();
	        }
		}
	}
 }
 }
