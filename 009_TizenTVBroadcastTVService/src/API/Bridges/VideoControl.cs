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
            }
            return _instance;
        }

        protected VideoControl(TVSHandle tvsHandle)
        {
            _tvsHandle.profileId = tvsHandle.profileId;
            _tvsHandle.subId = tvsHandle.subId;
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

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
    }
}
