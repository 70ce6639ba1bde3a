/*
 * Builds a TV slider control out of NUI views. A flex row or column holds a low-side indicator, a
 * track area and a high-side indicator, and the track area stacks a background track, a loading
 * track, a slided track, a thumb image and a tooltip. The constructors copy an Attributes object
 * into fields and only then call initialize, which creates every view from those fields. Property
 * setters store a value and rerun update helpers: updateSize lays out the tracks and thumb and
 * then calls updateTooltip, updateValue and updateSubText, and updateValue turns the current and
 * loading values into track lengths and a thumb position. Focus events show or hide the tooltip
 * and play a thumb frame animation, and arrow keys along the slider's axis step the value by one.
 */
using System.Linq;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// Focusable slider control that draws its value as filled track lengths and moves a thumb and
    /// tooltip to match; all geometry is recomputed from the stored fields whenever a size, spacing
    /// or value property changes.
    /// </summary>
    public class Slider : Control
    {
        /// <summary>
        /// Axis of the slider: Horizontal lays the flex container out as a row and fills tracks
        /// along their width, Vertical uses a column and fills tracks along their height from the
        /// top edge.
        /// </summary>
        public enum DirectionType {
            Horizontal = 0,
            Vertical = 1,
        };

        /// <summary>
        /// Content of the two indicator views: Arrow and Sign show images (low/high or minus/plus
        /// paths), Text shows text labels created on demand.
        /// </summary>
        public enum IndicatorStyle {
            Arrow = 0,
            Sign = 1,
            Text = 2,
        };

        /// <summary>
        /// Side of the thumb where the tooltip is placed; updateTooltip only uses Left versus any
        /// other value for vertical sliders, and Bottom versus any other value for horizontal ones.
        /// </summary>
        public enum TooltipDirection {
            Top = 0,
            Bottom = 1,
            Left = 2,
            Right = 3,
        };

        /// <summary>
        /// Added to or subtracted from the tooltip offset in updateTooltip; at 0 the tooltip edge
        /// touches the thumb edge exactly.
        /// </summary>
        private static readonly int TOOLTIP_OVERAY_SIZE = 0; // Overlap area of the tooltip and thumb
        /// <summary>
        /// Size of the subTexts array; indices 0 to 3 map to top-left, top-right, bottom-left and
        /// bottom-right.
        /// </summary>
        private static readonly int SUBTEXT_NUM = 4;         // Number of sub text
        /// <summary>
        /// Gap in pixels added below the background track before the bottom sub texts (indices 2
        /// and 3).
        /// </summary>
        private static readonly int SUBTEXT_PADDING = 8;     // Space between sub text and track

        /// <summary>
        /// Fixed at construction: it has a getter only, and the flex direction and every layout
        /// branch depend on it.
        /// </summary>
        private DirectionType direction;
        /// <summary>
        /// Value range state; updateValue draws nothing while minValue is negative, minValue is not
        /// below maxValue, or either value lies outside the range.
        /// </summary>
        private int curValue;
        private int loadingValue;
        private int minValue;
        private int maxValue;
        /// <summary>
        /// Cross-axis size of all three tracks: their height when horizontal, their width when
        /// vertical.
        /// </summary>
        private int trackThick;

        /// <summary>
        /// Root layout container added to this control; it holds the bottom indicator, sliderView
        /// and the upper indicator in that order.
        /// </summary>
        private Tizen.NUI.FlexContainer layoutView = null;
        private IndicatorStyle indicatorType = IndicatorStyle.Arrow;
        private Tizen.NUI.BaseComponents.View sliderView = null;
        private Tizen.NUI.BaseComponents.View bgTrack = null;
        private Tizen.NUI.BaseComponents.View slidedTrack = null;
        private Tizen.NUI.BaseComponents.View loadingTrack = null;
        /// <summary>
        /// Empty view sized to the thumb and added directly to this control; only ThumbSize and
        /// initialize change it.
        /// </summary>
        private Tizen.NUI.BaseComponents.View tooltipGuideView = null;
        private Tizen.NUI.BaseComponents.View bottomIndicatorView = null;
        private Tizen.NUI.BaseComponents.ImageView bottomArrow = null;
        private Tizen.NUI.BaseComponents.TextLabel bottomText = null;
        private Tizen.NUI.BaseComponents.View upperIndicatorView = null;
        private Tizen.NUI.BaseComponents.ImageView upperArrow = null;
        private Tizen.NUI.BaseComponents.TextLabel upperText = null;
        /// <summary>
        /// Lazily filled label array; it is allocated only when a SubTextAttribute was given, so
        /// the sub text setters do nothing otherwise.
        /// </summary>
        private Tizen.NUI.BaseComponents.TextLabel[] subTexts = null;
        private Tooltip tooltip = null;
        /// <summary>
        /// Defaults to 200 by 116 in initialAttributes when no TooltipSize attribute is given.
        /// </summary>
        private Tizen.NUI.Size tooltipSize = null;
        private TooltipDirection tooltipDirection = TooltipDirection.Top;
        /// <summary>
        /// Arrow side chosen from tooltipDirection so that the arrow faces the thumb, for example
        /// Left gives RightCenter.
        /// </summary>
        private Tooltip.ArrowImagePosition tooltipArrowPos = Tooltip.ArrowImagePosition.BottomCenter;
        private int spacing = 0;
        private bool stateIndicatorEnable = true;
        private bool stateLoadingTrackEnable = false;
        private bool stateTooltipEnable = true;
        private Tizen.NUI.Size indicatorSize = null;
        private Tizen.NUI.Size thumbSize = null;
        private Tizen.NUI.Color trackColor = null;
        private Tizen.NUI.Color slidedTrackColor = null;
        private Tizen.NUI.Color loadingTrackColor = null;
        private string arrowLowImgPath = null;
        private string arrowHighImgPath = null;
        private string arrowPlusImgPath = null;
        private string arrowMinusImgPath = null;
        private string bottomIndicatorText = null;
        private string upperIndicatorText = null;
        private TextAttributes indicatorTextAttribute = null;
        private TextAttributes subTextAttribute = null;
        /// <summary>
        /// Frame animation bound to thumbImage; the focus handlers swap its image array between
        /// focusInImgList and focusOutImgList.
        /// </summary>
        private FrameAnimation thumbAni = null;
        private Tizen.NUI.BaseComponents.ImageView thumbImage = null;
        /// <summary>
        /// Copies of the attribute arrays, so later changes to the caller's arrays do not reach the
        /// animation.
        /// </summary>
        private string[] focusInImgList = null;
        private string[] focusOutImgList = null;

        /// <summary>
	    /// Slider Attribute class
	    /// </summary>
        new public class Attributes : Control.Attributes
        {
            /// <summary>
            /// Plain settings bag read once by initialAttributes; reference-type members left null
            /// fall back to the defaults chosen there.
            /// </summary>
            public DirectionType Direction;
            public int MinValue;
            public int MaxValue;
            public int TrackThick;
            public Tizen.NUI.Size IndicatorSize = null;
            public Tizen.NUI.Size ThumbSize = null;
            public int Spacing = 0;
            public IndicatorStyle IndicatorType = IndicatorStyle.Arrow;
            public string ArrowLowImageURL = null;
            public string ArrowHighImageURL = null;
            public string ArrowPlusImageURL = null;
            public string ArrowMinusImageURL = null;
            public TextAttributes IndicatorTextAttribute = null;
            public TextAttributes SubTextAttribute = null;
            public Tizen.NUI.Color BackgroundTrackColor = null;
            public Tizen.NUI.Color SlidedTrackColor = null;
            public Tizen.NUI.Color LoadingTrackColor = null;
            public string[] FocusInImagePathList;
            public string[] FocusOutImagePathList;
            public Tizen.NUI.Size TooltipSize = null;
            public TooltipDirection TooltipPosition = TooltipDirection.Top;

            public Attributes() : base(){ }

            public Attributes(Attributes attrs) : base(attrs){ }

            public override Control.Attributes Clone()
            {
                // Builds the copy through the copy constructor, which passes the source to the
                // base Control.Attributes constructor.
                Control.Attributes attr = new Slider.Attributes(this);
                return attr;
            }
        }

	    /// <summary>
	    /// Creates an instance of Slider.
	    /// </summary>
        public Slider(Attributes attrs = null) : base(attrs, "Slider")
        {
            // Attribute fields must be filled before initialize, because initialize reads
            // thumbSize, indicatorSize, the colors and the image lists to build the views.
            Logger.Info("Slider create with attributes");
            initialAttributes(attrs);
            initialize();
        }

        /// <summary>
	    /// Creates an instance of Slider.
	    /// </summary>
        public Slider(string style) : base(style, "Slider")
        {
            Logger.Info("Slider create with sytle " + style);
            // The as cast yields null when the style returns attributes of another type, and
            // initialAttributes then logs and keeps the field defaults.
            Slider.Attributes attr = Style.GetAttribute(style, null) as Slider.Attributes;
            initialAttributes(attr);
            initialize();
        }

        /// <summary>
        /// Builds a slider with no attributes, so every field keeps its declaration default.
        /// </summary>
        static private Slider CreateInstance() {
	        Slider slider = new Slider(null as Attributes);
            return slider;
        }

        /// <summary>
        /// Size of Slider
	    /// This overlapped the base size
        /// </summary>
        new public Tizen.NUI.Size Size {
            get {
                return base.Size;
            }
            set {
                // A null size is logged and ignored, and an unchanged size skips the relayout.
                if (value == null) {
                    Logger.Info("Error! Size is null");
                } else if (!base.Size.NotEqualTo(value)) {
                    // The value is same as before. Do nothing
                } else {
                    // There is change for size
                    base.Size = value;
                    // Recomputes indicator, track, thumb, tooltip and sub text geometry from the
                    // new outer size.
                    updateSize();
                }
            }
        }

	    /// <summary>
        /// Type of Indicator
	    /// </summary>
	    public IndicatorStyle IndicatorType {
            get {
		        return indicatorType;
            }
            set {
                // Only a real change rebuilds the indicators; updateIndicator creates text labels
                // or arrow images the first time a style needs them.
                if (indicatorType == value) {
		            // The value is same as before. Do nothing
                } else {
                    // There is change for IndicatorType
                    indicatorType = value;
                    updateIndicator();
                }
            }
	    }

	    /// <summary>
        /// Direction
	    /// </summary>
	    public DirectionType Direction {
            // Read-only, since the flex direction and every layout branch are fixed when the views
            // are built.
            get {
		        return direction;
            }
        }

	    /// <summary>
	    /// Set/Get enable state of Indicator of Slider
	    /// Default state is enable to show indicator.
	    /// </summary>
	    public bool StateIndicatorEnable {
            get {
		        return stateIndicatorEnable;
            }
            set {
                // Toggles visibility of both indicator views together; the flex layout keeps them
                // as children either way.
                if (value != stateIndicatorEnable) {
		            stateIndicatorEnable = value;
                    if (stateIndicatorEnable) {
                        bottomIndicatorView.Show();
                        upperIndicatorView.Show();
                    } else {
                        bottomIndicatorView.Hide();
                        upperIndicatorView.Hide();
                    }
                } else {
                    // the value is same as before. Do nothing.
                }
	        }
        }

        /// <summary>
        /// Set/Get enable state of loading of Slider
        /// Default state is disable to show loading track.
        /// </summary>
	    public bool StateLoadingTrackEnable {
            get {
		        return stateLoadingTrackEnable;
            }
            set {
                // The loading track is hidden from initialize on by default, but updateValue still
                // resizes it while hidden.
                if (value != stateLoadingTrackEnable) {
		            stateLoadingTrackEnable = value;
                    if (stateLoadingTrackEnable) {
                        loadingTrack.Show();
                    } else {
                        loadingTrack.Hide();
                    }
                } else {
                    // the value is same as before. Do nothing.
                }
	        }
        }

        /// <summary>
        /// Set/Get enable state of Tooltip of Slider
        /// Default state is enable to show tooltip.
        /// </summary>
	    public bool StateTooltipEnable {
            get {
		        return stateTooltipEnable;
            }
            set {
                // Changes tooltip visibility immediately, and the focus handlers also check this
                // flag before showing or hiding the tooltip.
                if (value != stateTooltipEnable) {
		            stateTooltipEnable = value;
                    if (stateTooltipEnable) {
                        // show tooltip
                        tooltip.Show(0, false, 0);
                    } else {
                        // hide tooltip
                        tooltip.Hide(false);
                    }
                } else {
                    // the value is same as before. Do nothing.
                }
            }
        }

	    /// <summary>
	    /// Position of tooltip, top/bottom/left/right
	    /// Default value is Top
	    /// This will not changed if style is vertical
	    /// </summary>
        public TooltipDirection TooltipPosition {
            get {
		        return tooltipDirection;
            }
            set {
		        // Stores the side and reruns updateTooltip, which sets the arrow image side and
		        // the offset from the thumb for the slider's direction.
		        tooltipDirection = value;
                updateTooltip();
            }
        }

	    /// <summary>
	    /// Text of tooltip
	    /// </summary>
        public string TooltipText {
            // Passes straight through to the tooltip; initialize sets the text to curValue once,
            // and value changes do not rewrite it.
            get {
		        return tooltip.Text;
            }
            set {
                tooltip.Text = value;
	        }
        }

        /// <summary>
        /// Space between border and thumb
        /// </summary>
        public int Spacing {
            get {
	            return spacing;
            }
            set {
                // Spacing insets the tracks and thumb from both ends of the track area, so the
                // whole layout is recomputed.
                spacing = value;
                updateSize();
            }
        }

        /// <summary>
	    /// Current value
	    /// </summary>
        public int CurrentValue {
            get {
		        return curValue;
            }
            set {
                // Stores the value even when it lies outside the range; updateValue then logs an
                // error and leaves the tracks and thumb where they were.
                if (curValue != value) {
		            curValue = value;
                    updateValue();
                }else {
                    // the value is same as before. Do nothing.
                }
	        }
        }

        /// <summary>
	    /// Value of loading
	    /// </summary>
        public int LoadingValue {
            get {
		        return loadingValue;
            }
            set {
                // Same rule as CurrentValue: the value must lie within minValue and maxValue for
                // the loading track to be redrawn.
                if (loadingValue != value) {
		            loadingValue = value;
                    updateValue();
                }else {
                    // the value is same as before. Do nothing.
                }
	        }
        }

        /// <summary>
	    /// Minimal value
	    /// </summary>
        public int MinValue {
            get {
	            return minValue;
            }
            set {
                // Each range change is checked on its own, so the order of calls matters: moving
                // from 0..100 to 200..300 by setting MinValue first fails the check because 200 is
                // not below 100; set MaxValue first, then MinValue, then CurrentValue.
                if (minValue != value) {
		            minValue = value;
                    updateValue();
                }else {
                    // the value is same as before. Do nothing.
                }
            }
        }

        /// <summary>
	    /// Maximum value
	    /// </summary>
        public int MaxValue {
            get {
		        return maxValue;
            }
            set {
                if (maxValue != value) {
		            maxValue = value;
                    updateValue();
                }else {
                    // the value is same as before. Do nothing.
                }
	        }
        }

        /// <summary>
	    /// Thick of track
	    /// </summary>
        public int TrackThick {
            get {
		        return trackThick;
            }
            set {
		        // Changes only the cross-axis dimension of the three tracks; their position and
		        // the fill length are left as they are.
		        trackThick = value;
                if (direction == DirectionType.Horizontal) {
		            bgTrack.SizeHeight = trackThick;
		            slidedTrack.SizeHeight = trackThick;
		            loadingTrack.SizeHeight = trackThick;
                } else if (direction == DirectionType.Vertical){
		            bgTrack.SizeWidth = trackThick;
		            slidedTrack.SizeWidth = trackThick;
		            loadingTrack.SizeWidth = trackThick;
                }
	        }
        }

	    /// <summary>
	    /// Size of Indicator
	    /// </summary>
        public Tizen.NUI.Size IndicatorSize {
            get {
		        return indicatorSize;
            }
            set {
                // Applies the new size to both indicator views and recomputes the track area, then
                // updateSize and updateIndicator redo track layout and indicator contents from it.
                indicatorSize = value;

                // modify showing
                bottomIndicatorView.Size = value;
                upperIndicatorView.Size = value;
                if (direction == DirectionType.Horizontal) {
                    // The track area gets whatever width the two indicators leave, for example 600
                    // - 80 * 2 = 440.
                    float trackSizeWidth = Size.Width - indicatorSize.Width * 2;
		            sliderView.Size = new Tizen.NUI.Size(trackSizeWidth, indicatorSize.Height, 0);
                } else if (direction == DirectionType.Vertical){
                    float trackSizeHeight = Size.Width - indicatorSize.Height * 2;
		            sliderView.Size = new Tizen.NUI.Size(indicatorSize.Width, trackSizeHeight, 0);
                }
                // updateSize recomputes sliderView and the tracks again from indicatorSize, so its
                // result replaces the size set just above.
                updateSize();
                updateIndicator();
	        }
        }

        /// <summary>
	    /// Size of Thumb
	    /// </summary>
        public Tizen.NUI.Size ThumbSize {
            get {
		        return thumbSize;
            }
            set {
                // Resizes only the tooltip guide view here; thumbImage keeps the size it was given
                // in initialize, while updateSize and updateValue read thumbSize to place it.
                thumbSize = value;
		        tooltipGuideView.Size = value;
	        }
        }

        /// <summary>
	    /// Color of background track
	    /// </summary>
        public Tizen.NUI.Color BackgroundTrackColor {
            get {
		        return trackColor;
            }
            set {
                trackColor = value;
                // The null check lets the setter run before initialize has created the track view.
                if (bgTrack != null) {
		            bgTrack.BackgroundColor = trackColor;
                }
	        }
        }

        /// <summary>
	    /// Color of progress track
	    /// </summary>
        public Tizen.NUI.Color SlidedTrackColor {
            get {
		        return slidedTrackColor;
            }
            set {
                slidedTrackColor = value;
                if (slidedTrack != null) {
		            slidedTrack.BackgroundColor = slidedTrackColor;
                }
            }
        }

        /// <summary>
	    /// Color of loading track
	    /// </summary>
        public Tizen.NUI.Color LoadingTrackColor {
            get {
		        return loadingTrackColor;
            }
            set {
                loadingTrackColor = value;
                if (loadingTrack != null) {
		            loadingTrack.BackgroundColor = loadingTrackColor;
                }
	        }
        }

	    /// <summary>
	    /// Text of bottom indicator
	    /// This value only available when IndicatorType is Text
	    /// </summary>
        public string BottomIndicatorText {
            get {
		        return bottomIndicatorText;
            }
            set {
		        bottomIndicatorText = value;
                // The label exists only once updateIndicator has run with the Text style; until
                // then the text is only stored, and updateIndicator copies it when labels are
                // created.
                if (bottomText != null) {
		            bottomText.Text = bottomIndicatorText;
		            Logger.Info("bottomText.text = " + bottomText.Text);
		            Logger.Info("bottomText.SizeHeight = " + bottomText.SizeHeight);
                    // Reruns updateIndicator so the label is recentered vertically for the new
                    // text height.
                    updateIndicator();
                }
	        }
        }

	    /// <summary>
	    /// Text of upper indicator
	    /// This value only available when IndicatorType is Text
	    /// </summary>
        public string UpperIndicatorText {
            get {
		        return upperIndicatorText;
            }
            set {
		        upperIndicatorText = value;
                if (upperText != null) {
		            // Same flow as BottomIndicatorText, for the label on the high side of the
		            // track.
		            upperText.Text = upperIndicatorText;
                    updateIndicator();
                }
	        }
        }

	    /// <summary>
        /// Sub text of top-left
	    /// </summary>
        public string TopLeftSubText {
            get {
                // Null-conditional access returns null when no SubTextAttribute was given or this
                // label has not been created yet.
                return subTexts?[0]?.Text;
            }
            set {
                // updateSubText runs first so that it can create, style and place the label before
                // the text is assigned.
                if (subTexts != null) {
		            updateSubText(0);
		            subTexts[0].Text = value;
                }
	        }
        }

	    /// <summary>
	    /// Sub text of top-right
	    /// </summary>
        public string TopRightSubText {
            // Index 1 is the top-right label, right-aligned above the background track.
            get {
                return subTexts?[1]?.Text;
            }
            set {
                if (subTexts != null) {
		            updateSubText(1);
		            subTexts[1].Text = value;
                }
	        }
        }

	    /// <summary>
        /// Sub text of bottom-left
	    /// </summary>
        public string BottomLeftSubText {
            // Index 2 is the bottom-left label, left-aligned below the background track.
            get {
                return subTexts?[2]?.Text;
            }
            set {
                if (subTexts != null) {
		            updateSubText(2);
		            subTexts[2].Text = value;
                }
	        }
        }

	    /// <summary>
	    /// Sub text of bottom-right
	    /// </summary>
        public string BottomRightSubText {
            // Index 3 is the bottom-right label, right-aligned below the background track.
            get {
                return subTexts?[3]?.Text;
            }
            set {
                if (subTexts != null) {
		            updateSubText(3);
		            subTexts[3].Text = value;
                }
	        }
        }

        /// <summary>
        /// Initial Attributes for Slider
        /// </summary>
        private void initialAttributes(Attributes attr) {
	        // Copies construction attributes into fields, filling null sizes and colors with
	        // defaults; it runs before any view exists, so the tooltip checks below only matter if
	        // it is called again later.
	        Logger.Info("initialAttributes");

            // With no attributes every field keeps its declaration default and the method returns
            // early.
            if (attr == null) {
		        Logger.Error("attr is null");
                return;
            }

            direction = attr.Direction;
            minValue = attr.MinValue;
            maxValue = attr.MaxValue;
            trackThick = attr.TrackThick;
            // A missing size becomes 0 by 0 so that later arithmetic reads a non-null value.
            if (attr.IndicatorSize == null) {
                indicatorSize = new Tizen.NUI.Size(0, 0, 0);
            } else {
                indicatorSize = attr.IndicatorSize;
            }
            if (attr.ThumbSize == null) {
                thumbSize = new Tizen.NUI.Size(0, 0, 0);
            } else {
                thumbSize = attr.ThumbSize;
            }
            // Default background track color is opaque black.
            if (attr.BackgroundTrackColor == null) {
                trackColor = new Tizen.NUI.Color(0x00, 0x00, 0x00, 0xFF);
            } else {
                trackColor = attr.BackgroundTrackColor;
            }
            if (attr.LoadingTrackColor == null) {
                loadingTrackColor = new Tizen.NUI.Color(0x00, 0x00, 0x00, 0x00);
            } else {
                loadingTrackColor = attr.LoadingTrackColor;
            }
            // Default slided track color is opaque white.
            if (attr.SlidedTrackColor == null) {
                slidedTrackColor = new Tizen.NUI.Color(0xFF, 0xFF, 0xFF, 0xFF);
            } else {
                slidedTrackColor = attr.SlidedTrackColor;
            }
            if (attr.LoadingTrackColor == null) {
                loadingTrackColor = new Tizen.NUI.Color(0xFF, 0xFF, 0xFF, 0xFF);
            } else {
                loadingTrackColor = attr.LoadingTrackColor;
            }
            Logger.Info("tooltip size");
            if (attr.TooltipSize == null) {
                // Default tooltip size in pixels when none is supplied.
                tooltipSize = new Tizen.NUI.Size(200, 116, 0);
            } else {
                tooltipSize = attr.TooltipSize;
            }
            if (tooltip != null) {
                tooltip.Size = tooltipSize;
            }
            tooltipDirection = attr.TooltipPosition;
            // Maps the tooltip side to the opposite arrow side so the arrow points back at the
            // thumb: Left gives RightCenter, Right gives LeftCenter, Bottom gives TopCenter, and
            // Top or anything else gives BottomCenter.
            if (tooltipDirection == TooltipDirection.Left) {
                tooltipArrowPos = Tooltip.ArrowImagePosition.RightCenter;
            } else if (tooltipDirection == TooltipDirection.Right) {
                tooltipArrowPos = Tooltip.ArrowImagePosition.LeftCenter;
            } else if (tooltipDirection == TooltipDirection.Bottom) {
                tooltipArrowPos = Tooltip.ArrowImagePosition.TopCenter;
            } else {
                tooltipArrowPos = Tooltip.ArrowImagePosition.BottomCenter;
            }
            if (tooltip != null) {
                tooltip.ArrowPosition = tooltipArrowPos;
            }
            indicatorType = attr.IndicatorType;
            arrowLowImgPath = attr.ArrowLowImageURL;
            arrowHighImgPath = attr.ArrowHighImageURL;
            arrowMinusImgPath = attr.ArrowMinusImageURL;
            arrowPlusImgPath = attr.ArrowPlusImageURL;
            indicatorTextAttribute = attr.IndicatorTextAttribute;
            subTextAttribute = attr.SubTextAttribute;
            spacing = attr.Spacing;
            // The arrays are cloned, so the slider keeps its own copy of the frame paths.
            if (attr.FocusInImagePathList != null) {
                focusInImgList = (string[])attr.FocusInImagePathList.Clone();
            }
            if (attr.FocusOutImagePathList != null) {
                focusOutImgList = (string[])attr.FocusOutImagePathList.Clone();
            }
        }

        /// <summary>
        /// To Initailize Widget
        /// </summary>
        private void initialize() {
            // Builds the view tree from the fields set by initialAttributes, lays it out once, and
            // wires focus and key handlers; it must run after initialAttributes and only once,
            // since it creates new views each time.
            Logger.Info("initial");

            // Layout of slider
            layoutView = new Tizen.NUI.FlexContainer();
            layoutView.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
            // Takes the control size at this moment; updateSize reapplies Size later whenever it
            // changes.
            layoutView.Size = Size;
            layoutView.Position = new Tizen.NUI.Position(0, 0, 0);
            this.Add(layoutView);

            sliderView = new Tizen.NUI.BaseComponents.View();
            sliderView.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
            sliderView.Position = new Tizen.NUI.Position(0, 0, 0);

            // The tooltip uses a named style and is anchored top-left so that its position values
            // are its top-left corner.
            tooltip = new Tooltip("C_Tooltip_White");
            tooltip.ParentOrigin = Tizen.NUI.ParentOrigin.TopLeft;
            tooltip.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
            tooltip.Text = curValue.ToString();
            tooltip.ArrowPosition = tooltipArrowPos;
            if (tooltipSize != null) {
                tooltip.Size = tooltipSize;
            }
            // The tooltip stays hidden until the control gains focus.
            tooltip.Hide(false);

            bgTrack = new Tizen.NUI.BaseComponents.View();
            bgTrack.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
            bgTrack.Position = new Tizen.NUI.Position(0, 0, 0);
            bgTrack.BackgroundColor = trackColor;

            loadingTrack = new Tizen.NUI.BaseComponents.View();
            loadingTrack.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
            loadingTrack.Position = new Tizen.NUI.Position(0, 0, 0);
            loadingTrack.BackgroundColor = loadingTrackColor;

            slidedTrack = new Tizen.NUI.BaseComponents.View();
            slidedTrack.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
            slidedTrack.Position = new Tizen.NUI.Position(0, 0, 0);
            slidedTrack.BackgroundColor = slidedTrackColor;

            if (stateLoadingTrackEnable) {
                loadingTrack.Show();
            } else {
                loadingTrack.Hide();
            }

            thumbImage = new Tizen.NUI.BaseComponents.ImageView();
            thumbImage.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
            thumbImage.Size = new Tizen.NUI.Size(thumbSize.Width, thumbSize.Height, 0);
            thumbAni = new FrameAnimation();
            // Plays focus frames at 60 per second once, without looping.
            thumbAni.FPS = 60; // Default FPS is 60
            thumbAni.Looping = false; // animation is not looping as default
            // Without a focus-in list, the animation has no frames until a focus handler assigns a
            // list.
            if (focusInImgList != null) {
                thumbAni.ImageArray = focusInImgList;
            }
	        thumbAni.Attach(thumbImage);

            // Lays out the tracks, thumb and tooltip now that all of them exist; updateValue skips
            // the text indicators because they are not created yet.
            updateSize();

            // Children are added in this order so that later siblings sit above earlier ones: the
            // slided track over the loading track over the background, then the thumb, then the
            // tooltip.
            sliderView.Add(bgTrack);
            sliderView.Add(loadingTrack);
            sliderView.Add(slidedTrack);
            sliderView.Add(thumbImage);
            sliderView.Add(tooltip);

            bottomIndicatorView = new Tizen.NUI.BaseComponents.View();
            bottomIndicatorView.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
            bottomIndicatorView.Size = new Tizen.NUI.Size(indicatorSize.Width, indicatorSize.Height, 0);
            upperIndicatorView = new Tizen.NUI.BaseComponents.View();
            upperIndicatorView.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
            upperIndicatorView.Size = new Tizen.NUI.Size(indicatorSize.Width, indicatorSize.Height, 0);

            // Creates the arrow images or text labels for the chosen style; the two updateTextAttr
            // calls then style the labels, and they do nothing when the style is Arrow or Sign
            // because the labels are still null.
            updateIndicator();
            updateTextAttr(upperText, indicatorTextAttribute);
            updateTextAttr(bottomText, indicatorTextAttribute);

	        // Only the array is allocated here; each label is created on first use by
	        // updateSubText.
	        if (subTextAttribute != null) {
		        subTexts = new Tizen.NUI.BaseComponents.TextLabel[SUBTEXT_NUM];
            }

            // Flex row puts the bottom indicator left of the track and the upper one to the right;
            // a column stacks them top to bottom instead.
            if (direction == DirectionType.Horizontal) {
                layoutView.FlexDirection = Tizen.NUI.FlexContainer.FlexDirectionType.Row;
            } else {
                layoutView.FlexDirection = Tizen.NUI.FlexContainer.FlexDirectionType.Column;
            }
            layoutView.Add(bottomIndicatorView);
            layoutView.Add(sliderView);
            layoutView.Add(upperIndicatorView);

            if (stateIndicatorEnable) {
                bottomIndicatorView.Show();
                upperIndicatorView.Show();
            } else {
                bottomIndicatorView.Hide();
                upperIndicatorView.Hide();
            }

            // Sized to the thumb and attached to this control rather than to the layout, so the
            // flex container does not position it.
            tooltipGuideView = new Tizen.NUI.BaseComponents.View();
            tooltipGuideView.Size = new Tizen.NUI.Size(thumbSize.Width, thumbSize.Height, 0);
            this.Add(tooltipGuideView);

            // Focus lets the control receive key events and drive the tooltip and thumb animation
            // through the handlers.
            this.Focusable = true;
            this.FocusGained += onFocusGained;
            this.FocusLost += onFocusLost;
            this.KeyEvent += OnKeyEvent;
        }

        /// <summary>
        /// Steps the value by one on key press along the slider's axis only, ignoring keys for the
        /// other axis.
        /// </summary>
        private bool OnKeyEvent(object o, View.KeyEventArgs e)
        {
            // Key releases are ignored, so holding or tapping a key changes the value once per
            // press.
            if (e.Key.State != Key.StateType.Down)
            {
                return false;
            }

            if (e.Key.KeyPressedName == "Right")
            {
                // The bound check keeps the value at maxValue, for example 100 stays 100 on Right;
                // the CurrentValue setter then redraws.
                if (direction == DirectionType.Horizontal && CurrentValue < MaxValue)
                {
                    CurrentValue++;
                }
            }
            else if (e.Key.KeyPressedName == "Left")
            {
                if (direction == DirectionType.Horizontal && CurrentValue > MinValue)
                {
                    CurrentValue--;
                }
            }
            else if (e.Key.KeyPressedName == "Up")
            {
                // Up increases the value on a vertical slider, which lengthens the slided track
                // downward from its top edge.
                if (direction == DirectionType.Vertical && CurrentValue < MaxValue)
                {
                    CurrentValue++;
                }
            }
            else if (e.Key.KeyPressedName == "Down")
            {
                if (direction == DirectionType.Vertical && CurrentValue > MinValue)
                {
                    CurrentValue--;
                }
            }

            // Returns false in every case, so the event is reported as not consumed even when the
            // value changed.
            return false;
        }

        /// <summary>
        /// Callback of focus gain event
        /// </summary>
        void onFocusGained(object source, System.EventArgs e) {
            Logger.Info("Enter");

            // show tooltip
            if (tooltip != null && stateTooltipEnable) {
                tooltip.Show(0, false, 0);
            }
            // A null or empty frame list leaves the thumb image unchanged.
            if (focusInImgList == null) {
                return;
            } else if (focusInImgList.Count() <= 0) {
                return;
            }
            // The animation is detached and reattached around the image swap so that it starts
            // over with the new frame list.
            thumbAni.Detach();
            thumbAni.ImageArray = focusInImgList;
            thumbAni.Attach(thumbImage);
            thumbAni.Play();
        }

        /// <summary>
        /// Callback of focus lost event
        /// </summary>
        void onFocusLost(object source, System.EventArgs e) {
            Logger.Info("Enter");

            // hide tooltip
            if (tooltip != null && stateTooltipEnable) {
                tooltip.Hide(false);
            }
            if (focusOutImgList == null) {
                return;
            } else if (focusOutImgList.Count () <= 0) {
                return;
            }
            thumbAni.Detach();
            thumbAni.ImageArray = focusOutImgList;
            thumbAni.Attach(thumbImage);
            thumbAni.Play();
        }

        /// <summary>
        /// Update a Sub text's display situation
        /// </summary>
        private void updateSubText(int index) {
            float posX = 0.0f;
            float posY = 0.0f;

	        // First use creates the label, applies subTextAttribute and adds it to sliderView so
	        // it moves with the track area.
	        if (subTexts[index] == null) {
                subTexts [index] = new Tizen.NUI.BaseComponents.TextLabel();
                updateTextAttr(subTexts[index], subTextAttribute);
                sliderView.Add(subTexts[index]);
            }

            // Matching the track width lets Begin and End alignment put the text at the track's
            // two ends.
            subTexts[index].SizeWidth = bgTrack.SizeWidth;

            switch (index) {
                case 0:
                    // Top labels sit one label height above the track, for example track Y 28 and
                    // label height 30 give Y -2.
                    posY = bgTrack.PositionY - subTextAttribute.Size.Height;
                    subTexts[index].HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
            	    break;
		        case 1:
                    posY = bgTrack.PositionY - subTextAttribute.Size.Height;
                    subTexts[index].HorizontalAlignment = Tizen.NUI.HorizontalAlignment.End;
                    break;
                case 2:
                    // Bottom labels start below the track plus padding, for example 28 + 4 + 8 =
                    // 40.
                    posY = bgTrack.PositionY + bgTrack.SizeHeight + SUBTEXT_PADDING;
                    subTexts[index].HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                    break;
                case 3:
                    posY = bgTrack.PositionY + bgTrack.SizeHeight + SUBTEXT_PADDING;
                    subTexts[index].HorizontalAlignment = Tizen.NUI.HorizontalAlignment.End;
                    break;
                default:
                    Logger.Error("Wrong Sub text index");
                    break;
            }
            // Every label starts at the track's left edge; alignment inside the track-wide label
            // chooses the side.
            posX = bgTrack.PositionX;
            subTexts[index].Position = new Tizen.NUI.Position(posX, posY, 0);
        }

        /// <summary>
        /// Update Text's display situation
        /// </summary>
        private void updateTextAttr(Tizen.NUI.BaseComponents.TextLabel label, TextAttributes attr) {
            if (attr == null) {
		        return;
            }

        	if (label != null) {
                if (attr.PointSize != null) {
                    // PointSize is checked against null and then cast to float before it is
                    // assigned.
                    label.PointSize = (float)attr.PointSize;
                }
                // FontFamily is assigned without a null check, unlike the other attributes.
                label.FontFamily = attr.FontFamily;
                if (attr.TextColor != null) {
            	    label.TextColor = attr.TextColor;
                }
                if (attr.ShadowOffset != null) {
            	    label.ShadowOffset = attr.ShadowOffset;
                }
                if (attr.ShadowColor != null) {
            	    label.ShadowColor = attr.ShadowColor;
                }
                if (attr.Size != null) {
            	    label.Size = attr.Size;
                }
	        }
        }

        /// <summary>
        /// Update display situation for Slider's components
        /// </summary>
        private void updateSize() {
            Logger.Info("Enter");

            layoutView.Size = Size;

            if (direction == DirectionType.Horizontal) {
                // Horizontal example: width 600 and indicator width 80 give a 440 track area;
                // spacing 20 leaves a 400 background track starting at X 20.
                float trackSizeWidth = SizeWidth - indicatorSize.Width * 2;
                float trackSizeToalWidth = trackSizeWidth - spacing * 2;
                // Centers the track vertically in the indicator-high track area, for example (60 -
                // 4) / 2 = 28.
                float trackPosY = (indicatorSize.Height - bgTrack.SizeHeight) / 2;
                sliderView.Size = new Tizen.NUI.Size(trackSizeWidth, indicatorSize.Height, 0);
                bgTrack.Size = new Tizen.NUI.Size(trackSizeToalWidth, trackThick, 0);
                bgTrack.Position = new Tizen.NUI.Position(spacing, trackPosY, 0);
                // The -1 length is a placeholder: updateValue, called at the end of this method,
                // sets the real filled width.
                slidedTrack.Size = new Tizen.NUI.Size(-1, trackThick, 0);
                slidedTrack.Position = new Tizen.NUI.Position(spacing, trackPosY, 0);
                loadingTrack.Size = new Tizen.NUI.Size(-1, trackThick, 0);
                loadingTrack.Position = new Tizen.NUI.Position(spacing, trackPosY, 0);

                // Centers the thumb on the track area's height; its X is set again by updateValue
                // from the current value.
                float thumbPosY = (sliderView.SizeHeight - thumbSize.Height) / 2;
                thumbImage.Position = new Tizen.NUI.Position(spacing, thumbPosY, 0);
            } else if (direction == DirectionType.Vertical){
                // Vertical layout mirrors the horizontal one with width and height swapped: the
                // tracks run down from Y = spacing and are centered across the indicator width.
                float trackSizeHeight = SizeHeight - indicatorSize.Height * 2;
                float trackSizeToalHeight = trackSizeHeight - spacing * 2;
                float trackPosX = (indicatorSize.Width - bgTrack.SizeWidth) / 2;
                sliderView.Size = new Tizen.NUI.Size(indicatorSize.Width, trackSizeHeight, 0);
                bgTrack.Size = new Tizen.NUI.Size(trackThick, trackSizeToalHeight, 0);
                bgTrack.Position = new Tizen.NUI.Position(trackPosX, spacing, 0);
                slidedTrack.Size = new Tizen.NUI.Size(trackThick, -1, 0);
                slidedTrack.Position = new Tizen.NUI.Position(trackPosX, spacing, 0);
                loadingTrack.Size = new Tizen.NUI.Size(trackThick, -1, 0);
                loadingTrack.Position = new Tizen.NUI.Position(trackPosX, spacing, 0);

                float thumbPosX = (sliderView.SizeWidth - thumbSize.Width) / 2;
                thumbImage.Position = new Tizen.NUI.Position(thumbPosX, spacing, 0);
            }

            // Order matters: updateTooltip picks side and arrow from the thumb position, then
            // updateValue moves the thumb and the tooltip along the track to the current value.
            updateTooltip();
            updateValue();
            // Only labels already created are repositioned; the rest are placed when their setter
            // first runs.
            if (subTexts != null) {
                for (int index = 0; index < SUBTEXT_NUM; index++) {
                    if (subTexts[index] != null) {
                        updateSubText(index);
                    }
                }
	        }
        }

        /// <summary>
        /// Update value of Slider
        /// This function is responsible for showing progress,loading and thumb
        /// </summary>
        private void updateValue() {
            Logger.Info("Enter");

            Logger.Debug("maxValue = " + maxValue + ", minValue = " + minValue);
            Logger.Debug("curValue = " + curValue + ", loadingValue = " + loadingValue);
            // Any invalid range or value returns before drawing, so the last drawn state stays on
            // screen; negative minimum values are rejected too.
            if (minValue < 0 || maxValue < 0 || minValue >= maxValue) {
                Logger.Error("Error! min/max value is wrong.");
                return;
            }
            if (curValue < 0 || curValue < minValue || curValue > maxValue) {
                Logger.Error("Error! current value is wrong.");
                return;
            }
            if (loadingValue < 0 || loadingValue < minValue || loadingValue > maxValue) {
                Logger.Error("Error! loading value is wrong.");
                return;
            }

            // Horizontal fill grows rightward from the track's left edge.
            if (direction == DirectionType.Horizontal) {
                float bgTrackSize = bgTrack.SizeWidth;
                int loadingWidth = 0;
                // Exact ends take a shortcut: min gives 0 and max gives the full track, with no
                // rounding.
                if (loadingValue == minValue) {
                    loadingWidth = 0;
                }else if (loadingValue == maxValue) {
                    loadingWidth = (int)bgTrackSize;
                }else {
                    // Proportional length rounded to nearest, for example min 0, max 100, loading
                    // 25 on a 400 track: 0.25 * 400 + 0.5 = 100.5, truncated to 100.
                    float divValue = (float)(loadingValue - minValue) / (float)(maxValue - minValue);
                    loadingWidth = (int)(divValue * bgTrackSize + 0.5f);
                }
                loadingTrack.SizeWidth = loadingWidth;

                int slideWidth = 0;
                if (curValue == minValue) {
                    slideWidth = 0;
                }else if (curValue == maxValue) {
                    slideWidth = (int)bgTrackSize;
                }else {
                    float divValue = (float)(curValue - minValue) / (float)(maxValue - minValue);
                    slideWidth = (int)(divValue * bgTrackSize + 0.5f);
                }
                slidedTrack.SizeWidth = slideWidth;

                // Centers the thumb on the fill end, for example fill 100, thumb width 40 and
                // spacing 20 give X = 100 - 20 + 20 = 100.
                thumbImage.PositionX = (float)(slideWidth - thumbSize.Width / 2 + spacing);
                // The tooltip is centered on the same point using its own width.
                tooltip.PositionX = (float)(slideWidth - tooltip.SizeWidth / 2 + spacing);

                // Text indicators are recentered vertically from their current label heights on
                // each value change.
                if (indicatorType == IndicatorStyle.Text) {
                    if (bottomText != null) {
                        bottomText.PositionY = (bottomIndicatorView.SizeHeight - bottomText.SizeHeight) / 2;
                    }
                    if (upperText != null) {
                        upperText.PositionY = (upperIndicatorView.SizeHeight - upperText.SizeHeight) / 2;
                    }
                }
                Logger.Debug("slidedTrack.SizeWidth = " + slidedTrack.SizeWidth + ", loadingTrack.SizeWidth = " + loadingTrack.SizeWidth);

            } else {
                // Vertical fill grows downward from the top of the track, computed the same way as
                // the horizontal case but along the height.
                float bgTrackSize = bgTrack.SizeHeight;
                int slideHeight = 0;
                if (curValue == minValue) {
                    slideHeight = 0;
                }else if (curValue == maxValue) {
                    slideHeight = (int)bgTrackSize;
                }else {
                    float divValue = (float)(curValue - minValue) / (float)(maxValue - minValue);
                    slideHeight = (int)(divValue * bgTrackSize + 0.5f);
                }
                slidedTrack.SizeHeight = slideHeight;
                // Thumb and tooltip are centered on the fill end along Y, offset by spacing like
                // the tracks.
                thumbImage.PositionY = (float)(slideHeight - thumbSize.Height / 2 + spacing);
                tooltip.PositionY = (float)(slideHeight - tooltip.SizeHeight / 2 + spacing);
                int loadingHeight = 0;
                if (loadingValue == minValue) {
                    loadingHeight = 0;
                }else if (loadingValue == maxValue) {
                    loadingHeight = (int)bgTrackSize;
                }else {
                    float divValue = (float)(loadingValue - minValue) / (float)(maxValue - minValue);
                    loadingHeight = (int)(divValue * bgTrackSize + 0.5f);
                }
                loadingTrack.SizeHeight = loadingHeight;
                Logger.Debug("slidedTrack.SizeHeight = " + slidedTrack.SizeHeight + ", loadingTrack.SizeHeight = " + loadingTrack.SizeHeight);
            }
        }

        /// <summary>
        /// Update display situation of indicator
        /// It is different between type of arrow/text/sign
        /// </summary>
        private void updateIndicator() {
            Logger.Info("Enter indicator type = " + indicatorType);

            if (indicatorType == IndicatorStyle.Text) {
                // Labels are created once and kept, so switching styles back and forth reuses
                // them.
                if (bottomText == null) {
                    // create bottom text
                    bottomText = new Tizen.NUI.BaseComponents.TextLabel();
                    bottomIndicatorView.Add(bottomText);
                }
                if (upperText == null) {
                    // create upper text
                    upperText = new Tizen.NUI.BaseComponents.TextLabel();
                    upperIndicatorView.Add(upperText);
                }
                // Null texts leave the label's existing text in place.
                if (bottomIndicatorText != null) {
                    bottomText.Text = bottomIndicatorText;
                }
                if (upperIndicatorText != null) {
                    upperText.Text = upperIndicatorText;
                }

                // The bottom label is right-aligned and the upper one left-aligned, so both texts
                // sit next to the track.
                bottomText.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.End;
                bottomText.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                // Measures the label height at the full slider width and centers it, for example
                // (60 - 30) / 2 = 15.
                float bottomHeight = bottomText.GetHeightForWidth(SizeWidth);
                bottomText.PositionY = (bottomIndicatorView.SizeHeight - bottomHeight) / 2;

                upperText.HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin;
                upperText.VerticalAlignment = Tizen.NUI.VerticalAlignment.Center;
                float upperHeight = upperText.GetHeightForWidth(SizeWidth);
                upperText.PositionY = (upperIndicatorView.SizeHeight - upperHeight) / 2;
                
            } else {	// For Arrow & Sign
                // Arrow image views are created once and anchored top-left inside each indicator
                // view.
                if (bottomArrow == null) {
                    bottomArrow = new Tizen.NUI.BaseComponents.ImageView();
                    bottomArrow.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
                    bottomIndicatorView.Add(bottomArrow);
                }
                if (upperArrow == null) {
                    upperArrow = new Tizen.NUI.BaseComponents.ImageView();
                    upperArrow.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
                    upperIndicatorView.Add(upperArrow);
                }
                // Indicator views are reset to indicatorSize on every call in this branch.
                bottomIndicatorView.Size = new Tizen.NUI.Size(indicatorSize.Width, indicatorSize.Height, 0);
                upperIndicatorView.Size = new Tizen.NUI.Size(indicatorSize.Width, indicatorSize.Height, 0);

                // Sign shows minus on the low side and plus on the high side; Arrow or any other
                // non-Text style uses the low and high arrow images.
                if (indicatorType == IndicatorStyle.Sign) {
                    bottomArrow.ResourceUrl = arrowMinusImgPath;
                    upperArrow.ResourceUrl = arrowPlusImgPath;
                } else {
                    bottomArrow.ResourceUrl = arrowLowImgPath;
                    upperArrow.ResourceUrl = arrowHighImgPath;
                }
            }
        }

        /// <summary>
        /// Update display situation of tooltip
        /// Position of tooltip is related to type of Slider
        /// </summary>
        private void updateTooltip() {
	        Logger.Info("Enter");

            if (tooltip == null) {
		        Logger.Error("Fail! tooltip is null");
                return;
            }

            // Vertical sliders use left or right only: Left puts the tooltip's right edge at the
            // thumb's left edge, and every other side puts it right of the thumb.
            if (direction == DirectionType.Vertical) {
                if (tooltipDirection == TooltipDirection.Left) {
                    tooltip.ArrowPosition = Tooltip.ArrowImagePosition.RightCenter;
                    tooltip.PositionX = thumbImage.PositionX + TOOLTIP_OVERAY_SIZE - tooltip.SizeWidth;
                }else {
                    tooltip.ArrowPosition = Tooltip.ArrowImagePosition.LeftCenter;
                    tooltip.PositionX = thumbImage.PositionX + thumbSize.Width - TOOLTIP_OVERAY_SIZE;
                }
                // Centers the tooltip on the end of the slided track along Y.
                tooltip.PositionY = slidedTrack.SizeHeight - tooltip.SizeHeight / 2;
            }

            // Horizontal sliders use above or below only: Bottom hangs the tooltip under the
            // thumb, and every other side places it above, for example thumb Y 10 and tooltip
            // height 116 give Y -106.
            if (direction == DirectionType.Horizontal) {
                if (tooltipDirection == TooltipDirection.Bottom) {
                    tooltip.ArrowPosition = Tooltip.ArrowImagePosition.TopCenter;
                    tooltip.PositionY = thumbImage.PositionY + thumbSize.Height - TOOLTIP_OVERAY_SIZE;
                }else {
                    tooltip.ArrowPosition = Tooltip.ArrowImagePosition.BottomCenter;
                    tooltip.PositionY = thumbImage.PositionY + TOOLTIP_OVERAY_SIZE - tooltip.SizeHeight;

                }
                // Centers the tooltip on the end of the slided track along X; updateValue later
                // adds spacing to this offset.
                tooltip.PositionX = slidedTrack.SizeWidth - tooltip.SizeWidth / 2;
            }
        }

        protected override void OnUpdate(Control.Attributes attrs)
        {
            Logger.Info("Enter");
            // A null attribute set is logged as a warning and ignored.
            if (attrs == null)
            {
                Logger.Warn("Attribute is null");
                return;
            }

            Attributes newAttrs = attrs as Attributes;

        }
    }
}
