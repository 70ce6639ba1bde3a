/*
 * Gives each TVSHandle a single DataControl, created on first request by Instance under a lock and
 * kept in a static sorted dictionary for later calls with an equal handle. InitTVSConnection has
 * to be called first, since the constructor waits for the interface through the static connection.
 * _AddInterfaceProfiling pushes the stored handle's profile id and then its sub id, as an int,
 * into a marshal helper.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Common;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
using System.Collections.Generic;
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class DataControl : IDataControl
    {
        private static DataControl _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static SortedDictionary<TVSHandle, DataControl> _instances = new SortedDictionary<TVSHandle, DataControl>();
        private static object looker = new object();

        /// <summary>
        /// Explicit values keep each operation's code stable; there are sixteen, numbered 0 through
        /// 15.
        /// </summary>
        internal enum FunctionCode
        {
            GetCaptionDataMode = 0,
            GetDefaultCaptionService = 1,
            GetCaptionLanguage = 2,
            SetCurrentTTX = 3,
            GetCurrentTTX = 4,
            SetCurrentHybridSBT = 5,
            GetCurrentHybridSBT = 6,
            GetPreferredTTXSubtitle = 7,
            GetPreferredHybridSBT = 8,
            SetCurrentISDBText = 9,
            SetCurrentISDBTextService = 10,
            GetSTCCount = 11,
            GetCurrentISDBText = 12,
            SetCurrentCaption = 13,
            GetCurrentCaption = 14,
            GetPreferredCaption = 15
        }

        string _interfaceName = "com.quavilor.IDataControl";
        TVSHandle _tvsHandle = new TVSHandle();

        private DataControl(TVSHandle tvsHandle)
        {
            _tvsHandle = new TVSHandle(tvsHandle);
            // Throws NullReferenceException if InitTVSConnection has not run.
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
                // Checking and adding inside the same lock means two threads asking for one handle
                // get the same object, and Add never meets a duplicate key.
                if (_instances.TryGetValue(tvsHandle, out _instance))
                {
                    Logger.Debug("@@@ Old Instance");
                }
                else
                {
                    Logger.Debug("@@@ New Instance");
                    _instance = new DataControl(tvsHandle);
                    _instances.Add(tvsHandle, _instance);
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
