/*
 * Draws a bar from five stacked image layers (track, check level, progress fill, scrolling
 * buffering strip and thumb) inside a relative layout, and keeps their sizes in step with integer
 * values. Every constructor path follows one order. It first sets up the focus animation settings
 * and image-path lists, then calls initial() to create and register the images. Next,
 * updateLayout() assigns alignments and margins from the direction and thumb size, and
 * updateValue() sizes the fill and check layers from the values. Property setters rerun only the
 * steps their value feeds, and OnResize reruns updateValue against the new size. Focus changes
 * play frame-stepped animations that swap the thumb image through a list of paths, while
 * PlayBuffering, PauseBuffering and StopBuffering drive a looping texture-coordinate animation on
 * the buffering layer.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// Numeric values reach the images only when updateValue finds 0 &lt;= MinValue &lt; MaxValue
    /// with CurValue and CheckValue inside that range; otherwise the images keep their previous
    /// sizes.
    /// </summary>
    public class ProgressBar : ContentRelativeLayout
    {
        /// <summary>
        /// Style data read by initialAttributes, which skips negative numbers, a non-positive
        /// TrackThick and null colours, paths and sizes, so the control's own defaults remain for
        /// those.
        /// </summary>
        public class Attributes : ContentRelativeLayout.Attributes
        {
            /// <summary>
            /// Selects which branch of updateLayout and updateValue runs.
            /// </summary>
            public AlignmentDirection Direction = new AlignmentDirection();
            public Color TrackColor = null;
            public string TrackImagePath = null;
            public Color ProgressColor = null;
            public string ProgressImagePath = null;
            public Color CheckColor = null;
            public string CheckImagePath = null;
            public string BufferingImagePath = null;
            public Color ThumbColor = null;
            public string ThumbImagePath = null;
            public Size ThumbSize = null;
            /// <summary>
            /// When null, initialAttributes substitutes an empty list, which leaves the focus-in
            /// animation with no frame handler.
            /// </summary>
            public LinkedList<string> FocusInImagePathList;
            public LinkedList<string> FocusOutImagePathList;
            public int MinValue = 0;
            public int MaxValue = 100;
            public int CurValue = 0;
            public int CheckValue = 0;
            public int TrackThick = 0;
            public Animation.Attributes AniFocusInAttr = null;
            public Animation.Attributes AniFocusOutAttr = null;
        }
        /// <summary>
        /// The animation settings and path lists must exist before initial(), because initial()
        /// calls updateFocusInImageList and updateFocusOutImageList, which read both.
        /// </summary>
        public ProgressBar() : base()
        {
            direction = AlignmentDirection.Horizontal;
            // A zero thumb size gives a zero thumb margin in updateLayout and a zero-sized thumb
            // in updateValue.
            thumbSize = new Size(0, 0);
            updateAniFocusInAttr(null);
            focusInImagePathList = new LinkedList<string>();
            updateAniFocusOutAttr(null);
            focusOutImagePathList = new LinkedList<string>();
            initial();
            updateLayout();
            updateValue();
        }

        public ProgressBar(string style) : base()
        {
            // Passes false for the two flags that ProgressCircle fills from its enlarge-text and
            // high-contrast state; a missing style, or one of another attributes type, comes back
            // null through the as-cast.
            var attr = Style.Instance.GetAttribute(style, false, false) as ProgressBar.Attributes;
            if (attr != null)
            {
                initialAttributes(attr);
            }
            else
            {
                // Same default setup as the parameterless constructor.
                direction = AlignmentDirection.Horizontal;
                thumbSize = new Size(0, 0);
                updateAniFocusInAttr(null);
                focusInImagePathList = new LinkedList<string>();
                updateAniFocusOutAttr(null);
                focusOutImagePathList = new LinkedList<string>();
                initial();
                updateLayout();
                updateValue();
            }
        }

        /// <summary>
        /// The base class receives the same object, then initialAttributes applies the
        /// ProgressBar-specific fields.
        /// </summary>
        public ProgressBar(ProgressBar.Attributes attr) : base(attr)
        {
            initialAttributes(attr);
        }

        /// <summary>
        /// Replacing this object does not rebuild the focus-in animation, because its duration and
        /// delay are read only when updateFocusInImageList runs; assign it before
        /// FocusInImagePathList.
        /// </summary>
        public Animation.Attributes AniFocusInAttr
        {
            get
            {
                return aniFocusInAttr;
            }
            set
            {
                aniFocusInAttr = value;
            }
        }

        public Animation.Attributes AniFocusOutAttr
        {
            get
            {
                return aniFocusOutAttr;
            }
            set
            {
                aniFocusOutAttr = value;
            }
        }

        /// <summary>
        /// A new list resets the playback index and recomputes step timing through
        /// updateFocusInImageList; the list must not be null, since that method counts it.
        /// </summary>
        public LinkedList<string> FocusInImagePathList
        {
            get
            {
                return focusInImagePathList;
            }
            set
            {
                focusInImagePathList = value;
                updateFocusInImageList();
            }
        }

        /// <summary>
        /// Same rules as FocusInImagePathList, applied to the focus-out animation.
        /// </summary>
        public LinkedList<string> FocusOutImagePathList
        {
            get
            {
                return focusOutImagePathList;
            }
            set
            {
                focusOutImagePathList = value;
                updateFocusOutImageList();
            }
        }

        /// <summary>
        /// Only an actual change triggers the relayout and resize; updateLayout switches which axis
        /// gets the thumb margin.
        /// </summary>
        public AlignmentDirection ProgressDirection
        {
            get
            {
                return direction;
            }
            set
            {
                if (value != direction)
                {
                    direction = value;
                    updateLayout();
                    updateValue();
                }
            }
        }

        /// <summary>
        /// Negative and unchanged values are ignored. Nothing here compares against MaxValue, so a
        /// range with MinValue &gt;= MaxValue is accepted and updateValue then leaves the images
        /// untouched until the range is valid again.
        /// </summary>
        public int MinValue
        {
            get
            {
                return minValue;
            }
            set
            {
                if (value < 0 || value == minValue)
                {
                    // Invalid value, or no change
                }
                else
                {
                    minValue = value;
                    updateValue();
                }
            }
        }

        /// <summary>
        /// Same rules as MinValue; lowering it below CurValue or CheckValue is accepted, after
        /// which updateValue makes no changes until those values fit again.
        /// </summary>
        public int MaxValue
        {
            get
            {
                return maxValue;
            }
            set
            {
                if (value < 0 || value == maxValue)
                {
                    // Invalid value, or no change
                }
                else
                {
                    maxValue = value;
                    updateValue();
                }
            }

        }

        /// <summary>
        /// Only values inside the current MinValue..MaxValue are taken, so when widening the range
        /// set MinValue and MaxValue before CurValue. Example: with range 0..100, setting 150 is
        /// ignored.
        /// </summary>
        public int CurValue
        {
            get
            {
                return curValue;
            }
            set
            {
                if (value == curValue || value < minValue || value > maxValue)
                {
                    // Invalid value, or no change
                }
                else
                {
                    curValue = value;
                    updateValue();
                }
            }
        }

        /// <summary>
        /// Same bounds as CurValue; updateValue sizes the check layer from this value with the same
        /// mapping as the progress fill.
        /// </summary>
        public int CheckValue
        {
            get
            {
                return checkValue;
            }
            set
            {
                if (value == checkValue || value < minValue || value > maxValue)
                {
                    // Invalid value, or no change
                }
                else
                {
                    checkValue = value;
                    updateValue();
                }
            }
        }

        /// <summary>
        /// Zero or negative thickness is ignored. The thickness becomes the height of the track,
        /// check, progress and buffering layers in horizontal mode, and the width of the first
        /// three in vertical mode.
        /// </summary>
        public int TrackThick
        {
            get
            {
                return trackThick;
            }
            set
            {
                if (value <= 0 || value == trackThick)
                {
                    // Invalid value, or no change
                }
                else
                {
                    trackThick = value;
                    updateLayout();
                    updateValue();
                }
            }
        }

        /// <summary>
        /// The colour and path properties pass straight through to their image layer and trigger no
        /// relayout.
        /// </summary>
        public Color TrackColor
        {
            get
            {
                return trackImage.Color;
            }
            set
            {
                trackImage.Color = value;
            }
        }

        public string TrackImagePath
        {
            get
            {
                return trackImage.URI;
            }
            set
            {
                trackImage.URI = value;
            }
        }

        public Color ProgressColor
        {
            get
            {
                return progressImage.Color;
            }
            set
            {
                progressImage.Color = value;
            }
        }

        public string ProgressImagePath
        {
            get
            {
                return progressImage.URI;
            }
            set
            {
                progressImage.URI = value;
            }
        }

        public Color CheckColor
        {
            get
            {
                return checkImage.Color;
            }
            set
            {
                checkImage.Color = value;
            }
        }

        public string CheckImagePath
        {
            get
            {
                return checkImage.URI;
            }
            set
            {
                checkImage.URI = value;
            }
        }

        public Color ThumbColor
        {
            get
            {
                return thumbImage.Color;
            }
            set
            {
                thumbImage.Color = value;
            }
        }

        public string ThumbImagePath
        {
            get
            {
                return thumbImage.URI;
            }
            set
            {
                thumbImage.URI = value;
            }
        }

        /// <summary>
        /// Stores the size that updateLayout halves for the thumb margin and updateValue copies to
        /// the thumb's width and height, then reruns both.
        /// </summary>
        public Size ThumbSize
        {
            get
            {
                return thumbImage.Size;
            }
            set
            {
                thumbSize = value;
                updateLayout();
                updateValue();
            }
        }

        /// <summary>
        /// Does nothing until a buffering image path has been given through the attributes.
        /// </summary>
        public void PlayBuffering()
        {
            if (bufferingImage.URI == null)
            {
                return;
            }
            // Created once on first use and reused by later Play, Pause and Stop calls; it
            // animates the layer's TextureCoord toward (-1, 0, 0, 1).
            if (bufferingAnimation == null)
            {
                bufferingAnimation = new Animation(16400);
                bufferingAnimation.AnimateTo(bufferingImage, "TextureCoord", new TextureCoords(-1, 0, 0, 1));
                bufferingAnimation.LoopCount = -1;
            }
            // Before each start the coordinates are reset to (0, 0, 1, 1) with repeat wrapping, so
            // coordinates outside 0..1 tile the image and a restart after StopBuffering begins
            // from the same coordinates.
            if (!bufferingAnimation.IsPlaying)
            {
                bufferingImage.Wrap = ImageContent.WrapMode.Repeat;
                bufferingImage.TextureCoord = new TextureCoords(0, 0, 1, 1);
                bufferingImage.FillMode = ImageContent.FillModes.UserDefined;
                bufferingAnimation.Play();
            }
        }

        /// <summary>
        /// No-op without a buffering path, before the first PlayBuffering, or when the animation is
        /// not playing.
        /// </summary>
        public void PauseBuffering()
        {
            if (bufferingImage.URI == null)
            {
                return;
            }
            if (bufferingAnimation != null)
            {
                if (bufferingAnimation.IsPlaying)
                {
                    bufferingAnimation.Pause();
                }
            }
        }

        /// <summary>
        /// Cancels the running animation; the next PlayBuffering resets the texture coordinates
        /// before playing again.
        /// </summary>
        public void StopBuffering()
        {
            if (bufferingImage.URI == null)
            {
                return;
            }
            if (bufferingAnimation != null)
            {
                if (bufferingAnimation.IsPlaying)
                {
                    bufferingAnimation.Stop(Animation.EndAction.Cancel);
                }
            }
        }

        /// <summary>
        /// Builds fresh parameters on each call and applies them to all five layers. The check
        /// layer shares the progress parameters and the buffering layer shares the track
        /// parameters, so each pair is aligned the same way.
        /// </summary>
        private void updateLayout()
        {
            ContentRelativeLayout.LayoutParams trackParams = new ContentRelativeLayout.LayoutParams();
            ContentRelativeLayout.LayoutParams progressParams = new ContentRelativeLayout.LayoutParams();
            ContentRelativeLayout.LayoutParams thumbParams = new ContentRelativeLayout.LayoutParams();
            if (direction == AlignmentDirection.Horizontal)
            {
                // Half the thumb width goes into the third and fourth Margin entries, which
                // updateValue subtracts from W, and the column spacing is made negative by the
                // same amount. Example: a 20 px wide thumb gives a margin of 10 and a spacing of
                // -10.
                int thumbMargin = thumbSize.v[0] / 2;
                ColumnSpacing = -thumbMargin;
                Margin = new Margin(0, 0, thumbMargin, thumbMargin);
                trackParams.HorizontalAlignment = LayoutAlignment.Stretch;
                trackParams.VerticalAlignment = LayoutAlignment.Center;
                progressParams.HorizontalAlignment = LayoutAlignment.Start;
                progressParams.VerticalAlignment = LayoutAlignment.Center;
                // These codes, together with RelativeSibling set below, place the thumb relative
                // to progressImage.
                thumbParams.RelativeAlign = 4;
                thumbParams.RelativePosition = 3;
            }
            else if (direction == AlignmentDirection.Vertical)
            {
                // Vertical mode uses half the thumb height, stored in the first two Margin entries
                // that updateValue subtracts from H, with a matching negative row spacing.
                int thumbMargin = thumbSize.v[1] / 2;
                RowSpacing = -thumbMargin;
                Margin = new Margin(thumbMargin, thumbMargin, 0, 0);
                trackParams.VerticalAlignment = LayoutAlignment.Stretch;
                trackParams.HorizontalAlignment = LayoutAlignment.Center;
                progressParams.HorizontalAlignment = LayoutAlignment.Center;
                progressParams.VerticalAlignment = LayoutAlignment.Start;
                thumbParams.RelativeAlign = 5;
                thumbParams.RelativePosition = 0;
            }
            // Both directions anchor the thumb to the progress layer.
            thumbParams.RelativeSibling = progressImage;
            SetParams(trackImage, trackParams);
            SetParams(checkImage, progressParams);
            SetParams(progressImage, progressParams);
            SetParams(thumbImage, thumbParams);
            SetParams(bufferingImage, trackParams);
        }

        /// <summary>
        /// Animation settings and lists are set before initial() reads them, and images get colours
        /// or paths only after initial() has created them. Numeric fields are copied without
        /// checking them against each other; updateValue decides later whether they form a usable
        /// range.
        /// </summary>
        private void initialAttributes(ProgressBar.Attributes attr)
        {
            direction = attr.Direction;
            // Reset first so that a style without ThumbSize still yields a zero thumb.
            thumbSize = new Size(0, 0);
            updateAniFocusInAttr(attr.AniFocusInAttr);
            updateAniFocusOutAttr(attr.AniFocusOutAttr);
            if (attr.FocusInImagePathList == null)
            {
                focusInImagePathList = new LinkedList<string>();
            }
            else
            {
                focusInImagePathList = attr.FocusInImagePathList;
            }
            if (attr.FocusOutImagePathList == null)
            {
                focusOutImagePathList = new LinkedList<string>();
            }
            else
            {
                focusOutImagePathList = attr.FocusOutImagePathList;
            }
            initial();
            if (attr.MinValue >= 0)
            {
                minValue = attr.MinValue;
            }
            if (attr.MaxValue >= 0)
            {
                maxValue = attr.MaxValue;
            }
            if (attr.CurValue >= 0)
            {
                curValue = attr.CurValue;
            }
            if (attr.CheckValue >= 0)
            {
                checkValue = attr.CheckValue;
            }
            if (attr.TrackThick > 0)
            {
                trackThick = attr.TrackThick;
            }
            if (attr.TrackColor != null)
            {
                trackImage.Color = attr.TrackColor;
            }
            if (attr.TrackImagePath != null)
            {
                trackImage.URI = attr.TrackImagePath;
            }
            if (attr.ProgressColor != null)
            {
                progressImage.Color = attr.ProgressColor;
            }
            if (attr.ProgressImagePath != null)
            {
                progressImage.URI = attr.ProgressImagePath;
            }
            if (attr.CheckColor != null)
            {
                checkImage.Color = attr.CheckColor;
            }
            if (attr.CheckImagePath != null)
            {
                checkImage.URI = attr.CheckImagePath;
            }
            if (attr.BufferingImagePath != null)
            {
                bufferingImage.URI = attr.BufferingImagePath;
            }
            if (attr.ThumbColor != null)
            {
                thumbImage.Color = attr.ThumbColor;
            }
            if (attr.ThumbImagePath != null)
            {
                thumbImage.URI = attr.ThumbImagePath;
            }
            if (attr.ThumbSize != null)
            {
                thumbSize = attr.ThumbSize;
            }
            updateLayout();
            updateValue();
        }

        /// <summary>
        /// Creates the five layers and adds them in the order track, check, progress, buffering,
        /// thumb, each auto-fitting its width and height. It then prepares both focus animations
        /// and attaches onFocus to the focus event.
        /// </summary>
        private void initial()
        {
            /* track */
            trackImage = new ImageContent();
            trackImage.AutoFitWidth = true;
            trackImage.AutoFitHeight = true;
            AddContent(trackImage);
            /* check */
            checkImage = new ImageContent();
            checkImage.AutoFitWidth = true;
            checkImage.AutoFitHeight = true;
            AddContent(checkImage);
            /* progress bar */
            progressImage = new ImageContent();
            progressImage.AutoFitWidth = true;
            progressImage.AutoFitHeight = true;
            AddContent(progressImage);
            /* buffering */
            bufferingImage = new ImageContent();
            bufferingImage.AutoFitWidth = true;
            bufferingImage.AutoFitHeight = true;
            AddContent(bufferingImage);
            /* thumb */
            thumbImage = new ImageContent();
            thumbImage.AutoFitWidth = true;
            thumbImage.AutoFitHeight = true;
            AddContent(thumbImage);
            updateFocusInImageList();
            updateFocusOutImageList();
            StateFocusEnable = true;
            FocusEvent += onFocus;
        }

        /// <summary>
        /// A null argument yields defaults of 300 duration, one loop and no delay. Otherwise the
        /// given object itself is stored, so later changes to it are picked up the next time the
        /// list is updated.
        /// </summary>
        private void updateAniFocusInAttr(Animation.Attributes attr)
        {
            if (attr == null)
            {
                aniFocusInAttr = new Animation.Attributes();
                aniFocusInAttr.Duration = 300;
                aniFocusInAttr.LoopCount = 1;
                aniFocusInAttr.Delay = 0;
            }
            else
            {
                aniFocusInAttr = attr;
            }
        }

        private void updateAniFocusOutAttr(Animation.Attributes attr)
        {
            if (attr == null)
            {
                aniFocusOutAttr = new Animation.Attributes();
                aniFocusOutAttr.Duration = 300;
                aniFocusOutAttr.LoopCount = 1;
                aniFocusOutAttr.Delay = 0;
            }
            else
            {
                aniFocusOutAttr = attr;
            }
        }

        /// <summary>
        /// Splits the total focus-in duration evenly across the paths and plays listSize - 1 loops.
        /// Example: a 300 duration with three paths gives steps of 100 and a LoopCount of 2. With
        /// zero or one path the animation keeps its zero duration and gets no frame handler, so
        /// focusing changes no image.
        /// </summary>
        private void updateFocusInImageList()
        {
            int listSize = focusInImagePathList.Count();
            // The index restarts so that a new list is shown from its first path.
            aniFocusInIndex = 0;
            if (focusInAnimation == null)
            {
                focusInAnimation = new Animation(0);
            }
            if (listSize > 1)
            {
                // A null Duration counts as zero, giving zero-length steps.
                int duration = aniFocusInAttr.Duration == null ? 0 : aniFocusInAttr.Duration.Value;
                focusInAnimation.Duration = duration / listSize;
                focusInAnimation.LoopCount = listSize - 1;
                focusInAnimation.Delay = aniFocusInAttr.Delay.HasValue ? aniFocusInAttr.Delay.Value : 0;
                // Removing before adding keeps exactly one subscription when this runs again after
                // the list is replaced.
                focusInAnimation.FrameUpdateEvent -= onFocusInFrameUpdate;
                focusInAnimation.FrameUpdateEvent += onFocusInFrameUpdate;
            }
        }

        /// <summary>
        /// Acts only on the frame whose time equals the step duration, then shows the next path on
        /// the thumb. The index check stops at the list's end, and ElementAt walks the linked list
        /// from its head each time.
        /// </summary>
        private void onFocusInFrameUpdate(object o, Animation.FrameUpdateEventArgs e)
        {
            if (e.Time == focusInAnimation.Duration)
            {
                if (aniFocusInIndex < focusInImagePathList.Count())
                {
                    thumbImage.URI = focusInImagePathList.ElementAt(aniFocusInIndex);
                    ++aniFocusInIndex;
                }
            }
        }

        /// <summary>
        /// Same scheme as updateFocusInImageList, applied to the focus-out list and animation.
        /// </summary>
        private void updateFocusOutImageList()
        {
            int listSize = focusOutImagePathList.Count();
            aniFocusOutIndex = 0;
            if (focusOutAnimation == null)
            {
                focusOutAnimation = new Animation(0);
            }
            if (listSize > 1)
            {
                int duration = aniFocusOutAttr.Duration == null ? 0 : aniFocusOutAttr.Duration.Value;
                focusOutAnimation.Duration = duration / listSize;
                focusOutAnimation.LoopCount = listSize - 1;
                focusOutAnimation.Delay = aniFocusOutAttr.Delay.HasValue ? aniFocusOutAttr.Delay.Value : 0;
                focusOutAnimation.FrameUpdateEvent -= onFocusOutFrameUpdate;
                focusOutAnimation.FrameUpdateEvent += onFocusOutFrameUpdate;
            }
        }

        /// <summary>
        /// Focus-out counterpart of onFocusInFrameUpdate, stepping aniFocusOutIndex.
        /// </summary>
        private void onFocusOutFrameUpdate(object o, Animation.FrameUpdateEventArgs e)
        {
            if (e.Time == focusOutAnimation.Duration)
            {
                if (aniFocusOutIndex < focusOutImagePathList.Count())
                {
                    thumbImage.URI = focusOutImagePathList.ElementAt(aniFocusOutIndex);
                    ++aniFocusOutIndex;
                }
            }
        }

        /// <summary>
        /// Each direction first cancels the opposite animation so that only one swaps the thumb at
        /// a time, then restarts its own from index 0 unless it is already playing.
        /// </summary>
        private void onFocus(object o, FocusEventArgs e)
        {
            switch (e.FocusType)
            {
                case FocusType.In:
                    if (focusOutAnimation.IsPlaying)
                    {
                        focusOutAnimation.Stop(Animation.EndAction.Cancel);
                    }
                    if (!focusInAnimation.IsPlaying)
                    {
                        aniFocusInIndex = 0;
                        focusInAnimation.Play();
                    }
                    break;
                case FocusType.Out:
                    if (focusInAnimation.IsPlaying)
                    {
                        focusInAnimation.Stop(Animation.EndAction.Cancel);
                    }
                    if (!focusOutAnimation.IsPlaying)
                    {
                        aniFocusOutIndex = 0;
                        focusOutAnimation.Play();
                    }
                    break;
            };
        }

        /// <summary>
        /// The images are null until initial() runs, so a resize before that only reaches the base
        /// class.
        /// </summary>
        protected override void OnResize(int width, int height)
        {
            base.OnResize(width, height);
            if (trackImage == null || progressImage == null ||
                bufferingImage == null || checkImage == null || thumbImage == null)
            {
                return;
            }
            // Every layer's width and height is first set to -1. updateValue then assigns the
            // dimensions it controls from the new W or H, and the rest stay at -1.
            trackImage.W = trackImage.H = checkImage.W = checkImage.H =
                progressImage.W = progressImage.H = bufferingImage.W = bufferingImage.H =
                thumbImage.W = thumbImage.H = -1;
            updateValue();
        }

        /// <summary>
        /// Maps the values onto image sizes. Returns without change unless 0 &lt;= minValue &lt;
        /// maxValue and both curValue and checkValue lie within [minValue, maxValue].
        /// </summary>
        private void updateValue()
        {
            /* General case */
            if (curValue < 0 || minValue < 0 || maxValue < 0 || checkValue < 0 || minValue >= maxValue
                || curValue < minValue || curValue > maxValue || checkValue > maxValue || checkValue < minValue)
            {
                return;
            }
            /* horizontal */
            else if (direction == AlignmentDirection.Horizontal)
            {
                trackImage.H = trackThick;
                checkImage.H = trackThick;
                progressImage.H = trackThick;
                bufferingImage.H = trackThick;
                thumbImage.W = thumbSize.v[0];
                thumbImage.H = thumbSize.v[1];
                // The usable length excludes the thumb margins set by updateLayout. Example: W 400
                // with a 20 px thumb gives 380.
                float realWidth = W - Margin.v[2] - Margin.v[3];
                int progressPos = 0;
                // The ends of the range map exactly; between them the fraction is scaled and
                // rounded half up. Example: range 0..100, curValue 25, length 380 gives 0.25 × 380
                // + 0.5 = 95.5, truncated to 95.
                if (curValue == minValue)
                {
                    /* show an empty progress bar */
                    progressPos = 0;
                }
                else if (curValue == maxValue)
                {
                    /* show a full progress bar */
                    progressPos = (int)realWidth;
                }
                else
                {
                    float percent = (float)(curValue - minValue) / (float)(maxValue - minValue);
                    progressPos = (int)(percent * realWidth + 0.5f);
                }
                progressImage.W = progressPos;
                // The check layer uses the same mapping with checkValue.
                int checkPos = 0;
                if (checkValue == minValue)
                {
                    /* show an empty progress bar */
                    checkPos = 0;
                }
                else if (checkValue == maxValue)
                {
                    /* show a full progress bar */
                    checkPos = (int)realWidth;
                }
                else
                {
                    float percent = (float)(checkValue - minValue) / (float)(maxValue - minValue);
                    checkPos = (int)(percent * realWidth + 0.5f);
                }
                checkImage.W = checkPos;
            }

            /* vertical */
            else if (direction == AlignmentDirection.Vertical)
            {
                // In vertical mode the thickness is applied to widths and the value to heights,
                // and the buffering layer's width is set to 0.
                trackImage.W = trackThick;
                checkImage.W = trackThick;
                progressImage.W = trackThick;
                bufferingImage.W = 0;
                thumbImage.W = thumbSize.v[0];
                thumbImage.H = thumbSize.v[1];
                // Subtracts the two Margin entries that updateLayout fills in vertical mode.
                float realHeight = H - Margin.v[0] - Margin.v[1];
                int progressPos = 0;
                // Same mapping along the height. Example: range 10..20, curValue 15, height 200
                // gives 0.5 × 200 + 0.5 = 100.5, so 100.
                if (curValue == minValue)
                {
                    /* show an empty progress bar */
                    progressPos = 0;
                }
                else if (curValue == maxValue)
                {
                    /* show a full progress bar */
                    progressPos = (int)realHeight;
                }
                else
                {
                    float percent = (float)(curValue - minValue) / (float)(maxValue - minValue);
                    progressPos = (int)(percent * realHeight + 0.5f);
                }
                progressImage.H = progressPos;
                int checkPos = 0;
                if (checkValue == minValue)
                {
                    /* show an empty progress bar */
                    checkPos = 0;
                }
                else if (checkValue == maxValue)
                {
                    /* show a full progress bar */
                    checkPos = (int)realHeight;
                }
                else
                {
                    float percent = (float)(checkValue - minValue) / (float)(maxValue - minValue);
                    checkPos = (int)(percent * realHeight + 0.5f);
                }
                checkImage.H = checkPos;
            }
        }

        /* common attributes */
        private AlignmentDirection direction;

        /* other attributes */
        private ImageContent trackImage = null;
        /// <summary>
        /// Layer sized by checkValue, added after the track and before the progress fill.
        /// </summary>
        private ImageContent checkImage = null;
        private ImageContent progressImage = null;
        private ImageContent bufferingImage = null;
        private ImageContent thumbImage = null;
        /// <summary>
        /// Thumb width in v[0] and height in v[1], halved by updateLayout for the margins.
        /// </summary>
        private Size thumbSize = null;
        private LinkedList<string> focusInImagePathList;
        private LinkedList<string> focusOutImagePathList;
        private int minValue = 0;
        private int maxValue = 100;
        private int curValue = 0;
        private int checkValue = 0;
        private int trackThick = 0;
        /// <summary>
        /// Created by updateFocusInImageList, so it is non-null once initial() has run.
        /// </summary>
        private Animation focusInAnimation = null;
        private Animation focusOutAnimation = null;
        private Animation.Attributes aniFocusInAttr = null;
        private Animation.Attributes aniFocusOutAttr = null;
        /// <summary>
        /// Next position in focusInImagePathList for onFocusInFrameUpdate; reset to 0 on each list
        /// update and each focus-in.
        /// </summary>
        private int aniFocusInIndex;
        private int aniFocusOutIndex;
        /// <summary>
        /// Created lazily by PlayBuffering; Pause and Stop do nothing while it is null.
        /// </summary>
        private Animation bufferingAnimation = null;
    };
}
