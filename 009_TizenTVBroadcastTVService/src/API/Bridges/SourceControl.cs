/*
 * Controls input sources for one profile and sub id: selecting and deactivating a source, reading
 * the current and previous source, source state and lock, availability and plug checks, monitoring
 * and HDMI analysis. Instance keys proxies by a TVSHandle built from profile and sub id and
 * creates them under a lock. Each call begins with that profile and sub id, pushes inputs and then
 * output slots, and runs the remote function by code. It returns the remote status, or -1 when Run
 * fails. InitTVSConnection must be called before the first Instance.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class SourceControl : ISourceControl
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// Returns the interface type; a new proxy is stored under the rebuilt key, so later calls
        /// with the same profile and sub id reuse it only if TVSHandle matches equal values as
        /// equal keys.
        /// </summary>
        public static ISourceControl Instance(EProfile profileId, ushort subId)
        {
            TVSHandle key = new TVSHandle();
            key.profileId = profileId;
            key.subId = subId;

            lock (looker)
            {
                if (m_instances.TryGetValue(key, out _instance))
                {
                    Logger.Debug("@@@ Old Instance");
                }
                else
                {
                    _instance = new SourceControl(profileId, subId);
                    m_instances.Add(key, _instance);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Sets the handle fields one by one, then hands the interface name to the connection; a
        /// missing connection throws NullReferenceException here.
        /// </summary>
        protected SourceControl(EProfile profileId, ushort subId)
        {
            m_tvsHandle.profileId = profileId;
            m_tvsHandle.subId = subId;
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        /// <summary>
        /// Profile id then sub id as int go first on every call, ahead of the method's own
        /// arguments.
        /// </summary>
        private void AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(m_tvsHandle.profileId);
            helper.PushIn((int)m_tvsHandle.subId);
        }
        private static SourceControl _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.ISourceControl";
        private TVSHandle m_tvsHandle = new TVSHandle();
        /// <summary>
        /// One proxy per profile and sub id, never removed.
        /// </summary>
        private static Dictionary<TVSHandle, SourceControl> m_instances = new Dictionary<TVSHandle, SourceControl>();

        /// <summary>
        /// The source goes before the app id, which defaults to empty.
        /// </summary>
        public unsafe int SetSource(ESource sourcetype, string appID = "")
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushIn(sourcetype);
            helper.PushIn(appID);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetSource", (short)EFunctionCode_ISourceControl.FC_SETSOURCE, false) ? ret : -1;
        }

        /// <summary>
        /// Shares the name SetSource with the overload above; FC_SETSOURCE_2 selects the form that
        /// also carries a service id, pushed between the source and the app id.
        /// </summary>
        public unsafe int SetSource(ESource sourcetype, ulong serviceid, string appID = "")
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushIn(sourcetype);
            helper.PushIn(serviceid);
            helper.PushIn(appID);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetSource", (short)EFunctionCode_ISourceControl.FC_SETSOURCE_2, false) ? ret : -1;
        }

        /// <summary>
        /// The sink attribute object is the only input after the profile prefix.
        /// </summary>
        public unsafe int SetSHMSinkAttribute(TVSHMSinkAttr attribute)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushIn(attribute);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetSHMSinkAttribute", (short)EFunctionCode_ISourceControl.FC_SETSHMSINKATTRIBUTE, false) ? ret : -1;
        }

        /// <summary>
        /// Sends only the profile prefix.
        /// </summary>
        public unsafe int DeactivateSource()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "DeactivateSource", (short)EFunctionCode_ISourceControl.FC_DEACTIVATESOURCE, false) ? ret : -1;
        }

        /// <summary>
        /// source is seeded into o0 and copied back even when Run fails; GetPreviousSourceInfo
        /// below works the same way.
        /// </summary>
        public unsafe int GetCurrentSourceInfo(ref ESource source)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ESource o0 = source;
            AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ESource)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetCurrentSourceInfo", (short)EFunctionCode_ISourceControl.FC_GETCURRENTSOURCEINFO, false);
            source = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetPreviousSourceInfo(ref ESource source)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ESource o0 = source;
            AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ESource)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetPreviousSourceInfo", (short)EFunctionCode_ISourceControl.FC_GETPREVIOUSSOURCEINFO, false);
            source = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Sends only the profile prefix; the remote status is the whole result.
        /// </summary>
        public unsafe int TVServiceStop()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "TVServiceStop", (short)EFunctionCode_ISourceControl.FC_TVSERVICESTOP, false) ? ret : -1;
        }

        /// <summary>
        /// sourceState comes back through o0 with the same copy-back behaviour.
        /// </summary>
        public unsafe int GetSourceState(ref ESourceState sourceState)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ESourceState o0 = sourceState;
            AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ESourceState)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetSourceState", (short)EFunctionCode_ISourceControl.FC_GETSOURCESTATE, false);
            sourceState = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// The source to check is pushed first, then check is read back through o0.
        /// </summary>
        public unsafe int CheckExtSourcePlugged(ESource sourceType, ref bool check)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = check;
            AddInterfaceProfiling(helper);
            helper.PushIn(sourceType);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckExtSourcePlugged", (short)EFunctionCode_ISourceControl.FC_CHECKEXTSOURCEPLUGGED, false);
            check = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// lockStatus is copied back from o0 regardless of whether Run succeeded.
        /// </summary>
        public unsafe int SourceLockStatus(ref bool lockStatus)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = lockStatus;
            AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "SourceLockStatus", (short)EFunctionCode_ISourceControl.FC_SOURCELOCKSTATUS, false);
            lockStatus = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Sends only the profile prefix.
        /// </summary>
        public unsafe int ResetCurrentSourceInfo()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ResetCurrentSourceInfo", (short)EFunctionCode_ISourceControl.FC_RESETCURRENTSOURCEINFO, false) ? ret : -1;
        }

        /// <summary>
        /// LiveTvShowReady and LiveTvShowClose differ only in function code.
        /// </summary>
        public unsafe int LiveTvShowReady()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "LiveTvShowReady", (short)EFunctionCode_ISourceControl.FC_LIVETVSHOWREADY, false) ? ret : -1;
        }

        public unsafe int LiveTvShowClose()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "LiveTvShowClose", (short)EFunctionCode_ISourceControl.FC_LIVETVSHOWCLOSE, false) ? ret : -1;
        }

        /// <summary>
        /// result is seeded from the caller and copied back after the call.
        /// </summary>
        public unsafe int IsActive(ref bool result)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = result;
            AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "IsActive", (short)EFunctionCode_ISourceControl.FC_ISACTIVE, false);
            result = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Fills the caller's list with the available sources.
        /// </summary>
        public unsafe int GetAvailableSources(List<ESource> availableSources)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushOut(availableSources);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetAvailableSources", (short)EFunctionCode_ISourceControl.FC_GETAVAILABLESOURCES, false) ? ret : -1;
        }

        /// <summary>
        /// The status dictionary object passed by ref is handed to the helper as an output slot;
        /// the method never reassigns the ref itself.
        /// </summary>
        public unsafe int CheckSourceStatus(List<ESource> sources, ref SortedDictionary<ESource, ESourceStatus> status)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushOut(sources);
            helper.PushOut(status);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "CheckSourceStatus", (short)EFunctionCode_ISourceControl.FC_CHECKSOURCESTATUS, false) ? ret : -1;
        }

        /// <summary>
        /// StartSourceMonitoring and StopSourceMonitoring send the same source and differ only in
        /// function code.
        /// </summary>
        public unsafe int StartSourceMonitoring(ESource source)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushIn(source);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "StartSourceMonitoring", (short)EFunctionCode_ISourceControl.FC_STARTSOURCEMONITORING, false) ? ret : -1;
        }

        public unsafe int StopSourceMonitoring(ESource source)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushIn(source);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "StopSourceMonitoring", (short)EFunctionCode_ISourceControl.FC_STOPSOURCEMONITORING, false) ? ret : -1;
        }

        /// <summary>
        /// StartHDMIAnalysis and StopHDMIAnalysis send the same source and differ only in function
        /// code.
        /// </summary>
        public unsafe int StartHDMIAnalysis(ESource source)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushIn(source);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "StartHDMIAnalysis", (short)EFunctionCode_ISourceControl.FC_STARTHDMIANALYSIS, false) ? ret : -1;
        }

        public unsafe int StopHDMIAnalysis(ESource source)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushIn(source);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "StopHDMIAnalysis", (short)EFunctionCode_ISourceControl.FC_STOPHDMIANALYSIS, false) ? ret : -1;
        }

        /// <summary>
        /// The flag is the only input after the profile prefix.
        /// </summary>
        public unsafe int PrepareLFDSoundOnVideoCall(bool enable)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushIn(enable);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "PrepareLFDSoundOnVideoCall", (short)EFunctionCode_ISourceControl.FC_PREPARELFDSOUNDONVIDEOCALL, false) ? ret : -1;
        }
    }
}
