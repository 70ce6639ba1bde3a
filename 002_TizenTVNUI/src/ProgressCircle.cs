/*
 * Draws a circular progress indicator by choosing one picture from an ordered list of image URLs
 * according to how far a current value has advanced toward a maximum. It can also show a number in
 * a centered label. Settings live in a nested Attributes object where null means "not set".
 * OnUpdate merges incoming attributes into the control's own copy field by field, applies the
 * label's font settings, and then refreshes the image. Each property setter stores its value and
 * calls ValueChanged, which redraws only once an image list, a current value and a maximum are all
 * present and the current value does not exceed the maximum.
 */
using System;
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
namespace Tizen.TV.NUI
{
    public class ProgressCircle : Control
    {
        /// <summary>
        /// Runs once per type before first use and only writes a debug log line.
        /// </summary>
        static ProgressCircle()
        {
            Tizen.Log.Debug("TV.NUI", "static ProgressCircle()");
        }

        /// <summary>
        /// Holds the control's merged state, with every nullable member meaning "not set". The
        /// constructors replace the null start value with a fresh Attributes, so ImageList and
        /// TextAttrs are non-null from then on.
        /// </summary>
        private ProgressCircle.Attributes progressCircleAttrs = null;
        /// <summary>
        /// Child that shows the selected progress image, sized to fill the control.
        /// </summary>
        private ImageView imageView = null;
        /// <summary>
        /// Child centered over the image that shows the selected image index when state text is
        /// enabled.
        /// </summary>
        private TextLabel textLabel = null;

        /// <summary>
        /// Builds a control through the attributes constructor with null attributes, giving default
        /// state.
        /// </summary>
        private static ProgressCircle CreateInstance()
        {
            Tizen.Log.Debug("TV.NUI", "static CreateInstance()");
            ProgressCircle instance = new ProgressCircle((Attributes)null);
            return instance;
        }

        /// <summary>
        /// The field is still null when the body runs, so the check always creates an empty
        /// Attributes before the child views are built.
        /// </summary>
        public ProgressCircle(string style) : base(style, "ProgressCircle")
        {
            Tizen.Log.Debug("TV.NUI", "ProgressCircle(style), style = " + style + ";");

            if(progressCircleAttrs == null)
            {
                progressCircleAttrs = new ProgressCircle.Attributes();
            }
            Initialize();
        }

        /// <summary>
        /// The attrs argument goes only to the base constructor; the body starts this control's own
        /// state from an empty Attributes.
        /// </summary>
        public ProgressCircle(ProgressCircle.Attributes attrs = null) : base(attrs, "ProgressCircle")
        {
            Tizen.Log.Debug("TV.NUI", "ProgressCircle(attrs)");

            if(progressCircleAttrs == null)
            {
                progressCircleAttrs = new ProgressCircle.Attributes();
            }
            Initialize();
        }

        public Boolean StateTextEnable
        {
            set
            {
                Tizen.Log.Debug("TV.NUI", "StateTextEnable, value = " + value);
                progressCircleAttrs.StateTextEnable = value;
                ValueChanged();
            }
            get
            {
                // An unset flag reads as false.
                Boolean enable = progressCircleAttrs.StateTextEnable.HasValue ? progressCircleAttrs.StateTextEnable.Value:false;
                return enable;
            }
        }

        public uint MaxValue
        {
            set
            {
                // Since the type is unsigned, only 0 is rejected here.
                if(value <= 0)
                {
                    Tizen.Log.Error("TV.NUI", "The max value is 0.");
                    throw new ArgumentOutOfRangeException("Wrong max value. It should be greater than 0!");
                }
                Tizen.Log.Debug("TV.NUI", "MaxValue, value = " + value);
                progressCircleAttrs.MaxValue = value;
                ValueChanged();
            }
            get
            {
                // An unset maximum reads as 0, even though the setter never accepts 0.
                uint maxValue = progressCircleAttrs.MaxValue.HasValue ? progressCircleAttrs.MaxValue.Value:0;
                return maxValue;
            }
        }

        public uint CurrentValue
        {
            set
            {
                // The upper-bound check applies only once a maximum exists, so a current value can
                // be stored before MaxValue is set. For example, setting CurrentValue to 150 and
                // then MaxValue to 100 is accepted, and ValueChanged will then skip drawing.
                if(progressCircleAttrs.MaxValue.HasValue &&  value > progressCircleAttrs.MaxValue)
                {
                    Tizen.Log.Error("TV.NUI", "Current value is greater than the Max value. value = " + value + ";");
                    throw new ArgumentOutOfRangeException("Wrong Current value. It shoud be less than the Max value!");
                }
                Tizen.Log.Debug("TV.NUI", "CurrentValue, value = " + value);
                progressCircleAttrs.CurrentValue = value;
                ValueChanged();
            }
            get
            {
                uint currentValue = progressCircleAttrs.CurrentValue.HasValue ? progressCircleAttrs.CurrentValue.Value:0;
                return currentValue;
            }
        }

        /// <summary>
        /// Detaches each child from its parent before disposing it and nulls the field, so later
        /// setter calls reach ValueChanged and return early at its imageView check.
        /// </summary>
        public override void Dispose()
        {
            if(imageView != null)
            {
                imageView.Parent?.Remove(imageView);
                imageView.Dispose();
                imageView = null;
            }

            if(textLabel != null)
            {
                textLabel.Parent?.Remove(textLabel);
                textLabel.Dispose();
                textLabel = null;
            }
            base.Dispose();
        }

        /// <summary>
        /// Attributes of any other Control.Attributes type are ignored. The order matters: merge
        /// first so the text and value steps see the new settings.
        /// </summary>
        protected override void OnUpdate(Control.Attributes attrs)
        {
            Tizen.Log.Debug("TV.NUI", "OnUpdate()");
            Attributes progressCircleAttributes = attrs as Attributes;
            if(progressCircleAttributes != null)
            {
                UpdateAttributes(progressCircleAttributes);
                ApplyTextAttributes();
                ValueChanged();
            }
        }

        private void Initialize()
        {
            Tizen.Log.Debug("TV.NUI", "initialize()");

            imageView = new ImageView();
            imageView.WidthResizePolicy = ResizePolicyType.FillToParent;
            imageView.HeightResizePolicy = ResizePolicyType.FillToParent;
            imageView.PositionUsesAnchorPoint = true;
            imageView.ParentOrigin = ParentOrigin.Center;
            imageView.AnchorPoint = AnchorPoint.Center;
            this.Add(imageView);

            textLabel = new TextLabel();
            textLabel.WidthResizePolicy = ResizePolicyType.UseNaturalSize;
            textLabel.HeightResizePolicy = ResizePolicyType.UseNaturalSize;
            textLabel.PositionUsesAnchorPoint = true;
            textLabel.ParentOrigin = ParentOrigin.Center;
            textLabel.AnchorPoint = AnchorPoint.Center;
            this.Add(textLabel);
        }

        /// <summary>
        /// Maps the current value to an image index, shows that image, then sets the label's
        /// visibility.
        /// </summary>
        private void ValueChanged()
        {
            Tizen.Log.Debug("TV.NUI", "valueChanged()");
            // Any missing piece or a current value above the maximum leaves the displayed image
            // unchanged.
            if(imageView == null
                || progressCircleAttrs.ImageList == null
                || !progressCircleAttrs.CurrentValue.HasValue
                || !progressCircleAttrs.MaxValue.HasValue
                || (progressCircleAttrs.CurrentValue > progressCircleAttrs.MaxValue))
            {
                return;
            }
            int imageCount = progressCircleAttrs.ImageList.Count;
            Tizen.Log.Debug("TV.NUI", "valueChanged(), imageCount = " + imageCount);
            if(imageCount <= 0)
            {
                return;
            }

            // Value 0 always gives the first image and a value equal to the maximum always gives
            // the last one. Values in between are spread evenly over the images.
            int imageIndex = 0;
            if(progressCircleAttrs.CurrentValue == 0 && progressCircleAttrs.CurrentValue.HasValue)
            {
                imageIndex = 0;
            }
            else if(progressCircleAttrs.CurrentValue == progressCircleAttrs.MaxValue && progressCircleAttrs.CurrentValue.HasValue == progressCircleAttrs.MaxValue.HasValue)
            {
                imageIndex = imageCount - 1;
            }
            else if(imageCount == 1)
            {
                imageIndex = 0;
            }
            else
            {
                // Example: MaxValue 100 and 5 images give a step of 100 / 4 = 25. A current value
                // of 60 gives 60 / 25 = 2.4, which truncates to 2, and 99 gives 3. Only 100
                // reaches index 4 through the branch above, so the index stays below imageCount.
                float repeatValue = (float)progressCircleAttrs.MaxValue / (imageCount - 1);
                imageIndex = (int)((float)progressCircleAttrs.CurrentValue / repeatValue);
            }

            Tizen.Log.Debug("TV.NUI", "valueChanged(), imageIndex = " + imageIndex + ", image URL = " + progressCircleAttrs.ImageList[imageIndex]);
            imageView.SetImage(progressCircleAttrs.ImageList[imageIndex]);

            // The label shows the image index, not the current value. An unset flag hides it just
            // as false does.
            if(textLabel != null)
            {
                if(!progressCircleAttrs.StateTextEnable.HasValue)
                {
                    textLabel.Hide();
                }
                else if(progressCircleAttrs.StateTextEnable.Value)
                {
                    textLabel.Text = imageIndex.ToString();
                    textLabel.Show();
                }
                else
                {
                    textLabel.Hide();
                }
            }
        }

        /// <summary>
        /// Merges only the members that are set in attrs, so a partial update keeps earlier values.
        /// </summary>
        private void UpdateAttributes(Attributes attrs)
        {
            Tizen.Log.Debug("TV.NUI", "updateAttributes(attrs)");
            if(attrs == null)
            {
                return;
            }
            if(attrs.MaxValue.HasValue)
            {
                progressCircleAttrs.MaxValue = attrs.MaxValue;
            }
            if(attrs.CurrentValue.HasValue)
            {
                progressCircleAttrs.CurrentValue = attrs.CurrentValue;
            }
            // An empty incoming list leaves the stored images unchanged. A non-empty list replaces
            // them by copying each URL, so later changes to the caller's list have no effect here.
            if(attrs.ImageList != null)
            {
                int count = attrs.ImageList.Count;
                Tizen.Log.Debug("TV.NUI", "updateAttributes(), attrs.ImageList.Count = " + attrs.ImageList.Count);
                if(count > 0)
                {
                    progressCircleAttrs.ImageList.Clear();
                    for(int index = 0; index < count; index++)
                    {
                        progressCircleAttrs.ImageList.Add(attrs.ImageList[index]);
                    }
                }
            }
            if(attrs.StateTextEnable.HasValue)
            {
                progressCircleAttrs.StateTextEnable = attrs.StateTextEnable;
            }

            // Text settings are merged one property at a time. This writes into
            // progressCircleAttrs.TextAttrs, which the Attributes default constructor has already
            // allocated.
            if(attrs.TextAttrs != null)
            {
                if(attrs.TextAttrs.FontFamily != null)
                {
                    progressCircleAttrs.TextAttrs.FontFamily = attrs.TextAttrs.FontFamily;
                }
                if(attrs.TextAttrs.PointSize.HasValue)
                {
                    progressCircleAttrs.TextAttrs.PointSize = attrs.TextAttrs.PointSize;
                }
                if(attrs.TextAttrs.TextColor != null)
                {
                    progressCircleAttrs.TextAttrs.TextColor = attrs.TextAttrs.TextColor;
                }
            }
        }

        /// <summary>
        /// Pushes only the font properties that are set, so a label setting that was never
        /// configured keeps its current value.
        /// </summary>
        private void ApplyTextAttributes()
        {
            Tizen.Log.Debug("TV.NUI", "applyTextAttributes()");
            if(progressCircleAttrs.TextAttrs.FontFamily != null)
            {
                this.textLabel.FontFamily = progressCircleAttrs.TextAttrs.FontFamily;
            }
            if(progressCircleAttrs.TextAttrs.PointSize.HasValue)
            {
                this.textLabel.PointSize = (float)progressCircleAttrs.TextAttrs.PointSize;
            }
            if(progressCircleAttrs.TextAttrs.TextColor != null)
            {
                this.textLabel.TextColor = progressCircleAttrs.TextAttrs.TextColor;
            }
        }

        /// <summary>
        /// Settings bag for the control. Nullable members let a merge tell "not given" apart from a
        /// real false or 0.
        /// </summary>
        public class Attributes : Control.Attributes
        {
            public Boolean? StateTextEnable = default(Boolean?);
            public uint? MaxValue = default(uint?);
            public uint? CurrentValue = default(uint?);
            public List<string> ImageList = null;
            public TextAttributes TextAttrs = null;

            /// <summary>
            /// Allocates an empty image list and text settings, so callers can add to them
            /// directly.
            /// </summary>
            public Attributes() : base()
            {
                Tizen.Log.Debug("TV.NUI", "Attributes()");
                ImageList = new List<string>();
                TextAttrs = new TextAttributes();
            }

            /// <summary>
            /// Copy constructor used by Clone. With a null source it returns before allocating
            /// anything, so ImageList and TextAttrs stay null.
            /// </summary>
            public Attributes(Attributes attrs) : base(attrs)
            {
                Tizen.Log.Debug("TV.NUI", "Attributes(attrs)");
                if(attrs == null)
                {
                    return;
                }

                MaxValue = attrs.MaxValue;
                CurrentValue = attrs.CurrentValue;
                StateTextEnable = attrs.StateTextEnable;
                // A source list that is null or empty leaves this copy's ImageList null. A
                // non-empty list is copied URL by URL into a new list.
                if(attrs.ImageList != null)
                {
                    int count = attrs.ImageList.Count;
                    Tizen.Log.Debug("TV.NUI", "Attributes(attrs), count = " + attrs.ImageList.Count);
                    if(count > 0)
                    {
                        if(ImageList != null)
                        {
                            ImageList.Clear();
                        }
                        else
                        {
                            ImageList = new List<string>();
                        }
                        for(int index = 0; index < count; index++)
                        {
                            ImageList.Add(attrs.ImageList[index]);
                        }
                    }
                }
                if(attrs.TextAttrs != null)
                {
                    if(TextAttrs == null)
                    {
                        TextAttrs = new TextAttributes();
                    }
                    // The cloned text settings become this copy's own object and are not shared
                    // with the source.
                    TextAttrs = attrs.TextAttrs.Clone() as TextAttributes;
                }
            }

            /// <summary>
            /// Returns a separate copy built by the copy constructor, with its own image list and
            /// cloned text settings.
            /// </summary>
            public override Control.Attributes Clone()
            {
                Tizen.Log.Debug("TV.NUI", "Clone Attributes");
                return new Attributes(this);
            }
        }
    }
}
