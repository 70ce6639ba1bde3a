/*
 * Draws a focus highlight, and optionally a spotlight, over a target view. The constructor builds
 * two containers on the stage's default layer: a transparent one holding a nine-patch highlight
 * stretched to fill it, and one holding a spotlight image driven by a SpotLightAnimation. Attach
 * moves these into the target view, sizes them from the view's size plus offset and margin, and
 * subscribes to the view's property changes so that a size change runs Attach again. The fade
 * methods animate the highlight's opacity and start or cancel the spotlight, and Detach cancels
 * animations, unsubscribes, hides the images and puts both containers back on the default layer.
 * Attach must come before the fade methods, which read the attached view.
 */
using System;

namespace Tizen.TV.Halo
{
	public class EdenFocus
	{
		public class Attributes
		{
			/// <summary>
			/// EdenFocusManager.Init creates this many pooled EdenFocus objects; a value of zero or
			/// less leaves the pool empty.
			/// </summary>
			public int QueuedNum = 1;
			public string HighLightImagePath = null;
			public string SpotLightImagePath = null;
			public Margin HighLightOffset;
			public Margin HighLightMargin;
			/// <summary>
			/// Negative fade durations are raised to 0 in the constructor; SpotLightDuration is
			/// passed through as given.
			/// </summary>
			public int FadeInDuration = 500;
			public int FadeOutDuration = 500;
			public int SpotLightDuration = 500;
		}

		private Attributes edenFocusAttr;
		private ContentFixedLayout highLightParent = null;
		private NinePatchContent highLightImage = null;
		private ImageContent spotLightImage = null;
		private ContentFixedLayout spotLightParent = null;
		private SpotLightAnimation spotLightAnimation = null;
		private Animation fadeInOutAnimation = null;
		private View parentView = null;
		public EdenFocus(Attributes attr)
		{
			edenFocusAttr = attr;

			highLightParent = new ContentFixedLayout();
			highLightParent.X = 0;
			highLightParent.Y = 0;
			highLightParent.W = 0;
			highLightParent.H = 0;
			// Fully transparent, so only the nine-patch image shows.
			highLightParent.Color = new Color(0, 0, 0, 0);
			highLightParent.Name = "HighLightParent";
			Stage.Instance.GetDefaultLayer().Add(highLightParent);

			highLightImage = new NinePatchContent();
			highLightImage.URI = attr.HighLightImagePath;
			highLightImage.Name = "HighLightImage";
			highLightParent.AddContent(highLightImage);
			FixedLayout.LayoutParams highLightLp = new FixedLayout.LayoutParams();
			highLightLp.HorizontalAlignment = LayoutAlignment.Stretch;
			highLightLp.VerticalAlignment = LayoutAlignment.Stretch;
			highLightParent.SetParams(highLightImage, highLightLp);

			// edenFocusAttr is the caller's object, so the clamping writes back into it, and every
			// pooled instance built from the same Attributes sees the change.
			if (edenFocusAttr.FadeInDuration < 0)
			{
				edenFocusAttr.FadeInDuration = 0;
			}
			if (edenFocusAttr.FadeOutDuration < 0)
			{
				edenFocusAttr.FadeOutDuration = 0;
			}
			// The duration is set on each play from the fade-in or fade-out value.
			fadeInOutAnimation = new Animation(0);

			spotLightParent = new ContentFixedLayout();
			spotLightParent.X = 0;
			spotLightParent.Y = 0;
			spotLightParent.W = 1;
			spotLightParent.H = 1;
			spotLightParent.Name = "SpotLightParent";
			Stage.Instance.GetDefaultLayer().Add(spotLightParent);

			spotLightImage = new ImageContent();
			spotLightImage.URI = attr.SpotLightImagePath;
			spotLightImage.X = 0;
			spotLightImage.Y = 0;
			spotLightImage.W = 0;
			spotLightImage.H = 0;
			spotLightImage.Name = "SpotLightImage";
			spotLightParent.AddContent(spotLightImage);
			FixedLayout.LayoutParams spotLightLp = new FixedLayout.LayoutParams();
			spotLightLp.HorizontalAlignment = LayoutAlignment.Stretch;
			spotLightLp.VerticalAlignment = LayoutAlignment.Stretch;
			spotLightParent.SetParams(spotLightImage, spotLightLp);

			SpotLightAnimation.Attributes attributes = new SpotLightAnimation.Attributes();
			attributes.duration = attr.SpotLightDuration;
			attributes.repeatCount = -1;
			spotLightAnimation = new SpotLightAnimation(attributes);
		}

		public void Attach(View parent, int width, int height)
		{
			if (parent == null)
			{
				return;
			}

			// The previous view is unsubscribed first, so its size changes stop moving this focus.
			// When re-attaching to the same view, as OnParentStateChange does, the -= followed by
			// += keeps exactly one subscription.
			if (parentView != null)
			{
				parentView.PropertyChangedEvent -= OnParentStateChange;
			}
			parentView = parent;
			parentView.PropertyChangedEvent += OnParentStateChange;

			if (parent.StateSpotLightEnable)
			{
				if (spotLightParent != null)
				{
					parent.Add(spotLightParent);
					spotLightParent.Position = new Position(0, 0, 0);
					spotLightParent.Size = parent.Size;
					// Clipping to the view's bounds keeps the spotlight inside the view.
					spotLightParent.ClipArea = new ClipArea(0, 0, parent.Size.W, parent.Size.H);
					spotLightParent.RaiseToTop();
					spotLightParent.Show();

					if (spotLightImage != null)
					{
						spotLightImage.X = 0;
						spotLightImage.Y = 0;
						spotLightImage.W = parent.Size.W;
						spotLightImage.H = parent.Size.H;
						spotLightImage.Actor.Opacity = 255;
						if (spotLightAnimation != null)
						{
							spotLightAnimation.SetAnimationViews(spotLightParent, spotLightImage);
						}
					}
				}
			}

			if (highLightImage != null)
			{
				parent.Add(highLightParent);
				// Example: offset Left 4 and margin Left 6 give x = -10; a 200-wide view with
				// offsets 4/4 and margins 6/6 gives w = 220, so the highlight extends 10 past each
				// side.
				int x = -edenFocusAttr.HighLightOffset.Left - edenFocusAttr.HighLightMargin.Left;
				int y = -edenFocusAttr.HighLightOffset.Top - edenFocusAttr.HighLightMargin.Top;
				int w = parent.Size.W + edenFocusAttr.HighLightOffset.Left + edenFocusAttr.HighLightOffset.Right + edenFocusAttr.HighLightMargin.Left + edenFocusAttr.HighLightMargin.Right;
				int h = parent.Size.H + edenFocusAttr.HighLightOffset.Top + edenFocusAttr.HighLightOffset.Bottom + edenFocusAttr.HighLightMargin.Top + edenFocusAttr.HighLightMargin.Bottom;
				highLightParent.Position2D = new Position2D(x, y);
				highLightParent.Size = new Size(w, h);
				highLightImage.Show();
				highLightParent.RaiseToTop();
				highLightParent.Show();
			}
		}

		public void Detach(View parent)
		{
			if (parent == null || parent != parentView)
			{
				return;
			}

			if (parentView.StateSpotLightEnable)
			{
				// The spotlight animation is checked only for views with the spotlight enabled,
				// matching Attach and the fade methods.
				if (spotLightAnimation.IsPlaying)
				{
					spotLightAnimation.Stop(Animation.EndAction.Cancel);
				}
			}

			if (fadeInOutAnimation.IsPlaying)
			{
				fadeInOutAnimation.Stop(Animation.EndAction.Cancel);
			}

			if (parentView != null)
			{
				parentView.PropertyChangedEvent -= OnParentStateChange;
				parentView = null;
			}
			spotLightImage.Hide();
			spotLightParent.Hide();
			highLightImage.Hide();
			// Re-adding both containers to the default layer, as the constructor does, keeps them
			// on the stage for the next Attach.
			Stage.Instance.GetDefaultLayer().Add(spotLightParent);
			Stage.Instance.GetDefaultLayer().Add(highLightParent);
		}

		public void FadeInPlay()
		{
			if (highLightImage != null && highLightImage.Actor != null)
			{
				// Both the actor's byte opacity and the content's Opacity are reset to 0, so the
				// fade always starts from invisible and animates up to 255.
				highLightImage.Actor.Opacity = (byte)0;
			}
			if (highLightImage != null && fadeInOutAnimation != null)
			{
				highLightImage.Opacity = 0;
				fadeInOutAnimation.AnimateTo(highLightImage, "Opacity", (Int32)255);
				fadeInOutAnimation.Duration = edenFocusAttr.FadeInDuration;
				fadeInOutAnimation.Play();
			}
			// parentView is dereferenced here, so Attach must have succeeded first.
			if (parentView.StateSpotLightEnable && spotLightAnimation != null)
			{
				// Cancelling a running spotlight before Play makes each fade-in start the
				// spotlight afresh.
				if (spotLightAnimation.IsPlaying)
				{
					spotLightAnimation.Stop(Animation.EndAction.Cancel);
				}
				spotLightAnimation.Play();
			}
		}

		public void FadeOutPlay()
		{
			if (highLightImage != null && fadeInOutAnimation != null)
			{
				// The fade-out always starts from 255, whatever the current opacity; the spotlight
				// is cancelled but its image is not hidden.
				highLightImage.Opacity = 255;
				fadeInOutAnimation.AnimateTo(highLightImage, "Opacity", (Int32)0);
				fadeInOutAnimation.Duration = edenFocusAttr.FadeOutDuration;
				fadeInOutAnimation.Play();
			}
			if (parentView.StateSpotLightEnable && spotLightAnimation != null)
			{
				if (spotLightAnimation.IsPlaying)
				{
					spotLightAnimation.Stop(Animation.EndAction.Cancel);
				}
			}
		}

		public void SetHighlightImage(string path, Margin margin)
		{
		}

		public void SetMargin(Margin margin)
		{
		}

		private void OnParentStateChange(object o, PropertyChangedEventArgs e)
		{
			View view = o as View;
			if (view == null || view != parentView)
			{
				return;
			}
			// Only "Size" triggers a relayout; all other property names are ignored.
			switch (e.Property)
			{
				case "Size":
					Attach(parentView, parentView.W, parentView.H);
					break;
			}
		}
	}
}
