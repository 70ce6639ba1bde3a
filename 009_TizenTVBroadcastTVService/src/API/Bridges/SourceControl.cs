using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class SourceControl : ISourceControl
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static ISourceControl Instance(EProfile profileId, ushort subId)
        {
            TVSHandle key = new TVSHandle();
            key.profileId = profileId;
            key.subId = subId;

            lock (looker)
            {
                if (m_instances.TryGetValue(key, out _instance))
                {
                    Logger.Debug("@@@ Old Instance");
                }
                else
                {
                    _instance = new SourceControl(profileId, subId);
                    m_instances.Add(key, _instance);
                }
            }
            return _instance;
        }

        protected SourceControl(EProfile profileId, ushort subId)
        {
            m_tvsHandle.profileId = profileId;
            m_tvsHandle.subId = subId;
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        private void AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(m_tvsHandle.profileId);
            helper.PushIn((int)m_tvsHandle.subId);
        }
        private static SourceControl _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.ISourceControl";
        private TVSHandle m_tvsHandle = new TVSHandle();
        private static Dictionary<TVSHandle, SourceControl> m_instances = new Dictionary<TVSHandle, SourceControl>();

    }
}
