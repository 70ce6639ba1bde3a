/*
 * Keeps one ServiceDataAux bridge per TVSHandle for a channel's audio, subtitle and component
 * data, all sharing the connection set by InitTVSConnection, which must be called before the first
 * Instance. _AddInterfaceProfiling writes an instance's profile and sub id into a marshaling
 * helper.
 */
using System.Collections.Generic;

using TV.Profiling.Logger;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    /// <summary>
    /// Service Data Aux API
    /// </summary>
    public class ServiceDataAux : Interface.IServiceDataAux
    {
        internal enum FunctionCode
        {
            SizeOfAudio = 0,
            GetAudio = 1,
            SizeOfAudioDescription = 2,
            GetAudioDescription = 3,
            SizeOfTTX = 4,
            GetTTX = 5,
            SizeOfHybridSBT = 6,
            GetHybridSBT = 7,
            GetComponentByPID = 8,
            GetComponentByTag = 9,
            GetAllComponents = 10,
            CheckHardOfHearingSBT = 11,
            GetPreferredAudio = 12,
            SizeOfISDBText = 13,
            GetISDBText = 14,
            GetPreferredHybridSBT = 15,
            ReturnChannelAccessAllowed = 16,
            InteractiveServiceAllowed = 17,
            CheckAudioDescription = 18
        };

        /// <summary>
        /// Only a scratch slot for Instance: it is overwritten on every call inside the lock and
        /// holds whichever instance was returned last.
        /// </summary>
        static ServiceDataAux _instance = null;
        static TVServiceAPIConnection _pTVSConnection;
        string _interfaceName = "com.quavilor.IServiceDataAux";
        static object looker = new object();
        /// <summary>
        /// Cache keyed by the caller's handle; a lookup hits only when TVSHandle's equality treats
        /// the two handles as equal.
        /// </summary>
        static Dictionary<TVSHandle, ServiceDataAux> _instances = 
                                new Dictionary<TVSHandle, ServiceDataAux>();
        TVSHandle _tvsHandle = new TVSHandle();

        protected ServiceDataAux(TVSHandle tvsHandle)
        {
            _tvsHandle = new TVSHandle(tvsHandle);
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// Serivce API Instance
        /// </summary>
        public static ServiceDataAux Instance(TVSHandle tvsHandle)
        {
            // Every call takes the lock, so lookup, construction and Add happen as one step, and
            // two threads asking for the same handle cannot both add it; Add would throw on a
            // duplicate key.
            lock (looker)
            {
                if (_instances.TryGetValue(tvsHandle, out _instance) == true)
                {
                    Logger.Debug("@@@ Old Instance");
                }
                else
                {
                    Logger.Debug("@@@ New Instance");
                    _instance = new ServiceDataAux(tvsHandle);
                    _instances.Add(tvsHandle, _instance);
                }
                return _instance;
            }
        }

        private void _AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            // Profile id is pushed first, then subId cast to int, so the int overload of PushIn is
            // used.
            helper.PushIn(_tvsHandle.profileId);
            helper.PushIn((int)_tvsHandle.subId);
        }
    };
}
