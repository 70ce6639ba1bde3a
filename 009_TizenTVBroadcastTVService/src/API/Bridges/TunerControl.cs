using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class TunerControl : ITunerControl
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static TunerControl Instance(TVSHandle tvsHandle)
        {
            lock (looker)
            {
                if (_instances.TryGetValue(tvsHandle, out _instance))
                {
                    Logger.Debug("@@@ Old Instance");
                }
                else
                {
                    Logger.Debug("@@@ New Instance");
                    _instance = new TunerControl(tvsHandle);
                    _instances.Add(tvsHandle, _instance);
                }
            }
            return _instance;
        }

        public TunerControl(TVSHandle tvsHandle)
        {
            _tvsHandle = new TVSHandle(tvsHandle);
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        private void _AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(_tvsHandle.profileId);
            helper.PushIn((int)_tvsHandle.subId);
        }
        private static TunerControl _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static SortedDictionary<TVSHandle, TunerControl> _instances = new SortedDictionary<TVSHandle, TunerControl>();
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.ITunerControl";
        private TVSHandle _tvsHandle = new TVSHandle();
    }
}
