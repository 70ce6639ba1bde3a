/*
 * Manages a pool of EdenFocus objects, each paired with the view it currently decorates (null when
 * free), plus a map from decorated views to the requested size. Init must run first; each call
 * builds a new pool of QueuedNum instances that share one Attributes and a new empty map.
 * FadeInPlay takes the instance already bound to the view, otherwise a free one, otherwise the
 * first in the list, and re-adds it at the end bound to the view. The list therefore runs from
 * least to most recently used, and a reused instance is detached from its old view.
 */
using System;
using System.Collections.Generic;

namespace Tizen.TV.Halo
{
	public class EdenFocusManager
	{
		private static EdenFocusManager instance = null;
		private LinkedList<KeyValuePair<EdenFocus, View>> queuedBindList;
		private Dictionary<View, Size> viewInfoMap;

		private EdenFocusManager()
		{
		}

		public static void Init(EdenFocus.Attributes attr)
		{
			if (instance == null)
			{
				instance = new EdenFocusManager();
			}
			instance.queuedBindList = new LinkedList<KeyValuePair<EdenFocus, View>>();

			for (int i = 0; i < attr.QueuedNum; i++)
			{
				instance.queuedBindList.AddLast(new KeyValuePair<EdenFocus, View>(new EdenFocus(attr), null));
			}
			instance.viewInfoMap = new Dictionary<View, Size>();
		}

		public static void FadeInPlay(View parent, int width, int height)
		{
			if (instance == null)
			{
				Console.WriteLine("EdenFocusManager must be init first.");
				return;
			}
			if (instance.queuedBindList.Count == 0)
			{
				Console.WriteLine("EdenFocus must be init first.");
				return;
			}

			EdenFocus edenFocus = instance.getEdenFocus(parent, width, height);
			if (edenFocus != null)
			{
				// Example with QueuedNum 2: pool [A:free, B:free]. Fading in v1 gives [B:free,
				// A:v1]; fading in v2 gives [A:v1, B:v2]; fading in v3 finds nothing free, so it
				// takes A, detaches it from v1, drops v1 from the map and gives [B:v2, A:v3].
				instance.queuedBindList.AddLast(new KeyValuePair<EdenFocus, View>(edenFocus, parent));
				instance.viewInfoMap[parent] = new Size(width, height);

				edenFocus.Attach(parent, width, height);
				edenFocus.FadeInPlay();
			}
		}

		public static void FadeOutPlay(View parent)
		{
			if (instance == null)
			{
				Console.WriteLine("EdenFocusManager must be init first.");
				return;
			}
			if (instance.queuedBindList.Count == 0)
			{
				Console.WriteLine("EdenFocus must be init first.");
				return;
			}
			if (parent != null)
			{
				if (instance.viewInfoMap.ContainsKey(parent))
				{
					EdenFocus edenFocus = null;
					foreach (KeyValuePair<EdenFocus, View> i in instance.queuedBindList)
					{
						if (i.Value == parent)
						{
							edenFocus = i.Key;
							break;
						}
					}

					if (edenFocus != null)
					{
						edenFocus.FadeOutPlay();
					}
				}
			}
		}

		public static void Detach(View parent)
		{
			if (instance == null)
			{
				Console.WriteLine("EdenFocusManager must be init first.");
				return;
			}
			if (instance.queuedBindList.Count == 0)
			{
				Console.WriteLine("EdenFocus must be init first.");
				return;
			}
			if (parent != null)
			{
				if (instance.viewInfoMap.ContainsKey(parent))
				{
					EdenFocus edenFocus = null;
					foreach (KeyValuePair<EdenFocus, View> i in instance.queuedBindList)
					{
						if (i.Value == parent)
						{
							edenFocus = i.Key;
							break;
						}
					}

					if (edenFocus != null)
					{
						edenFocus.Detach(parent);
						// Find matches on both the instance and the view. The node is replaced in
						// place, so the instance keeps its list position and becomes free.
						LinkedListNode<KeyValuePair<EdenFocus, View>> node = instance.queuedBindList.Find(new KeyValuePair<EdenFocus, View>(edenFocus, parent));
						node.Value = new KeyValuePair<EdenFocus, View>(edenFocus, null);
						instance.viewInfoMap.Remove(parent);
					}
				}
			}
		}

		private EdenFocus getEdenFocus(View target, int width, int height)
		{
			KeyValuePair<EdenFocus, View> focusInfo = new KeyValuePair<EdenFocus, View>(null, null);
			// A view already in the map reuses its own instance, which is why viewInfoMap and the
			// list bindings must be kept in step.
			if (viewInfoMap.ContainsKey(target))
			{
				foreach (KeyValuePair<EdenFocus, View> info in instance.queuedBindList)
				{
					if (info.Value == target)
					{
						focusInfo = info;
						break;
					}
				}
			}
			else
			{
				foreach (KeyValuePair<EdenFocus, View> info in instance.queuedBindList)
				{
					if (info.Value == null)
					{
						focusInfo = info;
						break;
					}
				}
				if (focusInfo.Key == null)
				{
					focusInfo = instance.queuedBindList.First.Value;
				}
			}

			// LinkedList.Remove takes out the first node equal to the pair; the caller then
			// appends it at the end.
			instance.queuedBindList.Remove(focusInfo);
			// Reuse for the same view skips Detach, because the caller's Attach will simply rebind
			// and resize.
			if (focusInfo.Value != null && focusInfo.Value != target)
			{
				EdenFocus detachedfocus = focusInfo.Key;
				detachedfocus.Detach(focusInfo.Value);
				viewInfoMap.Remove(focusInfo.Value);
			}

			return focusInfo.Key;
		}
	}
}
