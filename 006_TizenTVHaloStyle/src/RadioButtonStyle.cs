/*
 * Builds select-button attributes for a radio button in two layouts: a bare check box with a
 * label, and the same box inside a 302x64 button background. GetAttribute first builds the
 * numbered check-in and check-out frame paths and a template RadioButtonStateData. Then, for each
 * style, it copies the template into each StateDataList slot and overrides that slot's background,
 * check image and text. The text attributes are instance fields that GetAttribute edits, so they
 * keep the last call's text and position on this instance. An unknown style returns null.
 */
namespace Tizen.TV.HaloStyle
{
    internal class RadioButtonStyle
    {
    /// <summary>
    /// Both sequences have 21 frames, so the generated file names run from 00 to 20.
    /// </summary>
    const int checkInImgCount=21; //count of Image num count
        const int checkOutImgCount = 21; //count of Imag

        //BackGroung Image only white
        readonly string pathBgNormal = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_normal_9patch.png";//image file path of normal Background
        /// <summary>
        /// The focus background comes from the shared highlight folder, not from the radio button
        /// folder.
        /// </summary>
        readonly string pathBgFocus = Style.GetResourcePath() + "highlight/r_highlight_bg_focus_9patch.png";           //image file path of focus Background

        readonly string pathChecked = Style.GetResourcePath() + "component/c_radiobutton/c_radiobutton_white_check.png";             //image file path of checked Image
        readonly string pathCheckedDisable = Style.GetResourcePath() + "component/c_radiobutton/c_radiobutton_white_disable_check.png";    //image file path of checked Image for disable state
        readonly string pathUnChecked = Style.GetResourcePath() + "component/c_radiobutton/c_radiobutton_white_uncheck.png";           //image file path of unchecked Image
        readonly string pathUnCheckedDisable = Style.GetResourcePath() + "component/c_radiobutton/c_radiobutton_white_disable_uncheck.png"; //image file path of unchecked Image for disable state

        //imagen sequece
        readonly string pathCheckIn = Style.GetResourcePath() + "component/c_radiobutton/sequence/check/c_radiobutton_white_check_";     //image file path of sequence img data of check in  
        /// <summary>
        /// The check-in and check-out entries are file-name prefixes. GetAttribute appends a
        /// two-digit frame number and .png.
        /// </summary>
        readonly string pathCheckOut = Style.GetResourcePath() + "component/c_radiobutton/sequence/uncheck/c_radiobutton_white_uncheck_";   //image file path of sequence img data of check out 

        //default size
        Tizen.TV.Halo.Size radioButtonSize = new Tizen.TV.Halo.Size(38, 38);
        /// <summary>
        /// Only the WHITETEXT layout uses buttonSize, for both nine-patch backgrounds and for the
        /// template's ButtonBGSize.
        /// </summary>
        Tizen.TV.Halo.Size buttonSize = new Tizen.TV.Halo.Size(302, 64);
        Tizen.TV.Halo.Position2D radioButtonPosWhite = new Tizen.TV.Halo.Position2D(0, 0);
        Tizen.TV.Halo.Position2D radioButtonPosWhiteText = new Tizen.TV.Halo.Position2D(11, 13);

        Tizen.TV.Halo.SplitSize normalButtonSplitSize = new Tizen.TV.Halo.SplitSize(4, 4, 5, 5);
        /// <summary>
        /// Each background offset matches numbers in its split size: (-4, -5) pairs with the 4 and
        /// 5 of the normal patch, and (-14, -24) pairs with the 14 and 24 of the focus patch.
        /// </summary>
        Tizen.TV.Halo.Position2D normalButtonPosition = new Tizen.TV.Halo.Position2D(-4, -5);
        Tizen.TV.Halo.SplitSize focusButtonSplitSize = new Tizen.TV.Halo.SplitSize(14, 14, 24, 24);
        Tizen.TV.Halo.Position2D focusButtonPosition = new Tizen.TV.Halo.Position2D(-14, -24);

        Tizen.TV.Halo.Position2D textPosWhite = new Tizen.TV.Halo.Position2D(61, 6);
        Tizen.TV.Halo.Position2D textPosWhiteText = new Tizen.TV.Halo.Position2D(61,13);

        /// <summary>
        /// The three text attribute sets are built once per instance from one text style in its
        /// normal, focused and disabled states. GetAttribute reassigns their text and position on
        /// every call.
        /// </summary>
        Tizen.TV.Halo.TextContent.Attributes normalTxt = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Normal, false, false);
        Tizen.TV.Halo.TextContent.Attributes focusTxt = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Focused, false, false);
        Tizen.TV.Halo.TextContent.Attributes dimTxt = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Disabled, false, false);
        public RadioButtonStyle()
        {

        }

        /// <summary>
        ///  Gets element of RadioButton.
        /// </summary>
        /// <param name="style"> Name of style </param>
        /// <returns> Attributes of RadioButton to use make rendering animation of RadioButton </returns>
        public Tizen.TV.Halo.SelectButton.Attributes GetAttribute(string style)
        {
            Tizen.TV.Halo.SelectButton.Attributes attr = new Tizen.TV.Halo.SelectButton.Attributes();

            // Each array is sized from its frame count, so it holds exactly one path per frame.
            string[] currCheckedPath = new string[checkInImgCount];
            string[] currUncheckedPath = new string[checkOutImgCount];

            //check
            for (int i = 0; i < checkInImgCount; i++)
            {
                // For example, i = 4 gives the check-in prefix followed by 04.png.
                currCheckedPath[i] = pathCheckIn + string.Format("{0:D2}", i) + ".png";
            }

            //uncheck
            for (int i = 0; i < checkOutImgCount; i++)
            {
                currUncheckedPath[i] = pathCheckOut + string.Format("{0:D2}", i) + ".png";
            }

            // This is the template state. Each slot takes its settings through Copy, and the
            // assignments that follow each Copy replace the template's values for that slot only.
            Tizen.TV.Halo.SelectButtonStateData stateAttrNormal;
            stateAttrNormal = new Tizen.TV.Halo.RadioButtonStateData();

            stateAttrNormal.BoxBGImageAttr.Size = radioButtonSize;
            stateAttrNormal.BoxBGImageAttr.Uri = pathUnChecked;

            Tizen.TV.Halo.ImageContent.Attributes ImageAttrNormal = new Tizen.TV.Halo.ImageContent.Attributes();

            ImageAttrNormal.Size = radioButtonSize;
            ImageAttrNormal.Uri = pathUnChecked;

            // Unchecked and checked, enabled and disabled each get their own image attributes of
            // the same size, so every slot can take a different image. Their positions are set per
            // style below.
            Tizen.TV.Halo.ImageContent.Attributes UncheckEnableImgAttrWihte = new Tizen.TV.Halo.ImageContent.Attributes();
            UncheckEnableImgAttrWihte.Size = radioButtonSize;
            UncheckEnableImgAttrWihte.Uri = pathUnChecked;

            Tizen.TV.Halo.ImageContent.Attributes CheckEnableImgAttrWihte = new Tizen.TV.Halo.ImageContent.Attributes();
            CheckEnableImgAttrWihte.Size = radioButtonSize;
            CheckEnableImgAttrWihte.Uri = pathChecked;

            Tizen.TV.Halo.ImageContent.Attributes UncheckDisableImgAttrWihte = new Tizen.TV.Halo.ImageContent.Attributes();
            UncheckDisableImgAttrWihte.Size = radioButtonSize;
            UncheckDisableImgAttrWihte.Uri = pathUnCheckedDisable;

            Tizen.TV.Halo.ImageContent.Attributes CheckDisableImgAttrWihte = new Tizen.TV.Halo.ImageContent.Attributes();
            CheckDisableImgAttrWihte.Size = radioButtonSize;
            CheckDisableImgAttrWihte.Uri = pathCheckedDisable;

            stateAttrNormal.FrameAniAttr = new Tizen.TV.Halo.FrameAnimation.Attributes();
            // The check animation settings are set once here and reach every slot through Copy.
            stateAttrNormal.FrameAniAttr.LoopCount = 0;
            stateAttrNormal.FrameAniAttr.FPS = 30;

            stateAttrNormal.CheckImageAttr.Size = radioButtonSize;
            stateAttrNormal.CheckOutImageArray = currUncheckedPath;
            stateAttrNormal.CheckInImageArray = currCheckedPath;

            // Style matching is exact and case-sensitive. Any other string reaches the final else
            // and returns null.
            if (style == "C_RADIOBUTTON_WHITE")
            {
                stateAttrNormal.TextAttr = normalTxt;
                stateAttrNormal.TextAttr.text = "";
                stateAttrNormal.TextAttr.Position = textPosWhite;

                ImageAttrNormal.Position = radioButtonPosWhite;
                UncheckEnableImgAttrWihte.Position = radioButtonPosWhite;
                CheckEnableImgAttrWihte.Position = radioButtonPosWhite;
                UncheckDisableImgAttrWihte.Position = radioButtonPosWhite;
                CheckDisableImgAttrWihte.Position = radioButtonPosWhite;

                // In this layout, slots 0 and 1 get identical settings: normal text and the
                // enabled images. Only slots 0 to 2 are filled.
                attr.StateDataList[0] = new Tizen.TV.Halo.RadioButtonStateData();
                attr.StateDataList[0].Copy(stateAttrNormal);
                attr.StateDataList[0].BoxBGImageAttr = ImageAttrNormal;
                attr.StateDataList[0].CheckImageAttr = CheckEnableImgAttrWihte;

                attr.StateDataList[1] = new Tizen.TV.Halo.RadioButtonStateData();
                attr.StateDataList[1].Copy(stateAttrNormal);
                attr.StateDataList[1].BoxBGImageAttr = ImageAttrNormal;
                attr.StateDataList[1].CheckImageAttr = CheckEnableImgAttrWihte;

                // TextAttr is switched to the disabled text before slot 2 is copied, so only slot
                // 2 picks it up. Slots 0 and 1 were already copied with the normal text.
                dimTxt.text = "";
                dimTxt.Position = textPosWhite;
                stateAttrNormal.TextAttr = dimTxt;

                attr.StateDataList[2] = new Tizen.TV.Halo.RadioButtonStateData();
                attr.StateDataList[2].Copy(stateAttrNormal);
                attr.StateDataList[2].BoxBGImageAttr.Uri = pathUnCheckedDisable;
                attr.StateDataList[2].BoxBGImageAttr = UncheckDisableImgAttrWihte;
                // Slot 2 uses the disabled unchecked and checked images.
                attr.StateDataList[2].CheckImageAttr = CheckDisableImgAttrWihte;
            }
            else if (style == "C_RADIOBUTTON_WHITETEXT")
            {
                // This layout adds a button background, so the template gets the button size and
                // each slot gets a nine-patch background below.
                stateAttrNormal.ButtonBGSize = buttonSize;

                normalTxt.text = "";
                normalTxt.Position = textPosWhiteText;
                stateAttrNormal.TextAttr = normalTxt;

                Tizen.TV.Halo.NinePatchContent.Attributes normalp = new Tizen.TV.Halo.NinePatchContent.Attributes();
                normalp.Size = buttonSize;
                normalp.SplitSize = normalButtonSplitSize;
                normalp.Uri = pathBgNormal;

                normalp.Position = normalButtonPosition;

                ImageAttrNormal.Position = radioButtonPosWhiteText;
                UncheckEnableImgAttrWihte.Position = radioButtonPosWhiteText;
                CheckEnableImgAttrWihte.Position = radioButtonPosWhiteText;
                UncheckDisableImgAttrWihte.Position = radioButtonPosWhiteText;
                CheckDisableImgAttrWihte.Position = radioButtonPosWhiteText;

                // Slot 0 takes the normal text, the normal background and the enabled images.
                attr.StateDataList[0] = new Tizen.TV.Halo.RadioButtonStateData();
                attr.StateDataList[0].Copy(stateAttrNormal);
                attr.StateDataList[0].ButtonBGImageAttr = normalp;
                attr.StateDataList[0].BoxBGImageAttr = ImageAttrNormal;
                attr.StateDataList[0].CheckImageAttr = CheckEnableImgAttrWihte;

                // The template's text is switched to the focused text before slot 1 is copied, so
                // slot 1 pairs focused text with the focus background.
                focusTxt.text = "";
                focusTxt.Position = textPosWhiteText;
                stateAttrNormal.TextAttr = focusTxt;

                Tizen.TV.Halo.NinePatchContent.Attributes focusp = new Tizen.TV.Halo.NinePatchContent.Attributes();
                focusp.Size = buttonSize;
                focusp.SplitSize =focusButtonSplitSize;
                focusp.Uri = pathBgFocus;

                focusp.Position = focusButtonPosition;

                attr.StateDataList[1] = new Tizen.TV.Halo.RadioButtonStateData();
                attr.StateDataList[1].Copy(stateAttrNormal);
                attr.StateDataList[1].BoxBGImageAttr = ImageAttrNormal;
                attr.StateDataList[1].CheckImageAttr = CheckEnableImgAttrWihte;
                attr.StateDataList[1].ButtonBGImageAttr = focusp;

                // Slots 2 and 3 both take the disabled text and the disabled images. They differ
                // only in background: normal for slot 2, focus for slot 3.
                dimTxt.text = "";
                dimTxt.Position = textPosWhiteText;
                stateAttrNormal.TextAttr = dimTxt;

                attr.StateDataList[2] = new Tizen.TV.Halo.RadioButtonStateData();
                attr.StateDataList[2].Copy(stateAttrNormal);
                attr.StateDataList[2].ButtonBGImageAttr = normalp;
                attr.StateDataList[2].BoxBGImageAttr = UncheckDisableImgAttrWihte;
                attr.StateDataList[2].CheckImageAttr = CheckDisableImgAttrWihte;

                attr.StateDataList[3] = new Tizen.TV.Halo.RadioButtonStateData();
                attr.StateDataList[3].Copy(stateAttrNormal);
                attr.StateDataList[3].ButtonBGImageAttr = focusp;
                attr.StateDataList[3].BoxBGImageAttr = UncheckDisableImgAttrWihte;
                attr.StateDataList[3].CheckImageAttr = CheckDisableImgAttrWihte;

                // The overall size equals buttonSize, 302x64.
                attr.Size = new Tizen.TV.Halo.Size(302, 64);
            }
            else
            {
                // Unlike the other style classes, this one returns null for an unknown style
                // rather than an empty Attributes object, so callers must check the result.
                return null;
            }
            return attr;
        }
    }
}
