/*
 * Widgets that only a style file names: each holds just the attributes its style fills in.
 */
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// The class adds nothing to Control but its Attributes type.
    /// </summary>
    public class ListView : Control
    {
        public new class Attributes : Control.Attributes
        {
            public ImageAttributes TopShadowImageAttrs, BottomShadowImageAttrs;
            public AnimationAttributes FocusInScaleAnimationAttrs, FocusOutScaleAnimationAttrs, ScrollAnimationAttrs;
            /// <summary>
            /// These value-type fields are 0 when a style leaves them out, so an unset value cannot
            /// be told apart from an explicit 0.
            /// </summary>
            public float FocusInScaleFactor;
            public Vector4 Margin;
            public int PreloadFrontItemSize, PreloadBackItemSize;
        }
    }

    public class GridView : Control
    {
        /// <summary>
        /// Horizontal is the first member, so Type holds it when a style does not set it.
        /// </summary>
        public enum GridType { Horizontal, Vertical }

        public new class Attributes : Control.Attributes
        {
            public GridType Type;
            public AnimationAttributes FocusInScaleAnimationAttrs, FocusOutScaleAnimationAttrs;
            public float FocusInScaleFactor;
            public float RowSpace;
            public int PreloadFrontColumnSize, PreloadBackColumnSize;
        }
    }

    public class Dropdown : Control
    {
        /// <summary>
        /// Down is the first member, so an Attributes without a ListPosition holds Down.
        /// </summary>
        public enum ListPosition { Down, Up }

        public new class Attributes : Control.Attributes
        {
            /// <summary>
            /// Nests the attributes of the button and the option list, so one style entry carries
            /// the whole dropdown.
            /// </summary>
            public DropdownButton.Attributes DropdownButtonAttrs;
            public OptionList.Attributes OptionlistAttrs;
            public ListPosition ListPosition;
        }
    }

    public class OptionList : Control
    {
        public new class Attributes : Control.Attributes
        {
            public ImageAttributes BGImageAttrs, CoverImageAttrs;
            public ListView.Attributes ListAttrs;
            public TextItem.Attributes ItemAttrs;
            public Vector4 Margin;
        }
    }

    public class Pagination : Control
    {
        public new class Attributes : Control.Attributes
        {
            public Size IndicatorSize;
            public float IndicatorGap;
            public string IndicatorNormalBG;
            /// <summary>
            /// Two image sequences, each paired with its own FPS value below.
            /// </summary>
            public string[] IndicatorFocusInImages, IndicatorFocusOutImages;
            public int IndicatorFocusInFPS, IndicatorFocusOutFPS;
        }
    }

    public class Tab : Control
    {
        public new class Attributes : Control.Attributes
        {
            /// <summary>
            /// Each array has three slots, created fresh for every Attributes, and any slot the
            /// style does not fill stays null.
            /// </summary>
            public ImageAttributes[] TabHeaderBackgroundAttrsArray = new ImageAttributes[3];
            public ImageAttributes[] TabHeaderIconAttrsArray = new ImageAttributes[3];
            public TextAttributes[] TabHeaderTextAttrsArray = new TextAttributes[3];
        }
    }

    public class StepIndicator : Control
    {
        public new class Attributes : Control.Attributes
        {
            public TextAttributes NormalStepTextAtr, FocusStepTextAttr, LeftTextAttr, RightTextAttr;
            public ImageAttributes LeftArrowIconAttr, RightArrowIconAttr;
            public string[] CheckImageArray;
            public Size StepSize;
        }
    }
}
