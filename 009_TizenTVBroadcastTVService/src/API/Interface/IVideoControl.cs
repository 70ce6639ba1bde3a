/*
 * Declares control of the video output: position and size, cropping, z-order, still frame, picture
 * size and screen-fit modes, zoom, and auto-wide and panorama options. It also covers PC picture
 * adjustments for coarse, fine, auto adjustment and position. Each member returns an int, and
 * getters report through ref parameters or through TSRectInfo objects the caller passes in.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    /// <summary>
    /// PESDataCallback hands back a TSPESData together with an IntPtr user-data pointer; no member
    /// of IVideoControl takes this delegate.
    /// </summary>
    public delegate void PESDataCallback(TSPESData data, System.IntPtr pUserData);

    public interface IVideoControl
    {
        /// <summary>
        /// SetSize and GetSize order their arguments x, y, h, w, with height before width.
        /// GetAFDGeometryRectSize and SetZoomSize put width first, so swapping between them
        /// silently passes the wrong dimension.
        /// </summary>
        int SetSize(int x, int y, int h, int w);
        int GetSize(ref int x, ref int y, ref int h, ref int w);
        int SetCropVideo(TSRectInfo srcRect, TSRectInfo dstRect);
        int GetCropVideoInfo(TSRectInfo srcRect, TSRectInfo dstRect);
        int SetZOrder(EZOrder order);
        int SetStill(bool onOff);
        int GetStill(ref bool onOff);
        int CheckStill(ref bool check);
        int SetDefaultSize();
        int GetDefaultSize(TSRectInfo srcRect, TSRectInfo dstRect);
        int GetAFDGeometryRectSize(ref int x, ref int y, ref int width, ref int height);
        int GetXWindow(ref ulong windowId);
        int SetXWindow(ulong windowId);
        int GetScreenMode(ref EScreenModeData pictureSize);
        /// <summary>
        /// Every setter here that takes a save flag defaults it to true, so a caller must pass
        /// false explicitly to ask for an unsaved change.
        /// </summary>
        int SetScreenMode(EScreenModeData pictureSize, bool save = true);
        int GetDefaultAspectRatio(ref EASpectRatioType aspectRatio);
        int SetPictureSize(EPictureSizeType pictureSize, bool save = true);
        int GetPictureSize(ref EPictureSizeType pictureSize);
        int ResetPictureSize();
        int SetZoomSize(int width, int height);
        int GetZoomSize(ref int width, ref int height);
        int SetZoomPosition(int x, int y);
        int GetZoomPosition(ref int x, ref int y);
        int SetScreenFitOption(EScreenFitOptionType optionType, bool save = true);
        int GetScreenFitOption(ref EScreenFitOptionType optionType);
        int CheckPictureSize(EPictureSizeType pictureSize, ref bool result);
        int CheckScreenFitOption(EScreenFitOptionType optionType, ref bool bCheck);
        int SetScreenFitPosition(int dx, int dy);
        int GetScreenFitPosition(ref int dx, ref int dy);
        int CheckScreenFitPosition(ref bool check);
        int CheckPictureSizeSubMenu(EPictureSizeSubMenuType submenu, ref bool onOff);
        int GetAutoWideOption(ref bool onOff);
        int SetAutoWideOption(bool onOff, bool save = true);
        int CheckAutoWideSupported(EPictureSizeType pictureSizeType, ref bool supported);
        int GetPanoramaOption(ref bool onOff);
        int SetPanoramaOption(bool onOff, bool save = true);
        int SetCoarse(int value, bool save = true);
        int GetCoarse(ref int value);
        int SetFine(int value, bool save = true);
        int GetFine(ref int value);
        int SetAutoAdjustment(int value, bool save = true);
        int GetAutoAdjustment(ref int value);
        int SetPcPosition(int horizontal, int vertical, bool save = true);
        int GetPcPosition(ref int horizontal, ref int vertical);
        int ResetPcPicture();
    }
}
