/*
 * Builds a TV list item out of child views that all hang under one root view, and keeps its public
 * state in private fields so that the getters work whether or not the matching child view exists.
 * The constructors run Initialize, which always creates the root, background, main text, check
 * icon, information root view and animations. The main icon, list line, sub text and information
 * icons are only created when a property setter or an attribute update asks for them. Each setter
 * stores its value first and then calls an apply or update helper that pushes it to the views.
 * Dispose tears all of this down in reverse order before handing off to the base control.
 */
using System.Collections.Generic;
using static Tizen.Log;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    /// <summary>
    ///  The TextItem is an item that can include text, image, and switch.
    /// </summary>
    public partial class TextItem : Control
    {
        /// <summary>
        /// Runs once, when the type is first used, and only writes a log entry.
        /// </summary>
        static TextItem()
        {
            Info("TV.NUI", "static TextItem");
        }

        /// <summary>
        /// Upper limit on how many information icon URLs are kept; the InformaitionURLArray setter
        /// truncates longer input to this length.
        /// </summary>
        private const int informationIconMaxCount = 4;

        private const int focusedStateCount = 2;

        private const int informationIconArrayMaxCount = 4;
 
        /// <summary>
        /// Style attributes used as the fallback source for properties that have not been set
        /// directly, such as MainIconURL and MainIconSize.
        /// </summary>
        private Attributes textItemAttrs = null;
        /// <summary>
        /// Parent of every child view created here; it is the only view added to the control
        /// itself, so Dispose removes it last.
        /// </summary>
        private View rootView = null;
        private ImageView backgroundView = null;
        private TextLabel mainText = null;
        private TextLabel subText1 = null;
        private TextLabel subText2 = null;
        private TextLabel iconText = null;
        private ImageView mainIcon = null;
        private ImageView checkIcon = null;
        /// <summary>
        /// Container that holds the information icons, kept separate from the root view so the
        /// icons can be removed as a group.
        /// </summary>
        private View informationRootView = null;
        private ImageView[] informationIconArray = null;
        private ImageView listLineView = null;
        private ProgressBar progressBar = null;
        private Switch switchObj = null;
        private Slider slider = null;

        /// <summary>
        /// Cached state flags; the matching setters compare against them and skip the update when
        /// the value has not changed.
        /// </summary>
        private bool isFocused = false;
        private bool isSelected = false;
        private bool isEnabled = true;

        /// <summary>
        /// Animations for the focus, dim and selected transitions; Dispose stops, clears and
        /// disposes each one that is not null.
        /// </summary>
        private Animation focusInAni = null;
        private Animation focusOutAni = null;
        private Animation dimInAni = null;
        private Animation dimOutAni = null;
        private Animation selectedInAni = null;
        private Animation selectedOutAni = null;

        /// <summary>
        /// Set by the MainIconURL setter to true for any non-null URL, and read by
        /// InitializeMainIcon when deciding whether to create the icon.
        /// </summary>
        private bool isMainIconEnabled = false;
        /// <summary>
        /// Directly set values take precedence over textItemAttrs in the getters; null means "not
        /// set here".
        /// </summary>
        private string mainIconURL = null;
        private Size mainIconSize = null;
        private string mainTextContent = null;
        private string subText1Content = null;
        private string subText2Content = null;
        private string iconTextContent = null;
        /// <summary>
        /// Private copy of at most informationIconMaxCount URLs, independent of the array the
        /// caller passed in.
        /// </summary>
        private string[] informationIconURLArray = null;

        private float mainTextWidth = 0.0f;
        private float mainTextPosX = 0.0f;
        private float subText1Width = 0.0f;
        private float subText1PosX = 0.0f;

        /// <summary>
        /// Chooses which extra component (switch, slider or progress bar) is shown; changing it or
        /// componentWidth re-runs ApplyComponents.
        /// </summary>
        private ComponentTypes componentTypes = ComponentTypes.None;
        /// <summary>
        /// Nullable component values use null to mean "not set", which lets them be told apart from
        /// an explicit zero.
        /// </summary>
        private float? componentWidth = null;
        private uint? progressBarMaxValue = null;
        private uint? progressBarMinValue = null;
        private uint? progressBarCurrentValue = null;
        private bool isListLineEnabled = false;
        private bool switchState = false;
        private int? sliderCurrentValue = null;

        /// <summary>
        /// The constructor of TextItem.
        /// </summary>
        /// <param name="style">The style of TextItem.</param>
        public TextItem(string style) : base(style, "TextItem")
        {
            Info("TV.NUI", "Constructor with style = " + style);
            // Creates an empty attribute set only if none is held yet, so later reads such as
            // textItemAttrs.MainIconAttrs start from a non-null object.
            if (textItemAttrs == null)
            {
                textItemAttrs = new Attributes();
            }
            // Must run after the base constructor so that the control exists before child views
            // are added to it.
            Initialize();
        }

        /// <summary>
        /// The constructor of TextItem.
        /// </summary>
        /// <param name="attrs">The attribute of TextItem.</param>
        public TextItem(Attributes attrs = null) : base(attrs, "TextItem")
        {
            Info("TV.NUI", "Constructor with attributes");
            // Same default as the string constructor, so both paths end with a non-null
            // textItemAttrs before Initialize runs.
            if (textItemAttrs == null)
            {
                textItemAttrs = new Attributes();
            }
            Initialize();
        }

        private static TextItem CreateInstance()
        {
            Info("TV.NUI", "static CreateInstance");
            // The cast selects the Attributes overload; a bare null would be ambiguous between the
            // string and Attributes constructors.
            TextItem textItem = new TextItem((Attributes)null);
            return textItem;
        }

        /// <summary>
        /// The main icon URL of TextItem.
        /// </summary>
        public string MainIconURL
        {
            get
            {
                string ret;
                // Lookup order is the explicit URL, then the style's main icon resource URL, then
                // string.Empty, so the getter never returns null.
                if (mainIconURL != null)
                {
                    ret = mainIconURL;
                }
                else if (textItemAttrs != null && textItemAttrs.MainIconAttrs != null && textItemAttrs.MainIconAttrs.ResourceURL != null)
                {
                    ret = textItemAttrs.MainIconAttrs.ResourceURL;
                }
                else
                {
                    ret = string.Empty;
                }
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                // Any non-null value, including an empty string, enables the main icon; null
                // disables it.
                if (value != null)
                {
                    isMainIconEnabled = true;
                }
                else
                {
                    isMainIconEnabled = false;
                }
                // Stored before ApplyMainIcon and UpdateComponentsByMainIconEnabled run so that
                // both see the new URL and enabled flag.
                mainIconURL = value;
                ApplyMainIcon();
                UpdateComponentsByMainIconEnabled();
            }
        }

        /// <summary>
        /// The size of MainIcon of TextItem.
        /// If you want to apply exact size, you must set both width and height of Size. 
        /// </summary>
        public Size MainIconSize
        {
            get
            {
                Size ret;
                // Same precedence as MainIconURL; when neither source has a size a new zero size
                // is returned, and that size is not cached.
                if (mainIconSize != null)
                {
                    ret = mainIconSize;
                }
                else if (textItemAttrs != null && textItemAttrs.MainIconAttrs != null && textItemAttrs.MainIconAttrs.Size != null)
                {
                    ret = textItemAttrs.MainIconAttrs.Size;
                }
                else
                {
                    ret = new Size(0,0,0);
                }
                return ret;
            }
            set
            {
                // The value must not be null because its Width and Height are read directly; only
                // these two are kept and the depth is forced to 0.
                float width = value.Width;
                float height = value.Height;
                Info("TV.NUI", "width = " + width + ", height = " + height);
                // A fresh Size is stored instead of the caller's object, so later changes to that
                // object do not reach this item.
                mainIconSize = new Size(width, height, 0);
                ApplyMainIcon();
                UpdateComponentsByMainIconEnabled();
            }
        }

        /// <summary>
        /// The content of main text content of TextItem.
        /// </summary>
        public string MainText
        {
            get
            {
                // Returns the stored content, which stays readable even when the main text label
                // was never created.
                string ret = mainTextContent;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                mainTextContent = value;
                // The label is only updated when it exists; the stored content is kept either way.
                if (this.mainText != null)
                {
                    mainText.Text = mainTextContent;
                }
            }
        }

        /// <summary>
        /// The content of sub text 1 content of TextItem.
        /// </summary>
        public string SubText1
        {
            get
            {
                string ret = subText1Content;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                subText1Content = value;
                // subText1 is not created for every style type, so the null check stops the setter
                // from failing when the label is absent.
                if (this.subText1 != null)
                {
                    subText1.Text = subText1Content;
                }
            }
        }

        /// <summary>
        /// The content of sub text 2 content of TextItem.
        /// </summary>
        public string SubText2
        {
            get
            {
                string ret = subText2Content;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                subText2Content = value;
                // Same pattern as SubText1: always store, and update the label only if it exists.
                if (this.subText2 != null)
                {
                    subText2.Text = subText2Content;
                }
            }
        }

        /// <summary>
        /// Th icon text content of TextItem.
        /// </summary>
        public string IconText
        {
            get
            {
                string ret = iconTextContent;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                iconTextContent = value;
                // Same pattern as the other text setters: always store, and update the label only
                // if it exists.
                if (this.iconText != null)
                {
                    iconText.Text = iconTextContent;
                }
            }
        }

        /// <summary>
        /// The state of list line visibility of TextItem. The default value is false.
        /// </summary>
        public bool StateListLineEnabled
        {
            get
            {
                bool ret = isListLineEnabled;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                // Stored before ApplyListLineView so that the helper reads the new flag;
                // InitializeListLineView creates the line only when this flag is true.
                isListLineEnabled = value;
                ApplyListLineView();
            }
        }


        /// <summary>
        /// The componentTypes of TextItem.
        /// </summary>
        public ComponentTypes ComponentType
        {
            get
            {
                var ret = componentTypes;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                // Any value is accepted and ApplyComponents runs on every set, even when the type
                // has not changed.
                componentTypes = value;
                ApplyComponents();
            }
        }

        /// <summary>
        /// The width of component of TextItem.
        /// </summary>
        public float? ComponentWidth
        {
            get
            {
                float? ret = componentWidth;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                // Null is a valid value and is passed on to ApplyComponents unchanged.
                componentWidth = value;
                ApplyComponents();
            }
        }

        /// <summary>
        /// The state of switch of TextItem.
        /// </summary>
        public bool SwitchState
        {
            get
            {
                bool ret = switchState;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                // Unlike the focus, selection and enabled setters, this runs UpdateSwitchState
                // even when the value is unchanged.
                switchState = value;
                UpdateSwitchState();
            }
        }

        /// <summary>
        /// The current value of slider of TextItem.
        /// </summary>
        public int? SliderCurrentValue
        {
            get
            {
                int? ret = sliderCurrentValue;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                // Null is stored as is; UpdateSliderCurrentValue decides how an unset value is
                // handled.
                sliderCurrentValue = value;
                UpdateSliderCurrentValue();
            }
        }

        /// <summary>
        /// The maximum value of progress bar of TextItem.
        /// </summary>
        public uint? ProgressMaxValue
        {
            get
            {
                uint? ret = progressBarMaxValue;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                // The maximum, minimum and current progress values are each pushed on their own,
                // and no ordering between them is enforced here.
                progressBarMaxValue = value;
                UpdateProgressBarMaxValue();
            }
        }

        /// <summary>
        /// The minimum value of progress bar of TextItem.
        /// </summary>
        public uint? ProgressMinValue
        {
            get
            {
                uint? ret = progressBarMinValue;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                // Stored and pushed on its own, in the same way as the maximum value.
                progressBarMinValue = value;
                UpdateProgressBarMinValue();
            }
        }

        /// <summary>
        /// The current value of progress bar of TextItem.
        /// </summary>
        public uint? ProgressCurrentValue
        {
            get
            {
                uint? ret = progressBarCurrentValue;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                // Stored and pushed on its own, in the same way as the maximum and minimum values.
                progressBarCurrentValue = value;
                UpdateProgressBarCurrentValue();
            }
        }


        /// <summary>
        /// The state of focused property of TextItem.
        /// </summary>
        public bool StateFocused
        {
            get
            {
                bool ret = isFocused;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                // Returning early on an unchanged value means UpdateFocusedState only runs on a
                // real transition, for example false to true but not true to true.
                if(isFocused == value)
                {
                    return;
                }

                // The flag is set before UpdateFocusedState runs, so the helper reads the new
                // state.
                isFocused = value;
                UpdateFocusedState();  

            }
        }

        /// <summary>
        /// The state of selected property of TextItem.
        /// </summary>
        public bool StateSelected
        {
            get
            {
                bool ret = isSelected;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);
                // Same change guard as StateFocused, so repeated sets with the same value do
                // nothing.
                if (isSelected == value)
                {
                    return;
                }

                // The flag is set before UpdateSelectedState runs, so the helper reads the new
                // state.
                isSelected = value;
                UpdateSelectedState();
            }
        }

        /// <summary>
        /// The state of enabled state of TextItem.
        /// </summary>
        public bool StateEnabled
        {
            get
            {
                bool ret = isEnabled;
                return ret;
            }
            set
            {
                Info("TV.NUI", "value = " + value);

                // Same change guard as StateFocused, so repeated sets with the same value do
                // nothing.
                if(isEnabled == value)
                {
                    return;
                }

                // The flag is set before UpdateEnabledState runs, so the helper reads the new
                // state.
                isEnabled = value;
                UpdateEnabledState();
            }
        }

        /// <summary>
        /// The value of InformaitionURLArray of TextItem.
        /// Maximum number of Information icon supportted is 4..
        /// </summary>
        public string[] InformaitionURLArray
        {
            get
            {
                string[] ret = informationIconURLArray;
                return ret;
            }
            set
            {
                Info("TV.NUI", "call InformationIconURLArray");
                // A null value removes every current information icon from informationRootView,
                // disposes it and clears the view array, and then the layout is updated.
                if (value == null)
                {
                    // Delete current informationArray
                    if (informationIconArray != null)
                    {
                        // The length is read once before the loop; each icon is first removed from
                        // its parent and then disposed.
                        int iconArrayLength = informationIconArray.Length;
                        Info("TV.NUI", "iconArrayLength = " + iconArrayLength);
                        for (int i = 0; i < iconArrayLength; i++)
                        {
                            informationRootView.Remove(informationIconArray[i]);
                            informationIconArray[i].Dispose();
                        }
                        // Clearing the reference lets a later non-null set start from an empty
                        // view array.
                        informationIconArray = null;
                    }
                    informationIconURLArray = null;
                    // Runs even when there were no icons to remove, so the layout always matches
                    // the now empty state.
                    UpdateComponentsByInformationIconEnabled();
                }
                else
                {
                    int arrayLength = value.Length;
                    Info("TV.NUI", "value length = " + arrayLength);
                    // Longer input is truncated: for six URLs arrayLength becomes 4 and only
                    // value[0] to value[3] are copied; shorter input such as two URLs is kept
                    // whole.
                    if (arrayLength > informationIconMaxCount)
                    {
                        arrayLength = informationIconMaxCount;
                    }
                    // Each set gets a new array, so the stored URLs do not follow later edits to
                    // the caller's array.
                    informationIconURLArray = new string[arrayLength];
                    for (int i = 0; i < arrayLength; i++)
                    {
                        informationIconURLArray[i] = value[i];
                        Info("TV.NUI", "i = " + i + ", url = " + informationIconURLArray[i]);
                    }
                    // These calls run after the copy, so all three read the truncated URL array.
                    InitializeInformationIcon();
                    ApplyInformationIcon();
                    UpdateComponentsByInformationIconEnabled();
                }
            }
        }

        /// <summary>
        /// Disposes the resources from TextItem.
        /// </summary>
        public override void Dispose()
        {
            // Each animation is stopped, cleared and disposed in that order and its field is then
            // set to null, so a repeated Dispose call skips it.
            if (focusInAni != null)
            {
                focusInAni.Stop();
            }

            if (focusInAni != null)
            {
                focusInAni.Clear();
            }

            if (focusInAni != null)
            {
                focusInAni.Dispose();
            }
            focusInAni = null;


            if (focusOutAni != null)
            {
                focusOutAni.Stop();
            }

            if (focusOutAni != null)
            {
                focusOutAni.Clear();
            }

            if (focusOutAni != null)
            {
                focusOutAni.Dispose();
            }
            focusOutAni = null;

            if (selectedInAni != null)
            {
                selectedInAni.Stop();
            }

            if (selectedInAni != null)
            {
                selectedInAni.Clear();
            }

            if (selectedInAni != null)
            {
                selectedInAni.Dispose();
            }
            selectedInAni = null;

            if (selectedOutAni != null)
            {
                selectedOutAni.Stop();
            }

            if (selectedOutAni != null)
            {
                selectedOutAni.Clear();
            }

            if (selectedOutAni != null)
            {
                selectedOutAni.Dispose();
            }
            selectedOutAni = null;

            if (dimInAni != null)
            {
                dimInAni.Stop();
            }

            if (dimInAni != null)
            {
                dimInAni.Clear();
            }

            if (dimInAni != null)
            {
                dimInAni.Dispose();
            }
            dimInAni = null;

            if (dimOutAni != null)
            {
                dimOutAni.Stop();
            }

            if (dimOutAni != null)
            {
                dimOutAni.Clear();
            }

            if (dimOutAni != null)
            {
                dimOutAni.Dispose();
            }
            dimOutAni = null;

            // Each child is removed from rootView before it is disposed, and its field is set to
            // null so that a repeated Dispose call skips it.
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

            if (mainIcon != null)
            {
                rootView.Remove(mainIcon);
                mainIcon.Dispose();
                mainIcon = null;
            }
            if (checkIcon != null)
            {
                rootView.Remove(checkIcon);
                checkIcon.Dispose();
                checkIcon = null;
            }

            if (listLineView != null)
            {
                rootView.Remove(listLineView);
                listLineView.Dispose();
                listLineView = null;
            }

            if (progressBar != null)
            {
                rootView.Remove(progressBar);
                progressBar.Dispose();
                progressBar = null;
            }

            if (switchObj != null)
            {
                rootView.Remove(switchObj);
                switchObj.Dispose();
                switchObj = null;
            }

            if (slider != null)
            {
                rootView.Remove(slider);
                slider.Dispose();
                slider = null;
            }

            // Each information icon is disposed and its array slot set to null before the array
            // reference itself is dropped.
            if (informationIconArray != null)
            {
                for (int i = 0; i < informationIconArray.Length; i++)
                {
                    informationRootView.Remove(informationIconArray[i]);
                    informationIconArray[i].Dispose();
                    informationIconArray[i] = null;
                }
                informationIconArray = null;
            }

            // The information container is handled after its icons, so they are released before
            // their parent.
            if (informationRootView != null)
            {
                rootView.Remove(informationRootView);
                informationRootView.Dispose();
                informationRootView = null;
            }

            if (backgroundView != null)
            {
                rootView.Remove(backgroundView);
                backgroundView.Dispose();
                backgroundView = null;
            }

            // The root view goes last because every child above was removed from it first; it is
            // removed from the control itself.
            if (rootView != null)
            {
                Remove(rootView);
                rootView.Dispose();
                rootView = null;
            }

            // The base control is disposed only after all child views and animations have been
            // released.
            base.Dispose();
        }


        /// <summary>
        /// An OnUpdate callback. It will be called by the Control class. 
        /// </summary>
        /// <param name="attrs">The attribute of TextItem.</param>
        protected override void OnUpdate(Control.Attributes attrs)
        {
            Info("TV.NUI", "OnUpdate callback");
            // Only attributes of this class's own Attributes type are applied; any other
            // attributes object is ignored.
            var attrs_subclass = attrs as Attributes;
            if (attrs_subclass != null)
            {
                // The new values are merged first and then applied, so ApplyAttributes works on
                // the updated set.
                UpdateAttributes(attrs_subclass);
                ApplyAttributes();
            }
        }

        private void Initialize()
        {
            Info("TV.NUI", "Create mandatory components");
            // The root view must exist first because every later initializer adds its view to
            // rootView.
            InitializeRootView();
            InitializeBGView();
            InitializeMainText();
            InitializeCheckIcon();
            InitializeInformationRootView();
            // The animations are created last, after the views they may target already exist.
            InitializeAnimation();
        }


        private void InitializeRootView()
        {
            Info("TV.NUI", "Create RootView");
            rootView = new View();
            // Fills the control and is centered in it, so child positions are relative to the
            // whole item area.
            rootView.WidthResizePolicy = ResizePolicyType.FillToParent;
            rootView.HeightResizePolicy = ResizePolicyType.FillToParent;
            rootView.PositionUsesAnchorPoint = true;
            rootView.ParentOrigin = ParentOrigin.Center;
            rootView.AnchorPoint = AnchorPoint.Center;
            rootView.Name = "RootView";
            Add(rootView);
        }

        private void InitializeBGView()
        {
            Info("TV.NUI", "Create BGView");
            backgroundView = new ImageView();
            // Takes its natural size and is centered in the root view rather than stretched to
            // fill it.
            backgroundView.WidthResizePolicy = ResizePolicyType.UseNaturalSize;
            backgroundView.HeightResizePolicy = ResizePolicyType.UseNaturalSize;
            backgroundView.PositionUsesAnchorPoint = true;
            backgroundView.ParentOrigin = ParentOrigin.Center;
            backgroundView.AnchorPoint = AnchorPoint.Center;
            backgroundView.Name = "BgView";
            rootView.Add(backgroundView);
        }

        private void InitializeListLineView()
        {
            // Creates the line at most once, and only while the list line is enabled; disabling it
            // later does not remove a line that already exists.
            if (listLineView == null && isListLineEnabled == true)
            {
                Info("TV.NUI", "Create ListLineView");
                listLineView = new ImageView();
                // Full width and natural height, anchored at the bottom-left corner, so the line
                // runs along the bottom edge of the item.
                listLineView.WidthResizePolicy = ResizePolicyType.FillToParent;
                listLineView.HeightResizePolicy = ResizePolicyType.UseNaturalSize;
                listLineView.PositionUsesAnchorPoint = true;
                listLineView.ParentOrigin = ParentOrigin.BottomLeft;
                listLineView.AnchorPoint = AnchorPoint.BottomLeft;
                listLineView.Name = "ListLineView";
                rootView.Add(listLineView);
            }
        }

        private void InitializeMainIcon()
        {
            // The icon is only ever created once; later calls return without changes.
            if (mainIcon != null)
            {
                return;
            }
            // Whether the icon is created depends on the style type state and on
            // isMainIconEnabled.
            TypeState typeState = StyleTypeState();

            if (isMainIconEnabled == true && (typeState == TypeState.WhiteSingleline01 || typeState == TypeState.WhiteSingleline03
                || typeState == TypeState.WhiteSingleline05 || typeState == TypeState.WhiteSingleline06) || (typeState == TypeState.WhiteSingleline02
                || typeState == TypeState.WhiteSingleline04 || typeState == TypeState.WhiteMultiline01 || typeState == TypeState.WhiteMultiline02
                || typeState == TypeState.WhiteMultiline03))
            {
                Info("TV.NUI", "Create MainIcon");
                mainIcon = new ImageView();
                mainIcon.WidthResizePolicy = ResizePolicyType.UseNaturalSize;
                mainIcon.HeightResizePolicy = ResizePolicyType.UseNaturalSize;
                mainIcon.ParentOrigin = ParentOrigin.TopLeft;
                mainIcon.AnchorPoint = AnchorPoint.TopLeft;
                mainIcon.Name = "MainIcon";
                // RaiseToTop places the icon above the background and other children that were
                // added to the root view before it.
                rootView.Add(mainIcon);
                mainIcon.RaiseToTop();
            }
        }

        private void InitializeMainText()
        {
            Info("TV.NUI", "Create MainText");
            // The main text is always created, so it is the one text label that is never null
            // between Initialize and Dispose.
            mainText = new TextLabel();
            mainText.WidthResizePolicy = ResizePolicyType.UseNaturalSize;
            mainText.HeightResizePolicy = ResizePolicyType.UseNaturalSize;
            mainText.ParentOrigin = ParentOrigin.TopLeft;
            mainText.AnchorPoint = AnchorPoint.TopLeft;
            mainText.Name = "MainText";
            rootView.Add(mainText);
        }

        private void InitializeSubText1()
        {
            // Like the main icon, the first sub text label is created at most once.
            if (subText1 != null)
            {
                return;
            }

            TypeState typeState = StyleTypeState();

            // For the WhiteSingleline01 and WhiteSingleline02 styles the label is never created
            // and subText1 stays null, which is why the SubText1 setter checks for null.
            if (typeState != TypeState.WhiteSingleline01 && typeState != TypeState.WhiteSingleline02)
            {
                Info("TV.NUI", "Create SubText1");
                subText1 = new TextLabel();
                subText1.WidthResizePolicy = ResizePolicyType.UseNaturalSize;
                subText1.HeightResizePolicy = ResizePolicyType.UseNaturalSize;
                subText1.ParentOrigin = ParentOrigin.TopLeft;
                subText1.AnchorPoint = AnchorPoint.TopLeft;
                subText1.Name = "SubText1";
                rootView.Add(subText1);
            }
        }
    }
}
