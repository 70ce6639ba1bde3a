/*
 * Builds a drop-down option list style partly out of other styles. It sets its own background
 * image, a cover image and a margin, then asks GetAttribute for a basic list style and a
 * single-line text item style sized to fit inside them. highContrastEnabled changes only the
 * background image. Unknown names return null.
 */
using Tizen.NUI;
using static Tizen.TV.NUI.Control;

namespace Tizen.TV.NUI
{
    internal class OptionListStyle : Style
    {
        private static OptionListStyle instance = null;
        private OptionListStyle()
        {
        }

        public static OptionListStyle Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OptionListStyle();
                }
                return instance;
            }
        }

        /// <summary>
        /// Returns a new object on each call. newSize is used only to work out the sizes of the
        /// nested list and item.
        /// </summary>
        public override Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            OptionList.Attributes attr = new OptionList.Attributes();

            switch (style)
            {
                case "C_ListOption_White":
                    ImageAttributes imageStyle = new ImageAttributes();
                    imageStyle.ParentOrigin = ParentOrigin.TopLeft;
                    imageStyle.AnchorPoint = AnchorPoint.TopLeft;
                    imageStyle.WidthResizePolicy = ResizePolicyType.SizeFixedOffsetFromParent;
                    imageStyle.HeightResizePolicy = ResizePolicyType.SizeFixedOffsetFromParent;
                    // With SizeFixedOffsetFromParent the background is 8 wider and 12 taller than
                    // its parent. The -4, -6 position centres that overhang: 4 on each side and 6
                    // at top and bottom.
                    imageStyle.SizeModeFactor = new Vector3(8, 12, 0);
                    imageStyle.Position = new Position(-4, -6, 0);
                    if (highContrastEnabled)
                    {
                        imageStyle.ResourceURL = GetResourcePath() + "component/c_listdropdown/c_list_dropdown_highcontrast_bg.9.png";
                    }
                    else
                    {
                        imageStyle.ResourceURL = GetResourcePath() + "component/c_listdropdown/c_list_dropdown_bg.9.png";
                    }
                    attr.BGImageAttrs = imageStyle;

                    ImageAttributes imageCoverStyle = new ImageAttributes();
                    imageCoverStyle.ParentOrigin = ParentOrigin.TopLeft;
                    imageCoverStyle.AnchorPoint = AnchorPoint.TopLeft;
                    imageCoverStyle.WidthResizePolicy = ResizePolicyType.FillToParent;
                    imageCoverStyle.HeightResizePolicy = ResizePolicyType.Fixed;
                    // The width of 0 is not used under FillToParent. Only the 173 height is fixed.
                    imageCoverStyle.Size = new Size(0, 173, 0);
                    imageCoverStyle.ResourceURL = GetResourcePath() + "component/c_listdropdown/c_list_dropdown_bg_cover.9.png";
                    attr.CoverImageAttrs = imageCoverStyle;

                    // Insets of 11 left and right and 4 top and bottom. The sizes below subtract
                    // these twice.
                    attr.Margin = new Vector4(11, 4, 11, 4);

                    // The list gets the size minus both margins (22 = 11 + 11, 8 = 4 + 4). If
                    // GetAttribute returns null or another type, the as cast gives null, and the
                    // next line then throws NullReferenceException when it reads ListAttrs.Margin.
                    attr.ListAttrs = GetAttribute(("C_ListBasic_White"), new Size(newSize.Width - 22, newSize.Height - 8, 0), enlargeEnabled, highContrastEnabled) as ListView.Attributes;
                    // The item width also removes the inner list's left and right margins. If that
                    // list style uses ListViewStyle's margin of width * 0.04 + 7, then width 522
                    // gives a list 500 wide with margins of 27 each, and items 522 - 22 - 54 = 446
                    // wide and 80 high. Enlarge and high contrast are always off for items.
                    attr.ItemAttrs = GetAttribute("C_TextItem_WhiteSingleline01", new Size(newSize.Width - 22 - (attr.ListAttrs.Margin[0] + attr.ListAttrs.Margin[2]), 80, 0), false, false) as TextItem.Attributes;

                    break;

                default:
                    // Unknown names return null, and no nested styles are requested.
                    return null;
            }

            return attr;
        }


    }
}
