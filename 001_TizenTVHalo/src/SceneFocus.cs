/*
 * Moves a focus highlight view onto whichever view is set as the destination, using one linear
 * MultiObjectAnimation for position and size. SetDestination subscribes to the destination's
 * property changes, so later Position or Size changes on it are replayed onto the highlight. Only
 * one destination is followed at a time; the previous one is unsubscribed when it changes.
 */
using System;
using System.Diagnostics;
using Tizen.TV.Halo;
using Tizen.TV.HaloBinder;
using Native = Tizen.TV.HaloBinder;
namespace Tizen.TV.Halo
{
internal class SceneFocus
{
	public class Attributes
	{
		public string ImagePath;
		public int XOffset;
		public int YOffset;
		public int AnimationDuration;

		public Attributes()
		{
			ImagePath = null;
			XOffset = 0;
			YOffset = 0;
			AnimationDuration = 0;
		}
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _ImagePath;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _XOffset;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _YOffset;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _AnimationDuration;

	View focusImageView;
	View destinationView;
	MultiObjectAnimation  animation;

	public SceneFocus(Attributes attr)
	{
		// A null or empty image path is rejected at construction.
		if (attr.ImagePath == null || attr.ImagePath == "") {
			throw new System.Exception("Focus Image Path should be set.");
		}

		_ImagePath = attr.ImagePath;
		_XOffset = attr.XOffset;
		_YOffset = attr.YOffset;
		_AnimationDuration = attr.AnimationDuration;

		focusImageView = new View();
	}

	public string ImagePath {
		get
		{
			return _ImagePath;
		}
		set
		{
			_ImagePath = value;
		}
	}
	public int XOffset {
		get
		{
			return _XOffset;
		}
		set
		{
			_XOffset = value;
		}
	}
	public int YOffset {
		get
		{
			return _YOffset;
		}
		set
		{
			_YOffset = value;
		}
	}
	public int AnimationDuration {
		get
		{
			return _AnimationDuration;
		}
		set
		{
			_AnimationDuration = value;
		}
	}

	public void SetDestination(View destView, bool flagAnimate, Rect destRect = null)
	{
		if (destView == null) {
			throw new System.Exception("Destination View is null.");
		}

		// Setting the same destination again does nothing, so its handler is never added twice.
		if (destView == destinationView) {
			return;
		}

		// Remove ref from old destination 
		if (destinationView != null) {
			destinationView.PropertyChangedEvent -= OnStateChanged;
		}

		destinationView = destView;

		// Created on first use, before the subscription below, because OnStateChanged plays this
		// animation.
		if (animation == null) {
			animation = new MultiObjectAnimation();
			animation.Duration = AnimationDuration;
			animation.SetDefaultAlphaFunction(new AlphaFunction(AlphaFunction.BuiltinFunction.Linear));
		}

		// Without a rect the destination's own X, Y, W and H are used, and the target depth is 0.
		if (destRect == null) {
			destRect = new Rect(destinationView.X, destinationView.Y, destinationView.W, destinationView.H);
		}

		animation.SetObjectDestination(focusImageView, "Position", new Position(destRect.X, destRect.Y , 0), null);
		animation.SetObjectDestination(focusImageView, "Size", new Size(destRect.W, destRect.H), null);
		// Duration is reset on every call, so a changed AnimationDuration takes effect at the next
		// call, and follow-up moves in OnStateChanged reuse the last duration set (0 after a
		// non-animated call).
		animation.Duration = flagAnimate ? AnimationDuration : 0;
		animation.Play();

		destinationView.PropertyChangedEvent += OnStateChanged;
	}

	private void OnStateChanged(object obj, PropertyChangedEventArgs e)
	{
		switch (e.Property)
		{
			case "Dispose":
				// nothing
				break;
			case "Position":
				animation.SetObjectDestination(focusImageView, "Position", (e.NewValue as Position), null);
				animation.Play();
				break;
			case "Size":
				animation.SetObjectDestination(focusImageView, "Size", (e.NewValue as Size), null);
				animation.Play();
				break;
		}
	}
}

}
