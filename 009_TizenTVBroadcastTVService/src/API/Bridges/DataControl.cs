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
                return _instance;
            }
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

        public unsafe int GetCaptionDataMode(ref ECaptionDataMode mode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ECaptionDataMode o0 = mode;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ECaptionDataMode)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetCaptionDataMode", (short)EFunctionCode_IDataControl.FC_GETCAPTIONDATAMODE, false);
            mode = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetDefaultCaptionService(ref ECaptionService service)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ECaptionService o0 = service;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ECaptionService)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetDefaultCaptionService", (short)EFunctionCode_IDataControl.FC_GETDEFAULTCAPTIONSERVICE, false);
            service = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetCaptionLanguage(ECaptionService service, ref ELanguageCode language, ref sbyte koreanCode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ELanguageCode o0 = language;
            sbyte o1 = koreanCode;
            _AddInterfaceProfiling(helper);
            helper.PushIn(service);
            helper.PushOut(new ValueWrapper(&o0, typeof(ELanguageCode)));
            helper.PushOut(new ValueWrapper(&o1, typeof(sbyte)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetCaptionLanguage", (short)EFunctionCode_IDataControl.FC_GETCAPTIONLANGUAGE, false);
            language = o0;
            koreanCode = o1;
            return ok ? ret : -1;
        }

        public unsafe int SetCurrentTTX(uint index)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(index);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetCurrentTTX", (short)EFunctionCode_IDataControl.FC_SETCURRENTTTX, false) ? ret : -1;
        }

        public unsafe int GetCurrentTTX(ref ELanguageCode language, ref uint index)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ELanguageCode o0 = language;
            uint o1 = index;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ELanguageCode)));
            helper.PushOut(new ValueWrapper(&o1, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetCurrentTTX", (short)EFunctionCode_IDataControl.FC_GETCURRENTTTX, false);
            language = o0;
            index = o1;
            return ok ? ret : -1;
        }

        public unsafe int SetCurrentHybridSBT(uint index)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(index);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetCurrentHybridSBT", (short)EFunctionCode_IDataControl.FC_SETCURRENTHYBRIDSBT, false) ? ret : -1;
        }

        public unsafe int GetCurrentHybridSBT(ref ELanguageCode language, ref uint index)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ELanguageCode o0 = language;
            uint o1 = index;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ELanguageCode)));
            helper.PushOut(new ValueWrapper(&o1, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetCurrentHybridSBT", (short)EFunctionCode_IDataControl.FC_GETCURRENTHYBRIDSBT, false);
            language = o0;
            index = o1;
            return ok ? ret : -1;
        }

        public unsafe int GetPreferredTTXSubtitle(TSTTX ttxSubtitle)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(ttxSubtitle);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetPreferredTTXSubtitle", (short)EFunctionCode_IDataControl.FC_GETPREFERREDTTXSUBTITLE, false) ? ret : -1;
        }

        public unsafe int GetPreferredHybridSBT(ref ELanguageCode language, TSHybridSBT hybridSbt)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ELanguageCode o0 = language;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ELanguageCode)));
            helper.PushOut(hybridSbt);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetPreferredHybridSBT", (short)EFunctionCode_IDataControl.FC_GETPREFERREDHYBRIDSBT, false);
            language = o0;
            return ok ? ret : -1;
        }

        public unsafe bool GetCurrentISDBText(EISDBTextType mode, ref ELanguageCode language, ref uint index)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ELanguageCode o0 = language;
            uint o1 = index;
            _AddInterfaceProfiling(helper);
            helper.PushIn(mode);
            helper.PushOut(new ValueWrapper(&o0, typeof(ELanguageCode)));
            helper.PushOut(new ValueWrapper(&o1, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetCurrentISDBText", (short)EFunctionCode_IDataControl.FC_GETCURRENTISDBTEXT, false);
            language = o0;
            index = o1;
            return ok && ret == 0;
        }

        public unsafe bool SetCurrentISDBText(EISDBTextType mode, int index)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(mode);
            helper.PushIn(index);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetCurrentISDBText", (short)EFunctionCode_IDataControl.FC_SETCURRENTISDBTEXT, false) && ret == 0;
        }

        public unsafe bool SetCurrentISDBTextService(EISDBTextType mode, int compTag)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(mode);
            helper.PushIn(compTag);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetCurrentISDBTextService", (short)EFunctionCode_IDataControl.FC_SETCURRENTISDBTEXTSERVICE, false) && ret == 0;
        }

        public unsafe int GetSTCCount(ref ulong stc)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ulong o0 = stc;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ulong)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetSTCCount", (short)EFunctionCode_IDataControl.FC_GETSTCCOUNT, false);
            stc = o0;
            return ok ? ret : -1;
        }
    }
}
