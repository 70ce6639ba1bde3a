namespace Tizen.TV.HaloStyle
{
    using System;
    using global::Tizen.TV.Halo;

    /// <summary>
    /// Typecode defined check box.
    /// </summary>
    internal class CheckBoxStyle
    {
        /// <summary>
        /// A path of the background image when unfocused.
        /// </summary>
        private readonly string pathBgNormal = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_normal_9patch.png";

        /// <summary>
        /// A path of the background image when focused.
        /// </summary>
        private readonly string pathBgFocus = Style.GetResourcePath() + "highlight/r_highlight_bg_focus_9patch.png";

        /// <summary>
        /// A path of the check box image when checked.
        /// </summary>
        private readonly string pathChecked = Style.GetResourcePath() + "component/c_checkbox/c_checkbox_white_check.png";

        /// <summary>
        /// A path of the check box image when checked and disabled.
        /// </summary>
        private readonly string pathCheckedDisable = Style.GetResourcePath() + "component/c_checkbox/c_checkbox_white_disable_check.png";

        /// <summary>
        /// A path of the check box image when unchecked.
        /// </summary>
        private readonly string pathUnChecked = Style.GetResourcePath() + "component/c_checkbox/c_checkbox_white_uncheck.png";

        /// <summary>
        /// A path of the check box image when unchecked and disabled.
        /// </summary>
        private readonly string pathUnCheckedDisable = Style.GetResourcePath() + "component/c_checkbox/c_checkbox_white_disable_uncheck.png";

        /// <summary>
        /// A path of the sequence images when checking.
        /// </summary>
        private readonly string pathCheckIn = Style.GetResourcePath()
                                            + "component/c_checkbox/sequence/check/c_checkbox_white_check_";

        /// <summary>
        /// A path of the sequence images when unchecking.
        /// </summary>
        private readonly string pathCheckOut = Style.GetResourcePath()
                                            + "component/c_checkbox/sequence/uncheck/c_checkbox_white_uncheck_";

        /// <summary>
        /// The number of images in check in.
        /// </summary>
        private readonly int checkInImgCount = 21;

        /// <summary>
        /// The number of images in check out.
        /// </summary>
        private readonly int checkOutImgCount = 20;

        /// <summary>
        /// A size of the check box image.
        /// </summary>
        private Size checkBoxSize = new Size(38, 38);

        /// <summary>
        /// A size of the check button.
        /// </summary>
        private Size buttonSize = new Size(302, 64);

        /// <summary>
        /// A position of the check box normal state.
        /// </summary>
        private Position2D checkBoxPosWhite = new Position2D(0, 0);

        /// <summary>
        /// A position of the check box when it has a text button.
        /// </summary>
        private Position2D checkBoxPosWhiteText = new Position2D(11, 13);

        /// <summary>
        /// The split size of the image for 9patch normal.
        /// </summary>
        private SplitSize normalButtonSplitSize = new SplitSize(4, 4, 5, 5);

        /// <summary>
        /// The position of the button normal state.
        /// </summary>
        private Position2D normalButtonPosition = new Position2D(-4, -5);

        /// <summary>
        /// The split size of the image for 9patch focus.
        /// </summary>
        private SplitSize focusButtonSplitSize = new SplitSize(14, 14, 24, 24);

        /// <summary>
        /// The position of the button focused state.
        /// </summary>
        private Position2D focusButtonPosition = new Position2D(-14, -24);

        /// <summary>
        /// A position of the text when check box is White color.
        /// </summary>
        private Position2D textPosWhite = new Position2D(61, 6);

        /// <summary>
        /// A position of the text when check box has a text button.
        /// </summary>
        private Position2D textPosWhiteText = new Position2D(61, 13);

        /// <summary>
        /// A normal state text.
        /// </summary>
        private TextContent.Attributes normalTxt = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Normal);

        /// <summary>
        /// A focused state text.
        /// </summary>
        private TextContent.Attributes focusTxt = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Focused);

        /// <summary>
        /// A disabled state text.
        /// </summary>
        private TextContent.Attributes dimTxt = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Disabled);

        /// <summary>
        /// Get a attribute of the check box instance.
        /// </summary>
        /// <param name="style">String value for typecode.</param>
        /// <returns>Checkbox attibute value.</returns>
        public Tizen.TV.Halo.SelectButton.Attributes GetAttribute(string style)
        {
            var checkBoxAttributes = new Tizen.TV.Halo.SelectButton.Attributes();

            string[] checkInImageArray = new string[this.checkInImgCount];
            string[] checkOutImageArray = new string[this.checkOutImgCount];
            for (int i = 0; i < this.checkInImgCount; i++)
            {
                checkInImageArray[i] = this.pathCheckIn + string.Format("{0:D2}", i) + ".png";
            }

            for (int i = 0; i < this.checkOutImgCount; i++)
            {
                checkOutImageArray[i] = this.pathCheckOut + string.Format("{0:D2}", i) + ".png";
            }
            
            CheckBoxStateData normalStateData = new CheckBoxStateData();
            normalStateData.BoxBGImageAttr.Size = checkBoxSize;
            normalStateData.BoxBGImageAttr.Uri = pathUnChecked;

            var unchecked_normal = new ImageContent.Attributes();
            unchecked_normal.Size = checkBoxSize;
            unchecked_normal.Uri = pathUnChecked;

            var checked_normal = new ImageContent.Attributes();
            checked_normal.Size = checkBoxSize;
            checked_normal.Uri = pathChecked;

            var unchecked_disabled = new ImageContent.Attributes();
            unchecked_disabled.Size = checkBoxSize;
            unchecked_disabled.Uri = pathUnCheckedDisable;

            var checked_disabled = new ImageContent.Attributes();
            checked_disabled.Size = checkBoxSize;
            checked_disabled.Uri = pathCheckedDisable;

            normalStateData.FrameAniAttr = new FrameAnimation.Attributes();
            normalStateData.FrameAniAttr.LoopCount = 0;
            normalStateData.FrameAniAttr.FPS = 30;
            normalStateData.CheckImageAttr.Size = checkBoxSize;
            normalStateData.CheckOutImageArray = checkOutImageArray;
            normalStateData.CheckInImageArray = checkInImageArray;

            if (style != null)
            {
                switch (style)
                {
                    case "C_CHECKBOX_WHITE":

                        normalStateData.TextAttr = this.normalTxt;
                        normalStateData.TextAttr.text = string.Empty;
                        normalStateData.TextAttr.Position = this.textPosWhite;

                        unchecked_normal.Position = this.checkBoxPosWhite;
                        checked_normal.Position = this.checkBoxPosWhite;
                        unchecked_disabled.Position = this.checkBoxPosWhite;
                        checked_disabled.Position = this.checkBoxPosWhite;

                        checkBoxAttributes.StateDataList[0] = new CheckBoxStateData();
                        checkBoxAttributes.StateDataList[0].Copy(normalStateData);
                        checkBoxAttributes.StateDataList[0].BoxBGImageAttr = unchecked_normal;
                        checkBoxAttributes.StateDataList[0].CheckImageAttr = checked_normal;

                        checkBoxAttributes.StateDataList[1] = new CheckBoxStateData();
                        checkBoxAttributes.StateDataList[1].Copy(normalStateData);
                        checkBoxAttributes.StateDataList[1].BoxBGImageAttr = unchecked_normal;
                        checkBoxAttributes.StateDataList[1].CheckImageAttr = checked_normal;

                        checkBoxAttributes.StateDataList[2] = new CheckBoxStateData();
                        checkBoxAttributes.StateDataList[2].Copy(normalStateData);
                        checkBoxAttributes.StateDataList[2].BoxBGImageAttr.Uri = this.pathUnCheckedDisable;
                        checkBoxAttributes.StateDataList[2].BoxBGImageAttr = unchecked_disabled;
                        checkBoxAttributes.StateDataList[2].CheckImageAttr = checked_disabled;

                        return checkBoxAttributes;

                    case "C_CHECKBOX_WHITETEXT":

                        normalStateData.ButtonBGSize = this.buttonSize;

                        this.normalTxt.text = string.Empty;
                        this.normalTxt.Position = this.textPosWhiteText;
                        normalStateData.TextAttr = this.normalTxt;

                        var normalButtonAttributes = new NinePatchContent.Attributes();
                        normalButtonAttributes.Size = this.buttonSize;
                        normalButtonAttributes.SplitSize = this.normalButtonSplitSize;
                        normalButtonAttributes.Uri = this.pathBgNormal;
                        normalButtonAttributes.Position = this.normalButtonPosition;

                        unchecked_normal.Position = this.checkBoxPosWhiteText;
                        checked_normal.Position = this.checkBoxPosWhiteText;
                        unchecked_disabled.Position = this.checkBoxPosWhiteText;
                        checked_disabled.Position = this.checkBoxPosWhiteText;

                        checkBoxAttributes.StateDataList[0] = new CheckBoxStateData();
                        checkBoxAttributes.StateDataList[0].Copy(normalStateData);
                        checkBoxAttributes.StateDataList[0].ButtonBGImageAttr = normalButtonAttributes;
                        checkBoxAttributes.StateDataList[0].BoxBGImageAttr = unchecked_normal;
                        checkBoxAttributes.StateDataList[0].CheckImageAttr = checked_normal;

                        this.focusTxt.text = string.Empty;
                        this.focusTxt.Position = this.textPosWhiteText;
                        normalStateData.TextAttr = this.focusTxt;

                        var focusButtonAttributes = new NinePatchContent.Attributes();
                        focusButtonAttributes.Size = this.buttonSize;
                        focusButtonAttributes.SplitSize = this.focusButtonSplitSize;
                        focusButtonAttributes.Uri = this.pathBgFocus;
                        focusButtonAttributes.Position = this.focusButtonPosition;

                        checkBoxAttributes.StateDataList[1] = new CheckBoxStateData();
                        checkBoxAttributes.StateDataList[1].Copy(normalStateData);
                        checkBoxAttributes.StateDataList[1].BoxBGImageAttr = unchecked_normal;
                        checkBoxAttributes.StateDataList[1].CheckImageAttr = checked_normal;
                        checkBoxAttributes.StateDataList[1].ButtonBGImageAttr = focusButtonAttributes;

                        this.dimTxt.text = string.Empty;
                        this.dimTxt.Position = this.textPosWhiteText;
                        normalStateData.TextAttr = this.dimTxt;

                        checkBoxAttributes.StateDataList[2] = new CheckBoxStateData();
                        checkBoxAttributes.StateDataList[2].Copy(normalStateData);
                        checkBoxAttributes.StateDataList[2].ButtonBGImageAttr = normalButtonAttributes;
                        checkBoxAttributes.StateDataList[2].BoxBGImageAttr = unchecked_disabled;
                        checkBoxAttributes.StateDataList[2].CheckImageAttr = checked_disabled;

                        checkBoxAttributes.StateDataList[3] = new CheckBoxStateData();
                        checkBoxAttributes.StateDataList[3].Copy(normalStateData);
                        checkBoxAttributes.StateDataList[3].ButtonBGImageAttr = focusButtonAttributes;
                        checkBoxAttributes.StateDataList[3].BoxBGImageAttr = unchecked_disabled;
                        checkBoxAttributes.StateDataList[3].CheckImageAttr = checked_disabled;

                        checkBoxAttributes.Size = new Size(302, 64);

                        return checkBoxAttributes;

                    default:
                        break;
                }              
            }

            return null;
        }
    }
}
