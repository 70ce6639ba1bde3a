/*
 * Builds the attribute set for a sublist from a style name. SublistAttrs first fills a new
 * Sublist.Attributes with settings that every style shares: list preload and scroll settings, the
 * first text line's layout, and the per-index background colours, fonts and text colours. It then
 * branches on the name. C_LIST_LEFT returns the shared set unchanged, C_LIST_TEXT_SUBLIST adds a
 * second text line, and the two icon styles add a three-state check box whose frame images come
 * from one pair of path arrays. Any other name returns null, so callers must check the result.
 */
using System;
using Tizen.TV.Halo;

namespace Tizen.TV.HaloStyle
{
	internal class SublistStyle
	{
		public SublistStyle()
		{

		}

		/// <summary>
		/// The comparison is exact and case-sensitive, so a name differing only in case returns
		/// null, as does a null style, since string == treats null as unequal to each literal.
		/// </summary>
		public Tizen.TV.Halo.Sublist.Attributes SublistAttrs(string style)
		{
			Tizen.TV.Halo.Sublist.Attributes attrs = new Tizen.TV.Halo.Sublist.Attributes();

			//common listattributes			

			attrs.ListAttr.PreloadFronItemSize = 4;
			attrs.ListAttr.PreloadBackItemSize = 4;
			attrs.ListAttr.ScrollAniDuration = 100;
			attrs.ListAttr.Position = new Position(0, 0, 0);
			attrs.ListAttr.FocusImageMargin = new Margin(0, 0, 0, 0);
			attrs.ListStateEdenFocusEnable = true;

			attrs.SubAttrs = new Tizen.TV.Halo.SubItemData.Attributes();
			// The 79 height set here is read back by both icon styles to centre the 38-high check
			// box, so changing it moves that box as well.
			attrs.SubAttrs.SubItemSize = new Size(-1, 79);

			//0. common SubList attrs			
			TextLayout textlayout = new TextLayout();
			attrs.SubAttrs.TextAttrs1.layout = textlayout;
			attrs.SubAttrs.TextAttrs1.ellipsis = true;
			attrs.SubAttrs.TextAttrs1.maxLen = 500;
			attrs.SubAttrs.TextAttrs1.Size = new Size(-1, 79);
			attrs.SubAttrs.TextAttrs1.hAlignment = HAlignment.LEFT;
			attrs.SubAttrs.TextAttrs1.vAlignment = VAlignment.CENTER;
			attrs.SubAttrs.TextAttrs1.Position = new Position2D(34, 0);

			// Indices are written out of order, but each assignment is independent, so the order
			// of these lines has no effect; the font and text-colour arrays below are filled for
			// the same four indices.
			attrs.SubAttrs.ItemBGColor[0] = new Color(14, 21, 28, 255);
			attrs.SubAttrs.ItemBGColor[2] = new Color(100, 100, 100, 255);
			attrs.SubAttrs.ItemBGColor[1] = new Color(0, 0, 0, 200);
			attrs.SubAttrs.ItemBGColor[3] = new Color(0, 0, 0, 20);

			attrs.SubAttrs.ItemTextFont1[0] = "SamsungOneUI-300 38px";
			attrs.SubAttrs.ItemTextFont1[2] = "SamsungOneUI-600  38px";
			attrs.SubAttrs.ItemTextFont1[1] = "SamsungOneUI-300  38px";
			attrs.SubAttrs.ItemTextFont1[3] = "SamsungOneUI-300  38px";
			// Font size 38 matches the 38px given in each font string above.
			attrs.SubAttrs.TextAttrs1.layout.FontSize = 38;

			attrs.SubAttrs.ItemTextColor1[0] = new Color(255, 255, 255, 255);
			attrs.SubAttrs.ItemTextColor1[2] = new Color(255, 255, 255, 255);
			attrs.SubAttrs.ItemTextColor1[1] = new Color(62, 174, 254, 255);
			attrs.SubAttrs.ItemTextColor1[3] = new Color(255, 255, 255, 50);

			// C_LIST_LEFT needs nothing beyond the shared settings.
			if (style == "C_LIST_LEFT")
			{
				return attrs;
			}
			else if (style == "C_LIST_TEXT_ICON_LEFT")
			{
				//custom sublist attrs
				string[] CheckInImageArray = new string[8];
				string[] CheckOutImageArray = new string[8];
				for (int i = 0; i < 8; i++)
				{
					CheckInImageArray[i] = "../../../Tizen.TV.HaloStyle/res/image/fhd/TextList/C_LIST_TEXT_ICON_LEFT/popup_sub_check_icon_in/popup_sub_check_icon_in_0" + i + ".png";
					CheckOutImageArray[i] = "../../../Tizen.TV.HaloStyle/res/image/fhd/TextList/C_LIST_TEXT_ICON_LEFT/popup_sub_check_icon_out/popup_sub_check_icon_out_0" + i + ".png";
				}

				// The three state objects all hold the same two path arrays, so editing one array
				// element later changes the frames of every state. The nested initializer on
				// CheckImageAttr sets Size on the value that property already holds rather than
				// creating a new one.
				CheckBoxStateData normaldata = new CheckBoxStateData
				{
					BgColor = new Color(0, 0, 0, 0),
					FrameAniAttr = new Tizen.TV.Halo.FrameAnimation.Attributes { LoopCount = 0, FPS = 30 },
					CheckImageAttr = { Size = new Size(38, 38) },
					CheckOutImageArray = CheckOutImageArray,
					CheckInImageArray = CheckInImageArray,
				};

				CheckBoxStateData selecteddata = new CheckBoxStateData
				{
					BgColor = new Color(0, 0, 0, 0),
					FrameAniAttr = new Tizen.TV.Halo.FrameAnimation.Attributes { LoopCount = 0, FPS = 30 },
					CheckImageAttr = { Size = new Size(38, 38) },
					CheckOutImageArray = CheckOutImageArray,
					CheckInImageArray = CheckInImageArray,

				};

				CheckBoxStateData dimneddata = new CheckBoxStateData
				{
					BgColor = new Color(0, 0, 0, 0),
					FrameAniAttr = new Tizen.TV.Halo.FrameAnimation.Attributes { LoopCount = 0, FPS = 30 },
					CheckImageAttr = { Size = new Size(38, 38) },
					CheckOutImageArray = CheckOutImageArray,
					CheckInImageArray = CheckInImageArray,
				};

				// Index 1 takes dimneddata and index 2 takes selecteddata; in this style the three
				// objects carry identical settings.
				attrs.SubAttrs.SelectButtonAttr.StateDataList[0] = normaldata;
				attrs.SubAttrs.SelectButtonAttr.StateDataList[1] = dimneddata;
				attrs.SubAttrs.SelectButtonAttr.StateDataList[2] = selecteddata;
				attrs.SubAttrs.SelectButtonAttr.Size = new Size(38, 38);
				// Places the box 19 from the left and centres it vertically in the row: (79 − 38)
				// / 2.
				attrs.SubAttrs.SelectButtonAttr.Position = new Position(19, (attrs.SubAttrs.SubItemSize.H - attrs.SubAttrs.SelectButtonAttr.Size.H) / 2, 0);
				return attrs;
			}
			else if (style == "C_LIST_TEXT_SUBLIST")
			{
				// The second text line copies the first line's size, offset (34, 0), fonts and
				// colours, but is centred horizontally instead of left-aligned; its layout is set
				// from the same textlayout variable used for TextAttrs1.
				attrs.SubAttrs.TextAttrs2.layout = textlayout;
				attrs.SubAttrs.TextAttrs2.ellipsis = true;
				attrs.SubAttrs.TextAttrs2.maxLen = 500;
				attrs.SubAttrs.TextAttrs2.Size = new Size(-1, 79);
				attrs.SubAttrs.TextAttrs2.hAlignment = HAlignment.CENTER;
				attrs.SubAttrs.TextAttrs2.vAlignment = VAlignment.CENTER;
				attrs.SubAttrs.TextAttrs2.Position = new Position2D(34, 0);

				attrs.SubAttrs.ItemTextFont2[0] = "SamsungOneUI-300 38px";
				attrs.SubAttrs.ItemTextFont2[2] = "SamsungOneUI-600 38px";
				attrs.SubAttrs.ItemTextFont2[1] = "SamsungOneUI-300 38px";
				attrs.SubAttrs.ItemTextFont2[3] = "SamsungOneUI-300 38px";
				attrs.SubAttrs.TextAttrs2.layout.FontSize = 38;

				attrs.SubAttrs.ItemTextColor2[0] = new Color(255, 255, 255, 255);
				attrs.SubAttrs.ItemTextColor2[2] = new Color(255, 255, 255, 255);
				attrs.SubAttrs.ItemTextColor2[1] = new Color(62, 174, 254, 255);
				attrs.SubAttrs.ItemTextColor2[3] = new Color(255, 255, 255, 50);
				return attrs;
			}
			else if (style == "C_LIST_ICON_TEXT")
			{

				string[] CheckInImageArray = new string[8];
				string[] CheckOutImageArray = new string[8];
				for (int i = 0; i < 8; i++)
				{
					CheckInImageArray[i] = "../../../Tizen.TV.HaloStyle/res/image/fhd/TextList/C_LIST_TEXT_ICON_LEFT/popup_sub_check_icon_in/popup_sub_check_icon_in_0" + i + ".png";
					CheckOutImageArray[i] = "../../../Tizen.TV.HaloStyle/res/image/fhd/TextList/C_LIST_TEXT_ICON_LEFT/popup_sub_check_icon_out/popup_sub_check_icon_out_0" + i + ".png";
				}

				// Unlike C_LIST_TEXT_ICON_LEFT, each state here also gets a box background image:
				// the normal and dimmed states use the _n image and the selected state the _d
				// image, while the check-frame paths are the same as in that style.
				CheckBoxStateData normaldata = new CheckBoxStateData
				{
					BgColor = new Color(0, 0, 0, 0),
					BoxBGImageAttr = { Size = new Size(38, 38), Uri = "../../../Tizen.TV.HaloStyle/res/image/fhd/CheckBox/C_CHECKBOX/popup_check_box_n.png" },
					FrameAniAttr = new Tizen.TV.Halo.FrameAnimation.Attributes { LoopCount = 0, FPS = 30 },
					CheckImageAttr = { Size = new Size(38, 38) },
					CheckOutImageArray = CheckOutImageArray,
					CheckInImageArray = CheckInImageArray,

				};

				CheckBoxStateData selecteddata = new CheckBoxStateData
				{
					BgColor = new Color(0, 0, 0, 0),
					BoxBGImageAttr = { Size = new Size(38, 38), Uri = "../../../Tizen.TV.HaloStyle/res/image/fhd/CheckBox/C_CHECKBOX/popup_check_box_d.png" },
					FrameAniAttr = new Tizen.TV.Halo.FrameAnimation.Attributes { LoopCount = 0, FPS = 30 },
					CheckImageAttr = { Size = new Size(38, 38) },
					CheckOutImageArray = CheckOutImageArray,
					CheckInImageArray = CheckInImageArray,
				};

				CheckBoxStateData dimneddata = new CheckBoxStateData
				{
					BgColor = new Color(0, 0, 0, 0),
					BoxBGImageAttr = { Size = new Size(38, 38), Uri = "../../../Tizen.TV.HaloStyle/res/image/fhd/CheckBox/C_CHECKBOX/popup_check_box_n.png" },
					FrameAniAttr = new Tizen.TV.Halo.FrameAnimation.Attributes { LoopCount = 0, FPS = 30 },
					CheckImageAttr = { Size = new Size(38, 38) },
					CheckOutImageArray = CheckOutImageArray,
					CheckInImageArray = CheckInImageArray,
				};

				attrs.SubAttrs.SelectButtonAttr.StateDataList[0] = normaldata;
				attrs.SubAttrs.SelectButtonAttr.StateDataList[1] = dimneddata;
				attrs.SubAttrs.SelectButtonAttr.StateDataList[2] = selecteddata;
				attrs.SubAttrs.SelectButtonAttr.Size = new Size(38, 38);
				// Puts the box 39 from the left and centres it vertically: (79 − 38) / 2.
				attrs.SubAttrs.SelectButtonAttr.Position = new Position(39, (attrs.SubAttrs.SubItemSize.H - attrs.SubAttrs.SelectButtonAttr.Size.H) / 2, 0);
				// Moves the first text line to the right of the box, 47 + 38 = 85, replacing the X
				// of 34 set in the shared block.
				attrs.SubAttrs.TextAttrs1.Position.X = 47 + attrs.SubAttrs.SelectButtonAttr.Size.W;
				// Only this branch sets IsCheckBoxOrRadioButton to true.
				attrs.IsCheckBoxOrRadioButton = true;

				return attrs;
			}

			// Reached for any style name not matched above, including null.
			return null;
		}
	}
}
