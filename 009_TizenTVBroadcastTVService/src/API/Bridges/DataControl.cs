/*
 * Keeps one DataControl proxy per TVSHandle, creating it on the first request under a lock and
 * returning the cached one on later requests. InitTVSConnection must supply the shared connection
 * beforehand, because construction blocks until the service has created the interface.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
using System.Diagnostics;
using System.Collections.Generic;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class DataControl : IDataControl
    {
        private static DataControl _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private string _interfaceName = "com.quavilor.IDataControl";
        private TVSHandle _tvsHandle = new TVSHandle();
        /// <summary>
        /// A sorted map, so TVSHandle must be comparable with the default comparer, and handles
        /// that compare equal share one proxy.
        /// </summary>
        private static SortedDictionary<TVSHandle, DataControl> _instances = new SortedDictionary<TVSHandle, DataControl>();
        private static object looker = new object();

        public DataControl(TVSHandle tvsHandle)
        {
            _tvsHandle = new TVSHandle(tvsHandle);
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static DataControl Instance(TVSHandle tvsHandle)
        {
            lock (looker)
            {
                if (_instances.TryGetValue(tvsHandle, out _instance))
                    Logger.Debug("@@@ Old Instance");
                else
                {
                    Logger.Debug("@@@ New Instance");
                    _instance = new DataControl(tvsHandle);
                    _instances.Add(tvsHandle, _instance);
                }
            }
            return _instance;
        }

        /// <summary>
        /// Puts the owning handle's profile id and int-cast sub id at the front of a marshalled
        /// call.
        /// </summary>
        private void _AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(_tvsHandle.profileId);
            helper.PushIn((int)_tvsHandle.subId);
        }
    }
}
