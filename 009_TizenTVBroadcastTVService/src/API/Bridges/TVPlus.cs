/*
 * Sends tune start, success and failure reports, each with an int reason code, to the TV service
 * through one shared proxy with no profile prefix. Each method returns the remote status, or -1
 * when Run fails. InitTVSConnection must store the connection before Instance first builds the
 * proxy.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class TVPlus : ITVPlus
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// Double-checked creation: the lock is taken only while no proxy exists yet.
        /// </summary>
        public static TVPlus Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new TVPlus();
                    }
                }
            }
            return _instance;
        }

        protected TVPlus()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        private static TVPlus _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.ITVPlus";

        /// <summary>
        /// The reason is sent as is; the three report methods differ only in function code and
        /// name.
        /// </summary>
        public unsafe int SendTVPlusTuneSuccess(int success_reason)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(success_reason);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SendTVPlusTuneSuccess", (short)EFunctionCode_ITVPlus.FC_SENDTVPLUSTUNESUCCESS, false) ? ret : -1;
        }

        public unsafe int SendTVPlusTuneFail(int fail_reason)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(fail_reason);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SendTVPlusTuneFail", (short)EFunctionCode_ITVPlus.FC_SENDTVPLUSTUNEFAIL, false) ? ret : -1;
        }

        public unsafe int SendTVPlusTuneStart(int start_reason)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(start_reason);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SendTVPlusTuneStart", (short)EFunctionCode_ITVPlus.FC_SENDTVPLUSTUNESTART, false) ? ret : -1;
        }
    }
}
