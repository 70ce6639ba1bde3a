/*
 * Supplies a lazily created single instance that turns a style name into toast popup attributes.
 * The result has a nine-patch background from the resource path, 44-unit side margins and
 * multi-line body text taken from FontStyle.
 */
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    internal class ToastPopupStyle : Style
    {
        private readonly string BackgroundImageURL = GetResourcePath() + "component/c_popupbasic/c_popup_bg.9.png";

        private static ToastPopupStyle instance = null;
        private ToastPopupStyle()
        {

        }

        public static ToastPopupStyle Instance
        {
            get
            {
                // The instance is created on first access and reused afterwards.
                if (instance == null)
                {
                    instance = new ToastPopupStyle();
                }
                return instance;
            }
        }

        public override Control.Attributes GetAttr(string style, Tizen.NUI.Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            ToastPopup.Attributes attr = new ToastPopup.Attributes();
            // Only C_PopupToast_White is recognized; any other name returns null. newSize,
            // enlargeEnabled and highContrastEnabled do not affect the result.
            switch (style)
            {
                case ("C_PopupToast_White"):
                    {
                        attr.BackgroundAttrs = new ImageAttributes();
                        attr.BackgroundAttrs.ResourceURL = BackgroundImageURL;
                        attr.LeftMargin = 44.0f;
                        attr.RightMargin = 44.0f;
                        attr.TextAttrs = FontStyle.GetAttribute("R_BLACKTEXT_BODY1", "Normal", false, false);
                        attr.TextAttrs.MultiLine = true;
                    }
                    break;
                default:
                    {
                        return null;
                    }
            }
            return attr;
        }
    }
}
