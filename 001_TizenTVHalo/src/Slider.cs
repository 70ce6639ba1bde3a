/*
 * Builds a focusable slider control from nested layouts: a flow layout holding a low indicator, a
 * relative layout with the track, info track, filled track and thumb, and a high indicator, laid
 * out horizontally or vertically. Every constructor ends by calling initial(), which reads the
 * fields already filled from defaults or an Attributes object, so all fields must be set before it
 * runs. Value changes, from property setters or arrow keys, go through updateValue, which scales
 * the filled and info tracks in proportion to the track length. Layout changes go through
 * updateComponents and then updateSize, which end in updateValue. Focus events show the tooltip
 * and step the thumb image through the focus-in or focus-out path lists with frame-update
 * animations.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// Composite control that is itself a flow layout and adds one inner flow layout plus a guide
    /// view as its children. Properties that touch child views dereference them directly, so they
    /// depend on initial() having run, which every constructor does.
    /// </summary>
    public class Slider : FlowLayout
    {
        // base view
        FlowLayout layoutView = null;
        /// <summary>
        /// Holds track, infoTrack, slidedTrack and thumb, in that add order, and sits between the
        /// two indicator views inside layoutView.
        /// </summary>
        ContentRelativeLayout sliderView = null;
        ImageContent track = null;
        ImageContent slidedTrack = null;
        ImageContent infoTrack = null;
        ImageContent thumb = null;
        /// <summary>
        /// Sized like the thumb and moved by StateChangeHandler whenever the thumb moves; the
        /// tooltip is aligned to this view, not to the thumb itself.
        /// </summary>
        View tooltipGuideView = null;
        /// <summary>
        /// The low and high indicator views each get either an arrow image or a text, the image
        /// taking precedence in initial(); a view can stay empty when neither is given.
        /// </summary>
        ContentFixedLayout lowIndicatorView = null;
        ImageContent lowArrow = null;
        TextContent lowText = null;
        ContentFixedLayout highIndicatorView = null;
        ImageContent highArrow = null;
        TextContent highText = null;

        //tooltip
        bool isTooltipAlign = false;
        /// <summary>
        /// Only created when the Attributes passed in carry a ToolTipAttribute, so the default
        /// constructor and a style without one leave this null and every tooltip call is skipped.
        /// </summary>
        ToolTip toolTip = null;

        //state
        bool stateIndicatorEnable = true;
        /// <summary>
        /// Mirrors the visible state of infoTrack; the setter only shows or hides it on a real
        /// change.
        /// </summary>
        bool stateInfoTrackEnable = false;
        bool stateTooltipEnable = true;

        //Attributes
        AlignmentDirection direction;
        /// <summary>
        /// curValue and infoValue are only drawn while they lie within minValue..maxValue and that
        /// range is non-empty; see updateValue.
        /// </summary>
        int curValue;
        int infoValue;
        int minValue;
        int maxValue;
        /// <summary>
        /// Thickness is applied to the height of the tracks when horizontal and to their width when
        /// vertical.
        /// </summary>
        int trackThick;
        int spacing;
        Size indicatorSize = null;
        Size thumbSize = null;
        Color trackColor = null;
        Color slidedTrackColor = null;
        Color infoTrackColor = null;
        string thumbImagePath = null;
        string trackImagePath = null;
        string slidedTrackImagePath = null;
        string infoTrackImagePath = null;
        string lowIndicatorImageUri = null;
        string highIndicatorImageUri = null;
        string lowIndicatorText = null;
        string highIndicatorText = null;
        TextContent.Attributes indicatorTextAttribute = null;
        /// <summary>
        /// Image paths the thumb steps through while focusing in or out; one image per animation
        /// loop, see updateFocusInImageList.
        /// </summary>
        LinkedList<string> focusInImagePathList;
        LinkedList<string> focusOutImagePathList;

        //Animation
        Animation focusInAnimation = null;
        Animation focusOutAnimation = null;
        Animation.Attributes aniFocusInAttr = null;
        Animation.Attributes aniFocusOutAttr = null;
        /// <summary>
        /// Position of the next image to show in each path list; reset to 0 whenever the list is
        /// reassigned and before each Play().
        /// </summary>
        int aniFocusInIndex;
        int aniFocusOutIndex;

        /// <summary>
        /// Default constructor: fills the same defaults the Attributes constructor uses, plus
        /// default animation settings and empty image lists, then builds the views; infoValue keeps
        /// its field default of 0 and no tooltip is created.
        /// </summary>
        public Slider()
        {
            // initialize local parameters as default values
            direction = AlignmentDirection.Horizontal;
            curValue = 0;
            minValue = 0;
            maxValue = 0;
            trackThick = 0;
            spacing = 0;
            indicatorSize = new Size(0, 0);
            thumbSize = new Size(0, 0);
            trackColor = new Color(0, 0, 0, 255);
            infoTrackColor = new Color(0, 0, 0, 0);
            slidedTrackColor = new Color(255, 255, 255, 255);
            // Must run before initial(), which calls updateFocusInImageList and reads
            // aniFocusInAttr.Duration.
            updateAniFocusInAttr(null);
            focusInImagePathList = new LinkedList<string>();  
            updateAniFocusOutAttr(null);
            focusOutImagePathList = new LinkedList<string>();
            aniFocusInIndex = 0;
            aniFocusOutIndex = 0;
            // Last, because initial() reads every field set above to size and colour the child
            // views.
            initial();
        }

        /// <summary>
        /// Create a Slider and set styles as the predefined style.
        /// </summary>
        /// <param name="style">The name of this style</param>
        public Slider(string style)
        {
            // The as cast yields null both when the style name is unknown and when it maps to
            // another control's attribute type; either way a fresh Attributes with default values
            // is used.
            Attributes attr = Style.Instance.GetAttribute(style) as Attributes;
            if( attr!=null)
            {
                initialAttributes(attr);
            }
            else
            {
                initialAttributes(new Attributes());
            }
        }

        /// <summary>
        /// Create a slider and set styles as the given attributes.
        /// </summary>
        /// <param name="attr">The given attributes</param>
        public Slider(Attributes attr): base( attr )
        {
            // The attributes are passed to the FlowLayout base as well as used here for the
            // slider's own fields and child views.
            initialAttributes(attr);
        }

        /// <summary>
        /// Scroll direction of slider, including horizontal and vertical alignment.
        /// </summary>
        /// <param name="attr">Direction of slider</param>
        public AlignmentDirection ScrollDirection
        {
            // Switching direction updates both this layout and the inner layoutView, then
            // reapplies layout parameters and sizes through updateComponents; an unchanged value
            // does nothing.
            set{
                if(direction == value)
                    return;
                else
                {
                    direction = value;
                    LayoutDirection = direction; 
                    layoutView.LayoutDirection = direction;
                    updateComponents();
                }
            }
            get{return direction;}
        }

        /// <summary>
        /// StateIndicatorEnable of slider, Whether to enable two Indicator.
        /// </summary>
        /// <param name="attr">StateIndicatorEnable of slider</param>
        public bool StateIndicatorEnable
        {
            // Shows or hides both indicator views together; setting the current value again does
            // nothing.
            set{
                if(stateIndicatorEnable != value)
                {
                    stateIndicatorEnable = value;
                    if(stateIndicatorEnable)
                    {
                        lowIndicatorView.Show();
                        highIndicatorView.Show();
                    }
                    else
                    {
                        lowIndicatorView.Hide();
                        highIndicatorView.Hide();
                    }
                }
            }
            get{return stateIndicatorEnable;}
        }

        /// <summary>
        /// StateInfoTrackEnable of slider, Whether to enable info track.
        /// </summary>
        /// <param name="attr">StateInfoTrackEnable of slider</param>
        public bool StateInfoTrackEnable
        {
            set{
                if(stateInfoTrackEnable != value)
                {
                    stateInfoTrackEnable = value;
                    if(stateInfoTrackEnable)
                    {
                        infoTrack.Show();
                    }
                    else
                    {
                        infoTrack.Hide();
                    }
                }
            }
            get{return stateInfoTrackEnable;}
        }

        /// <summary>
        /// StateTooltipEnable of slider, Whether to enable tooltip.
        /// </summary>
        /// <param name="attr">StateTooltipEnable of slider</param>
        public bool StateTooltipEnable
        {
            // The flag is stored even without a tooltip, so onFocus still honours it if checked
            // later; with a tooltip, the change is also applied immediately.
            set{
                if(stateTooltipEnable != value)
                {
                    stateTooltipEnable = value;
                    if(toolTip == null)
                        return;
                    if(stateTooltipEnable)
                    {
                        toolTip.Show();
                    }
                    else
                    {
                        toolTip.Hide();
                    }
                }
            }
            get{return stateTooltipEnable;}
        }


        /// <summary>
        /// Set or get the current value of slider.
        /// </summary>
        /// <param name="attr">Current value of slider</param>
        public int CurValue
        {
            // The value is stored without clamping; when it lies outside minValue..maxValue
            // updateValue returns early and the tracks keep their previous lengths. Setting the
            // same value skips the redraw.
            set{
                if(curValue!= value)
                {
                    curValue = value;
                    updateValue();
                }
            }
            get{return curValue;}
        }

        /// <summary>
        /// Set or get the info value of slider.
        /// </summary>
        /// <param name="attr">Info Value of slider</param>
        public int InfoValue
        {
            set{
                if(infoValue!= value)
                {
                    infoValue = value;
                    updateValue();
                }
            }
            get{return infoValue;}
        }

        /// <summary>
        /// Set or get the min value of slider.
        /// </summary>
        /// <param name="attr">Min value of slider</param>
        public int MinValue
        {
            // The defaults give minValue == maxValue == 0, which updateValue treats as no range,
            // so nothing is drawn until, for example, MaxValue is set to 100 and curValue lies in
            // 0..100.
            set{
                if(minValue!= value)
                {
                    minValue = value;
                    updateValue();
                }
            }
            get{return minValue;}
        }

        /// <summary>
        /// Set or get the max value of slider.
        /// </summary>
        /// <param name="attr">max value of slider</param>
        public int MaxValue
        {
            set{
                if(maxValue!= value)
                {
                    maxValue = value;
                    updateValue();
                }
            }
            get{return maxValue;}
        }

        /// <summary>
        /// Set or get the track thick of slider.
        /// </summary>
        /// <param name="attr">Track thick of slider</param>
        public int TrackThick
        {
            // Unlike most setters this always reapplies, even for an equal value, and only the
            // dimension across the slide direction is set, e.g. track height when horizontal.
            set{
                trackThick = value;
                if(direction == AlignmentDirection.Horizontal)
                {
                    track.H = trackThick;
                    slidedTrack.H = trackThick;
                    infoTrack.H = trackThick;
                }
                else if(direction == AlignmentDirection.Vertical)
                {
                    track.W = trackThick;
                    slidedTrack.W = trackThick;
                    infoTrack.W = trackThick;
                }
                updateComponents();
            }
            get{return trackThick;}
        }

        /// <summary>
        /// Set or get the spacing of slider.
        /// </summary>
        /// <param name="attr">Spacing of slider</param>
        public int Spacing
        {
            set{
                spacing = value;
                updateComponents();
            }
            get{return spacing;}
        }

        /// <summary>
        /// Set or get the size of indicatorSize of slider.
        /// </summary>
        /// <param name="attr">Size of indicatorSize of slider</param>
        public Size IndicatorSize
        {
            // Resizes both indicators and gives sliderView the remaining length: with W = 1000 and
            // an indicator of 100 x 50, a horizontal slider makes sliderView 800 x 50.
            set{
                indicatorSize = value;
                lowIndicatorView.W = value.W;
                lowIndicatorView.H = value.H;
                highIndicatorView.W = value.W;
                highIndicatorView.H = value.H;
                if (direction == AlignmentDirection.Horizontal)
                {
                    int width = W - indicatorSize.v[0] * 2;
                    sliderView.Size = new Size(width, indicatorSize.v[1]);
                }
                else if (direction == AlignmentDirection.Vertical)
                {
                    int height = H - indicatorSize.v[1] * 2;
                    sliderView.Size = new Size(indicatorSize.v[0], height);
                }
                updateComponents();
            }
            get{return indicatorSize;}
        }

        /// <summary>
        /// Set or get the value of thumbSize of slider.
        /// </summary>
        /// <param name="attr">Size of thumbSize of slider</param>
        public Size ThumbSize
        {
            // The guide view is resized with the thumb so the tooltip stays aligned to a box of
            // the thumb's size; ResizeItem lets sliderView take the thumb's new size into account.
            set{
                thumbSize = value;
                thumb.W = value.W;
                thumb.H = value.H;
                tooltipGuideView.W = value.W;
                tooltipGuideView.H = value.H;
                if(sliderView!=null)
                {
                    sliderView.ResizeItem(thumb);
                }
                updateComponents();
            }
            get{return thumbSize;}
        }

        /// <summary>
        /// Set or get the image of thumb of slider.
        /// </summary>
        /// <param name="attr">Image of thumb of slider</param>
        public string ThumbImagePath
        {
            // Image and colour setters store the value first and apply it to the content only when
            // it exists, so the stored value is what initial() would use.
            set{
                thumbImagePath = value;
                if(thumb!=null)
                {
                    thumb.URI = thumbImagePath;
                }
            }
            get{return thumbImagePath;}
        }

        /// <summary>
        /// Set or get the image of track of slider.
        /// </summary>
        /// <param name="attr">Image of track of slider</param>
        public string TrackImagePath
        {
            set{
                trackImagePath = value;
                if(track!=null)
                {
                    track.URI = trackImagePath;
                }
            }
            get{return trackImagePath;}
        }

        /// <summary>
        /// Set or get the color of track of slider.
        /// </summary>
        /// <param name="attr">Color of track of slider</param>
        public Color TrackColor
        {
            set{
                trackColor = value;
                if(track != null)
                {
                    track.Color = trackColor;
                }
            }
            get{return trackColor;}
        }

        /// <summary>
        /// Set or get the image of slidedTrack of slider.
        /// </summary>
        /// <param name="attr">Image of slidedTrack of slider</param>
        public string SlidedTrackImagePath
        {
            set{
                slidedTrackImagePath = value;
                if(slidedTrack!=null)
                {
                    slidedTrack.URI = slidedTrackImagePath;
                }
            }
            get{return slidedTrackImagePath;}
        }

        /// <summary>
        /// Set or get the color of slidedTrack of slider.
        /// </summary>
        /// <param name="attr">Color of slidedTrack of slider</param>
        public Color SlidedTrackColor
        {
            set{
                slidedTrackColor = value;
                if(slidedTrack!= null)
                {
                    slidedTrack.Color = slidedTrackColor;
                }
            }
            get{return slidedTrackColor;}
        }

        /// <summary>
        /// Set or get the image of infoTrack of slider.
        /// </summary>
        /// <param name="attr">Image of infoTrack of slider</param>
        public string InfoTrackImagePath
        {
            set{
                infoTrackImagePath = value;
                if(infoTrack !=null)
                {
                   infoTrack.URI = infoTrackImagePath;
                }
            }
            get{return infoTrackImagePath;}
        }

        /// <summary>
        /// Set or get the color of infoTrack of slider.
        /// </summary>
        /// <param name="attr">Color of infoTrack of slider</param>
        public Color InfoTrackColor
        {
            set{
                infoTrackColor = value;
                if(infoTrack !=null)
                {
                   infoTrack.Color = infoTrackColor;
                }
            }
            get{return infoTrackColor;}
        }

        /// <summary>
        /// Set or get the image of lowIndicator of slider.
        /// </summary>
        /// <param name="attr">Image of lowIndicator of slider</param>
        public string LowIndicatorImageUri
        {
            // When no arrow exists yet one is created, added to the low indicator view and
            // stretched to fill it, so an image can be given after construction even if only text
            // was set before.
            set{
                lowIndicatorImageUri = value;
                if (lowArrow != null)
                {
                    lowArrow.URI = lowIndicatorImageUri;
                }
                else
                {
                    lowArrow = new ImageContent();
                    lowArrow.URI = lowIndicatorImageUri;
                    lowIndicatorView.AddContent(lowArrow);
                    FixedLayout.LayoutParams attr = new FixedLayout.LayoutParams();
                    attr.HorizontalAlignment = LayoutAlignment.Stretch;
                    attr.VerticalAlignment = LayoutAlignment.Stretch;
                    lowIndicatorView.SetParams(lowArrow, attr);

                }
            }
            get{return lowIndicatorImageUri;}
        }

        /// <summary>
        /// Set or get the image of highIndicator of slider.
        /// </summary>
        /// <param name="attr">Image of highIndicator of slider</param>
        public string HighIndicatorImageUri
        {
            set{
                HaloLogger.Log("HighIndicatorImageUri");
                highIndicatorImageUri = value;
                if (highArrow != null)
                {
                    highArrow.URI = highIndicatorImageUri;
                }
                else
                {
                    FixedLayout.LayoutParams attr = new FixedLayout.LayoutParams();
                    highArrow = new ImageContent();
                    highArrow.URI = highIndicatorImageUri;
                    highIndicatorView.AddContent(highArrow);
                    attr.HorizontalAlignment = LayoutAlignment.Stretch;
                    attr.VerticalAlignment = LayoutAlignment.Stretch;
                    highIndicatorView.SetParams(highArrow, attr);
                }
            }
            get{return highIndicatorImageUri;}
        }

        /// <summary>
        /// Set or get the text of lowIndicator of slider.
        /// </summary>
        /// <param name="attr">Text of lowIndicator of slider</param>
        public string LowIndicatorText
        {
            // The text content is created on first use through createIndicatorText when initial()
            // did not make one.
            set{
                lowIndicatorText = value;
                if (lowText == null)
                    lowText = createIndicatorText(lowIndicatorView);
                lowText.Text = lowIndicatorText;
            }
            get{return lowIndicatorText;}
        }

        // Adds a text content stretched over the indicator view, for an indicator text set after initial().
        private TextContent createIndicatorText(ContentFixedLayout view)
        {
            // Falls back to a default text content when no indicator text attributes were
            // supplied.
            TextContent text = indicatorTextAttribute != null ? new TextContent(indicatorTextAttribute) : new TextContent();
            view.AddContent(text);
            FixedLayout.LayoutParams attr = new FixedLayout.LayoutParams();
            attr.HorizontalAlignment = LayoutAlignment.Stretch;
            attr.VerticalAlignment = LayoutAlignment.Stretch;
            view.SetParams(text, attr);
            return text;
        }

        /// <summary>
        /// Set or get the text of highIndicator of slider.
        /// </summary>
        /// <param name="attr">Text of highIndicator of slider</param>
        public string HighIndicatorText
        {
            set{
                highIndicatorText = value;
                if (highText == null)
                    highText = createIndicatorText(highIndicatorView);
                highText.Text = highIndicatorText;
            }
            get{return highIndicatorText;}
        }

        /// <summary>
        /// Set or get the animation attribute when in focus of slider.
        /// </summary>
        /// <param name="attr">The animation attribute when in focus</param>
        public Animation.Attributes AniFocusInAttr
        {
            // Only stored here; these attributes feed the animation's duration and delay the next
            // time a focus image list is assigned.
            set{
                aniFocusInAttr = value;
            }
            get{return aniFocusInAttr;}
        }

        /// <summary>
        /// Set or get the animation attribute when out focus of slider.
        /// </summary>
        /// <param name="attr">The animation attribute when out focus</param>
        public Animation.Attributes AniFocusOutAttr
        {
            set{
                aniFocusOutAttr = value;
            }
            get{return aniFocusOutAttr;}
        }

        /// <summary>
        /// Set or get the FocusInImagePathList of slider.
        /// </summary>
        /// <param name="attr">The FocusInImagePathList when in focus</param>
        public LinkedList<string> FocusInImagePathList
        {
            // The animation is reconfigured only on assignment; adding paths to the existing list
            // in place leaves its duration and loop count as they were.
            set{
                focusInImagePathList = value;
                updateFocusInImageList();
            }
            get {return focusInImagePathList;}
        }

        /// <summary>
        /// Set or get the FocusOutImagePathList of slider.
        /// </summary>
        /// <param name="attr">The FocusOutImagePathList when out focus</param>
        public LinkedList<string> FocusOutImagePathList
        {
            set{
                focusOutImagePathList = value;
                updateFocusOutImageList();
            }
            get {return focusOutImagePathList;}
        }

        /// <summary>
        /// Set the text of tooltip in a given position of slider.
        /// </summary>
        /// <param name="text">The text of tooltip</param>
        /// <param name="lineIndex">The position which will be changed</param>
        public void SetToolTipText(string text, int lineIndex)
        {
            // Does nothing when no tooltip was created.
            HaloLogger.Log("[------ enter into button SetToolTipText ------]");
            if(toolTip != null)
            {
                toolTip.SetTipText(text, lineIndex);
            }
        }

        //private func
        private void initialAttributes(Attributes attr)
        {
            // Copies the attributes into the fields, substituting a default wherever the attribute
            // is null, then builds the views; initial() must stay last because it reads these
            // fields.
            HaloLogger.Log("initialAttributes");
            direction = attr.direction;
            curValue = attr.curValue;
            infoValue = attr.infoValue;
            minValue = attr.minValue;
            maxValue = attr.maxValue;
            trackThick = attr.trackThick;
            spacing = attr.spacing;
            stateInfoTrackEnable = attr.stateInfoTrackEnable;
            stateTooltipEnable = attr.stateTooltipEnable;
            stateIndicatorEnable = attr.stateIndicatorEnable;
            if (attr.indicatorSize == null)
            {
                indicatorSize = new Size(0, 0);
            }
            else
            {
                indicatorSize = attr.indicatorSize;
            }
            if (attr.thumbSize == null)
            {
                thumbSize = new Size(0, 0);
            }
            else
            {
                thumbSize = attr.thumbSize;
            }
            if (attr.trackColor == null)
            {
                trackColor = new Color(0, 0, 0, 255);
            }
            else
            {
                trackColor = attr.trackColor;
            }
            if (attr.infoTrackColor == null)
            {
                infoTrackColor = new Color(0, 0, 0, 0);
            }
            else
            {
                infoTrackColor = attr.infoTrackColor;
            }
            if (attr.slidedTrackColor == null)
            {
                slidedTrackColor = new Color(255, 255, 255, 255);
            }
            else
            {
                slidedTrackColor = attr.slidedTrackColor;
            }
            if (attr.infoTrackColor == null)
            {
                infoTrackColor = new Color(0, 0, 0, 0);
            }
            else
            {
                infoTrackColor = attr.infoTrackColor;
            }
            if(attr.ToolTipAttribute != null)
            {
                HaloLogger.Log("[------ enter into slider CreateToolTip ------]");
                toolTip = new ToolTip(attr.ToolTipAttribute);
                toolTip.SetTipText("tooltip", 0);
                toolTip.GapToTarget = 10;
                toolTip.Hide();
            }
            // Null animation attributes are replaced by a 300 duration, one loop and no delay.
            updateAniFocusInAttr(attr.aniFocusInAttr);
            updateAniFocusOutAttr(attr.aniFocusOutAttr);

            trackImagePath = attr.trackImagePath;
            slidedTrackImagePath = attr.slidedTrackImagePath;
            infoTrackImagePath = attr.infoTrackImagePath;
            thumbImagePath = attr.thumbImagePath;
            lowIndicatorImageUri = attr.lowIndicatorImageUri;
            highIndicatorImageUri = attr.highIndicatorImageUri;
            lowIndicatorText = attr.lowIndicatorText;
            highIndicatorText = attr.highIndicatorText;
            HaloLogger.Log("lowIndicatorText = " + lowIndicatorText);
            HaloLogger.Log("highIndicatorText = " + highIndicatorText);
            indicatorTextAttribute = attr.indicatorTextAttribute;
            // Null lists become empty lists so the Count() calls in the focus animation code
            // always have a list to read.
            if (attr.focusInImagePathList != null)
            {
                focusInImagePathList = attr.focusInImagePathList;  
            }
            else
            {
                focusInImagePathList = new LinkedList<string>();
            }
            if (attr.focusOutImagePathList != null)
            {
                focusOutImagePathList = attr.focusOutImagePathList;  
            }
            else
            {
                focusOutImagePathList = new LinkedList<string>();
            }
            initial();
        }

        private void initial()
        {
            HaloLogger.Log("initial");
            // instance basic component
            layoutView = new FlowLayout();
            layoutView.Size = this.Size;
            layoutView.Position = new Position(0,0,0);
            Add(layoutView);
            sliderView = new ContentRelativeLayout();
            track = new ImageContent();
            track.Color = trackColor;
            track.URI = trackImagePath;
            // Auto-fit is turned on for all three tracks; their length along the slide direction
            // is then overwritten by updateValue.
            track.AutoFitWidth = true;
            track.AutoFitHeight = true;

            slidedTrack = new ImageContent();
            slidedTrack.Color = slidedTrackColor;
            slidedTrack.URI = slidedTrackImagePath;
            slidedTrack.AutoFitWidth = true;
            slidedTrack.AutoFitHeight = true;            

            infoTrack = new ImageContent();
            infoTrack.Color = infoTrackColor;
            infoTrack.URI = infoTrackImagePath;
            infoTrack.AutoFitWidth = true;
            infoTrack.AutoFitHeight = true;
            // Visibility follows the flag read from defaults or attributes, since the property
            // setter only acts on changes.
            if( stateInfoTrackEnable )
            {
                infoTrack.Show();
            }
            else
            {
                infoTrack.Hide();
            }

            thumb = new ImageContent();
            thumb.Size = new Size(thumbSize.W, thumbSize.H);
            thumb.URI = thumbImagePath;
            // Every position change of the thumb moves tooltipGuideView after it through
            // StateChangeHandler.
            thumb.PropertyChangedEvent += new EventHandler<PropertyChangedEventArgs>(StateChangeHandler);
            tooltipGuideView = new View();
            tooltipGuideView.Size = new Size(thumbSize.W, thumbSize.H);
            if (direction == AlignmentDirection.Horizontal)
            {
                // The slider part gets the total length minus one indicator on each side, and the
                // cross size of the indicator; e.g. H = 600 with indicator height 60 gives a
                // vertical sliderView 480 tall.
                int width = W - indicatorSize.v[0] * 2;
                sliderView.Size = new Size(width, indicatorSize.v[1]);
                track.H = trackThick;
                slidedTrack.H = trackThick;
                infoTrack.H = trackThick;
            }
            else if (direction == AlignmentDirection.Vertical)
            {
                int height = H - indicatorSize.v[1] * 2;
                sliderView.Size = new Size(indicatorSize.v[0], height);
                track.W = trackThick;
                slidedTrack.W = trackThick;
                infoTrack.W = trackThick;
            }
            // Add order is track, infoTrack, slidedTrack, thumb, so the filled track is added
            // after the info track and the thumb last of all.
            sliderView.AddContent(track);
            sliderView.AddContent(infoTrack);
            sliderView.AddContent(slidedTrack);
            sliderView.AddContent(thumb);
            sliderView.ClipArea = null;
            ContentRelativeLayout.LayoutParams layoutPar = new ContentRelativeLayout.LayoutParams();
            if (direction == AlignmentDirection.Horizontal)
            {
                sliderView.Margin = new Margin(
                    0, 0,
                    spacing, spacing);
                // Column spacing is set to minus half the thumb width, e.g. -20 for a 40 wide
                // thumb.
                sliderView.ColumnSpacing = -(thumb.W/2);
                layoutPar.VerticalAlignment =  LayoutAlignment.Center;
                layoutPar.HorizontalAlignment = LayoutAlignment.Stretch;
                sliderView.SetParams(track, layoutPar);
                // The same params object is reused: after the track is stretched, the filled and
                // info tracks are anchored at the start, and the thumb is then set relative to
                // slidedTrack so it follows the filled end.
                layoutPar.HorizontalAlignment = LayoutAlignment.Start;
                layoutPar.VerticalAlignment = LayoutAlignment.Center;
                sliderView.SetParams(slidedTrack, layoutPar);
                sliderView.SetParams(infoTrack, layoutPar);
                layoutPar.RelativeSibling = slidedTrack;
                layoutPar.RelativePosition = 3;
                layoutPar.RelativeAlign = 4;
                sliderView.SetParams(thumb, layoutPar);

            }
            else if (direction == AlignmentDirection.Vertical)
            {
                sliderView.Margin = new Margin(
                spacing, spacing,
                0, 0);
                sliderView.RowSpacing = -(thumb.H/2);
                layoutPar.HorizontalAlignment = LayoutAlignment.Center;
                layoutPar.VerticalAlignment =  LayoutAlignment.Stretch;
                sliderView.SetParams(track, layoutPar);
                layoutPar.HorizontalAlignment = LayoutAlignment.Center;
                // Vertically the filled and info tracks are anchored at the end of sliderView, and
                // the thumb is placed relative to slidedTrack as in the horizontal case.
                layoutPar.VerticalAlignment = LayoutAlignment.End;
                sliderView.SetParams(slidedTrack, layoutPar);
                sliderView.SetParams(infoTrack, layoutPar);
                layoutPar.RelativeSibling = slidedTrack;
                layoutPar.RelativePosition = 0;
                layoutPar.RelativeAlign = 5;
                sliderView.SetParams(thumb, layoutPar);
            }

            FixedLayout.LayoutParams fixedLayout = new FixedLayout.LayoutParams();
            lowIndicatorView = new ContentFixedLayout();
            lowIndicatorView.Size = new Size(indicatorSize.v[0], indicatorSize.v[1]);
            FixedLayout.LayoutParams fix2 = new FixedLayout.LayoutParams();
            highIndicatorView = new ContentFixedLayout();
            highIndicatorView.Size = new Size(indicatorSize.v[0], indicatorSize.v[1]);
            // An image wins over text for each indicator; when both are null the indicator stays
            // empty, which later makes OnResize skip updateSize.
            if(lowIndicatorImageUri != null)
            {
                lowArrow = new ImageContent();
                lowArrow.URI = lowIndicatorImageUri;
                lowIndicatorView.AddContent(lowArrow);
                fixedLayout.HorizontalAlignment = LayoutAlignment.Stretch;
                fixedLayout.VerticalAlignment = LayoutAlignment.Stretch;
                lowIndicatorView.SetParams(lowArrow, fixedLayout);
            }
            else if(lowIndicatorText != null)
            {
                lowText = new TextContent(indicatorTextAttribute); 
                lowIndicatorView.AddContent(lowText);
                lowText.Text=lowIndicatorText;
                fixedLayout.HorizontalAlignment = LayoutAlignment.Stretch;
                fixedLayout.VerticalAlignment = LayoutAlignment.Stretch;
                lowIndicatorView.SetParams(lowText, fixedLayout);

            }

            if(highIndicatorImageUri != null)
            {
                highArrow = new ImageContent();
                highArrow.URI = highIndicatorImageUri;
                highIndicatorView.AddContent(highArrow);
                fix2.HorizontalAlignment = LayoutAlignment.Stretch;
                fix2.VerticalAlignment = LayoutAlignment.Stretch;
                highIndicatorView.SetParams(highArrow, fix2);
            }
            else if(highIndicatorText != null)
            {
                highText = new TextContent(indicatorTextAttribute);
                highIndicatorView.AddContent(highText);
                highText.Text=highIndicatorText;
                fix2.HorizontalAlignment = LayoutAlignment.Stretch;
                fix2.VerticalAlignment = LayoutAlignment.Stretch;
                highIndicatorView.SetParams(highText, fix2);
            }

            // The inner layout runs in the slider's direction, so the three parts line up
            // horizontally or vertically with the indicators at both ends.
            layoutView.LayoutDirection = direction;
            layoutView.ClipArea=null;
            layoutView.Add(lowIndicatorView);
            layoutView.Add(sliderView);
            layoutView.Add(highIndicatorView);
            if(stateIndicatorEnable)
            {
                lowIndicatorView.Show();
                highIndicatorView.Show();
            }
            else
            {
                lowIndicatorView.Hide();
                highIndicatorView.Hide();
            }
            // The guide view is added to the slider itself rather than to sliderView, which is why
            // StateChangeHandler offsets the thumb position by the indicator size.
            Add(tooltipGuideView);
            // Prepares both focus animations; they must exist before onFocus runs because it reads
            // IsPlaying without a null check.
            updateFocusInImageList();
            updateFocusOutImageList();

            // add basic evnet
            StateFocusEnable = true;
            FocusEvent += new EventHandler<FocusEventArgs>(onFocus);
            KeyEvent += new KeyHandler( OnKeyEvent );
        }

        /// <summary>
        /// On key down, arrow keys along the slide direction step curValue by one, through the
        /// CurValue setter so the tracks are redrawn. Right and Up increase, Left and Down
        /// decrease, and a step stops at maxValue or minValue; e.g. at 10 with max 10, Right does
        /// nothing. The method returns false in every case.
        /// </summary>
        private bool OnKeyEvent(System.Object o, KeyEventArgs e)
        {
            KeyEventType keyType = e.Type;
            switch(keyType)
            {
                case KeyEventType.Down:
                    if( e.Value == KeyCode.Right )
                    {
                        if( direction == AlignmentDirection.Horizontal && CurValue < MaxValue)
                            CurValue = CurValue + 1;
                    }
                    else if( e.Value == KeyCode.Left )
                    {
                        if( direction == AlignmentDirection.Horizontal && CurValue > MinValue)
                            CurValue =  CurValue - 1;
                    }
                    else if( e.Value == KeyCode.Up )
                    {
                        if( direction == AlignmentDirection.Vertical && CurValue < MaxValue)
                            CurValue = CurValue + 1;
                    }
                    else if( e.Value == KeyCode.Down )
                    {
                        if( direction == AlignmentDirection.Vertical && CurValue > MinValue)
                            CurValue = CurValue - 1;
                    }
                    break;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Keeps tooltipGuideView over the thumb: the thumb position is local to sliderView, so the
        /// low indicator's width (horizontal) or height (vertical) is added to place the guide in
        /// the slider's own coordinates, e.g. thumb X 120 with indicator width 100 puts the guide
        /// at X 220.
        /// </summary>
        private void StateChangeHandler(object sender, PropertyChangedEventArgs e)
        {
            switch( e.Property )
            {
                case "Position":
                    Content content = sender as Content;
                    if (direction == AlignmentDirection.Horizontal)
                    {
                        tooltipGuideView.Position2D = new Position2D(content.Position.X+indicatorSize.W, content.Position.Y);
                    }
                    else {
                        tooltipGuideView.Position2D = new Position2D(content.Position.X, content.Position.Y+indicatorSize.H);
                    }
                    break;
                default:
                	break;
            }
        }

        /// <summary>
        /// A null argument yields defaults of 300 duration, one loop and no delay; otherwise the
        /// given object is used as is.
        /// </summary>
        private void updateAniFocusInAttr( Animation.Attributes attr )
        {
            if(attr==null)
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

        private void updateAniFocusOutAttr( Animation.Attributes attr )
        {
            if(attr == null)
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
        /// Splits the total duration across the images: with duration 300 and three paths each loop
        /// lasts 100 and the animation loops twice more. With zero or one path the animation is
        /// created but neither configured nor given a frame handler, so the thumb image is not
        /// changed.
        /// </summary>
        private void updateFocusInImageList()
        {
            int num = focusInImagePathList.Count();
            aniFocusInIndex = 0; 
            if (focusInAnimation == null) 
            {
                focusInAnimation = new Animation();
            }
            if (num > 1) 
            {
                int duration = aniFocusInAttr.Duration.HasValue ? aniFocusInAttr.Duration.Value : 0;
                focusInAnimation.Duration = duration/num;
                focusInAnimation.LoopCount = (num - 1);
                focusInAnimation.Delay = aniFocusInAttr.Delay.HasValue ? aniFocusInAttr.Delay.Value : 0;
                // Removing before adding keeps exactly one subscription when the list is assigned
                // more than once.
                focusInAnimation.FrameUpdateEvent -= onFocusInFrameUpdate;
                focusInAnimation.FrameUpdateEvent += onFocusInFrameUpdate;
            }
        }

        /// <summary>
        /// Advances one image each time a frame reports a time equal to the per-image duration, and
        /// stops advancing once the index reaches the end of the list.
        /// </summary>
        private void onFocusInFrameUpdate(object o, Animation.FrameUpdateEventArgs e)
        {
            if (e.Time == focusInAnimation.Duration) 
            {
                if (aniFocusInIndex < focusInImagePathList.Count()) 
                {
                    thumb.URI = focusInImagePathList.ElementAt(aniFocusInIndex);
                    aniFocusInIndex++;
                }
            }
        }

        /// <summary>
        /// Same scheme as updateFocusInImageList, for the focus-out list and attributes.
        /// </summary>
        private void updateFocusOutImageList()
        {
            int num = focusOutImagePathList.Count();
            aniFocusOutIndex = 0; 
            if (focusOutAnimation == null) 
            {
                focusOutAnimation = new Animation();
            }
            if (num > 1) 
            {
                int duration = aniFocusOutAttr.Duration.HasValue ? aniFocusOutAttr.Duration.Value : 0;
                focusOutAnimation.Duration = duration/num;
                focusOutAnimation.LoopCount = (num - 1);
                focusOutAnimation.Delay = aniFocusOutAttr.Delay.HasValue ? aniFocusOutAttr.Delay.Value : 0;
                focusOutAnimation.FrameUpdateEvent -= onFocusOutFrameUpdate;
                focusOutAnimation.FrameUpdateEvent += onFocusOutFrameUpdate;
            }
        }

        /// <summary>
        /// Mirrors onFocusInFrameUpdate for the focus-out list.
        /// </summary>
        private void onFocusOutFrameUpdate(object o, Animation.FrameUpdateEventArgs e)
        {
            if(e.Time == focusOutAnimation.Duration) 
            {
                if( aniFocusOutIndex < focusOutImagePathList.Count() ) 
                {
                    thumb.URI = focusOutImagePathList.ElementAt(aniFocusOutIndex);
                    aniFocusOutIndex++;
                }
            }
        }

        /// <summary>
        /// On focus in, shows the tooltip if one exists and is enabled, cancels a running focus-out
        /// animation and restarts the focus-in one from the first image; focus out hides the
        /// tooltip and does the reverse. A running animation of the same kind is left playing
        /// rather than restarted.
        /// </summary>
        private void onFocus(object o, FocusEventArgs e)
        {
            switch(e.FocusType)
            {
                case FocusType.In:
                    // show tooltipguide and tooltip.
                    if(toolTip != null && stateTooltipEnable == true)
                    {
                        // Alignment is done only on the first focus-in; after that the guide
                        // view's movement carries the tooltip position.
                        if(isTooltipAlign == false)
                        {
                            HaloLogger.Log("##### tooltip align!!!!");
                            isTooltipAlign = true;
                            toolTip.AlignToView(tooltipGuideView, ToolTip.Direction.MIDDLE);
                        }
                        toolTip.Show();
                    }
                    // stop focus out animation if it is performing.  
                    if(focusOutAnimation.IsPlaying) 
                    {
                        focusOutAnimation.Stop(Animation.EndAction.Cancel);
                    }
                    //play focus in animation, return if it is performing.  
                    if(focusInAnimation.IsPlaying)
                        return;
                    aniFocusInIndex = 0;
                    focusInAnimation.Play();
                    break;
                case FocusType.Out:
                    // hide tooltip.
                    if(toolTip != null)
                    {
                        toolTip.Hide();
                    }
                    // stop focus in animation if it is performing.  
                    if(focusInAnimation.IsPlaying) 
                    {
                        focusInAnimation.Stop(Animation.EndAction.Cancel);
                    }
                    //play focus out animation, return if it is performing.  
                    if(focusOutAnimation.IsPlaying)
                        return;
                    aniFocusOutIndex = 0;
                    focusOutAnimation.Play();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Recomputes child sizes on resize, but only after initial() has created the views and
        /// only when both indicators have an image or text; otherwise only the base resize runs.
        /// </summary>
        protected override void OnResize( int width, int height )
        {
            base.OnResize( width, height );

            if( sliderView==null || track ==null || 
                slidedTrack == null || thumb == null ||
                lowIndicatorView==null || highIndicatorView == null )    
            {
                return;
            }
            
            if( (highArrow == null && highText == null) ||
                (lowArrow == null && lowText == null) )
            {
                return; 
            }

            updateSize(width, height);
        }

        /// <summary>
        /// Rebuilds sizes for the current direction from the given width and height, then redraws
        /// the value. Along the slide direction the filled and info tracks are set to -1 here and
        /// updateValue replaces that; if updateValue returns early on an invalid range the -1
        /// stays.
        /// </summary>
        private void updateSize( int width, int height )
        {
            // The inner layout is resized to the slider's current size rather than to the
            // arguments.
            layoutView.Size = this.Size;
            if(direction == AlignmentDirection.Horizontal)
            {
                int width2 = width - indicatorSize.v[0] * 2;
                sliderView.W = width2;
                sliderView.H = indicatorSize.v[1];
                track.H = trackThick;
                slidedTrack.H = trackThick;
                slidedTrack.W = -1;
                infoTrack.H = trackThick;
                infoTrack.W = -1;
            }
            else if(direction == AlignmentDirection.Vertical)
            {
                int height2 = height - indicatorSize.v[1] * 2;
                sliderView.W = indicatorSize.v[0];
                sliderView.H = height2;
                track.W = trackThick;
                slidedTrack.W = trackThick;
                slidedTrack.H = -1;
                infoTrack.W = trackThick;
                infoTrack.H = -1;
            }
            updateValue();
        }

        /// <summary>
        /// Sets the filled and info track lengths to the share of the track length their values
        /// cover. It returns without changes when a bound is negative, minValue &gt;= maxValue, or
        /// either value lies outside the range, so both values must be valid at once.
        /// </summary>
        private void updateValue()
        {
            // check status
            if (minValue < 0 || maxValue < 0 || minValue >= maxValue)
                return;
            if (curValue < 0 || curValue < minValue || curValue > maxValue)
                return;
            if (infoValue < 0 || infoValue < minValue || infoValue > maxValue)
                return;
            // update value.
            if (direction == AlignmentDirection.Horizontal)
            {
                float trackLen = track.W;
                int valueLen = slidedTrack.W;
                // The ends are handled exactly; in between the share is rounded to the nearest
                // pixel: min 0, max 10, value 3 on a 200 long track gives 0.3 * 200 + 0.5 = 60.5,
                // truncated to 60.
                if (curValue == minValue)
                {
                    valueLen = 0;
                }
                else if (curValue == maxValue)
                {
                    valueLen = (int)trackLen;    
                }
                else
                {
                    float percent = (float)(curValue - minValue)/(float)(maxValue-minValue);
                    valueLen = (int)(percent * trackLen + 0.5f);
                }
                slidedTrack.W = valueLen;

                // The info length is computed the same way even while infoTrack is hidden, so it
                // is correct as soon as it is shown.
                int infoLen = 0;
                if (infoValue == minValue)
                {
                    infoLen = 0;
                }
                else if (infoValue == maxValue)
                {
                    infoLen = (int)trackLen;    
                }
                else
                {
                    float percent = (float)(infoValue - minValue)/(float)(maxValue-minValue);
                    infoLen = (int)(percent * trackLen + 0.5f);
                }
                infoTrack.W = infoLen;
            }
            else
            {
                // Vertical mirror of the horizontal case using heights; e.g. value 1 of 0..3 on a
                // 100 tall track gives 33.33 + 0.5, truncated to 33.
                float trackLen = track.H;
                int valueLen = slidedTrack.H;
                if (curValue == minValue)
                {
                    valueLen = 0;
                }
                else if (curValue == maxValue)
                {
                    valueLen = (int)trackLen;    
                }
                else
                {
                    float percent = (float)(curValue - minValue)/(float)(maxValue-minValue);
                    valueLen = (int)(percent * trackLen + 0.5f);
                }
                slidedTrack.H = valueLen;

                int infoLen = 0;
                if (infoValue == minValue)
                {
                    infoLen = 0;
                }
                else if (infoValue == maxValue)
                {
                    infoLen = (int)trackLen;    
                }
                else
                {
                    float percent = (float)(infoValue - minValue)/(float)(maxValue-minValue);
                    infoLen = (int)(percent * trackLen + 0.5f);
                }
                infoTrack.H = infoLen;
            }
        }

        /// <summary>
        /// Reapplies margins and layout params for the current direction, as initial() does, then
        /// recomputes sizes through updateSize with the slider's own W and H. Called by setters
        /// that change direction, thickness, spacing or sizes.
        /// </summary>
        private void updateComponents()
        {
            ContentRelativeLayout.LayoutParams layoutPar = new ContentRelativeLayout.LayoutParams();
            // change component layout
            if(direction == AlignmentDirection.Horizontal)
            {
                // The margin is edited in place; the first two entries take the spacing when
                // vertical and the last two when horizontal, matching the argument order used in
                // initial().
                sliderView.Margin.v[0] = sliderView.Margin.v[1] = 0;
                sliderView.Margin.v[2] = sliderView.Margin.v[3] = spacing;
                sliderView.ColumnSpacing = -(thumb.W/2);
                layoutPar.VerticalAlignment =  LayoutAlignment.Center;
                layoutPar.HorizontalAlignment = LayoutAlignment.Stretch;
                sliderView.SetParams(track, layoutPar);
                layoutPar.HorizontalAlignment = LayoutAlignment.Start;
                layoutPar.VerticalAlignment = LayoutAlignment.Center;
                sliderView.SetParams(slidedTrack, layoutPar);
                layoutPar.RelativeSibling = slidedTrack;
                layoutPar.RelativePosition = 3;
                layoutPar.RelativeAlign = 4;
                sliderView.SetParams(thumb, layoutPar);

            }
            else if(direction == AlignmentDirection.Vertical)
            {
                sliderView.Margin.v[0] = sliderView.Margin.v[1] = spacing;
                sliderView.Margin.v[2] = sliderView.Margin.v[3] = 0;
                sliderView.RowSpacing = -(thumb.H/2);
                layoutPar.VerticalAlignment =  LayoutAlignment.Stretch;
                layoutPar.HorizontalAlignment = LayoutAlignment.Center;
                sliderView.SetParams(track, layoutPar);
                layoutPar.HorizontalAlignment = LayoutAlignment.Center;
                layoutPar.VerticalAlignment = LayoutAlignment.End;
                sliderView.SetParams(slidedTrack, layoutPar);
                sliderView.SetParams(infoTrack, layoutPar);
                layoutPar.RelativeSibling = slidedTrack;
                layoutPar.RelativePosition = 0;
                layoutPar.RelativeAlign = 5;
                sliderView.SetParams(thumb, layoutPar);
            }
            updateSize(W, H);
        }


        /// <summary>
        /// Slider-related attributes.
        /// </summary>
        public class Attributes : FlowLayout.Attributes
        {
            /// <summary>
            /// Public fields copied by initialAttributes; null sizes, colours, lists and animation
            /// attributes are replaced by defaults there.
            /// </summary>
            public AlignmentDirection direction;
            public int curValue;
            public int infoValue;
            public int minValue;
            public int maxValue;
            public int trackThick;
            public int spacing;
            public LinkedList<string> focusInImagePathList;
            public LinkedList<string> focusOutImagePathList;
            /// <summary>
            /// A null here or in thumbSize, a colour or a list is not an error: initialAttributes
            /// substitutes a zero size, the default colour or an empty list.
            /// </summary>
            public Size indicatorSize = null;
            public Size thumbSize = null;
            public string lowIndicatorImageUri = null;
            public string highIndicatorImageUri = null;
            public TextContent.Attributes indicatorTextAttribute = null;
            public string lowIndicatorText = null;
            public string highIndicatorText = null;
            public string trackImagePath = null;
            public string slidedTrackImagePath = null;
            public string infoTrackImagePath = null;
            public string thumbImagePath = null;
            public Color trackColor = null;
            public Color slidedTrackColor = null;
            public Color infoTrackColor = null;
            public bool stateIndicatorEnable = true;
            public bool stateTooltipEnable = true;
            public bool stateInfoTrackEnable = false;
            public Animation.Attributes aniFocusInAttr = null;
            public Animation.Attributes aniFocusOutAttr = null;
            /// <summary>
            /// Leaving this null means the slider is built without a tooltip.
            /// </summary>
            public ToolTip.Attributes ToolTipAttribute = null;

            /// <summary>
            /// Initialize this instance.
            /// </summary>
            public Attributes(): base ()
            {
                // initialize local parameters as default values
                direction = AlignmentDirection.Horizontal;
                // The defaults match the parameterless Slider constructor, so a style lookup that
                // finds nothing builds the same slider; infoTrackColor, the image lists and the
                // animation attributes stay null here and get defaults in initialAttributes.
                indicatorSize = new Size(0, 0);
                trackThick = 0;
                spacing = 0;
                trackColor = new Color(0, 0, 0, 255);
                slidedTrackColor = new Color(255, 255, 255, 255);
                thumbSize = new Size(0, 0);
                curValue = 0;
                minValue = 0;
                maxValue = 0;
            }
        }
    }
}
