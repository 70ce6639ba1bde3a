/*
 * Keeps one AVControl per TVSHandle for the whole process. Instance looks the handle up in a
 * static sorted dictionary under a lock, and creates and stores a new object only on a miss.
 * InitTVSConnection must run before the first Instance call for any new handle, because the
 * constructor waits for the service interface through the static connection. Each object builds
 * its own TVSHandle from the one passed in and records the current process id and name.
 * _AddInterfaceProfiling writes the handle's profile and sub ids into a marshal helper, and
 * FunctionCode numbers the interface's operations.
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
    public class AVControl : IAVControl
    {
        /// <summary>
        /// Shared scratch slot that Instance writes only inside the lock; after a call it holds
        /// whichever object was returned last, not a per-handle value.
        /// </summary>
        private static AVControl _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        /// <summary>
        /// Keys are ordered by the default comparer, so TryGetValue and Add work only if TVSHandle
        /// is comparable; this class never removes an entry.
        /// </summary>
        private static SortedDictionary<TVSHandle, AVControl> _instances = new SortedDictionary<TVSHandle, AVControl>();
        private static object looker = new object();

        private string _pName = null;
        private int _pid = -1;
        /// <summary>
        /// Codes have explicit values, so adding or moving a member does not renumber the others.
        /// </summary>
        internal enum FunctionCode
        {
            GetCurrentAudioInfo = 0,
            SetCurrentAudioByIndex = 1,
            SetAudioFormat = 2,
            GetAudioFormat = 3,
            GetPreferredAudio = 4,
            GetAVStatus = 5,
            FlagAudioLock = 6,
            GetResolution = 7,
            SetResolution = 8,
            SetServiceLock = 9,
            MuteVideo = 10,
            MuteAudio = 11,
            MuteVideo2 = 12,
            MuteAudio2 = 13,
            SetColorSystem = 14,
            GetColorSystem = 15,
            SetSoundSystem = 16,
            GetSoundSystem = 17,
            CheckAnalogmts = 18,
            ChangeAudio = 19,
            ChangeVideo = 20,
            ReleaseComponent = 21,
            ReserveComponent = 22,
            SetAudioDescriptionOnOff = 23,
            SetAnalogMTS = 24,
            GetAnalogMTS = 25,
            UnmuteByRatingPIN = 26,
            SetAudiodescriptionVolume = 27,
            GetRatingLockState = 28,
            GetDigitalDualSound = 29,
            GetDigitalDualSound2 = 30,
            GetDigitalDualSound3 = 31,
            SetDigitalDualSound = 32,
            SetDigitalDualSound2 = 33,
            GetAnalogDualSound = 34,
            SetAnalogDualSound = 35,
            ControlDualview = 36,
            GetDualTVProperty = 37,
            SetDualTVProperty = 38,
            SetDualViewType = 39,
            GetAnalogMTSBySignal = 40,
            ReapplyResolution = 41,
            SetAnalogCleanView = 42,
            GetDirect2TVProperty = 43,
            SetStandByVideoMute = 44,
            GetTVStreamProperty = 45,
            IsPipelineTypedTV = 46,
            IsPipelineInPlayingState = 47,
            GetRecommendedResolution = 48,
            MuteVideoForCI = 49,
            MuteAudioForCI = 50,
            CheckAudioLanguageChangeAvailable = 51
        }
        string _interfaceName = "com.quavilor.IAVControl";
        TVSHandle _tvsHandle = new TVSHandle();

        private AVControl(TVSHandle tvsHandle)
        {
            _tvsHandle = new TVSHandle(tvsHandle);
            // With _pTVSConnection still null this throws NullReferenceException, so Instance
            // stores nothing for the handle.
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
            _pid = Process.GetCurrentProcess().Id;
            _pName = Process.GetCurrentProcess().ProcessName;
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static AVControl Instance(TVSHandle tvsHandle)
        {
            lock (looker)
            {
                // On a miss TryGetValue sets _instance to null, which the else branch then
                // overwrites.
                if (_instances.TryGetValue(tvsHandle, out _instance))
                {
                    Logger.Debug("@@@ Old Instance");
                }
                else
                {
                    Logger.Debug("@@@ New Instance");
                    _instance = new AVControl(tvsHandle);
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
