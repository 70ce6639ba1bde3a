/*
 * Provides one process-wide CIStatus proxy, created lazily with double-checked locking so that
 * only one thread constructs it. InitTVSConnection must be called first, because the constructor
 * waits on the shared connection until the remote interface has been created.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class CIStatus : ICIStatus
    {
        private static CIStatus _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private string _interfaceName = "com.quavilor.ICIStatus";
        private static object looker = new object();

        protected CIStatus()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static CIStatus Instance()
        {
            // This unlocked test skips the lock on every call once the instance exists.
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new CIStatus();
                    }
                }
            }
            return _instance;
        }

        public unsafe int SetGeneralStatus(TSCIMStatusInfo cimStatusInfo)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(cimStatusInfo);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetGeneralStatus", (short)EFunctionCode_ICIStatus.FC_SETGENERALSTATUS, false) ? ret : -1;
        }

        public unsafe int SetHostControlStatus(TSCIMStatusHostControl cimHostControlStatus)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(cimHostControlStatus);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetHostControlStatus", (short)EFunctionCode_ICIStatus.FC_SETHOSTCONTROLSTATUS, false) ? ret : -1;
        }
    }
}
