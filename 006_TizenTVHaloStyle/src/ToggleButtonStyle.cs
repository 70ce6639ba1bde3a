/*
 * Builds ToggleButton attributes for a single style name, C_BUTTONTOGGLE_WHITE, and returns null
 * for any other name. Its state data comes from ButtonStyle's C_BUTTONBASIC attributes and its
 * tooltip from TooltipStyle's one-line layout; fixed padding, icon size and toggle timing are
 * added on top.
 */
using System;
using Tizen.TV.Halo ;

namespace Tizen.TV.HaloStyle
{
    class ToggleButtonStyle
    {
        public ToggleButtonStyle()
        {
        }

        /// <summary>
        /// New ButtonStyle and TooltipStyle instances are created on each call; the tooltip's arrow
        /// position, size and image are overwritten after TooltipStyle has built it.
        /// </summary>
        public ToggleButton.Attributes GetAttribute(string style)
        {
            ToggleButton.Attributes attr = new ToggleButton.Attributes();

            ButtonStyle buttonStyle = new ButtonStyle();

            switch (style)
            {
                case "C_BUTTONTOGGLE_WHITE":
                    var attributes = buttonStyle.GetAttribute("C_BUTTONBASIC", false, false);
                    attr.StateDataList = attributes.StateDataList;

                    attr.ButtonPadding = new Halo.Margin(20, 20, 20, 20);

                    attr.IconAttribute = new Halo.ImageContent.Attributes();
                    attr.IconAttribute.Size = new Halo.Size(38, 38);

                    attr.ToggleDuration = 333;
                    // ToggleIcons and ToggleTips are each a one-element array holding an empty
                    // string.
                    attr.ToggleIcons = new string[1] { ""};

                    attr.ToggleTips = new string[1] { ""};

                    attr.ToolTipAttribute = new TooltipStyle().GetAttribute("C_TOOLTIP_ONE_LINE");
                    attr.ToolTipAttribute.ArrowPosition = Halo.ToolTip.ArrowPosition.Bottom_Center;
                    attr.ToolTipAttribute.ArrowSize = new Halo.Size(20, 10);
                    attr.ToolTipAttribute.ArrowImage = "../../resource/halosharp/ToolTip/tooltip_s_tail_up.png";
                    attr.ToolTipGapToButton = (int)Math.Round(10.0 - 0.00028);
                    attr.ToolTipGapToButton = 10;

                    attr.ToolTipAnimationDistance = 2;
                    return attr;
                default:
                    break;
            }

            return null;
        }
    }
}
