/*
 * Produces TextItem attributes for a named text-item style. GetAttribute first builds a common
 * base: spacing and padding, a check selection icon, and six item states. Their main-text
 * attributes come from the R_BLACKTEXT_TITLE2 text style, and their focused states share one
 * nine-patch focus image. A chain of style-name checks then removes or adds parts: sub icons,
 * sub-text attributes from R_BLACKTEXT_BODY1, a selected background, and alignment and wrap
 * changes. An unknown name returns the base unchanged rather than null.
 */
using Tizen.TV.Halo;

namespace Tizen.TV.HaloStyle
{
	/// <summary>
	/// Holds the resource paths, sizes and text attributes that GetAttribute combines into each
	/// result.
	/// </summary>
	public class TextItemStyle
	{
		/// <summary>
		/// Each path is built once per instance, when the object is created, by prefixing
		/// Style.GetResourcePath().
		/// </summary>
		private readonly string pathBgFocus = Style.GetResourcePath() + "highlight/r_highlight_bg_focus_9patch.png";
		private readonly string pathBgSelect = Style.GetResourcePath() + "component/c_textitem/c_textitem_bg_select_9patch.png";
		private readonly string pathCheck = Style.GetResourcePath() +"icon/r_icon_xs_check.png";
		private SplitSize normalButtonSplitSize = new SplitSize(4, 4, 5, 5);
		private Position2D normalButtonPosition = new Position2D(-4, -5);
		/// <summary>
		/// The focus image position (-14, -24) equals the negated left and top split widths, 14 and
		/// 24.
		/// </summary>
		private SplitSize focusButtonSplitSize = new SplitSize(14, 14, 24, 24);
		private Position2D focusButtonPosition = new Position2D(-14, -24);
		private SplitSize selectButtonSplitSize = new SplitSize(0, 0, 0, 0);
		private Position2D selectButtonPosition = new Position2D(0, 0);

		private Position2D textPosWhite = new Position2D(61, 6);
		private Position2D textPosWhiteText = new Position2D(61, 13);

		/// <summary>
		/// These initial values last only until the first GetAttribute call, which reassigns all
		/// six text-attribute fields before editing them.
		/// </summary>
		private TextContent.Attributes normalMainTxt = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Normal, false, false);
		private TextContent.Attributes focusMainTxt = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Focused, false, false);
		private TextContent.Attributes dimMainTxt = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Disabled, false, false);

		private TextContent.Attributes normalSubTxt = new TextStyle("R_BLACKTEXT_BODY1").GetTextAttribute(TextStyle.TextState.Normal, false, false);
		private TextContent.Attributes focusSubTxt = new TextStyle("R_BLACKTEXT_BODY1").GetTextAttribute(TextStyle.TextState.Focused, false, false);
		private TextContent.Attributes dimSubTxt = new TextStyle("R_BLACKTEXT_BODY1").GetTextAttribute(TextStyle.TextState.Disabled, false, false);

		private Size textSize = new Size(-1, 44);
		private Size buttonSize = new Size(302, 64);

		/// <summary>
		/// Public, so a caller can change it between calls; GetAttribute reads it each time it
		/// runs.
		/// </summary>
		public Vector4<int> padding = new Vector4<int>(20, 20, 20, 20);

		public TextItemStyle() {

		}

		public Tizen.TV.Halo.TextItem.Attributes GetAttribute(string style)
		{
			Tizen.TV.Halo.TextItem.Attributes attribute = new Tizen.TV.Halo.TextItem.Attributes();
			// Settings from here down to the state list apply to every style; the branches below
			// override only some of them.
			attribute.SubTextRatio = 0.6;
			attribute.GapOfTexts = 20;
			attribute.Padding = padding;
			attribute.ContentSpacing = 10;
			attribute.SelectionIcon = new ImageContent();
			attribute.SelectionIcon.Size = new Size(26, 26);
			attribute.SelectionIcon.URI = pathCheck;
			// Starts as an empty image attribute; only C_TextItem_White sets it back to null.
			attribute.MainIconAttribute = new ImageContent.Attributes();

			// Each call fetches the six text attributes again before the per-style edits below are
			// applied to them.
			normalMainTxt = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Normal, false, false);
			focusMainTxt = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Focused, false, false);
			dimMainTxt = new TextStyle("R_BLACKTEXT_TITLE2").GetTextAttribute(TextStyle.TextState.Disabled, false, false);

			normalSubTxt = new TextStyle("R_BLACKTEXT_BODY1").GetTextAttribute(TextStyle.TextState.Normal, false, false);
			focusSubTxt = new TextStyle("R_BLACKTEXT_BODY1").GetTextAttribute(TextStyle.TextState.Focused, false, false);
			dimSubTxt = new TextStyle("R_BLACKTEXT_BODY1").GetTextAttribute(TextStyle.TextState.Disabled, false, false);

			// Main-text attributes get empty text, vertical centring, the 44-high size and no
			// wrapping; sub-text attributes keep the values TextStyle returned unless a branch
			// changes them.
			normalMainTxt.text = "";
			normalMainTxt.vAlignment = VAlignment.CENTER;
			normalMainTxt.Size = textSize;
			normalMainTxt.layout.WrapMode = WrapMode.NONE;

			focusMainTxt.text = "";
			focusMainTxt.vAlignment = VAlignment.CENTER;
			focusMainTxt.Size = textSize;
			focusMainTxt.layout.WrapMode = WrapMode.NONE;

			dimMainTxt.text = "";
			dimMainTxt.vAlignment = VAlignment.CENTER;
			dimMainTxt.Size = textSize;
			dimMainTxt.layout.WrapMode = WrapMode.NONE;

			// Assigned only in the Whitesingleline01 to 04 branches; other styles leave
			// SubIconAttribute at its Attributes default.
			ImageContent.Attributes subIconAttribute = new ImageContent.Attributes();
			subIconAttribute.Size = new Size(26, 26);

			//create item bg images
			NinePatchContent.Attributes focusedImage = new NinePatchContent.Attributes();
			// One focusedImage object serves the three focused states (1, 3, 5), so a change to it
			// affects all three.
			focusedImage.Size = buttonSize;
			focusedImage.SplitSize = focusButtonSplitSize;
			focusedImage.Uri = pathBgFocus;
			focusedImage.Position = focusButtonPosition;

			// State pairs share one text object: normalMainTxt for 0 and 2, focusMainTxt for 1 and
			// 3, dimMainTxt for 4 and 5, so the selected state draws with the normal text and the
			// dimmed-focused state with the dimmed text.
			attribute.ItemStateDataList[0] = new TextItemStateData();
			attribute.ItemStateDataList[0].BgImageAttribute = null;         // normal
			attribute.ItemStateDataList[0].MainTextAttr = normalMainTxt;

			attribute.ItemStateDataList[1] = new TextItemStateData();
			attribute.ItemStateDataList[1].BgImageAttribute = focusedImage; // normal - focused
			attribute.ItemStateDataList[1].MainTextAttr = focusMainTxt;

			attribute.ItemStateDataList[2] = new TextItemStateData();
			attribute.ItemStateDataList[2].BgImageAttribute = null;         // selected					
			attribute.ItemStateDataList[2].MainTextAttr = normalMainTxt;

			attribute.ItemStateDataList[3] = new TextItemStateData();
			attribute.ItemStateDataList[3].BgImageAttribute = focusedImage; // selected - focused
			attribute.ItemStateDataList[3].MainTextAttr = focusMainTxt;

			attribute.ItemStateDataList[4] = new TextItemStateData();
			attribute.ItemStateDataList[4].BgImageAttribute = null;         // dimmed
			attribute.ItemStateDataList[4].MainTextAttr = dimMainTxt;

			attribute.ItemStateDataList[5] = new TextItemStateData();
			attribute.ItemStateDataList[5].BgImageAttribute = focusedImage; // dimmed - focused
			attribute.ItemStateDataList[5].MainTextAttr = dimMainTxt;

			// Exact, case-sensitive name checks; at most one branch runs per call.
			if (style == "C_TextItem_White")
			{
				// This style keeps only the backgrounds and the selection icon: the main icon and
				// every state's main text are cleared.
				attribute.MainIconAttribute = null;
				attribute.ItemStateDataList[0].MainTextAttr = null;
				attribute.ItemStateDataList[1].MainTextAttr = null;
				attribute.ItemStateDataList[2].MainTextAttr = null;
				attribute.ItemStateDataList[3].MainTextAttr = null;
				attribute.ItemStateDataList[4].MainTextAttr = null;
				attribute.ItemStateDataList[5].MainTextAttr = null;
			}
			else if (style == "C_TextItem_Whitesingleline01")
			{
				// 01 and 02 differ only in IsMainSelectionIcon, and so do 03 and 04, which also
				// add sub text.
				attribute.SubIconAttribute = subIconAttribute;
				attribute.IsMainSelectionIcon = false;

			}
			else if (style == "C_TextItem_Whitesingleline02")
			{
				attribute.SubIconAttribute = subIconAttribute;
				attribute.IsMainSelectionIcon = true;
			}
			else if (style == "C_TextItem_Whitesingleline03")
			{
				attribute.SubIconAttribute = subIconAttribute;
				attribute.IsMainSelectionIcon = false;
				// The sub-text attributes are centred vertically, then shared between the state
				// pairs in the same way as the main text.
				normalSubTxt.vAlignment = VAlignment.CENTER;
				focusSubTxt.vAlignment = VAlignment.CENTER;
				dimSubTxt.vAlignment = VAlignment.CENTER;

				attribute.ItemStateDataList[0].SubTextAttr = normalSubTxt;
				attribute.ItemStateDataList[1].SubTextAttr = focusSubTxt;
				attribute.ItemStateDataList[2].SubTextAttr = normalSubTxt;
				attribute.ItemStateDataList[3].SubTextAttr = focusSubTxt;
				attribute.ItemStateDataList[4].SubTextAttr = dimSubTxt;
				attribute.ItemStateDataList[5].SubTextAttr = dimSubTxt;

			}
			else if (style == "C_TextItem_Whitesingleline04")
			{
				attribute.SubIconAttribute = subIconAttribute;
				attribute.IsMainSelectionIcon = true;
				normalSubTxt.vAlignment = VAlignment.CENTER;
				focusSubTxt.vAlignment = VAlignment.CENTER;
				dimSubTxt.vAlignment = VAlignment.CENTER;

				attribute.ItemStateDataList[0].SubTextAttr = normalSubTxt;
				attribute.ItemStateDataList[1].SubTextAttr = focusSubTxt;
				attribute.ItemStateDataList[2].SubTextAttr = normalSubTxt;
				attribute.ItemStateDataList[3].SubTextAttr = focusSubTxt;
				attribute.ItemStateDataList[4].SubTextAttr = dimSubTxt;
				attribute.ItemStateDataList[5].SubTextAttr = dimSubTxt;
			}
			else if (style == "C_TextItem_Whitesingleline05")
			{
				// Style 05 drops both the sub icon and the selection icon, and adds a selected
				// background and wrapped sub text instead.
				attribute.SubIconAttribute = null;
				attribute.SelectionIcon = null;

				NinePatchContent.Attributes selectedImage = new NinePatchContent.Attributes();
				selectedImage.Size = buttonSize;
				selectedImage.SplitSize = selectButtonSplitSize;
				selectedImage.Uri = pathBgSelect;
				selectedImage.Position = selectButtonPosition;
				// Only the plain selected state (2) gets the select background, with zero split
				// sizes and a (0, 0) offset; selected-focused (3) keeps the shared focus image.
				attribute.ItemStateDataList[2].BgImageAttribute = selectedImage;

				// These edits change objects already stored in the state list, so every state that
				// uses them becomes left-aligned.
				normalMainTxt.hAlignment = HAlignment.LEFT;
				focusMainTxt.hAlignment = HAlignment.LEFT;
				dimMainTxt.hAlignment = HAlignment.LEFT;

				// Here sub text wraps at word boundaries and is centred both ways, whereas styles
				// 03 and 04 only centre it vertically.
				normalSubTxt.layout.WrapMode = WrapMode.WORD;
				normalSubTxt.vAlignment = VAlignment.CENTER;
				normalSubTxt.hAlignment = HAlignment.CENTER;

				focusSubTxt.layout.WrapMode = WrapMode.WORD;
				focusSubTxt.vAlignment = VAlignment.CENTER;
				focusSubTxt.hAlignment = HAlignment.CENTER;

				dimSubTxt.layout.WrapMode = WrapMode.WORD;
				dimSubTxt.vAlignment = VAlignment.CENTER;
				dimSubTxt.hAlignment = HAlignment.CENTER;

				attribute.ItemStateDataList[0].MainTextAttr = normalMainTxt;
				attribute.ItemStateDataList[1].MainTextAttr = focusMainTxt;
				attribute.ItemStateDataList[2].MainTextAttr = normalMainTxt;
				attribute.ItemStateDataList[3].MainTextAttr = focusMainTxt;
				attribute.ItemStateDataList[4].MainTextAttr = dimMainTxt;
				attribute.ItemStateDataList[5].MainTextAttr = dimMainTxt;

				attribute.ItemStateDataList[0].SubTextAttr = normalSubTxt;
				attribute.ItemStateDataList[1].SubTextAttr = focusSubTxt;
				attribute.ItemStateDataList[2].SubTextAttr = normalSubTxt;
				attribute.ItemStateDataList[3].SubTextAttr = focusSubTxt;
				attribute.ItemStateDataList[4].SubTextAttr = dimSubTxt;
				attribute.ItemStateDataList[5].SubTextAttr = dimSubTxt;
			}
			// Every style gets this object, and an unmatched name gets the base states with no sub
			// text or sub icon.
			return attribute;
		}
	}
}
