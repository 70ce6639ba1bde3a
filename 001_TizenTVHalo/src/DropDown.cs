/*
 * Builds a drop-down from a button placed at the origin, an icon inside that button, and a sublist
 * that starts hidden. Releasing Return on the button opens the sublist, but only when it has
 * items. Releasing a key on an item, or focus leaving the list or the drop-down, sends focus back
 * to the button and closes the list. Opening and closing share one animation that sets the list's
 * scale and opacity, and also its Y when the indicator is IndicatorDown. When a close finishes at
 * opacity 0, the completed handler hides the list. Each sublist event is passed to
 * DropDownEventHandlers after this internal handling.
 */
using System;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
	public class DropDown : View
	{
		/// <summary>
		/// InitDropDown replaces this with the attributes passed in. The size and position setters
		/// below write into it, so it keeps matching what is on screen.
		/// </summary>
		private Attributes dropDownAttrs = new Attributes();
		private Button dropDownButton = null;
		private ImageContent dropDownIcon = null;
		private Sublist subList = null;
		/// <summary>
		/// A single animation serves both open and close. Each one first stops any run in progress
		/// and jumps it to its targets before setting new ones.
		/// </summary>
		private MultiObjectAnimation iconAni = null;
		public DropDown(string style)
		{
			// The as-cast gives null when the style is not a DropDown.Attributes. InitDropDown is
			// then skipped and the child fields stay null.
			var attr = global::Tizen.TV.Halo.Style.Instance.GetAttribute(style) as Attributes;
			if (attr != null)
			{
				InitDropDown(attr);
			}
		}

		public DropDown(Attributes attrs):
		base(attrs)
		{
			InitDropDown(attrs);
		}

		#region external methods
		public int SelectedIndex {
			set{
				subList.SelectedIndex = value;
			}

			get{
				return subList.SelectedIndex;
			}
		}

		public int NumOfItem{
			get{
				return subList.NumOfItem;
			}
		}

		// change the size of subList
		public void SetSublistSize(int w, int h)
		{
			subList.Size = new Size (w, h);
			// Writes the same size into the stored attributes so they agree with the live sublist.
			dropDownAttrs.SublistAttr.ListAttr.Size = new Size (w, h);
		}

		public void SetButtonWidth(int w)
		{
			dropDownButton.W = w;
			dropDownAttrs.DropDownButtonAttr.Size.W = w;
		}

		public void SetButtonText(string textString)
		{
			dropDownButton.ButtonText = textString;
		}

		public void SetButtonIcon(string iconUri)
		{
			dropDownButton.IconPath = iconUri;
		}

		//Set text width in all items
		public void SetText1Width(int width)
		{
			subList.SetText1Width (width);
			dropDownAttrs.SublistAttr.SubAttrs.TextAttrs1.Size.W = width;
		}

		// set select button pos x in all items
		public void SetSelectButtonPosX(int x)
		{
			subList.SetSelectButtonPosX (x);
			dropDownAttrs.SublistAttr.SubAttrs.SelectButtonAttr.Position.X = x;
		}

		public void AddData(SubItemData itemData)
		{
			subList.AddData (itemData);

			// With IndicatorDown the open list sits above the drop-down at Y = -height. Adding an
			// item changes the height, so Y is set again. For example, a 300-high list goes to Y
			// -300.
			if(dropDownAttrs.Indicator == DropDownIndicator.IndicatorDown)
			{
				subList.Position2D = new Position2D(0, -subList.H);
			}

			// If the list is not focused it is closed again. That resets Y to 0 and opacity to 0,
			// which undoes the repositioning above for a list that was closed.
			if(subList.IsFocused == false)
			{	
				HideSublist();
			}
		}

		/// <summary>
		/// This overload only adds the data. It neither repositions nor closes the list.
		/// </summary>
		public void AddData(string textString1, string textString2 = "")
		{
			subList.AddData(textString1, textString2);
		}

		public void RemoveData(int fromIndex, int removeNum = 1)
		{
			subList.RemoveData (fromIndex, removeNum);

			if(dropDownAttrs.Indicator == DropDownIndicator.IndicatorDown)
			{
				subList.Position2D = new Position2D(0, -subList.H);
			}

			// When the focused list loses its last item, focus goes back to the button.
			if(subList.IsFocused == true && subList.NumOfItem == 0)
			{
				dropDownButton.SetFocus();
			}
		}

		public string Text1String(int index)
		{
			return subList.Text1String(index);
		}

		public string Text2String(int index)
		{
			return subList.Text2String(index);
		}

		public event EventHandler<ListView.ListEventArgs> DropDownEventHandlers;

		#endregion

		#region event handlers
		/// <summary>
		/// FocusType.In is ignored. Focus leaving the drop-down returns focus to the button and
		/// closes the list.
		/// </summary>
		protected void OnFocusEvent(object o, FocusEventArgs e)
		{
			FocusType type = e.FocusType;

			switch(type)
			{
			case FocusType.In:
				break;

			case FocusType.Out:
			{
				dropDownButton.SetFocus();
				HideSublist();

				break;
			}
			}
		}

		protected void OnSublistEvent(object o, ListView.ListEventArgs e)
		{
			switch(e.EventType)
			{

			case ListView.ListEventType.ItemKeyReleased:
				dropDownButton.SetFocus();
				//Set Button Text1
				if( this.DropDownEventHandlers == null)
				{
					dropDownButton.ButtonText =  subList.Text1String(e.param[0]);
				}
				HideSublist();
				break;

			case ListView.ListEventType.ListFocusOut:
				HideSublist();
				break;
			default: break;
			}

			//user event started
			if(this.DropDownEventHandlers != null)
			{
				this.DropDownEventHandlers(this, e);
			}
		}


		/// <summary>
		/// A Return release opens the list and returns false. Any other released key returns true,
		/// and any other event type returns false.
		/// </summary>
		protected bool OnKeyEvent(object o, KeyEventArgs e)
		{
			KeyEventType type = e.Type;

			switch(type)
			{
			case KeyEventType.Release:
				{
					switch(e.Value)
					{
					case KeyCode.Return:
						ShowSublist();
						break;
					default: return true;
					}
					return false;
				}

			default: return false;
			}
		}

		protected void OnCompletedEvent(object o, Animation.AnimationEventArgs e)
		{
			// Opacity 0 means a close animation just ended. After an open, opacity is 255 and the
			// list stays shown.
			if (subList.Opacity == 0)
			{
				subList.Hide();
			}
		}
		#endregion

		#region private methods

		/// <summary>
		/// The button is added first so that the sublist can be placed at the button's height below
		/// it. Event handlers are attached last, once every child exists.
		/// </summary>
		private void InitDropDown(Attributes attrs)
		{
			dropDownAttrs = attrs;

			dropDownButton = new Button(attrs.DropDownButtonAttr);
			dropDownButton.StateFocusEnable = true;
			Add(dropDownButton);
			dropDownButton.Position2D = new Position2D(0, 0);

			dropDownIcon = new ImageContent(attrs.DropDownIconAttr);

			ContentView container = new ContentView();
			container.Size = dropDownIcon.Size;
			container.AddContent(dropDownIcon);
			container.Position2D = new Position2D(0, 0);
			dropDownButton.Add(container);

			subList = new Sublist(attrs.SublistAttr);
			Add(subList);
			subList.Position2D = new Position2D(0, dropDownButton.H);
			subList.StateFocusEnable = true;
			subList.Hide();

			iconAni = new MultiObjectAnimation();
			iconAni.Duration = attrs.AniDuration;
			iconAni.CompletedEvent += OnCompletedEvent;

			this.StateFocusEnable = true;
			// The drop-down's own background is fully transparent, so only the button and the list
			// are seen.
			this.Color = new Color(0, 0, 0, 0);

			if(dropDownAttrs.Position != null)
			{
				this.Position = dropDownAttrs.Position;
			}

			dropDownButton.KeyEvent += OnKeyEvent;
			subList.SublistEventHandlers += OnSublistEvent;
			FocusEvent += OnFocusEvent;
		}

		private void HideSublist()
		{

			if (iconAni.IsPlaying)
			{
				iconAni.Stop(Animation.EndAction.Cancel);
				iconAni.JumpToDestination();
			}

			// Collapses the list vertically with a Y scale of 0 and fades it out.
			iconAni.SetObjectDestination(subList, "Scale", new Scale(1.0f, 0f, 1.0f));
			iconAni.SetObjectDestination(subList, "Opacity", 0);

			if(dropDownAttrs.Indicator == DropDownIndicator.IndicatorDown)
			{
				iconAni.SetObjectDestination(subList, "Y", 0);
			}

			iconAni.Play();
		}

		private void ShowSublist()
		{
			//there is no item;
			if(subList.NumOfItem == 0)
			{
				return;
			}

			// The list is shown and focused before the animation starts, so it is visible while
			// its opacity rises.
			subList.Show();
			subList.SetFocus();

			if (iconAni.IsPlaying)
			{
				iconAni.Stop(Animation.EndAction.Cancel);
				iconAni.JumpToDestination();
			}

			iconAni.SetObjectDestination(subList, "Scale", new Scale(1.0f, 1.0f, 1.0f));
			iconAni.SetObjectDestination(subList, "Opacity", 255);

			if(dropDownAttrs.Indicator == DropDownIndicator.IndicatorDown)
			{
				iconAni.SetObjectDestination(subList, "Y", -subList.H);
			}

			iconAni.Play();
		}
		#endregion

		/// <summary>
		/// The defaults are a Down indicator and an animation duration of 334, passed straight to
		/// iconAni.Duration.
		/// </summary>
		public class Attributes: View.Attributes
		{
			public Button.Attributes DropDownButtonAttr = new Button.Attributes();
			public ImageContent.Attributes DropDownIconAttr = new ImageContent.Attributes();
			public DropDownIndicator Indicator = DropDownIndicator.IndicatorDown;
			public Sublist.Attributes SublistAttr = new Sublist.Attributes();
			public int AniDuration = 334;
		}
	}
}
