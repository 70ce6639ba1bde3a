/*
 * Provides one shared MultiScreen proxy, created the first time Instance is called and reused
 * after that. Creation uses double-checked locking, and InitTVSConnection must come first, because
 * the constructor blocks on the connection until the service has created the interface.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class MultiScreen : IMultiScreen
    {
        private static MultiScreen _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private string _interfaceName = "com.quavilor.IMultiScreen";

        private static object looker = new object();

        protected MultiScreen()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static MultiScreen Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    // A thread that waited on the lock finds the proxy already built here and does
                    // not create another.
                    if (_instance == null)
                    {
                        _instance = new MultiScreen();
                    }
                }
            }
            return _instance;
        }

        public unsafe int GetScreenId(int slot, ref int screenId)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = screenId;
            helper.PushIn(slot);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetScreenId", (short)EFunctionCode_IMultiScreen.FC_GETSCREENID, false);
            screenId = o0;
            return ok ? ret : -1;
        }

        public unsafe int SetScreenId(int slot, int screenId)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(slot);
            helper.PushIn(screenId);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetScreenId", (short)EFunctionCode_IMultiScreen.FC_SETSCREENID, false) ? ret : -1;
        }

        public unsafe int StartMultiScreenMode(EMultiScreenMode mode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(mode);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "StartMultiScreenMode", (short)EFunctionCode_IMultiScreen.FC_STARTMULTISCREENMODE, false) ? ret : -1;
        }

        public unsafe int StopMultiScreenMode(int slot)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(slot);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "StopMultiScreenMode", (short)EFunctionCode_IMultiScreen.FC_STOPMULTISCREENMODE, false) ? ret : -1;
        }
    }
}
