/*
 * Draws an on/off switch as a knob image over a base image. SetAttribute builds both images and
 * hooks the key, focus and size handlers. The parameterless constructor does not call it, so such
 * an instance has no images or handlers until SetAttribute is called. Pressing Return slides the
 * knob to the other end and flips CurrentState; gaining focus grows the knob and losing focus
 * shrinks it back; a size change stretches the base and centres the knob vertically.
 */
using System;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
	/// <summary>
	/// <para>SwitchButton is a component which provides on/off status switching. It includes
	/// a SlideKnob and a SlideBase. Users can move (by remote control for example) the SlideKnob
	/// from one end of the SlideBase to the other.</para>
	///
	/// Please refer to https://developer.tizen.org/development/tizen-tv-guide/ui-and-application#on_off_switch for some detail.
	/// <para>For reference</para>
	/// </summary>
	public class SwitchButton : ContentView
	{
		/// <summary>
		/// Specifies the SwitchButton's attributes.
		/// </summary>
		public class Attributes:View.Attributes
		{
			public ImageContent.Attributes SlideKnobAttribute = null;///<Attribute info for SlideKnob, must not be null.
			public ImageContent.Attributes SlideBaseAttribute = null;///<Attribute info for SlideBase, must not be null.
			public int? SlideMillisecondDuration = 200;///<How long will the SlideKnob be moved between 2 end
			public int? KnobExpandMillisecondDuration = 200;///<How long will the SlideKnob be expanded (or shrinked)
			public double? SlideKnobExpandSize = 2.0;///<The size for SlideKnob to expand, only support ratio (won't allow negative value) now
		}

		public enum SwitchState
		{
			On,
			Off
		}

		/// <summary>
		/// Starts as Off and changes only in MoveSlideKnob.
		/// </summary>
		SwitchState currState = SwitchState.Off;
		Animation scaleXAni = null;
		Animation slideAni = null;
		Size originKnobSize = null;
		Attributes switchAttr = null;

		ImageContent slideKnob = null;
		ImageContent slideBase = null;

		public SwitchButton() : base()
		{
		}

		public SwitchButton(string style) : base()
		{
			Attributes attrs = Style.Instance.GetAttribute(style) as Attributes;
			SetAttribute(attrs);
		}

		public SwitchButton(Attributes attr) : base()
		{
			if (attr != null)
				SetAttribute(attr);
		}
		
		public SwitchState CurrentState
		{
			get
			{
				return currState;
			}
		}

		public void SetAttribute(Attributes attr)
		{
			// Both image attributes are required, and a missing one throws before any state is
			// changed.
			if (attr.SlideBaseAttribute == null || attr.SlideKnobAttribute == null)
			{
				throw new Exception("some essential attributes can't be null");
			}
			switchAttr = attr;

			if (attr.Color != null)
				this.Color = attr.Color;
			if (attr.Size != null)
				this.Size = attr.Size;
			if (attr.Position != null)
				this.Position = attr.Position;

			slideKnob = new ImageContent (attr.SlideKnobAttribute);
			slideKnob.FillMode = ImageContent.FillModes.Center;
			originKnobSize = slideKnob.Size;
			// The centre anchor makes the knob scale about its own centre.
			slideKnob.AnchorPoint = new AnchorPoint(0.5f, 0.5f);

			slideBase = new ImageContent (attr.SlideBaseAttribute);
			slideBase.FillMode = ImageContent.FillModes.Center;

			AddContent (slideBase);
			AddContent (slideKnob);

			//we don't defaultly get focused here, and when get focused, we'll expand the size of the SlideKnob
			StateFocusEnable = true;
			PropertyChangedEvent += PropertyChangeHandler;
			KeyEvent += HandleKeyEvent;
			FocusEvent += FocusEventHandler;

			// The switch finally takes the natural size of the base image, which replaces any Size
			// given in the attributes.
			this.Size = slideBase.Size;
		}

		private void SlideKnobScale(bool expand)
		{
			//expand
			if (scaleXAni == null)
			{
				// Animations are created on first use, and the configured duration is applied only
				// when it is set and positive.
				scaleXAni = new Animation(0);
				if (switchAttr.KnobExpandMillisecondDuration != null && switchAttr.KnobExpandMillisecondDuration > 0)
					scaleXAni.Duration = (int)switchAttr.KnobExpandMillisecondDuration;
			}

			if (expand)
			{
				if (switchAttr.SlideKnobExpandSize != null)//sure to expand
				{
					// A running scale is cancelled first, so the new target starts from the
					// current scale. With SlideKnobExpandSize 2.0 the knob grows to twice its
					// width and height.
					if (scaleXAni.IsPlaying)
					{
						scaleXAni.Stop(Animation.EndAction.Cancel);
					}
					scaleXAni.AnimateTo(this.slideKnob, "Scale", new Scale((double)switchAttr.SlideKnobExpandSize, (double)switchAttr.SlideKnobExpandSize, 1.0));
				}
			}
			else
			{
				//restore original size
				if (originKnobSize != null)
				{
					if (scaleXAni.IsPlaying)
					{
						scaleXAni.Stop(Animation.EndAction.Cancel);
					}
					scaleXAni.AnimateTo(this.slideKnob, "Scale", new Scale(1.0, 1.0, 1.0));
				}
			}
			scaleXAni.Play();
		}

		private void MoveSlideKnob()
		{
			//move the SlideKnob
			if (slideAni == null)
			{
				slideAni = new Animation(0);
				if (switchAttr.SlideMillisecondDuration != null && switchAttr.SlideMillisecondDuration > 0)
					slideAni.Duration = (int)switchAttr.SlideMillisecondDuration;
			}
			//stop playing ahead
			if (slideAni.IsPlaying)
			{
				slideAni.Stop (Animation.EndAction.Cancel);
			}
			// The state flips as soon as the slide starts, so CurrentState reports the target end.
			// Example: a switch width of 120 and a knob width of 40 put the On position at X 80.
			if (currState == SwitchState.Off)
			{
				slideAni.AnimateTo(this.slideKnob, "X", W - slideKnob.W);
				currState = SwitchState.On;
			}
			else
			{
				slideAni.AnimateTo(this.slideKnob, "X", 0);
				currState = SwitchState.Off;
			}
			slideAni.Play();
		}
		bool HandleKeyEvent(object sender, KeyEventArgs e)
		{
			switch (e.Type)
			{
			case KeyEventType.KeyDown:
				switch (e.Value)
				{
				// Only a Return key-down is consumed; every other key returns false.
				case KeyCode.Return :
					MoveSlideKnob();
					return true;
				}
				break;
			}
			return false;
		}
		private void FocusEventHandler(object sender, FocusEventArgs s)
		{
			if (s.FocusType == FocusType.FocusIn)
				SlideKnobScale(true);
			else
				SlideKnobScale(false);
		}

		private void PropertyChangeHandler(object sender, PropertyChangedEventArgs e)
		{
			string key = e.Property;
			switch (key)
			{
			case "Size" :
				if (slideKnob != null && slideBase != null)
				{
					slideBase.Size = this.Size;
					// Centres the knob vertically, using integer division: with H 60 and a
					// knob 40 high, it is placed at Y 10 inside the switch.
					slideKnob.Y = (this.H - slideKnob.H) / 2;
				}
				break;
			}
		}
	}
}
