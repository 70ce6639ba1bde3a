/*
 * Keeps one ChannelData proxy per TVSHandle in a hash map, creating it under a lock on the first
 * request and reusing it afterwards. InitTVSConnection must run before the first Instance call,
 * since construction waits on the shared connection until the remote interface exists.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
using System.Diagnostics;
using System.Collections.Generic;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class ChannelData : IChannelData
    {
        private static ChannelData _instance;
        private static TVServiceAPIConnection _pTVSConnection;
        private string _interfaceName = "com.quavilor.IChannelData";
        private TVSHandle _tvsHandle = new TVSHandle();

        private static object looker = new object();
        /// <summary>
        /// A hash map, so lookups rely on TVSHandle equality and hashing. Handles that compare
        /// equal share one proxy.
        /// </summary>
        private static Dictionary<TVSHandle, ChannelData> _instances = new Dictionary<TVSHandle, ChannelData>();

        protected ChannelData(TVSHandle tvsHandle)
        {
            _tvsHandle = new TVSHandle(tvsHandle);
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static ChannelData Instance(TVSHandle tvsHandle)
        {
            lock (looker)
            {
                if (_instances.TryGetValue(tvsHandle, out _instance))
                    Logger.Debug("@@@ Old Instance");
                else
                {
                    Logger.Debug("@@@ New Instance");
                    _instance = new ChannelData(tvsHandle);
                    _instances.Add(tvsHandle, _instance);
                }
            }
            return _instance;
        }

        /// <summary>
        /// Puts this proxy's profile id and its sub id, cast to int, in front of a marshalled call
        /// so the service can tell which handle the request belongs to.
        /// </summary>
        private void _AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(_tvsHandle.profileId);
            helper.PushIn((int)_tvsHandle.subId);
        }
    }
}
