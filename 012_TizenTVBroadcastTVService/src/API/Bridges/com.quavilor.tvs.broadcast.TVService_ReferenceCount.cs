/*
 * Caches one ReferenceCount per TVSHandle: Instance returns the stored object for a known handle
 * or, under a lock, builds one and stores it. The connection set by InitTVSConnection is needed
 * before that first build, because the constructor waits for the interface through it. Besides
 * storing its own handle, the constructor records the process id, while the process name field is
 * set to a fixed string rather than read from the process.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Common;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Event;
using Tizen.TV.Broadcast.TVService.Types;
using System.Diagnostics;
using System.Collections.Generic;
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class ReferenceCount : IReferenceCount
    {
        private static ReferenceCount _instance = null;

        private static TVServiceAPIConnection _pTVSConnection = null;

        private static SortedDictionary<TVSHandle, ReferenceCount> _instances = new SortedDictionary<TVSHandle, ReferenceCount>();

        private static object looker = new object();

        private int _pid = 0;

        /// <summary>
        /// Codes 10 through 15 are not used; the two Ready2 operations are 16 and 17.
        /// </summary>
        internal enum FunctionCode
        {
            IncreaseCount = 0,
            DecreaseCount = 1,
            ClearReferenceCount = 2,
            AddReferenceCount = 3,
            ReleaseReferenceCount = 4,
            AddReferenceCountReady = 5,
            ReleaseReferenceCountReady = 6,
            GetReferenceCount = 7,
            GetReferenceCountReady = 8,
            GetReferenceCountHelp = 9,
            AddReferenceCountReady2 = 16,
            ReleaseReferenceCountReady2 = 17
        }
        string _interfaceName = "com.quavilor.IReferenceCount";
        TVSHandle _tvsHandle = new TVSHandle();
        private string _pName = "";

        /// <summary>
        /// Protected, so a derived class can construct objects directly without going through
        /// Instance and its cache.
        /// </summary>
        protected ReferenceCount(TVSHandle tvsHandle)
        {
            _tvsHandle = new TVSHandle(tvsHandle);
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
            _pid = Process.GetCurrentProcess().Id;
            _pName = "SuperProcess";
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static ReferenceCount Instance(TVSHandle tvsHandle)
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
                    _instance = new ReferenceCount(tvsHandle);
                    // The indexer assigns rather than calling Add, so it would replace an existing
                    // entry instead of throwing; after a failed lookup under the lock the key is
                    // always new.
                    _instances[tvsHandle] = _instance;
                }
                return _instance;
            }

        }

        private void _AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(_tvsHandle.profileId);
            helper.PushIn((int)_tvsHandle.subId);
        }
    }
}
