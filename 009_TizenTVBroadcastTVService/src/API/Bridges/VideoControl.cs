/*
 * Controls video output for one profile and sub id: position and size, cropping, z-order, still
 * frames, screen mode, picture size, zoom, screen fit, auto-wide and panorama options, and PC
 * picture adjustments. Instance keeps one proxy per TVSHandle under a lock. Each call begins with
 * the handle's profile and sub id, then pushes inputs and output slots in a fixed order. Getters
 * read values back into locals seeded from the caller's ref arguments. Setters often carry a save
 * flag defaulting to true. Every method returns the remote status, or -1 when Run fails, and
 * InitTVSConnection must run before Instance.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    class VideoControl : IVideoControl
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// Returns the interface type; look-up and creation share one lock, so a handle gets one
        /// proxy even under races.
        /// </summary>
        public static IVideoControl Instance(TVSHandle tvsHandle)
        {
            lock (looker)
            {
                if (m_instances.TryGetValue(tvsHandle, out _instance))
                {
                    Logger.Debug("@@@ Old Instance");
                }

                else
                {
                    _instance = new VideoControl(tvsHandle);
                    m_instances.Add(tvsHandle, _instance);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Copies the profile and sub id field by field into the handle created by the field
        /// initializer, then hands the interface name to the connection.
        /// </summary>
        protected VideoControl(TVSHandle tvsHandle)
        {
            _tvsHandle.profileId = tvsHandle.profileId;
            _tvsHandle.subId = tvsHandle.subId;
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        /// <summary>
        /// Profile id then sub id as int go ahead of each call's own inputs.
        /// </summary>
        private void _AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(_tvsHandle.profileId);
            helper.PushIn((int)_tvsHandle.subId);
        }

        private static VideoControl _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.IVideoControl";
        private TVSHandle _tvsHandle = new TVSHandle();
        private static Dictionary<TVSHandle, VideoControl> m_instances = new Dictionary<TVSHandle, VideoControl>();

        /// <summary>
        /// Inputs go in parameter order x, y, h, w, so height is sent before width; a caller
        /// passing width first would send the two swapped.
        /// </summary>
        public unsafe int SetSize(int x, int y, int h, int w)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(x);
            helper.PushIn(y);
            helper.PushIn(h);
            helper.PushIn(w);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetSize", (short)EFunctionCode_IVideoControl.FC_SETSIZE, false) ? ret : -1;
        }

        /// <summary>
        /// Reads back in the same x, y, h, w order as SetSize; all four are copied to the caller
        /// even when Run fails.
        /// </summary>
        public unsafe int GetSize(ref int x, ref int y, ref int h, ref int w)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = x;
            int o1 = y;
            int o2 = h;
            int o3 = w;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&o1, typeof(int)));
            helper.PushOut(new ValueWrapper(&o2, typeof(int)));
            helper.PushOut(new ValueWrapper(&o3, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetSize", (short)EFunctionCode_IVideoControl.FC_GETSIZE, false);
            x = o0;
            y = o1;
            h = o2;
            w = o3;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Source rectangle first, destination second.
        /// </summary>
        public unsafe int SetCropVideo(TSRectInfo srcRect, TSRectInfo dstRect)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(srcRect);
            helper.PushIn(dstRect);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetCropVideo", (short)EFunctionCode_IVideoControl.FC_SETCROPVIDEO, false) ? ret : -1;
        }

        /// <summary>
        /// Both rectangles are output slots here, filled into the caller's objects in the same
        /// source, destination order.
        /// </summary>
        public unsafe int GetCropVideoInfo(TSRectInfo srcRect, TSRectInfo dstRect)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(srcRect);
            helper.PushOut(dstRect);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetCropVideoInfo", (short)EFunctionCode_IVideoControl.FC_GETCROPVIDEOINFO, false) ? ret : -1;
        }

        /// <summary>
        /// The z-order value is the only input after the profile prefix.
        /// </summary>
        public unsafe int SetZOrder(EZOrder order)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(order);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetZOrder", (short)EFunctionCode_IVideoControl.FC_SETZORDER, false) ? ret : -1;
        }

        /// <summary>
        /// SetStill sends the flag; GetStill and CheckStill below read a flag back through o0.
        /// </summary>
        public unsafe int SetStill(bool onOff)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(onOff);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetStill", (short)EFunctionCode_IVideoControl.FC_SETSTILL, false) ? ret : -1;
        }

        /// <summary>
        /// onOff is seeded from the caller and copied back regardless of the result.
        /// </summary>
        public unsafe int GetStill(ref bool onOff)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = onOff;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetStill", (short)EFunctionCode_IVideoControl.FC_GETSTILL, false);
            onOff = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Same copy-back pattern as GetStill, under a different function code.
        /// </summary>
        public unsafe int CheckStill(ref bool check)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = check;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckStill", (short)EFunctionCode_IVideoControl.FC_CHECKSTILL, false);
            check = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Sends only the profile prefix.
        /// </summary>
        public unsafe int SetDefaultSize()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetDefaultSize", (short)EFunctionCode_IVideoControl.FC_SETDEFAULTSIZE, false) ? ret : -1;
        }

        /// <summary>
        /// Fills the caller's two rectangles, source first, destination second.
        /// </summary>
        public unsafe int GetDefaultSize(TSRectInfo srcRect, TSRectInfo dstRect)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(srcRect);
            helper.PushOut(dstRect);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetDefaultSize", (short)EFunctionCode_IVideoControl.FC_GETDEFAULTSIZE, false) ? ret : -1;
        }

        /// <summary>
        /// Unlike GetSize, width comes before height here: x, y, width, height.
        /// </summary>
        public unsafe int GetAFDGeometryRectSize(ref int x, ref int y, ref int width, ref int height)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = x;
            int o1 = y;
            int o2 = width;
            int o3 = height;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&o1, typeof(int)));
            helper.PushOut(new ValueWrapper(&o2, typeof(int)));
            helper.PushOut(new ValueWrapper(&o3, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetAFDGeometryRectSize", (short)EFunctionCode_IVideoControl.FC_GETAFDGEOMETRYRECTSIZE, false);
            x = o0;
            y = o1;
            width = o2;
            height = o3;
            return ok ? ret : -1;
        }

        /// <summary>
        /// windowId is seeded into o0 and copied back after the call.
        /// </summary>
        public unsafe int GetXWindow(ref ulong windowId)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ulong o0 = windowId;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ulong)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetXWindow", (short)EFunctionCode_IVideoControl.FC_GETXWINDOW, false);
            windowId = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// The window id is sent as a 64-bit value.
        /// </summary>
        public unsafe int SetXWindow(ulong windowId)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(windowId);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetXWindow", (short)EFunctionCode_IVideoControl.FC_SETXWINDOW, false) ? ret : -1;
        }

        /// <summary>
        /// pictureSize holds the screen mode and follows the seed-and-copy-back pattern.
        /// </summary>
        public unsafe int GetScreenMode(ref EScreenModeData pictureSize)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EScreenModeData o0 = pictureSize;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EScreenModeData)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetScreenMode", (short)EFunctionCode_IVideoControl.FC_GETSCREENMODE, false);
            pictureSize = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// save defaults to true and is pushed after the mode; the other setters with a save flag
        /// push it last in the same way.
        /// </summary>
        public unsafe int SetScreenMode(EScreenModeData pictureSize, bool save = true)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(pictureSize);
            helper.PushIn(save);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetScreenMode", (short)EFunctionCode_IVideoControl.FC_SETSCREENMODE, false) ? ret : -1;
        }

        /// <summary>
        /// aspectRatio comes back through o0 even when Run fails.
        /// </summary>
        public unsafe int GetDefaultAspectRatio(ref EASpectRatioType aspectRatio)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EASpectRatioType o0 = aspectRatio;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EASpectRatioType)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetDefaultAspectRatio", (short)EFunctionCode_IVideoControl.FC_GETDEFAULTASPECTRATIO, false);
            aspectRatio = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Picture size first, then the save flag.
        /// </summary>
        public unsafe int SetPictureSize(EPictureSizeType pictureSize, bool save = true)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(pictureSize);
            helper.PushIn(save);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetPictureSize", (short)EFunctionCode_IVideoControl.FC_SETPICTURESIZE, false) ? ret : -1;
        }

        /// <summary>
        /// pictureSize is seeded from the caller and copied back after the call.
        /// </summary>
        public unsafe int GetPictureSize(ref EPictureSizeType pictureSize)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EPictureSizeType o0 = pictureSize;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EPictureSizeType)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetPictureSize", (short)EFunctionCode_IVideoControl.FC_GETPICTURESIZE, false);
            pictureSize = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Sends only the profile prefix.
        /// </summary>
        public unsafe int ResetPictureSize()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ResetPictureSize", (short)EFunctionCode_IVideoControl.FC_RESETPICTURESIZE, false) ? ret : -1;
        }

        /// <summary>
        /// Width is pushed before height here, unlike SetSize.
        /// </summary>
        public unsafe int SetZoomSize(int width, int height)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(width);
            helper.PushIn(height);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetZoomSize", (short)EFunctionCode_IVideoControl.FC_SETZOOMSIZE, false) ? ret : -1;
        }

        /// <summary>
        /// Reads width then height back; both are copied to the caller regardless of the result.
        /// </summary>
        public unsafe int GetZoomSize(ref int width, ref int height)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = width;
            int o1 = height;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&o1, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetZoomSize", (short)EFunctionCode_IVideoControl.FC_GETZOOMSIZE, false);
            width = o0;
            height = o1;
            return ok ? ret : -1;
        }

        /// <summary>
        /// x then y.
        /// </summary>
        public unsafe int SetZoomPosition(int x, int y)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(x);
            helper.PushIn(y);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetZoomPosition", (short)EFunctionCode_IVideoControl.FC_SETZOOMPOSITION, false) ? ret : -1;
        }

        /// <summary>
        /// x and y come back in the order they were pushed.
        /// </summary>
        public unsafe int GetZoomPosition(ref int x, ref int y)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = x;
            int o1 = y;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&o1, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetZoomPosition", (short)EFunctionCode_IVideoControl.FC_GETZOOMPOSITION, false);
            x = o0;
            y = o1;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Option first, then the save flag.
        /// </summary>
        public unsafe int SetScreenFitOption(EScreenFitOptionType optionType, bool save = true)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(optionType);
            helper.PushIn(save);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetScreenFitOption", (short)EFunctionCode_IVideoControl.FC_SETSCREENFITOPTION, false) ? ret : -1;
        }

        /// <summary>
        /// optionType follows the seed-and-copy-back pattern.
        /// </summary>
        public unsafe int GetScreenFitOption(ref EScreenFitOptionType optionType)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EScreenFitOptionType o0 = optionType;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EScreenFitOptionType)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetScreenFitOption", (short)EFunctionCode_IVideoControl.FC_GETSCREENFITOPTION, false);
            optionType = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// The size to check goes out and result comes back through o0.
        /// </summary>
        public unsafe int CheckPictureSize(EPictureSizeType pictureSize, ref bool result)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = result;
            _AddInterfaceProfiling(helper);
            helper.PushIn(pictureSize);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckPictureSize", (short)EFunctionCode_IVideoControl.FC_CHECKPICTURESIZE, false);
            result = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// The option to check is pushed first, then bCheck is read back.
        /// </summary>
        public unsafe int CheckScreenFitOption(EScreenFitOptionType optionType, ref bool bCheck)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = bCheck;
            _AddInterfaceProfiling(helper);
            helper.PushIn(optionType);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckScreenFitOption", (short)EFunctionCode_IVideoControl.FC_CHECKSCREENFITOPTION, false);
            bCheck = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// dx then dy, with no save flag.
        /// </summary>
        public unsafe int SetScreenFitPosition(int dx, int dy)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(dx);
            helper.PushIn(dy);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetScreenFitPosition", (short)EFunctionCode_IVideoControl.FC_SETSCREENFITPOSITION, false) ? ret : -1;
        }

        /// <summary>
        /// dx and dy are copied back from the two locals even when Run fails.
        /// </summary>
        public unsafe int GetScreenFitPosition(ref int dx, ref int dy)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = dx;
            int o1 = dy;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&o1, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetScreenFitPosition", (short)EFunctionCode_IVideoControl.FC_GETSCREENFITPOSITION, false);
            dx = o0;
            dy = o1;
            return ok ? ret : -1;
        }

        /// <summary>
        /// check comes back through o0.
        /// </summary>
        public unsafe int CheckScreenFitPosition(ref bool check)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = check;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckScreenFitPosition", (short)EFunctionCode_IVideoControl.FC_CHECKSCREENFITPOSITION, false);
            check = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// The submenu is pushed first, then onOff is read back through o0.
        /// </summary>
        public unsafe int CheckPictureSizeSubMenu(EPictureSizeSubMenuType submenu, ref bool onOff)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = onOff;
            _AddInterfaceProfiling(helper);
            helper.PushIn(submenu);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckPictureSizeSubMenu", (short)EFunctionCode_IVideoControl.FC_CHECKPICTURESIZESUBMENU, false);
            onOff = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// onOff is seeded from the caller and copied back regardless of the result.
        /// </summary>
        public unsafe int GetAutoWideOption(ref bool onOff)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = onOff;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetAutoWideOption", (short)EFunctionCode_IVideoControl.FC_GETAUTOWIDEOPTION, false);
            onOff = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Flag first, then the save flag, which defaults to true.
        /// </summary>
        public unsafe int SetAutoWideOption(bool onOff, bool save = true)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(onOff);
            helper.PushIn(save);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetAutoWideOption", (short)EFunctionCode_IVideoControl.FC_SETAUTOWIDEOPTION, false) ? ret : -1;
        }

        /// <summary>
        /// The size type is pushed, and supported comes back through o0.
        /// </summary>
        public unsafe int CheckAutoWideSupported(EPictureSizeType pictureSizeType, ref bool supported)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = supported;
            _AddInterfaceProfiling(helper);
            helper.PushIn(pictureSizeType);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckAutoWideSupported", (short)EFunctionCode_IVideoControl.FC_CHECKAUTOWIDESUPPORTED, false);
            supported = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// GetPanoramaOption mirrors GetAutoWideOption under its own function code.
        /// </summary>
        public unsafe int GetPanoramaOption(ref bool onOff)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = onOff;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetPanoramaOption", (short)EFunctionCode_IVideoControl.FC_GETPANORAMAOPTION, false);
            onOff = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Same shape as SetAutoWideOption.
        /// </summary>
        public unsafe int SetPanoramaOption(bool onOff, bool save = true)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(onOff);
            helper.PushIn(save);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetPanoramaOption", (short)EFunctionCode_IVideoControl.FC_SETPANORAMAOPTION, false) ? ret : -1;
        }

        /// <summary>
        /// SetCoarse, SetFine and SetAutoAdjustment each send an int and a save flag, in that
        /// order.
        /// </summary>
        public unsafe int SetCoarse(int value, bool save = true)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(value);
            helper.PushIn(save);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetCoarse", (short)EFunctionCode_IVideoControl.FC_SETCOARSE, false) ? ret : -1;
        }

        /// <summary>
        /// value is copied back from o0 even when Run fails; GetFine and GetAutoAdjustment below
        /// behave the same way.
        /// </summary>
        public unsafe int GetCoarse(ref int value)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = value;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetCoarse", (short)EFunctionCode_IVideoControl.FC_GETCOARSE, false);
            value = o0;
            return ok ? ret : -1;
        }

        public unsafe int SetFine(int value, bool save = true)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(value);
            helper.PushIn(save);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetFine", (short)EFunctionCode_IVideoControl.FC_SETFINE, false) ? ret : -1;
        }

        public unsafe int GetFine(ref int value)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = value;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetFine", (short)EFunctionCode_IVideoControl.FC_GETFINE, false);
            value = o0;
            return ok ? ret : -1;
        }

        public unsafe int SetAutoAdjustment(int value, bool save = true)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(value);
            helper.PushIn(save);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetAutoAdjustment", (short)EFunctionCode_IVideoControl.FC_SETAUTOADJUSTMENT, false) ? ret : -1;
        }

        public unsafe int GetAutoAdjustment(ref int value)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = value;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetAutoAdjustment", (short)EFunctionCode_IVideoControl.FC_GETAUTOADJUSTMENT, false);
            value = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Horizontal, vertical, then the save flag.
        /// </summary>
        public unsafe int SetPcPosition(int horizontal, int vertical, bool save = true)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(horizontal);
            helper.PushIn(vertical);
            helper.PushIn(save);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetPcPosition", (short)EFunctionCode_IVideoControl.FC_SETPCPOSITION, false) ? ret : -1;
        }

        /// <summary>
        /// horizontal and vertical come back in push order and are copied even when Run fails.
        /// </summary>
        public unsafe int GetPcPosition(ref int horizontal, ref int vertical)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = horizontal;
            int o1 = vertical;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&o1, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetPcPosition", (short)EFunctionCode_IVideoControl.FC_GETPCPOSITION, false);
            horizontal = o0;
            vertical = o1;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Sends only the profile prefix.
        /// </summary>
        public unsafe int ResetPcPicture()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ResetPcPicture", (short)EFunctionCode_IVideoControl.FC_RESETPCPICTURE, false) ? ret : -1;
        }
    }
}
