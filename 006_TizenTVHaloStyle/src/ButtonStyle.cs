/*
 * Builds the attributes for a Halo Button. It fills four per-state records (normal, focused,
 * disabled and a none type), each holding a font, color, opacity, font size, nine-patch background
 * and text attribute, and stores them at StateDataList indices 0 to 3. Text settings come from the
 * "R_BLACKTEXT_TITLE2" TextStyle for the matching state, with enlargeEnabled passed through. When
 * highContrastEnabled is set, some backgrounds are switched to high-contrast images after the list
 * is filled. The style code then adds layout changes for the text, icon and icon dropdown
 * variants.
 */
namespace Tizen.TV.HaloStyle
{
    using global::Tizen.TV.Halo;

    /// <summary>
    /// The HaloStyle is defined for resource presetting.
    /// </summary>
    public class ButtonStyle
    {
        /// <summary>
        /// Get attribute of the button.
        /// </summary>
        /// <param name="style">String value</param>
        /// <param name="enlargeEnabled">Logical data boolean</param>
        /// <param name="highContrastEnabled">Logical data boolean</param>
        /// <returns>Tizen.TV.Halo.Button attributes</returns>
        public Button.Attributes GetAttribute(string style, bool enlargeEnabled = false, bool highContrastEnabled = false)
        {
            Button.Attributes attribute = new Button.Attributes();
            Button.StateData normalData = new Button.StateData();
            Button.StateData focusData = new Button.StateData();
            Button.StateData disableData = new Button.StateData();
            Button.StateData noneTypeData = new Button.StateData();
            // Each state gets its own TextStyle lookup. enlargeEnabled only reaches the text side,
            // while highContrastEnabled only changes backgrounds.
            var normalText = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Normal, enlargeEnabled);
            var focusText = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Focused, enlargeEnabled);
            var disableText = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Disabled, enlargeEnabled);

            // State Normal
            normalData.ButtonFont = normalText.layout.Font;
            normalData.FontColor = normalText.textColor;
            // Opacity is 255 in every state, including disabled. The disabled look comes only from
            // its text attribute and background image.
            normalData.Opacity = 255;
            normalData.ButtonFontSize = normalText.layout.FontSize;
            normalData.State = Button.State.Normal;
            // Normal, disabled and none backgrounds sit at (0,0) with a zero Size and split
            // (4,4,5,5). The focus highlight below uses its own offset, size and split.
            normalData.BackgroundImageAttribute = new NinePatchContent.Attributes()
            {
                Uri = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_normal_9patch.png",
                Position = new global::Tizen.TV.Halo.Position2D(0, 0),
                Size = new Tizen.TV.Halo.Size(0, 0),
                SplitSize = new global::Tizen.TV.Halo.SplitSize(4, 4, 5, 5)
            };

            normalData.TextAttribute = normalText;

            // State Focus
            focusData.ButtonFont = focusText.layout.Font;
            focusData.FontColor = focusText.textColor;
            focusData.Opacity = 255;
            focusData.ButtonFontSize = focusText.layout.FontSize;
            focusData.State = Button.State.Focused;
            // The focus highlight is placed at (-7,-13) with Size(7,13) and a wider split of
            // (9,9,15,15), unlike the zero geometry of the other states.
            focusData.BackgroundImageAttribute = new NinePatchContent.Attributes()
            {
                Uri = Style.GetResourcePath() + "highlight/r_highlight_bg_focus_9patch.png",
                Position = new global::Tizen.TV.Halo.Position2D(-7, -13),
                Size = new Tizen.TV.Halo.Size(7, 13),
                SplitSize = new global::Tizen.TV.Halo.SplitSize(9, 9, 15, 15)
            };

            focusData.TextAttribute = focusText;

            // State Disable
            disableData.ButtonFont = disableText.layout.Font;
            disableData.FontColor = disableText.textColor;
            disableData.Opacity = 255;
            disableData.ButtonFontSize = disableText.layout.FontSize;
            disableData.State = Button.State.Disabled;
            disableData.BackgroundImageAttribute = new NinePatchContent.Attributes()
            {
                Uri = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_disable_9patch.png",
                Position = new global::Tizen.TV.Halo.Position2D(0, 0),
                Size = new Tizen.TV.Halo.Size(0, 0),
                SplitSize = new global::Tizen.TV.Halo.SplitSize(4, 4, 5, 5)
            };
            disableData.TextAttribute = disableText;

            // State None
            noneTypeData.ButtonFont = disableText.layout.Font;
            // The none type copies the disabled entry: it uses the same text attribute and the
            // same background image, and differs only in its State value.
            noneTypeData.FontColor = disableText.textColor;
            noneTypeData.Opacity = 255;
            noneTypeData.ButtonFontSize = disableText.layout.FontSize;
            noneTypeData.State = Button.State.TypeNone;
            noneTypeData.BackgroundImageAttribute = new NinePatchContent.Attributes()
            {
                Uri = Style.GetResourcePath() + "component/c_buttonbasic/c_basic_button_white_bg_disable_9patch.png",
                Position = new global::Tizen.TV.Halo.Position2D(0, 0),
                Size = new Tizen.TV.Halo.Size(0, 0),
                SplitSize = new global::Tizen.TV.Halo.SplitSize(4, 4, 5, 5)
            };
            noneTypeData.TextAttribute = disableText;

            // Slots are filled in the order normal, focused, disabled, none. Anything reading
            // StateDataList by index depends on this order.
            attribute.StateDataList[0] = normalData;
            attribute.StateDataList[1] = focusData;
            attribute.StateDataList[2] = disableData;
            attribute.StateDataList[3] = noneTypeData;

            // This runs after the list is filled and edits the existing background attribute
            // objects instead of replacing the stored StateData. The focus highlight keeps its
            // image, and only the normal background also gets the wider split (6,6,7,7).
            if (highContrastEnabled)
            {
                ((ImageContent.Attributes)normalData.BackgroundImageAttribute).Uri = Style.GetResourcePath() +
                    "component/c_buttonbasic/c_basic_button_highcontrast_bg_normal_9patch.png";
                normalData.BackgroundImageAttribute.SplitSize = new global::Tizen.TV.Halo.SplitSize(6, 6, 7, 7);

                ((ImageContent.Attributes)disableData.BackgroundImageAttribute).Uri = Style.GetResourcePath() +
                    "component/c_buttonbasic/c_basic_button_highcontrast_bg_disable_9patch.png";

                ((ImageContent.Attributes)noneTypeData.BackgroundImageAttribute).Uri = Style.GetResourcePath() +
                    "component/c_buttonbasic/c_basic_button_highcontrast_bg_disable_9patch.png";
            }

            // A null style skips the switch and returns the common four-state setup. So do
            // C_BUTTONBASIC, both plain dropdown codes and any unrecognised code.
            if (style != null)
            {
                switch (style)
                {
                    case "C_BUTTONBASIC":
                        break;

                    // The text variant sets the button-level TextAttribute to the normal state's
                    // text and applies a Margin of (0, 0, 21, 21) as padding.
                    case "C_BUTTONBASIC_WHITETEXT":
                        attribute.TextAttribute = normalText;
                        attribute.ButtonPadding = new global::Tizen.TV.Halo.Margin(0, 0, 21, 21);
                        break;

                    // The icon variant uses a 38x38 icon with an 82x82 Size set through
                    // Actor.Attributes. It attaches a one-line tooltip with an Under_Left arrow of
                    // 20x10, its own arrow image, margin (10,10,18,18) and a gap of 10 to the
                    // button.
                    case "C_BUTTONBASIC_WHITEICON":
                        attribute.IconAttribute = new ImageContent.Attributes();
                        attribute.IconAttribute.Size = new Tizen.TV.Halo.Size(38, 38);
                        ((Actor.Attributes)attribute).Size = new Tizen.TV.Halo.Size(82, 82);
                        attribute.ToolTipAttribute = new TooltipStyle().GetAttribute("C_TOOLTIP_ONE_LINE");
                        attribute.ToolTipAttribute.ArrowPosition = global::Tizen.TV.Halo.ToolTip.ArrowPosition.Under_Left;
                        attribute.ToolTipAttribute.ArrowSize = new Tizen.TV.Halo.Size(20, 10);
                        attribute.ToolTipAttribute.ArrowImage = "../../resource/halosharp/ToolTip/tooltip_s_tail_up.png";
                        attribute.ToolTipAttribute.Margin = new Tizen.TV.Halo.Margin(10, 10, 18, 18);
                        attribute.ToolTipGapToButton = 10;
                        break;

                    case "C_BUTTONDROPDOWN_WHITEUP":
                        break;

                    case "C_BUTTONDROPDOWN_WHITEDOWN":
                        break;

                    // Both icon dropdown codes produce the same result: a 38x38 icon at (14,23)
                    // with an 82x84 Size. Arrow direction is not set here; DropDownStyle adds it.
                    case "C_BUTTONDROPDOWN_WHITEICONUP":
                        attribute.IconAttribute = new ImageContent.Attributes();
                        attribute.IconAttribute.Size = new Tizen.TV.Halo.Size(38, 38);
                        attribute.IconAttribute.Position = new global::Tizen.TV.Halo.Position2D(14, 23);
                        ((Actor.Attributes)attribute).Size = new Tizen.TV.Halo.Size(82, 84);
                        break;

                    case "C_BUTTONDROPDOWN_WHITEICONDOWN":
                        attribute.IconAttribute = new ImageContent.Attributes();
                        attribute.IconAttribute.Size = new Tizen.TV.Halo.Size(38, 38);
                        attribute.IconAttribute.Position = new global::Tizen.TV.Halo.Position2D(14, 23);
                        ((Actor.Attributes)attribute).Size = new Tizen.TV.Halo.Size(82, 84);
                        break;

                    default:
                        break;
                }
            }

            // Every path returns the same attribute object, so callers never receive null from
            // this method.
            return attribute;
        }
    }
}
