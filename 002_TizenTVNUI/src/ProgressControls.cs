/*
 * The progress, loading and scroll widgets the items and lists build on, the frame-by-frame image
 * animation, the scroll animation that reports when it passes its via point, and the group that
 * radio buttons belong to.
 */
using System;
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI.Styles
{
}

namespace Tizen.TV.NUI
{
    // A track with a bar that covers the part of it from MinValue to CurrentValue.
    public class ProgressBar : Control
    {
        /// <summary>
        /// Horizontal is the first member, so a new bar grows along its width until Direction is
        /// set.
        /// </summary>
        public enum DirectionType { Horizontal, Vertical }

        public new class Attributes : Control.Attributes
        {
            /// <summary>
            /// The nullable fields let OnUpdate tell a value the style left out, which keeps the
            /// bar's current setting, from one the style sets.
            /// </summary>
            public DirectionType? Direction;
            public Color TrackColor, ProgressColor, BufferColor;
            /// <summary>
            /// CurValue is applied to CurrentValue.
            /// </summary>
            public uint? MaxValue, MinValue, CurValue;

            public Attributes() { }
            /// <summary>
            /// Every field is copied, so Clone gives a separate Attributes object, though its Color
            /// references point to the same instances.
            /// </summary>
            public Attributes(Attributes attrs) : base(attrs)
            {
                Direction = attrs.Direction; TrackColor = attrs.TrackColor; ProgressColor = attrs.ProgressColor;
                BufferColor = attrs.BufferColor; MaxValue = attrs.MaxValue; MinValue = attrs.MinValue; CurValue = attrs.CurValue;
            }
            public override Control.Attributes Clone() => new Attributes(this);
        }

        /// <summary>
        /// The progress view is a child laid over the bar, and the bar's own background serves as
        /// the track, so TrackColor and ProgressColor colour different views.
        /// </summary>
        private readonly View progress = new View();
        private DirectionType direction;
        /// <summary>
        /// Values are unsigned, and maxValue starts at 100, so with the default MinValue of 0 the
        /// ratio is CurrentValue / 100.
        /// </summary>
        private uint maxValue = 100, minValue, currentValue;

        public ProgressBar() : base((Control.Attributes)null) { Add(progress); }
        public ProgressBar(string style) : base(style) { Add(progress); }

        public DirectionType Direction { get => direction; set { direction = value; Layout(); } }
        public Color TrackColor { get => BackgroundColor; set => BackgroundColor = value; }
        public Color ProgressColor { get => progress.BackgroundColor; set => progress.BackgroundColor = value; }
        public uint MaxValue { get => maxValue; set { maxValue = value; Layout(); } }
        public uint MinValue { get => minValue; set { minValue = value; Layout(); } }
        public uint CurrentValue { get => currentValue; set { currentValue = value; Layout(); } }

        /// <summary>
        /// Fields are written directly instead of through the properties, so Layout runs once at
        /// the end and not once per value. Attributes of another type are ignored.
        /// </summary>
        protected override void OnUpdate(Control.Attributes attrs)
        {
            Attributes a = attrs as Attributes;
            if (a == null) return;
            if (a.Direction != null) direction = a.Direction.Value;
            if (a.TrackColor != null) TrackColor = a.TrackColor;
            if (a.ProgressColor != null) ProgressColor = a.ProgressColor;
            if (a.MaxValue != null) maxValue = a.MaxValue.Value;
            if (a.MinValue != null) minValue = a.MinValue.Value;
            if (a.CurValue != null) currentValue = a.CurValue.Value;
            Layout();
        }

        private void Layout()
        {
            // The subtraction is done in double, so a CurrentValue below MinValue gives a negative
            // number that is clamped to 0 instead of wrapping round as a uint. When MaxValue is
            // not above MinValue the ratio is 0. Example: min 0, max 100 and current 25 give 0.25,
            // and a 400-wide horizontal bar gets a 100-wide progress view.
            float ratio = maxValue > minValue ? Math.Clamp((float)((double)currentValue - minValue) / (maxValue - minValue), 0, 1) : 0;
            // Only the axis chosen by Direction is scaled; the other axis keeps the bar's full
            // size, read at the moment Layout runs.
            progress.Size = direction == DirectionType.Horizontal ? new Size(SizeWidth * ratio, SizeHeight) : new Size(SizeWidth, SizeHeight * ratio);
        }
    }

    // A frame-sequence spinner.
    public class Loading : Control
    {
        public new class Attributes : Control.Attributes
        {
            public int? FPS;
            public string[] ImageArray;

            public Attributes() { }
            /// <summary>
            /// The image array is copied into a new array of the same strings, so replacing an
            /// entry in the clone does not change this one.
            /// </summary>
            public Attributes(Attributes attrs) : base(attrs) { FPS = attrs.FPS; ImageArray = attrs.ImageArray?.Clone() as string[]; }
            public override Control.Attributes Clone() => new Attributes(this);
        }

        private readonly ImageView image = new ImageView();
        /// <summary>
        /// Looping is set once here, and Play and Stop only forward to this animation.
        /// </summary>
        private readonly FrameAnimation frameAni = new FrameAnimation { Looping = true };

        public Loading() : base((Control.Attributes)null)
        {
            // The image fills the control, so each frame takes the control's size.
            image.WidthResizePolicy = ResizePolicyType.FillToParent;
            image.HeightResizePolicy = ResizePolicyType.FillToParent;
            Add(image);
            // Attach only stores the view; frames are shown on it once Play runs.
            frameAni.Attach(image);
        }

        public void Play() => frameAni.Play();
        public void Stop() => frameAni.Stop();

        /// <summary>
        /// New settings take effect at the next Play, because a running animation keeps the
        /// duration and images it started with.
        /// </summary>
        protected override void OnUpdate(Control.Attributes attrs)
        {
            Attributes a = attrs as Attributes;
            if (a?.FPS != null) frameAni.FPS = a.FPS.Value;
            if (a?.ImageArray != null) frameAni.ImageArray = a.ImageArray;
        }
    }

    // A track with a thumb placed at CurrentValue within MinValue..MaxValue.
    public class ScrollBar : Control
    {
        public enum DirectionType { Horizontal, Vertical }

        public new class Attributes : Control.Attributes
        {
            public DirectionType? Direction;
            public Color TrackColor, ThumbColor;
        }

        private readonly View thumb = new View();
        private DirectionType direction;
        /// <summary>
        /// The defaults are the same as ProgressBar's: 0 to 100.
        /// </summary>
        private uint minValue, maxValue = 100, currentValue;

        public ScrollBar(Attributes attrs = null) : base(attrs) { Add(thumb); }
        public ScrollBar(string style) : base(style) { Add(thumb); }

        public uint MinValue { get => minValue; set { minValue = value; Layout(); } }
        public uint MaxValue { get => maxValue; set { maxValue = value; Layout(); } }
        public uint CurrentValue { get => currentValue; set { currentValue = value; Layout(); } }
        /// <summary>
        /// Setting the thumb size places the thumb again, because its travel range depends on its
        /// size.
        /// </summary>
        public Size ThumbSize { get => thumb.Size; set { thumb.Size = value; Layout(); } }

        protected override void OnUpdate(Control.Attributes attrs)
        {
            Attributes a = attrs as Attributes;
            if (a == null) return;
            if (a.Direction != null) direction = a.Direction.Value;
            if (a.TrackColor != null) BackgroundColor = a.TrackColor;
            if (a.ThumbColor != null) thumb.BackgroundColor = a.ThumbColor;
            Layout();
        }

        private void Layout()
        {
            // This is the same ratio as ProgressBar's: double arithmetic, clamped to 0..1, and 0
            // when MaxValue is not above MinValue.
            float ratio = maxValue > minValue ? Math.Clamp((float)((double)currentValue - minValue) / (maxValue - minValue), 0, 1) : 0;
            // The thumb travels over the track length minus its own length, so at ratio 1 its far
            // edge meets the end of the track. Example: a 500-wide track, a 100-wide thumb and a
            // ratio of 0.5 put it at x 200. Only the coordinate for Direction changes.
            if (direction == DirectionType.Horizontal) thumb.PositionX = (SizeWidth - thumb.SizeWidth) * ratio;
            else thumb.PositionY = (SizeHeight - thumb.SizeHeight) * ratio;
        }
    }

    // Shows the images of ImageArray one after another on the attached ImageView, FPS per second.
    public class FrameAnimation
    {
        private ImageView target;
        private Animation animation;

        /// <summary>
        /// Play clamps FPS to at least 1, so a value of 0 or below does not divide by zero.
        /// </summary>
        public int FPS { get; set; } = 60;
        public bool Looping { get; set; }
        public string[] ImageArray { get; set; }

        public void Attach(ImageView view) => target = view;
        public void Detach() => target = null;

        /// <summary>
        /// Each Play stops the last animation and starts a new one. Nothing plays without a target,
        /// or when the array is null or empty.
        /// </summary>
        public void Play()
        {
            Stop();
            if (target == null || ImageArray == null || ImageArray.Length == 0) return;
            // The duration in milliseconds gives one frame per image: 30 images at 60 FPS give 30
            // * 1000 / 60 = 500 ms. Integer division drops any remainder.
            animation = new Animation(ImageArray.Length * 1000 / Math.Max(FPS, 1)) { Looping = Looping };
            target.ResourceUrl = ImageArray[0];
            // The target and the array are copied to locals, so the Finished handler uses the ones
            // this run started with, even after Detach or a new ImageArray.
            ImageView view = target;
            string[] images = ImageArray;
            // When the run finishes, the view is left on the last image.
            animation.Finished += (s, e) => view.ResourceUrl = images[images.Length - 1];
            animation.Play();
        }

        /// <summary>
        /// Cancel is the default end action.
        /// </summary>
        public void Stop() => Stop(Animation.EndActions.Cancel);

        /// <summary>
        /// Stopping drops the animation, so calling Stop again, or before any Play, does nothing.
        /// </summary>
        public void Stop(Animation.EndActions action)
        {
            animation?.Stop(action);
            animation = null;
        }
    }

    // Moves its target to a destination; ViaEvent is raised as it passes the via point on the way.
    public class LinkerAnimation
    {
        private readonly Animation animation;
        private readonly View target;
        private string property;
        private object destination;

        /// <summary>
        /// The animation is created once here and reused by every Play and Stop.
        /// </summary>
        public LinkerAnimation(View target, int duration, int viaTime, float viaProgress)
        {
            this.target = target;
            animation = new Animation(duration);
            // ViaEvent is raised from the animation's Finished event, so listeners hear it once a
            // run completes.
            animation.Finished += (s, e) => ViaEvent?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler ViaEvent;
        public Animation.States States => animation.State;
        public bool IsPlaying() => animation.State == Animation.States.Playing;

        /// <summary>
        /// Only one destination is kept: a later call replaces both the property and the value.
        /// Nothing moves until Play.
        /// </summary>
        public void SetDestination(string property, object value)
        {
            this.property = property;
            destination = value;
        }

        public void Play()
        {
            // Clear removes the animators of an earlier Play, so repeated Play calls animate once
            // toward the latest destination instead of stacking. With no destination set, an empty
            // animation is played.
            animation.Clear();
            if (property != null) animation.AnimateTo(target, property, destination);
            animation.Play();
        }

        public void Stop(Animation.EndActions action) => animation.Stop(action);
        /// <summary>
        /// Dispose releases the one animation that every other member uses.
        /// </summary>
        public void Dispose() => animation.Dispose();
    }

    // The radio buttons of one choice: checking one unchecks the others.
    public class SelectionGroup
    {
        /// <summary>
        /// Buttons are kept in the order they were added, and GetIndex reports that order. No
        /// member removes a button.
        /// </summary>
        private readonly List<Selection> items = new List<Selection>();

        /// <summary>
        /// Each Add subscribes a new handler, so adding the same button twice puts it in the list
        /// twice, with two handlers.
        /// </summary>
        public void Add(Selection item)
        {
            items.Add(item);
            // Only a change to checked acts; a button becoming unchecked leaves the others alone.
            item.StateChangeEvent += (s, e) =>
            {
                if (item.CheckState)
                {
                    // The loop walks a copy, so the list can change during the loop without
                    // breaking the enumeration.
                    foreach (Selection other in items.ToArray())
                        if (other != item && other.CheckState) other.CheckState = false;
                }
            };
        }

        /// <summary>
        /// Returns -1 for a button that is not in the group.
        /// </summary>
        public int GetIndex(Selection item) => items.IndexOf(item);
    }

    public class RadioButton : Selection
    {
        public new class Attributes : Selection.Attributes
        {
            public Attributes() { }
        }

        public RadioButton(Attributes attrs = null) : base(attrs) { }
        public RadioButton(string style) : base(style) { }

        public SelectionGroup Group
        {
            get => itemGroup;
            // Every assignment adds the button to the group, even when the same group is assigned
            // again; a null group is stored without any Add.
            set { itemGroup = value; value?.Add(this); }
        }

        // A radio button is checked by selecting it; its group unchecks the others.
        protected override void OnSelected() => CheckState = true;
    }

    public class CheckBox : Selection
    {
        public new class Attributes : Selection.Attributes
        {
            public Attributes() { }
        }

        public CheckBox(Attributes attrs = null) : base(attrs) { }
        public CheckBox(string style) : base(style) { }

        /// <summary>
        /// A check box flips its state on every select, unlike a radio button, which only ever sets
        /// it to checked.
        /// </summary>
        protected override void OnSelected() => CheckState = !CheckState;
    }
}
