/*
 * Hands out one AVControl proxy per TVSHandle, building it on the first request and returning the
 * stored one after that. InitTVSConnection must supply the shared connection before the first
 * Instance call, because the constructor blocks on it until the service has created the interface.
 * Each proxy keeps its own copy of the handle and records the calling process id and name. It puts
 * the handle's profile id and sub id at the front of outgoing marshalled calls.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
using System.Diagnostics;
using System.Collections.Generic;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class AVControl : IAVControl
    {
        private static AVControl _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private string _interfaceName = "com.quavilor.IAVControl";
        private TVSHandle _tvsHandle = new TVSHandle();
        /// <summary>
        /// A sorted map, so TVSHandle must be comparable with the default comparer for Add and
        /// TryGetValue to work.
        /// </summary>
        private static SortedDictionary<TVSHandle, AVControl> _instances = new SortedDictionary<TVSHandle, AVControl>();
        private static object looker = new object();
        private string _pName;
        private long _pid;

        public AVControl(TVSHandle tvsHandle)
        {
            _tvsHandle = new TVSHandle(tvsHandle);
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
            _pid = Process.GetCurrentProcess().Id;
            _pName = Process.GetCurrentProcess().ProcessName;
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// The lookup and the insert share one lock, so two threads asking for the same handle
        /// cannot both construct a proxy.
        /// </summary>
        public static AVControl Instance(TVSHandle tvsHandle)
        {
            lock (looker)
            {
                if (_instances.TryGetValue(tvsHandle, out _instance))
                    Logger.Debug("@@@ Old Instance");
                else
                {
                    Logger.Debug("@@@ New Instance");
                    _instance = new AVControl(tvsHandle);
                    _instances.Add(tvsHandle, _instance);
                }
            }
            return _instance;
        }

        private void _AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(_tvsHandle.profileId);
            helper.PushIn((int)_tvsHandle.subId);
        }
    }
}
