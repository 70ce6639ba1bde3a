/*
 * Reads per-service auxiliary data, such as audio tracks, audio descriptions, teletext, hybrid
 * subtitles, ISDB text and components, from the TV service for one profile and sub id. Instance
 * keeps one proxy per TVSHandle in a locked dictionary, and every call begins with that handle's
 * profile and sub id. Most lists are read in two steps: a SizeOf call returns a count, and a Get
 * call fetches one entry by index. These are separate remote calls, so the count can change
 * between them. InitTVSConnection must run before Instance.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class ServiceDataAux : IServiceDataAux
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// The lock covers look-up and creation together, so a handle gets exactly one proxy even
        /// when threads race.
        /// </summary>
        public static ServiceDataAux Instance(TVSHandle tvsHandle)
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
                    _instance = new ServiceDataAux(tvsHandle);
                    _instances.Add(tvsHandle, _instance);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Copies the handle into a new TVSHandle and then hands the interface name to the
        /// connection, which must already be set.
        /// </summary>
        protected ServiceDataAux(TVSHandle tvsHandle)
        {
            _tvsHandle = new TVSHandle(tvsHandle);
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        /// <summary>
        /// Puts profile id and sub id, the latter widened to int, ahead of each call's own
        /// arguments.
        /// </summary>
        private void _AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(_tvsHandle.profileId);
            helper.PushIn((int)_tvsHandle.subId);
        }

        private static ServiceDataAux _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.IServiceDataAux";
        private TVSHandle _tvsHandle = new TVSHandle();
        /// <summary>
        /// Entries are added and never removed, so each proxy lasts for the life of the process.
        /// </summary>
        private static System.Collections.Generic.Dictionary<TVSHandle, ServiceDataAux> _instances = new System.Collections.Generic.Dictionary<TVSHandle, ServiceDataAux>();

        /// <summary>
        /// size is seeded into o0 and copied back even when Run fails; pair its value with
        /// GetAudio's index.
        /// </summary>
        public unsafe int SizeOfAudio(ulong serviceId, ref uint size)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            uint o0 = size;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "SizeOfAudio", (short)EFunctionCode_IServiceDataAux.FC_SIZEOFAUDIO, false);
            size = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// index is sent without any check here; the chosen track is delivered into the caller's
        /// audio object.
        /// </summary>
        public unsafe int GetAudio(ulong serviceId, uint index, TSAudio audio)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushIn(index);
            helper.PushOut(audio);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetAudio", (short)EFunctionCode_IServiceDataAux.FC_GETAUDIO, false) ? ret : -1;
        }

        /// <summary>
        /// No index is sent; the preferred track is delivered into the caller's audio object.
        /// </summary>
        public unsafe int GetPreferredAudio(ulong serviceId, TSAudio audio)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(audio);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetPreferredAudio", (short)EFunctionCode_IServiceDataAux.FC_GETPREFERREDAUDIO, false) ? ret : -1;
        }

        /// <summary>
        /// exists comes back through o0, seeded from the caller's value and copied back regardless
        /// of the result.
        /// </summary>
        public unsafe int CheckAudioDescription(ulong serviceId, ref bool exists)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = exists;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckAudioDescription", (short)EFunctionCode_IServiceDataAux.FC_CHECKAUDIODESCRIPTION, false);
            exists = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Count for GetAudioDescription, with the same copy-back behaviour as SizeOfAudio.
        /// </summary>
        public unsafe int SizeOfAudioDescription(ulong serviceId, ref uint size)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            uint o0 = size;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "SizeOfAudioDescription", (short)EFunctionCode_IServiceDataAux.FC_SIZEOFAUDIODESCRIPTION, false);
            size = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Same shape as GetAudio but fetches from the audio-description list.
        /// </summary>
        public unsafe int GetAudioDescription(ulong serviceId, uint index, TSAudio audioDesc)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushIn(index);
            helper.PushOut(audioDesc);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetAudioDescription", (short)EFunctionCode_IServiceDataAux.FC_GETAUDIODESCRIPTION, false) ? ret : -1;
        }

        /// <summary>
        /// Count for GetTTX; index values passed there are not checked against it in this code.
        /// </summary>
        public unsafe int SizeOfTTX(ulong serviceId, ref uint size)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            uint o0 = size;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "SizeOfTTX", (short)EFunctionCode_IServiceDataAux.FC_SIZEOFTTX, false);
            size = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// The entry at index is delivered into the caller's ttx object.
        /// </summary>
        public unsafe int GetTTX(ulong serviceId, uint index, TSTTX ttx)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushIn(index);
            helper.PushOut(ttx);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetTTX", (short)EFunctionCode_IServiceDataAux.FC_GETTTX, false) ? ret : -1;
        }

        /// <summary>
        /// Count for GetHybridSBT.
        /// </summary>
        public unsafe int SizeOfHybridSBT(ulong serviceId, ref uint size)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            uint o0 = size;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "SizeOfHybridSBT", (short)EFunctionCode_IServiceDataAux.FC_SIZEOFHYBRIDSBT, false);
            size = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Two outputs in order: the language into o0, then the subtitle data into the caller's
        /// object; language is copied back even when Run fails.
        /// </summary>
        public unsafe int GetHybridSBT(ulong serviceId, uint index, ref ELanguageCode language, TSHybridSBT hybridSbt)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ELanguageCode o0 = language;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushIn(index);
            helper.PushOut(new ValueWrapper(&o0, typeof(ELanguageCode)));
            helper.PushOut(hybridSbt);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetHybridSBT", (short)EFunctionCode_IServiceDataAux.FC_GETHYBRIDSBT, false);
            language = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Looks a component up by its pid and fills the caller's component object.
        /// </summary>
        public unsafe int GetComponentByPid(ulong serviceId, ushort pid, TSComponent component)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushIn(pid);
            helper.PushOut(component);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetComponentByPid", (short)EFunctionCode_IServiceDataAux.FC_GETCOMPONENTBYPID, false) ? ret : -1;
        }

        /// <summary>
        /// Same as GetComponentByPid, but the key is a one-byte tag.
        /// </summary>
        public unsafe int GetComponentByTag(ulong serviceId, byte tag, TSComponent component)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushIn(tag);
            helper.PushOut(component);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetComponentByTag", (short)EFunctionCode_IServiceDataAux.FC_GETCOMPONENTBYTAG, false) ? ret : -1;
        }

        /// <summary>
        /// All components of the service are delivered into the caller's list in one call, with no
        /// SizeOf step.
        /// </summary>
        public unsafe int GetAllComponents(ulong serviceId, List<TSComponent> components)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(components);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetAllComponents", (short)EFunctionCode_IServiceDataAux.FC_GETALLCOMPONENTS, false) ? ret : -1;
        }

        /// <summary>
        /// exists follows the usual seed-and-copy-back pattern.
        /// </summary>
        public unsafe int CheckHardOfHearingSBT(ulong serviceId, ref bool exists)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = exists;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckHardOfHearingSBT", (short)EFunctionCode_IServiceDataAux.FC_CHECKHARDOFHEARINGSBT, false);
            exists = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// The text type is sent after the service id, so each type has its own count.
        /// </summary>
        public unsafe int SizeOfISDBText(ulong serviceId, EISDBTextType mode, ref uint size)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            uint o0 = size;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushIn(mode);
            helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "SizeOfISDBText", (short)EFunctionCode_IServiceDataAux.FC_SIZEOFISDBTEXT, false);
            size = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Service id, type and index are pushed in that order, matching SizeOfISDBText's first two
        /// inputs.
        /// </summary>
        public unsafe int GetISDBText(ulong serviceId, EISDBTextType mode, uint index, TSISDBText isdbText)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushIn(mode);
            helper.PushIn(index);
            helper.PushOut(isdbText);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetISDBText", (short)EFunctionCode_IServiceDataAux.FC_GETISDBTEXT, false) ? ret : -1;
        }

        /// <summary>
        /// Like GetHybridSBT without an index: the language comes back first, then the subtitle
        /// data.
        /// </summary>
        public unsafe int GetPreferredHybridSBT(ulong serviceId, ref ELanguageCode language, TSHybridSBT hybridSbt)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ELanguageCode o0 = language;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(new ValueWrapper(&o0, typeof(ELanguageCode)));
            helper.PushOut(hybridSbt);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetPreferredHybridSBT", (short)EFunctionCode_IServiceDataAux.FC_GETPREFERREDHYBRIDSBT, false);
            language = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// result is copied back from o0 even when Run fails, so read it only with a zero status.
        /// </summary>
        public unsafe int ReturnChannelAccessAllowed(ulong serviceId, ref bool result)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = result;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "ReturnChannelAccessAllowed", (short)EFunctionCode_IServiceDataAux.FC_RETURNCHANNELACCESSALLOWED, false);
            result = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Same pattern as ReturnChannelAccessAllowed for a different remote function.
        /// </summary>
        public unsafe int InteractiveServiceAllowed(ulong serviceId, ref bool result)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = result;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "InteractiveServiceAllowed", (short)EFunctionCode_IServiceDataAux.FC_INTERACTIVESERVICEALLOWED, false);
            result = o0;
            return ok ? ret : -1;
        }
    }
}
