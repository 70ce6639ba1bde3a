/*
 * Samples video colours from four corner regions of a target view and tints an image content with
 * them. PlayPopupPicker places one VideoColorPicker on each corner, starts them all, and each
 * picker's ColorPicked callback updates that corner's colour and pushes all four colours to the
 * current content. StopPopupPicker stops the pickers and drops the content so later callbacks
 * change nothing. When debug is on, coloured border views outline the sampled regions.
 */
using System.Collections.Generic;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// pick video colors at the corners of a target view and apply them to its content
    /// </summary>
	internal class PopupPicker
    {
		private enum PickingPosition
		{
			LeftTop,
			RightTop,
			LeftBottom,
			RightBottom
		}
        /// <summary>
        /// Alpha for all four corner colours; the pick callbacks update only R, G and B, so this
        /// alpha stays.
        /// </summary>
        private static readonly int ALPHA = 100;
		private static readonly int AREA_W = 359, AREA_H = 85;

        private Vector4<VideoColorPicker> pickers = null; //LT, RT, LB, RB
        private Vector4<Color> colorList = null;

		private Vector4<View> views = null;
		private bool debug = false;
		private ImageContent pickedContent = null;
		/// <summary>
		/// One flag per corner, so repeated PlayPopupPicker calls do not subscribe the same
		/// callback more than once.
		/// </summary>
		private bool[] handlerAdded = new bool[(int)PickingPosition.RightBottom + 1];

		public PopupPicker()
		{
            colorList = new Vector4<Color>();

			pickers = new Vector4<VideoColorPicker>();
			for (int i = (int)PickingPosition.LeftTop; i <= (int)PickingPosition.RightBottom; ++i)
			{
                colorList.v[i] = new Color(0, 0, 0, ALPHA);
                pickers.v[i] = new VideoColorPicker();
			}
		}

		public void PlayPopupPicker(View target, ImageContent targetContent)
		{
			if (targetContent == null)
				return;

			int LTpos_x = target.X;
			int LTpos_y = target.Y;
			// Right and bottom regions are inset by the region size so they stay inside the
			// target. For example, X=100 and W=1000 give a right x of 100+1000-359=741, and Y=50
			// and H=500 give a bottom y of 50+500-85=465.
			int RTpos_x = target.X + target.W - AREA_W;
			int RTpos_y = target.Y;
			int LBpos_x = target.X;
			int LBpos_y = target.Y + target.H - AREA_H;
			int RBpos_x = target.X + target.W - AREA_W;
			int RBpos_y = target.Y + target.H - AREA_H;

			SetPopupPickerRegion(LTpos_x, LTpos_y, PickingPosition.LeftTop, targetContent);
			SetPopupPickerRegion(RTpos_x, RTpos_y, PickingPosition.RightTop, targetContent);
			SetPopupPickerRegion(LBpos_x, LBpos_y, PickingPosition.LeftBottom, targetContent);
			SetPopupPickerRegion(RBpos_x, RBpos_y, PickingPosition.RightBottom, targetContent);

			// The pickers start only after all four regions and the content are set.
			foreach (VideoColorPicker p in pickers.v) {
				p.Start();
			}

			ShowColorPickerArea();
		}

		public void StopPopupPicker()
		{
			foreach (VideoColorPicker p in pickers.v)
			{
				p.Stop();
			}
			// Clearing the field makes any callback that fires after stopping skip the tint.
			pickedContent = null;
			HideColorPickArea();
		}

        private void SetPopupPickerRegion(int X, int Y, PickingPosition pickingPosition, ImageContent targetContent)
		{
			int index = (int)pickingPosition;
			pickers.v[index].PickingArea = new Rect(X, Y, AREA_W, AREA_H);
			pickedContent = targetContent;
			// The region and content are refreshed on every call, but the callback is attached
			// only the first time for each corner.
			if (handlerAdded[index])
				return;
			handlerAdded[index] = true;
			// The lambda captures its own index and reads pickedContent when it fires, so it
			// always tints whatever content was set last.
			pickers.v[index].ColorPicked += (object sender, ColorPickerEventArgs e) => {
				colorList.v[index].R = e.ColorValue.R;
				colorList.v[index].G = e.ColorValue.G;
				colorList.v[index].B = e.ColorValue.B;
				// Colours are passed in LT, RT, LB, RB order, matching the enum indices 0 to 3.
				if (pickedContent != null)
                    pickedContent.SetContentColor(colorList.v[0], colorList.v[1], colorList.v[2], colorList.v[3]);
			};

		}
		private void ShowColorPickerArea()
		{
			if (false == debug)
				return;
			
			// Shifting left by 8 after each view gives the four outlines distinct border colour
			// values.
			int color = 0xFF;
			views = new Vector4<View>();
			for (int i = (int)PickingPosition.LeftTop; i <= (int)PickingPosition.RightBottom; ++i)
			{
				views.v[i] = new View();
				views.v[i].StateBorderEnable = true;
				views.v[i].BorderWidth = 5;
				views.v[i].BorderColor = new Color(color);
				views.v[i].Color = new Color(0, 0, 255, 0);

				views.v[i].Size = new Size(pickers.v[i].PickingArea.W, pickers.v[i].PickingArea.H);
				views.v[i].Position2D = new Position2D(pickers.v[i].PickingArea.X, pickers.v[i].PickingArea.Y);

				Stage.Instance.GetDefaultLayer().Add(views.v[i]);

				color <<= 8;
			}
		}

		private void HideColorPickArea()
		{
			if (false == debug)
				return;
			
			if (null == views)
				return;
			
			foreach (View view in views.v)
			{
				if (null == view)
					continue;
				Stage.Instance.GetDefaultLayer().Remove(view);
				view.Dispose();
			}
		}
	}
}
