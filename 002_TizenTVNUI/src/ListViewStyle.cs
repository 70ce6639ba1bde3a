/*
 * Builds the attribute set for the single list style it recognises, "C_ListBasic_White", through
 * one lazily created shared instance. GetAttr fills a fresh ListView.Attributes with preload
 * counts, a scroll animation, top and bottom shadow images, a margin scaled from the requested
 * width and focus scale animations. Any other style name gets null.
 */
using Tizen.NUI;
using static Tizen.TV.NUI.Control;

namespace Tizen.TV.NUI
{
    internal class ListViewStyle : Style
    {
        /// <summary>
        /// Stays null until Instance is first read.
        /// </summary>
        private static ListViewStyle instance = null;
        private ListViewStyle()
        {
        }

        public static ListViewStyle Instance
        {
            get
            {
                // The first read builds the object, and every later read returns that same object.
                if (instance == null)
                {
                    instance = new ListViewStyle();
                }
                return instance;
            }
        }
        /// <summary>
        /// Returns a new attribute object on each call, so a caller can change it without affecting
        /// other lists. Style names must match exactly, case included. enlargeEnabled and
        /// highContrastEnabled are not read.
        /// </summary>
        public override Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            ListView.Attributes attr = new ListView.Attributes();
            switch (style)
            {
                case "C_ListBasic_White":
                    attr.PreloadFrontItemSize = 1;
                    attr.PreloadBackItemSize = 1;
                    attr.ScrollAnimationAttrs = AnimationStyle.GetAttribute("Basic");
                    attr.ScrollAnimationAttrs.Duration = 100;
                    ImageAttributes topImageStyle = new ImageAttributes();
                    topImageStyle.ParentOrigin = ParentOrigin.TopCenter;
                    topImageStyle.AnchorPoint = AnchorPoint.TopCenter;
                    topImageStyle.PositionUsesAnchorPoint = true;
                    topImageStyle.WidthResizePolicy = ResizePolicyType.FillToParent;
                    // Under FillToParent the width given here does not decide the strip's width,
                    // so the shadow follows the list's width and only the 30 height is fixed.
                    topImageStyle.Size = new Size(newSize.Width, 30, 0);
                    topImageStyle.ResourceURL = GetResourcePath() + "component/c_listbasic/c_listbasic_list_shadow_top.9.png";
                    attr.TopShadowImageAttrs = topImageStyle;

                    ImageAttributes bottomImageStyle = new ImageAttributes();
                    bottomImageStyle.ParentOrigin = ParentOrigin.BottomCenter;
                    bottomImageStyle.AnchorPoint = AnchorPoint.BottomCenter;
                    bottomImageStyle.PositionUsesAnchorPoint = true;
                    bottomImageStyle.WidthResizePolicy = ResizePolicyType.FillToParent;
                    bottomImageStyle.Size = new Size(newSize.Width, 30, 0);
                    bottomImageStyle.ResourceURL = GetResourcePath() + "component/c_listbasic/c_listbasic_list_shadow_bottom.9.png";
                    attr.BottomShadowImageAttrs = bottomImageStyle;

                    // The horizontal margin grows with width: for newSize.Width 500 it is 500 *
                    // 0.04 + 7 = 27 on each side. Top and bottom stay at 15.2.
                    attr.Margin = new Vector4(newSize.Width * 0.04f + 7, 15.2f, newSize.Width * 0.04f + 7, 15.2f);
                    // A focused item is scaled to 1.08 times, with an elastic curve over 600 on
                    // the way in and a curve of 850 on the way out.
                    attr.FocusInScaleFactor = 1.08f;
                    attr.FocusInScaleAnimationAttrs = AnimationStyle.GetAttribute("Elastic");
                    attr.FocusInScaleAnimationAttrs.Duration = 600;
                    attr.FocusOutScaleAnimationAttrs = AnimationStyle.GetAttribute("Out");
                    attr.FocusOutScaleAnimationAttrs.Duration = 850;

                    break;

                // An unknown name yields null rather than a fallback style, so callers must check
                // the result.
                default:
                    return null;
            }
            return attr;
        }
    }
}
