/*
 * Builds a focusable TV tile as a tree of NUI views. A background image and a centered root view
 * sit directly on the control. The main image, text labels, sub image, sub icon, information icons
 * and progress bar hang off the root view, and the loading view is nested inside the main image.
 * Each public property first stores its value in a backing field and then calls an Apply or Update
 * helper, so the value is kept even when the view it targets is absent. Construction always builds
 * the background, root view, main image and main text and then calls InitializeAnimation, while
 * the other parts depend on later property values. Dispose stops the animations and then detaches
 * every child from its parent before disposing it, innermost first.
 */
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// ImageItem create the image and separately add the text below it.
    /// The lists of images which can move each other are displayed. It is important in the layout point of view.
    /// The marquee effect works well when the talk is long.
    /// It provides various animation to move around between all items blur effect and so on.
    /// There are docking areas so you can add relative views.
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public partial class ImageItem : Control
    {
        private const int focusedStateCount = 2;

        private const int inlineBGImageStateCount = 3;

        /// <summary>
        /// Upper bound on information icons. InformationIconURLArray keeps only the first four URLs
        /// it is given, so an input of six URLs becomes a stored array of length 4 holding elements
        /// 0 to 3.
        /// </summary>
        private const int informationIconArrayMaxCount = 4;

        private const int subImageEnabledStateCount = 2;



        static ImageItem()
        {
        }

        /// <summary>
        /// Attribute set of this tile. The constructors create a default one only if it is still
        /// null after the base constructor returns, so an existing set is never replaced there.
        /// </summary>
        private Attributes imageItemAttrs = null;

        /// <summary>
        /// Container centered in the control that parents the main image, the text labels, sub
        /// image, sub icon, information icons and progress bar. Dispose detaches all of those from
        /// it before disposing it.
        /// </summary>
        private Tizen.NUI.BaseComponents.View rootView = null;

        /// <summary>
        /// Added to the control itself, as a sibling of rootView, and lowered to the bottom so it
        /// draws behind everything else.
        /// </summary>
        private Tizen.NUI.BaseComponents.ImageView backgroundImage = null;
        private Tizen.NUI.BaseComponents.ImageView mainImage = null;
        private Tizen.NUI.BaseComponents.ImageView inlineBGImage = null;
        private Tizen.NUI.BaseComponents.TextLabel mainText = null;
        private Tizen.NUI.BaseComponents.TextLabel subText1 = null;
        private Tizen.NUI.BaseComponents.TextLabel subText2 = null;
        private Tizen.NUI.BaseComponents.ImageView subImage = null;
        private Tizen.NUI.BaseComponents.ImageView[] informationIconArray = null;
        private Tizen.NUI.BaseComponents.ImageView subIcon = null;
        private ProgressBar progressBar = null;
        /// <summary>
        /// Child of mainImage, not of rootView. It hosts the loading and progressCircle views, so
        /// it has to be detached from mainImage while mainImage still exists.
        /// </summary>
        private Tizen.NUI.BaseComponents.View loadingRootView = null;
        private ProgressCircle progressCircle = null;
        private Loading loading = null;

        /// <summary>
        /// States start as unfocused, unselected, enabled and not editable. Each State setter
        /// returns early when the new value equals the stored one, so its helper runs only on a
        /// real change.
        /// </summary>
        private bool isFocused = false;
        private bool isSelected = false;
        private bool isEnabled = true;
        private bool isEditabled = false;

        /// <summary>
        /// Set to a zero size when the root view is created.
        /// </summary>
        private Size rootSize = null;

        /// <summary>
        /// Loading view settings. Changing either one through its property calls ApplyLoadingView.
        /// </summary>
        private bool isLoadingEnabled = false;
        private LoadingTypes loadingType = LoadingTypes.Loading;
        /// <summary>
        /// A null value means the value was never set. These values pass to their Update helpers on
        /// every set, with no equality check.
        /// </summary>
        private uint? progressCircleMaxValue = null;
        private uint? progressCircleCurrentValue = null;

        /// <summary>
        /// Content is kept apart from the views, so a value set while its view is absent is still
        /// held by the property getter.
        /// </summary>
        private string mainImageURL = null;
        private string subImageURL = null;
        /// <summary>
        /// True exactly when subImageURL is non-null. The SubImageURL setter always updates the two
        /// fields together.
        /// </summary>
        private bool isSubImageEnabled = false;
        private string subIconURL = null;
        private float? subIconWidth = null;

        private string mainTextContent = null;
        private string subText1Content = null;
        private string subText2Content = null;

        /// <summary>
        /// Holds a fresh copy of at most informationIconArrayMaxCount URLs, never the caller's own
        /// array.
        /// </summary>
        private string[] informationIconURLArray = null;

        /// <summary>
        /// Progress bar settings. As with the circle values, null means unset and every set reaches
        /// an Update helper.
        /// </summary>
        private bool isProgressBarEnabled = false;
        private uint? progressBarMaxValue = null;
        private uint? progressBarMinValue = null;
        private uint? progressBarCurrentValue = null;



        /// <summary>
        /// Animations set up by InitializeAnimation. Dispose stops, clears and disposes each one
        /// that is not null, and then nulls its field.
        /// </summary>
        private Animation focusInAni = null;
        private Animation focusOutAni = null;
        private Animation selectedInAni = null;
        private Animation selectedOutAni = null;
        private Animation dimInAni = null;
        private Animation dimOutAni = null;



        /// <summary>
        /// Creates a new instance of ImageItem.
        /// </summary>
        /// <param name="attrs"> The Attributes used by ImageItem. </param>
        /// <since_tizen> 3 </since_tizen>
        public ImageItem(Attributes attrs = null) :
            base(attrs, "ImageItem")
        {
            // Within a constructor this field is normally still at its null initializer, so a
            // default set is created unless one was assigned during base construction.
            if (imageItemAttrs == null)
            {
                imageItemAttrs = new ImageItem.Attributes();
            }

            // Runs after the base constructor, so the control already exists and can take children
            // through Add.
            Initialize();
        }

        /// <summary>
        /// Creates a new instance of ImageItem.
        /// </summary>
        /// <param name="style"> The style name used by ImageItem. </param>
        /// <since_tizen> 3 </since_tizen>
        public ImageItem(string style) :
            base(style, "ImageItem")
        {
            // Follows the same default-attribute rule as the other constructor. Here the base
            // receives a style name instead of an attribute set.
            if (imageItemAttrs == null)
            {
                imageItemAttrs = new ImageItem.Attributes();
            }

            Initialize();
        }

        /// <summary>
        /// Private factory that builds a tile with default attributes.
        /// </summary>
        private static ImageItem CreateInstance()
        {
            // The named argument is required: a bare null literal fits both the Attributes and the
            // string constructor, so the call would be ambiguous.
            ImageItem instance = new ImageItem(attrs: null);

            return instance;
        }

        /// <summary>
        /// This is a way that can control the state.
        /// </summary>
        /// <value>
        /// It can control the few more state.
        /// The focused state has two cases.
        /// You need to set properly when the focused state comes about.
        /// </value>
        /// <example>
        /// The following example shows how to set the StateFocused.
        /// <code>
        /// StateFocused = false;
        /// StateSelected = false;
        /// StateEnabled = true;
        /// StateEditabled = false;
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public bool StateFocused
        {
            get
            {
                return isFocused;
            }

            set
            {
                Log.Info("TV.NUI", "StateFocused, value = " + value);

                // Setting the same value twice does not run UpdateFocusedState again.
                if (isFocused == value)
                {
                    return;
                }

                isFocused = value;

                UpdateFocusedState();
            }
        }

        /// <summary>
        /// The selected state is implemented in subImage of library. If subImage is not there, nothing happens.
        /// </summary>
        /// <value>
        /// The subImage shows up.
        /// </value>
        /// <example>
        /// The following example shows how to set the StateSelected.
        /// <code>
        /// StateSelected = true;
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public bool StateSelected
        {
            get
            {
                return isSelected;
            }

            set
            {
                Log.Info("TV.NUI", "StateSelected, value = " + value);

                // Only a real change reaches UpdateSelectedState.
                if (isSelected == value)
                {
                    return;
                }

                isSelected = value;

                UpdateSelectedState();
            }
        }

        /// <summary>
        /// You can set the enabled state of the imageItem.
        /// </summary>
        /// <value>
        /// You can set about separate.
        /// </value>
        /// <example>
        /// The following example shows how to set the StateEnabled.
        /// <code>
        /// StateEnabled = true;
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public bool StateEnabled
        {
            get
            {
                return isEnabled;
            }

            set
            {
                Log.Info("TV.NUI", "StateEnabled, value = " + value);

                // Only a real change reaches UpdateEnabledState.
                if (isEnabled == value)
                {
                    return;
                }

                isEnabled = value;

                UpdateEnabledState();
            }
        }

        /// <summary>
        /// Editable state has the different motion view when it is over. In total there are three item views and four special views.
        /// </summary>
        /// <value>
        /// You can set the editable state.
        /// </value>
        /// <example>
        /// The following example shows how to set the StateEditabled.
        /// <code>
        /// StateEditabled = false;
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public bool StateEditabled
        {
            get
            {
                return isEditabled;
            }

            set
            {
                Log.Info("TV.NUI", "StateEditabled, value = " + value);

                if (isEditabled == value)
                {
                    return;
                }

                // Only the flag changes here. Unlike the other State setters, no update helper is
                // called.
                isEditabled = value;
            }
        }

        /// <summary>
        /// Image path for setting the main image.
        /// </summary>
        /// <value>
        /// MainImage is as follows, you can set the path value to specify clearly.
        /// </value>
        /// <example>
        /// The following example shows how to set the MainImageURL.
        /// <code>
        /// MainImageURL = IMG_PATH + "test2.png";
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public string MainImageURL
        {
            get
            {
                return mainImageURL;
            }

            set
            {
                Log.Info("TV.NUI", "MainImageViewURL, URL = " + value);

                // mainImage exists from construction until Dispose nulls it. After Dispose, the
                // URL is only stored.
                mainImageURL = value;
                if (mainImage != null)
                {
                    mainImage.SetImage(mainImageURL);
                }
            }
        }

        /// <summary>
        /// Image path for setting the sub image.
        /// </summary>
        /// <value>
        /// SubImage is as follows, you can set the path value to specify clearly.
        /// </value>
        /// <example>
        /// The following example shows how to set the MainImageURL.
        /// <code>
        /// SubImageURL = IMG_PATH + "test2.png";
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public string SubImageURL
        {
            get
            {
                return subImageURL;
            }

            set
            {
                Log.Info("TV.NUI", "SubImageURL, URL = " + value);

                // Any non-null value enables the sub image and null disables it, so the flag
                // always mirrors whether a URL is held.
                if (value != null)
                {
                    isSubImageEnabled = true;
                }
                else
                {
                    isSubImageEnabled = false;
                }

                subImageURL = value;

                // Both the flag and the URL are stored before these helpers run. Showing or hiding
                // comes first, then the style update.
                EnableSubImageShow();
                UpdateSubImageForStyle();
            }
        }

        /// <summary>
        /// Image path for setting the sub image(1).
        /// </summary>
        /// <value>
        /// SubIcon is as follows, you can set the path value to specify clearly.
        /// </value>
        /// <example>
        /// The following example shows how to set the MainImageURL.
        /// <code>
        /// SubIconURL = IMG_PATH + "test2.png";
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public string SubIconURL
        {
            get
            {
                return subIconURL;
            }

            set
            {
                Log.Info("TV.NUI", "SubIconURL, URL = " + value);

                // On every set, including a set to null, the icon is applied first and subText1 is
                // restyled afterward.
                subIconURL = value;
                ApplySubIcon();

                UpdateSubText1ForStyle();
            }
        }

        /// <summary>
        /// You can set the subIcon width. The default value of the width is 15 and if the width is null then The width of auto mapping source depends.
        /// </summary>
        /// <value>
        /// The subIcon's size is specified as width. And then it is auto-arranging.
        /// </value>
        /// <example>
        /// The following example shows how to set the SubIconWidth.
        /// <code>
        /// SubIconWidth = 36;
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public float? SubIconWidth
        {
            get
            {
                return subIconWidth;
            }

            set
            {
                Log.Info("TV.NUI", "SubIconWidth, value = " + value);

                // Null is accepted and stored as is. The icon is restyled before subText1, the
                // same order that SubIconURL uses.
                subIconWidth = value;

                UpdateSubIconForStyle();
                UpdateSubText1ForStyle();
            }
        }

        /// <summary>
        /// The main text is specified as a string.
        /// </summary>
        /// <value>
        /// It shows to text at mainImage.
        /// </value>
        /// <example>
        /// The following example shows how to set the MainText.
        /// <code>
        /// MainText = "MainText";
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public string MainText
        {
            get
            {
                return mainTextContent;
            }

            set
            {
                Log.Info("TV.NUI", "MainTextContent, text = " + value);

                // mainText is created during construction and nulled by Dispose. After Dispose,
                // the text is only stored.
                mainTextContent = value;
                if (mainText != null)
                {
                    mainText.Text = mainTextContent;
                }
            }
        }

        /// <summary>
        /// The sub text1 is specified as a string.
        /// </summary>
        /// <value>
        /// It shows to text at subText1.
        /// </value>
        /// <example>
        /// The following example shows how to set the SubText1.
        /// <code>
        /// SubText1 = "SubText1";
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public string SubText1
        {
            get
            {
                return subText1Content;
            }

            set
            {
                Log.Info("TV.NUI", "SubText1, text = " + value);

                // InitializeSubText1 creates the label only when this content is non-null, so the
                // content must be stored before anything that might create the label runs.
                subText1Content = value;
                ApplySubText1();
            }
        }

        /// <summary>
        /// The sub text2 is specified as a string.
        /// </summary>
        /// <value>
        /// It shows to text at subText2.
        /// </value>
        /// <example>
        /// The following example shows how to set the SubText2.
        /// <code>
        /// SubText2 = "SubText2";
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public string SubText2
        {
            get
            {
                return subText2Content;
            }

            set
            {
                Log.Info("TV.NUI", "SubText2, text = " + value);

                // Same pattern as SubText1: InitializeSubText2 checks this content before it
                // creates the label.
                subText2Content = value;
                ApplySubText2();
            }
        }

        /// <summary>
        /// Loading related property. Sets and gets whether loading is enabled.
        /// </summary>
        /// <value>
        /// It shows about Loading UI.
        /// </value>
        /// <example>
        /// The following example shows how to set the StateLoadingEnabled.
        /// <code>
        /// StateLoadingEnabled = false;
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public bool StateLoadingEnabled
        {
            get
            {
                return isLoadingEnabled;
            }

            set
            {
                Log.Info("TV.NUI", "value = " + value);

                // A repeated value does not rebuild the loading view.
                if (isLoadingEnabled == value)
                {
                    return;
                }

                isLoadingEnabled = value;
                ApplyLoadingView();
            }
        }

        /// <summary>
        /// Loading related property. Sets and gets type of loading.
        /// </summary>
        /// <value>
        /// It shows about Loading UI that include loading/progress_circle/progress_bar.
        /// </value>
        /// <example>
        /// The following example shows how to set the LoadingType.
        /// <code>
        /// LoadingType = LoadingTypes.Loading;
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public LoadingTypes LoadingType
        {
            get
            {
                return loadingType;
            }

            set
            {
                Log.Info("TV.NUI", "value = " + value);

                // A type change calls ApplyLoadingView even when loading is disabled. Only an
                // unchanged type returns early.
                if (loadingType == value)
                {
                    return;
                }

                loadingType = value;
                ApplyLoadingView();
            }
        }

        /// <summary>
        /// Loading related property. Sets and gets progress circle's max value.
        /// </summary>
        /// <value>
        /// You can set a value that circle's value reaches.
        /// </value>
        /// <example>
        /// The following example shows how to set the ProgressCircleMaxValue.
        /// <code>
        /// ProgressCircleMaxValue = 100;
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public uint? ProgressCircleMaxValue
        {
            get
            {
                return progressCircleMaxValue;
            }

            set
            {
                Log.Info("TV.NUI", "value = " + value);

                // There is no change check, so every set, including null, reaches
                // UpdateProgressCircleMaxValue.
                progressCircleMaxValue = value;
                UpdateProgressCircleMaxValue();
            }
        }

        /// <summary>
        /// Loading related property. Sets and gets progress circle's current value.
        /// </summary>
        /// <value>
        /// You can set a value that circle's value reaches.
        /// </value>
        /// <example>
        /// The following example shows how to set the ProgressCircleCurrentValue.
        /// <code>
        /// ProgressCircleCurrentValue = 50;
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public uint? ProgressCircleCurrentValue
        {
            get
            {
                return progressCircleCurrentValue;
            }

            set
            {
                Log.Info("TV.NUI", "value = " + value);

                // Stored and forwarded on every set, whatever the max value is.
                progressCircleCurrentValue = value;
                UpdateProgressCircleCurrentValue();
            }
        }

        /// <summary>
        /// Image path for setting the four information URL icon.
        /// </summary>
        /// <value>
        /// This property is to set the four images of informationIcon.
        /// </value>
        /// <example>
        /// The following example shows how to set the InformationIconURLArray.
        /// <code>
        /// string[] infoIconStrings = new string[3]
        /// {
        ///   IMG_PATH + "test3.png",
        ///   IMG_PATH + "test1.png",
        ///   IMG_PATH + "test4.png",
        /// };
        /// InformationIconURLArray = infoIconStrings;
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public string[] InformationIconURLArray
        {
            get
            {
                return informationIconURLArray;
            }

            set
            {
                Log.Info("TV.NUI", "call InformationIconURLArray");

                // A null input removes every icon view from rootView, disposes it and then drops
                // the view array.
                if (value == null)
                {
                    if (informationIconArray != null)
                    {
                        int iconArrayLength = informationIconArray.Length;
                        Log.Info("TV.NUI", "iconArrayLength = " + iconArrayLength);
                        // A zero-length view array skips the loop but is still dropped below.
                        if (iconArrayLength > 0)
                        {
                            for (int i = 0; i < iconArrayLength; i++)
                            {
                                rootView.Remove(informationIconArray[i]);
                                informationIconArray[i].Dispose();
                            }
                        }

                        informationIconArray = null;
                    }

                    informationIconURLArray = null;
                }
                else
                {
                    int length = value.Length;

                    Log.Info("TV.NUI", "length = " + length);

                    // Clamps the length to the maximum. For seven URLs, length becomes 4 and only
                    // value[0] to value[3] are copied.
                    if (length > informationIconArrayMaxCount)
                    {
                        length = informationIconArrayMaxCount;
                    }

                    // A new array is always allocated, so later edits to the caller's array have
                    // no effect. An empty input gives an empty array, and the two calls below
                    // still run.
                    informationIconURLArray = new string[length];

                    for (int i = 0; i < length; i++)
                    {
                        informationIconURLArray[i] = value[i];
                        Log.Info("TV.NUI", "i = " + i + ", url = " + informationIconURLArray[i]);
                    }

                    // Both calls run only after the clamped copy is complete,
                    // InitializeInformationIcon before ApplyInformationIcon.
                    InitializeInformationIcon();
                    ApplyInformationIcon();
                }
            }
        }

        /// <summary>
        /// ProgressBar related property. Sets and gets whether progressBar is enabled.
        /// </summary>
        /// <value>
        /// You can select whether to show of the progress bar.
        /// </value>
        /// <example>
        /// The following example shows how to set the StateProgressBarEnabled.
        /// <code>
        /// StateProgressBarEnabled = true;
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public bool StateProgressBarEnabled
        {
            get
            {
                return isProgressBarEnabled;
            }

            set
            {
                Log.Info("TV.NUI", "value = " + value + ", isProgressBarEnabled = " + isProgressBarEnabled);

                // Only a real change reaches ApplyProgressBar.
                if (isProgressBarEnabled == value)
                {
                    return;
                }

                isProgressBarEnabled = value;
                ApplyProgressBar();
            }
        }

        /// <summary>
        /// ProgressBar related property. Sets and gets progressBar's max value.
        /// </summary>
        /// <value>
        /// MaxValue is how long the progress bar length is.
        /// </value>
        /// <example>
        /// The following example shows how to set the ProgressBarMaxValue.
        /// <code>
        /// ProgressBarMaxValue = 57;
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public uint? ProgressBarMaxValue
        {
            get
            {
                return progressBarMaxValue;
            }

            set
            {
                Log.Info("TV.NUI", "value = " + value);

                // Stored without any check against the min or current value, and every set reaches
                // UpdateProgressBarMaxValue.
                progressBarMaxValue = value;
                UpdateProgressBarMaxValue();
            }
        }

        /// <summary>
        /// ProgressBar related property. Sets and gets progressBar's min value.
        /// </summary>
        /// <value>
        /// MinValue is a default value of progressBar. progressBar is to start the progress bar.
        /// </value>
        /// <example>
        /// The following example shows how to set the ProgressBarMinValue.
        /// <code>
        /// ProgressBarMinValue = 45;
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public uint? ProgressBarMinValue
        {
            get
            {
                return progressBarMinValue;
            }

            set
            {
                Log.Info("TV.NUI", "value = " + value);

                // Stored with no check against the max value, then passed on through
                // UpdateProgressBarMinValue.
                progressBarMinValue = value;
                UpdateProgressBarMinValue();
            }
        }

        /// <summary>
        /// ProgressBar related property. Sets and gets progressBar's current value.
        /// </summary>
        /// <value>
        /// CurrentValue is to set the current progressBar's progress.
        /// </value>
        /// <example>
        /// The following example shows how to set the ProgressBarCurrentValue.
        /// <code>
        /// ProgressBarCurrentValue = 89;
        /// </code>
        /// </example>
        /// <since_tizen> 3 </since_tizen>
        public uint? ProgressBarCurrentValue
        {
            get
            {
                return progressBarCurrentValue;
            }

            set
            {
                Log.Info("TV.NUI", "value = " + value);

                // Stored with no range check against min or max, then passed on through
                // UpdateProgressBarCurrentValue.
                progressBarCurrentValue = value;
                UpdateProgressBarCurrentValue();
            }
        }

        /// <summary>
        /// Releasing a memory.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public override void Dispose()
        {
            // Each animation goes through a fixed sequence: stop, then clear, then dispose, and
            // finally its field is nulled. Playback is halted before the animation is emptied and
            // released.
            if (null != focusInAni)
            {
                focusInAni.Stop();
            }
            if (null != focusInAni)
            {
                focusInAni.Clear();
            }
            if (null != focusInAni)
            {
                focusInAni.Dispose();
            }
            focusInAni = null;

            // Same stop, clear, dispose and null sequence for the focus-out animation.
            if (null != focusOutAni)
            {
                focusOutAni.Stop();
            }
            if (null != focusOutAni)
            {
                focusOutAni.Clear();
            }
            if (null != focusOutAni)
            {
                focusOutAni.Dispose();
            }
            focusOutAni = null;

            // Same sequence for the selected-in animation.
            if (null != selectedInAni)
            {
                selectedInAni.Stop();
            }
            if (null != selectedInAni)
            {
                selectedInAni.Clear();
            }
            if (null != selectedInAni)
            {
                selectedInAni.Dispose();
            }
            selectedInAni = null;

            // Same sequence for the selected-out animation.
            if (null != selectedOutAni)
            {
                selectedOutAni.Stop();
            }
            if (null != selectedOutAni)
            {
                selectedOutAni.Clear();
            }
            if (null != selectedOutAni)
            {
                selectedOutAni.Dispose();
            }
            selectedOutAni = null;

            // Same sequence for the dim-in animation.
            if (null != dimInAni)
            {
                dimInAni.Stop();
            }
            if (null != dimInAni)
            {
                dimInAni.Clear();
            }
            if (null != dimInAni)
            {
                dimInAni.Dispose();
            }
            dimInAni = null;

            // Same sequence for the dim-out animation.
            if (null != dimOutAni)
            {
                dimOutAni.Stop();
            }
            if (null != dimOutAni)
            {
                dimOutAni.Clear();
            }
            if (null != dimOutAni)
            {
                dimOutAni.Dispose();
            }
            dimOutAni = null;


            // Each child is detached from the parent it was added to before it is disposed. Its
            // field is then nulled, so a second Dispose skips the block.
            if (mainText != null)
            {
                rootView.Remove(mainText);
                mainText.Dispose();
                mainText = null;
            }
            if (subText1 != null)
            {
                rootView.Remove(subText1);
                subText1.Dispose();
                subText1 = null;
            }
            if (subText2 != null)
            {
                rootView.Remove(subText2);
                subText2.Dispose();
                subText2 = null;
            }

            // loading and progressCircle belong to loadingRootView, so they are removed from it
            // before loadingRootView itself is disposed.
            if (loading != null)
            {
                loadingRootView.Remove(loading);
                loading.Dispose();
                loading = null;
            }

            if (progressCircle != null)
            {
                loadingRootView.Remove(progressCircle);
                progressCircle.Dispose();
                progressCircle = null;
            }
            // loadingRootView hangs off mainImage, so this block has to stay ahead of the
            // mainImage block below.
            if (loadingRootView != null)
            {
                mainImage.Remove(loadingRootView);
                loadingRootView.Dispose();
                loadingRootView = null;
            }

            // The main image is released only after its nested loading view is gone.
            if (mainImage != null)
            {
                rootView.Remove(mainImage);
                mainImage.Dispose();
                mainImage = null;
            }
            if (inlineBGImage != null)
            {
                rootView.Remove(inlineBGImage);
                inlineBGImage.Dispose();
                inlineBGImage = null;
            }
            if (subIcon != null)
            {
                rootView.Remove(subIcon);
                subIcon.Dispose();
                subIcon = null;
            }
            if (subImage != null)
            {
                rootView.Remove(subImage);
                subImage.Dispose();
                subImage = null;
            }
            if (progressBar != null)
            {
                rootView.Remove(progressBar);
                progressBar.Dispose();
                progressBar = null;
            }

            // Each icon view is removed from rootView and disposed, and its slot is nulled, before
            // the whole array is dropped.
            if (informationIconArray != null)
            {
                for (int i = 0; i < informationIconArray.Length; i++)
                {
                    rootView.Remove(informationIconArray[i]);
                    informationIconArray[i].Dispose();
                    informationIconArray[i] = null;
                }
            }
            informationIconArray = null;

            // rootView is detached from the control only after all of its children have been
            // removed.
            if (rootView != null)
            {
                Remove(rootView);
                rootView.Dispose();
                rootView = null;
            }

            // backgroundImage was added to the control directly, so it is removed from the control
            // rather than from rootView.
            if (backgroundImage != null)
            {
                Remove(backgroundImage);
                backgroundImage.Dispose();
                backgroundImage = null;
            }

            // The base control is disposed last, after every view this class created.
            base.Dispose();
        }

        /// <summary>
        /// This is a function that the override function.
        /// </summary>
        /// <param name="attrs"> It uses only when the update is executed.</param>
        /// <since_tizen> 3 </since_tizen>
        protected override void OnUpdate(Control.Attributes attrs)
        {
            Log.Info("TV.NUI", "OnUpdate(Control.Attributes attrs)");

            // The current size is read here only for the log line below.
            float width  = Size.Width;
            float height = Size.Height;

            Log.Info("TV.NUI", "OnUpdate(), width = " + width + ", height = " + height);

            // Attributes of any other type, or null, fail the cast and leave the tile unchanged.
            Attributes pAttrs = attrs as Attributes;

            if (pAttrs != null)
            {
                Log.Info("TV.NUI", "OnUpdate(); pAttrs != null");

                // The attributes are updated first and only then applied to the views.
                UpdateAttributes(pAttrs);

                ApplyAttributes();
            }
        }

        /// <summary>
        ///  This is a function that the internal function.
        /// </summary>
        private void Initialize()
        {
            Log.Info("TV.NUI", "create components...");

            // The order matters. The background is created first, and rootView must exist before
            // the main image and main text are added to it.
            InitializeBGView();
            InitializeRootView();
            InitializeMainImage();

            InitializeMainText();

            // Runs last, after all the fixed views have been created.
            InitializeAnimation();
        }

        /// <summary>
        ///  This is a function that the internal function.
        /// </summary>
        private void InitializeBGView()
        {
            Log.Info("TV.NUI", "create BGImage");

            backgroundImage = new Tizen.NUI.BaseComponents.ImageView();
            // With a fixed resize policy, the view keeps whatever size is set on it instead of
            // following its parent.
            backgroundImage.WidthResizePolicy = ResizePolicyType.Fixed;
            backgroundImage.HeightResizePolicy = ResizePolicyType.Fixed;
            // With PositionUsesAnchorPoint on, the center anchor point and center parent origin
            // put the view's center at the control's center.
            backgroundImage.PositionUsesAnchorPoint = true;
            backgroundImage.ParentOrigin = Tizen.NUI.ParentOrigin.Center;
            backgroundImage.AnchorPoint = Tizen.NUI.AnchorPoint.Center;
            Add(backgroundImage);
            // Lowered among the control's children so it draws behind rootView.
            backgroundImage.LowerToBottom();
        }

        /// <summary>
        ///  This is a function that the internal function.
        /// </summary>
        private void InitializeRootView()
        {
            Log.Info("TV.NUI", "create RootView");

            rootView = new Tizen.NUI.BaseComponents.View();
            rootView.WidthResizePolicy = ResizePolicyType.Fixed;
            rootView.HeightResizePolicy = ResizePolicyType.Fixed;
            // Centered the same way as the background image, so both share the control's center.
            rootView.PositionUsesAnchorPoint = true;
            rootView.ParentOrigin = Tizen.NUI.ParentOrigin.Center;
            rootView.AnchorPoint = Tizen.NUI.AnchorPoint.Center;
            Add(rootView);

            rootSize = new Size(0f, 0f, 0f);
        }

        /// <summary>
        ///  This is a function that the internal function.
        /// </summary>
        private void InitializeMainText()
        {
            Log.Info("TV.NUI", "create MainText");

            mainText = new Tizen.NUI.BaseComponents.TextLabel();
            mainText.WidthResizePolicy = ResizePolicyType.Fixed;
            mainText.HeightResizePolicy = ResizePolicyType.Fixed;
            mainText.PositionUsesAnchorPoint = true;
            // Anchored at rootView's top-left corner, so the label's position is an offset from
            // that corner.
            mainText.ParentOrigin = Tizen.NUI.ParentOrigin.TopLeft;
            mainText.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
            mainText.RaiseToTop();
            rootView.Add(mainText);
        }

        /// <summary>
        ///  This is a function that the internal function.
        /// </summary>
        private void InitializeSubText1()
        {
            // Creates the label only once, and only after content exists. With null content, or
            // with a label already made, the call does nothing.
            if (subText1 == null && subText1Content != null)
            {
                Log.Info("TV.NUI", "create subText1");

                subText1 = new Tizen.NUI.BaseComponents.TextLabel();
                subText1.WidthResizePolicy = ResizePolicyType.Fixed;
                subText1.HeightResizePolicy = ResizePolicyType.Fixed;
                subText1.PositionUsesAnchorPoint = true;
                subText1.ParentOrigin = Tizen.NUI.ParentOrigin.TopLeft;
                subText1.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
                subText1.RaiseToTop();
                rootView.Add(subText1);
            }
        }

        /// <summary>
        ///  This is a function that the internal function.
        /// </summary>
        private void InitializeSubText2()
        {
            // Same once-only rule as subText1, keyed on subText2Content.
            if (subText2 == null && subText2Content != null)
            {
                Log.Info("TV.NUI", "create subText2");

                subText2 = new Tizen.NUI.BaseComponents.TextLabel();
                subText2.WidthResizePolicy = ResizePolicyType.Fixed;
                subText2.HeightResizePolicy = ResizePolicyType.Fixed;
                subText2.ParentOrigin = Tizen.NUI.ParentOrigin.TopLeft;
                subText2.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
                subText2.RaiseToTop();
                rootView.Add(subText2);
            }
        }

        /// <summary>
        ///  This is a function that the internal function.
        /// </summary>
        private void InitializeMainImage()
        {
            // The null check means a repeated call does not add a second image to rootView.
            if (mainImage == null)
            {
                Log.Info("TV.NUI", "create MainImage");

                mainImage = new Tizen.NUI.BaseComponents.ImageView();
                mainImage.WidthResizePolicy = ResizePolicyType.Fixed;
                mainImage.HeightResizePolicy = ResizePolicyType.Fixed;
                // Anchored top-left like the text labels, so its position is measured from
                // rootView's corner.
                mainImage.ParentOrigin = Tizen.NUI.ParentOrigin.TopLeft;
                mainImage.AnchorPoint = Tizen.NUI.AnchorPoint.TopLeft;
                rootView.Add(mainImage);
            }
        }
    }
}
