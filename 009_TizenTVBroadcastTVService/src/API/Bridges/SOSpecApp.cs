using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    class SOSpecApp : ISOSpecApp
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static SOSpecApp Instance(TVSHandle tvsHandle)
        {
            lock (looker)
            {
                if (m_instances.TryGetValue(tvsHandle, out _instance))
                {
                    Logger.Debug("@@@ Old Instance");
                }
                else
                {
                    Logger.Debug("@@@ New Instance");
                    _instance = new SOSpecApp(tvsHandle);
                    m_instances.Add(tvsHandle, _instance);
                }
            }
            return _instance;
        }

        protected SOSpecApp(TVSHandle tvsHandle)
        {
            m_tvsHandle = new TVSHandle(tvsHandle);
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        private void AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(m_tvsHandle.profileId);
            helper.PushIn((int)m_tvsHandle.subId);
        }
        private static SOSpecApp _instance = null;
        private TVSHandle m_tvsHandle;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static string _interfaceName = "com.quavilor.ISOSpecApp";
        private static object looker = new object();
        private static Dictionary<TVSHandle, SOSpecApp> m_instances = new Dictionary<TVSHandle, SOSpecApp>();
    }
}
