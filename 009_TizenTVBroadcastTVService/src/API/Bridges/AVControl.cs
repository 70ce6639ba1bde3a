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
                return _instance;
            }
        }

        private void _AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(_tvsHandle.profileId);
            helper.PushIn((int)_tvsHandle.subId);
        }

        public unsafe int GetCurrentAudioInfo(ref ELanguageCode langCode, ref int index)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ELanguageCode o0 = langCode;
            int o1 = index;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ELanguageCode)));
            helper.PushOut(new ValueWrapper(&o1, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetCurrentAudioInfo", (short)EFunctionCode_IAVControl.FC_GETCURRENTAUDIOINFO, false);
            langCode = o0;
            index = o1;
            return ok ? ret : -1;
        }

        public unsafe int SetCurrentAudioByIndex(int index)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(index);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetCurrentAudioByIndex", (short)EFunctionCode_IAVControl.FC_SETCURRENTAUDIOBYINDEX, false) ? ret : -1;
        }

        public unsafe int SetAudioFormat(EAudioEncodeType encodeType, bool isPreferred = true)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(encodeType);
            helper.PushIn(isPreferred);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetAudioFormat", (short)EFunctionCode_IAVControl.FC_SETAUDIOFORMAT, false) ? ret : -1;
        }

        public unsafe int GetAudioFormat(ref EAudioEncodeType encodeType)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EAudioEncodeType o0 = encodeType;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EAudioEncodeType)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetAudioFormat", (short)EFunctionCode_IAVControl.FC_GETAUDIOFORMAT, false);
            encodeType = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetPreferredAudio(ref uint index, TSAudio audio)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            uint o0 = index;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
            helper.PushOut(audio);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetPreferredAudio", (short)EFunctionCode_IAVControl.FC_GETPREFERREDAUDIO, false);
            index = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetAVStatus(ref EAVStatus avStatus)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EAVStatus o0 = avStatus;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EAVStatus)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetAVStatus", (short)EFunctionCode_IAVControl.FC_GETAVSTATUS, false);
            avStatus = o0;
            return ok ? ret : -1;
        }

        public unsafe int FlagAudioLock(ref bool flag)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = flag;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "FlagAudioLock", (short)EFunctionCode_IAVControl.FC_FLAGAUDIOLOCK, false);
            flag = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetResolution(ref EResolution resolution, TSResolution resolutionInfo)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EResolution o0 = resolution;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EResolution)));
            helper.PushOut(resolutionInfo);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetResolution", (short)EFunctionCode_IAVControl.FC_GETRESOLUTION, false);
            resolution = o0;
            return ok ? ret : -1;
        }

        public unsafe int SetResolution(EResolution resolution, TSResolution resolutionInfo)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(resolution);
            helper.PushIn(resolutionInfo);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetResolution", (short)EFunctionCode_IAVControl.FC_SETRESOLUTION, false) ? ret : -1;
        }

        public unsafe int SetServiceLock(ELockedMode mode, ushort startTime, ushort endTime)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(mode);
            helper.PushIn(startTime);
            helper.PushIn(endTime);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetServiceLock", (short)EFunctionCode_IAVControl.FC_SETSERVICELOCK, false) ? ret : -1;
        }

        public unsafe int GetColorSystem(ref EChannelColorSystem Mode, ref EChannelColor Val)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EChannelColorSystem o0 = Mode;
            EChannelColor o1 = Val;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EChannelColorSystem)));
            helper.PushOut(new ValueWrapper(&o1, typeof(EChannelColor)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetColorSystem", (short)EFunctionCode_IAVControl.FC_GETCOLORSYSTEM, false);
            Mode = o0;
            Val = o1;
            return ok ? ret : -1;
        }

        public unsafe int SetColorSystem(EChannelColorSystem Mode, EChannelColor Val)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(Mode);
            helper.PushIn(Val);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetColorSystem", (short)EFunctionCode_IAVControl.FC_SETCOLORSYSTEM, false) ? ret : -1;
        }

        public unsafe int GetSoundSystem(ref EChannelSoundSystem Mode, ref EChannelSound Val)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EChannelSoundSystem o0 = Mode;
            EChannelSound o1 = Val;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EChannelSoundSystem)));
            helper.PushOut(new ValueWrapper(&o1, typeof(EChannelSound)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetSoundSystem", (short)EFunctionCode_IAVControl.FC_GETSOUNDSYSTEM, false);
            Mode = o0;
            Val = o1;
            return ok ? ret : -1;
        }

        public unsafe int SetSoundSystem(EChannelSoundSystem Mode, EChannelSound Val)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(Mode);
            helper.PushIn(Val);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetSoundSystem", (short)EFunctionCode_IAVControl.FC_SETSOUNDSYSTEM, false) ? ret : -1;
        }

        public unsafe int MuteVideo(int onoff)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(onoff);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "MuteVideo", (short)EFunctionCode_IAVControl.FC_MUTEVIDEO, false) ? ret : -1;
        }

        public unsafe int MuteAudio(int onoff)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(onoff);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "MuteAudio", (short)EFunctionCode_IAVControl.FC_MUTEAUDIO, false) ? ret : -1;
        }

        public unsafe int MuteVideo(int onoff, EMuteMode muteMode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(onoff);
            helper.PushIn(muteMode);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "MuteVideo", (short)EFunctionCode_IAVControl.FC_MUTEVIDEO_2, false) ? ret : -1;
        }

        public unsafe int MuteAudio(int onoff, EMuteMode muteMode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(onoff);
            helper.PushIn(muteMode);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "MuteAudio", (short)EFunctionCode_IAVControl.FC_MUTEAUDIO_2, false) ? ret : -1;
        }

        public unsafe int CheckAnalogMTS(EMultiSoundMode mode, ref bool bCheck)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = bCheck;
            _AddInterfaceProfiling(helper);
            helper.PushIn(mode);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckAnalogMTS", (short)EFunctionCode_IAVControl.FC_CHECKANALOGMTS, false);
            bCheck = o0;
            return ok ? ret : -1;
        }

        public unsafe int SetAnalogMTS(EMultiSoundMode userSetMod, bool isPreview = false)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(userSetMod);
            helper.PushIn(isPreview);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetAnalogMTS", (short)EFunctionCode_IAVControl.FC_SETANALOGMTS, false) ? ret : -1;
        }

        public unsafe int GetAnalogMTS(ref EMultiSoundMode userSetMod)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EMultiSoundMode o0 = userSetMod;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EMultiSoundMode)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetAnalogMTS", (short)EFunctionCode_IAVControl.FC_GETANALOGMTS, false);
            userSetMod = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetAnalogMTSBySignal(ref EMultiSoundMode mode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EMultiSoundMode o0 = mode;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EMultiSoundMode)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetAnalogMTSBySignal", (short)EFunctionCode_IAVControl.FC_GETANALOGMTSBYSIGNAL, false);
            mode = o0;
            return ok ? ret : -1;
        }

        public unsafe int ChangeAudio(TSAudio audio, ulong serviceId = UInt64.MaxValue)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(audio);
            helper.PushIn(serviceId);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ChangeAudio", (short)EFunctionCode_IAVControl.FC_CHANGEAUDIO, false) ? ret : -1;
        }

        public unsafe int ChangeVideo(TSVideo video)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(video);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ChangeVideo", (short)EFunctionCode_IAVControl.FC_CHANGEVIDEO, false) ? ret : -1;
        }

        public unsafe int ReleaseComponent(EComponentType compType)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(compType);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ReleaseComponent", (short)EFunctionCode_IAVControl.FC_RELEASECOMPONENT, false) ? ret : -1;
        }

        public unsafe int ReserveComponent(EComponentType compType)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(compType);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ReserveComponent", (short)EFunctionCode_IAVControl.FC_RESERVECOMPONENT, false) ? ret : -1;
        }

        public unsafe int SetAudioDescriptionOnOff(bool onoff)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(onoff);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetAudioDescriptionOnOff", (short)EFunctionCode_IAVControl.FC_SETAUDIODESCRIPTIONONOFF, false) ? ret : -1;
        }

        public unsafe int SetAudioDescriptionVolume(int volume)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(volume);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetAudioDescriptionVolume", (short)EFunctionCode_IAVControl.FC_SETAUDIODESCRIPTIONVOLUME, false) ? ret : -1;
        }

        public unsafe int UnMuteByRatingPin()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "UnMuteByRatingPin", (short)EFunctionCode_IAVControl.FC_UNMUTEBYRATINGPIN, false) ? ret : -1;
        }

        public unsafe int GetRatingLockState(ref bool block)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = block;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetRatingLockState", (short)EFunctionCode_IAVControl.FC_GETRATINGLOCKSTATE, false);
            block = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetDigitalDualSound(ref int currentMode, ref int nextMode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = currentMode;
            int o1 = nextMode;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&o1, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetDigitalDualSound", (short)EFunctionCode_IAVControl.FC_GETDIGITALDUALSOUND, false);
            currentMode = o0;
            nextMode = o1;
            return ok ? ret : -1;
        }

        public unsafe int GetDigitalDualSound(ref ELanguageCode currLanguage, ref ELanguageCode nextLanguage)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ELanguageCode o0 = currLanguage;
            ELanguageCode o1 = nextLanguage;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ELanguageCode)));
            helper.PushOut(new ValueWrapper(&o1, typeof(ELanguageCode)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetDigitalDualSound", (short)EFunctionCode_IAVControl.FC_GETDIGITALDUALSOUND_2, false);
            currLanguage = o0;
            nextLanguage = o1;
            return ok ? ret : -1;
        }

        public unsafe int GetDigitalDualSound(ref EMultiSoundMode currMode, ref EMultiSoundMode nextMode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EMultiSoundMode o0 = currMode;
            EMultiSoundMode o1 = nextMode;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EMultiSoundMode)));
            helper.PushOut(new ValueWrapper(&o1, typeof(EMultiSoundMode)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetDigitalDualSound", (short)EFunctionCode_IAVControl.FC_GETDIGITALDUALSOUND_3, false);
            currMode = o0;
            nextMode = o1;
            return ok ? ret : -1;
        }

        public unsafe int SetDigitalDualSound(ELanguageCode language)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(language);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetDigitalDualSound", (short)EFunctionCode_IAVControl.FC_SETDIGITALDUALSOUND, false) ? ret : -1;
        }

        public unsafe int SetDigitalDualSound(EMultiSoundMode mode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(mode);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetDigitalDualSound", (short)EFunctionCode_IAVControl.FC_SETDIGITALDUALSOUND_2, false) ? ret : -1;
        }

        public unsafe int GetAnalogDualSound(ref EMultiSoundMode mode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EMultiSoundMode o0 = mode;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EMultiSoundMode)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetAnalogDualSound", (short)EFunctionCode_IAVControl.FC_GETANALOGDUALSOUND, false);
            mode = o0;
            return ok ? ret : -1;
        }

        public unsafe int SetAnalogDualSound(EMultiSoundMode mode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(mode);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetAnalogDualSound", (short)EFunctionCode_IAVControl.FC_SETANALOGDUALSOUND, false) ? ret : -1;
        }

        public unsafe int ControlDualView(List<byte> inData, List<byte> outData)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(inData);
            helper.PushOut(outData);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ControlDualView", (short)EFunctionCode_IAVControl.FC_CONTROLDUALVIEW, false) ? ret : -1;
        }

        public unsafe int GetDualTvProperty(List<byte> pluginName, List<byte> propertyName, List<byte> value)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(pluginName);
            helper.PushIn(propertyName);
            helper.PushOut(value);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetDualTvProperty", (short)EFunctionCode_IAVControl.FC_GETDUALTVPROPERTY, false) ? ret : -1;
        }

        public unsafe int SetDualTvProperty(List<byte> pluginName, List<byte> propertyName, List<byte> value)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(pluginName);
            helper.PushIn(propertyName);
            helper.PushIn(value);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetDualTvProperty", (short)EFunctionCode_IAVControl.FC_SETDUALTVPROPERTY, false) ? ret : -1;
        }

        public unsafe int SetDualViewType(EDualViewType type)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(type);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetDualViewType", (short)EFunctionCode_IAVControl.FC_SETDUALVIEWTYPE, false) ? ret : -1;
        }

        public unsafe int ReapplyResolution()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ReapplyResolution", (short)EFunctionCode_IAVControl.FC_REAPPLYRESOLUTION, false) ? ret : -1;
        }

        public unsafe int SetAnalogCleanView(bool on)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(on);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetAnalogCleanView", (short)EFunctionCode_IAVControl.FC_SETANALOGCLEANVIEW, false) ? ret : -1;
        }

        public unsafe int GetDirect2TvProperty(List<byte> pluginName, List<byte> propertyName, List<byte> value)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(pluginName);
            helper.PushIn(propertyName);
            helper.PushOut(value);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetDirect2TvProperty", (short)EFunctionCode_IAVControl.FC_GETDIRECT2TVPROPERTY, false) ? ret : -1;
        }

        public unsafe int SetStandbyVideoMute(bool onoff)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(onoff);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetStandbyVideoMute", (short)EFunctionCode_IAVControl.FC_SETSTANDBYVIDEOMUTE, false) ? ret : -1;
        }

        public unsafe int GetTVStreamProperty(ETVStreamProperty tvstreamProperty, ref uint propertyValue)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            uint o0 = propertyValue;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvstreamProperty);
            helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetTVStreamProperty", (short)EFunctionCode_IAVControl.FC_GETTVSTREAMPROPERTY, false);
            propertyValue = o0;
            return ok ? ret : -1;
        }

        public unsafe int IsPipelineTypeDtv(ref bool isPipelineDtv)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = isPipelineDtv;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "IsPipelineTypeDtv", (short)EFunctionCode_IAVControl.FC_ISPIPELINETYPEDTV, false);
            isPipelineDtv = o0;
            return ok ? ret : -1;
        }

        public unsafe int IsPipelineInPlayingState(ref bool isPipelinePlaying)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = isPipelinePlaying;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "IsPipelineInPlayingState", (short)EFunctionCode_IAVControl.FC_ISPIPELINEINPLAYINGSTATE, false);
            isPipelinePlaying = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetRecommendedResolution(ref EResolution resolution)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EResolution o0 = resolution;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EResolution)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetRecommendedResolution", (short)EFunctionCode_IAVControl.FC_GETRECOMMENDEDRESOLUTION, false);
            resolution = o0;
            return ok ? ret : -1;
        }

        public unsafe int MuteVideoForCI(int onoff)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(onoff);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "MuteVideoForCI", (short)EFunctionCode_IAVControl.FC_MUTEVIDEOFORCI, false) ? ret : -1;
        }

        public unsafe int MuteAudioForCI(int onoff)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(onoff);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "MuteAudioForCI", (short)EFunctionCode_IAVControl.FC_MUTEAUDIOFORCI, false) ? ret : -1;
        }
    }
}
