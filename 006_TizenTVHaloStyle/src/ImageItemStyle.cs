namespace Tizen.TV.HaloStyle
{
    using global::Tizen.TV.Halo;

    /// <summary>
    /// ImageItem style is used for ImageItem style preset.
    /// </summary>
    public class ImageItemStyle
    {
        /// <summary>
        /// The normal background image path of the ImageItem.
        /// </summary>
        private readonly string pathBgNormal = Style.GetResourcePath() + "component/c_ImageItem/c_imageitem_white_bg_normal_9patch.png";

        /// <summary>
        /// The focused background image path of the ImageItem.
        /// </summary>
        private readonly string pathBgFocus = Style.GetResourcePath() + "highlight/r_highlight_bg_focus_9patch.png";

        /// <summary>
        /// The split size of the normal button image.
        /// </summary>
        private SplitSize normalButtonSplitSize = new SplitSize(6, 6, 8, 8);

        /// <summary>
        /// The position of the normal button image.
        /// </summary>
        private Position2D normalButtonPosition = new Position2D(-6, -8);

        /// <summary>
        /// The split size of the focus button image.
        /// </summary>
        private SplitSize focusButtonSplitSize = new SplitSize(14, 14, 24, 24);

        /// <summary>
        /// The position of the focus button image.
        /// </summary>
        private Position2D focusButtonPosition = new Position2D(-14, -24);

        /// <summary>
        /// The split size of the select button image.
        /// </summary>
        private SplitSize selectButtonSplitSize = new SplitSize(0, 0, 0, 0);

        /// <summary>
        /// The position of the select button.
        /// </summary>
        private Position2D selectButtonPosition = new Position2D(0, 0);

        /// <summary>
        /// The size of the ImageItem.
        /// </summary>
        private Size buttonSize = new Size(302, 64);

        /// <summary>
        /// <para>Get the attribute of the ImageItem.</para>
        /// </summary>
        /// <param name="style">String value for styling.</param>
        /// <returns>ImageItem attributes.</returns>
        public Tizen.TV.Halo.ImageItem.Attributes GetAttribute(string style)
        {
            Tizen.TV.Halo.ImageItem.Attributes imageItemAttributes = new Tizen.TV.Halo.ImageItem.Attributes();
            Tizen.TV.Halo.ImageItemStateData imageItemStateData = new Tizen.TV.Halo.ImageItemStateData();

            var normalButtonAttributes = new NinePatchContent.Attributes();
            normalButtonAttributes.Size = this.buttonSize;
            normalButtonAttributes.SplitSize = this.normalButtonSplitSize;
            normalButtonAttributes.Uri = this.pathBgNormal;
            normalButtonAttributes.Position = this.normalButtonPosition;

            var focusButtonAttributes = new NinePatchContent.Attributes();
            focusButtonAttributes.Size = this.buttonSize;
            focusButtonAttributes.SplitSize = this.focusButtonSplitSize;
            focusButtonAttributes.Uri = this.pathBgFocus;
            focusButtonAttributes.Position = this.focusButtonPosition;

            imageItemAttributes.ItemStateDataList[0] = new Tizen.TV.Halo.ImageItemStateData();
            imageItemAttributes.ItemStateDataList[0].BgImageAttribute = normalButtonAttributes;
            imageItemAttributes.ItemStateDataList[1] = new Tizen.TV.Halo.ImageItemStateData();
            imageItemAttributes.ItemStateDataList[1].BgImageAttribute = focusButtonAttributes;
            imageItemAttributes.ItemStateDataList[2] = new Tizen.TV.Halo.ImageItemStateData();
            imageItemAttributes.ItemStateDataList[2].BgImageAttribute = normalButtonAttributes;
            imageItemAttributes.ItemStateDataList[3] = new Tizen.TV.Halo.ImageItemStateData();
            imageItemAttributes.ItemStateDataList[3].BgImageAttribute = focusButtonAttributes;
            imageItemAttributes.ItemStateDataList[4] = new Tizen.TV.Halo.ImageItemStateData();
            imageItemAttributes.ItemStateDataList[4].BgImageAttribute = normalButtonAttributes;
            imageItemAttributes.ItemStateDataList[5] = new Tizen.TV.Halo.ImageItemStateData();
            imageItemAttributes.ItemStateDataList[5].BgImageAttribute = focusButtonAttributes;

            if (style != null)
            {
                switch (style)
                {
                    case "C_ImageItem_White":
                        break;

                    default:
                        break;
                }
            }

            return imageItemAttributes;
        }
    }
}
