/*
 * Drives channel navigation for one profile and sub id: setting and tuning services, the current
 * and previous service, TV modes, next, previous and optimum service, service lists, and PID and
 * dynamic SI settings. Instance builds a TVSHandle key from the profile and sub id and keeps one
 * proxy per key under a lock. Every call begins with that profile and sub id. Short overloads fill
 * in a default TSTvMode and the list defaults, then delegate to the full methods, which push
 * inputs and outputs in a fixed order. They return the remote status, or -1 when Run fails.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public partial class ServiceNavigation : IServiceNavigation
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// The key is rebuilt from the two values each time, so matching existing proxies relies on
        /// how TVSHandle compares as a dictionary key, not on object identity.
        /// </summary>
        public static ServiceNavigation Instance(EProfile profileId, UInt16 subId)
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
                    Logger.Debug("@@@ New Instance");
                    _instance = new ServiceNavigation(profileId, subId);
                    m_instances.Add(key, _instance);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Fills the instance's handle field by field and then hands the interface name to the
        /// connection; InitTVSConnection must have run first.
        /// </summary>
        protected ServiceNavigation(EProfile profileId, UInt16 subId)
        {
            m_tvsHandle.profileId = profileId;
            m_tvsHandle.subId = subId;
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        /// <summary>
        /// Profile id, then sub id widened to int; for a sub id of 2 the remote side receives the
        /// int 2 before the method's own inputs.
        /// </summary>
        private void _AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(m_tvsHandle.profileId);
            helper.PushIn((int)m_tvsHandle.subId);
        }
        private static ServiceNavigation _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.IServiceNavigation";
        private TVSHandle m_tvsHandle = new TVSHandle();
        /// <summary>
        /// Proxies per profile and sub id pair, never removed.
        /// </summary>
        private static Dictionary<TVSHandle, ServiceNavigation> m_instances = new Dictionary<TVSHandle, ServiceNavigation>();
        /// <summary>
        /// Delegates with a newly constructed TSTvMode, so the mode sent is whatever that type's
        /// defaults are.
        /// </summary>
        public int GetNextService(TCCriteriaHelper policy, UInt64 referenceServiceId, TCServiceData service)
        {
            return GetNextService(policy, referenceServiceId, service, new TSTvMode());
        }

        /// <summary>
        /// Same default-mode delegation as GetNextService, to the previous-service form.
        /// </summary>
        public int GetPreviousService(TCCriteriaHelper policy, UInt64 referenceServiceId, TCServiceData service)
        {
            return GetPreviousService(policy, referenceServiceId, service, new TSTvMode());
        }

        /// <summary>
        /// Default-mode shortcut for GetOptimumService.
        /// </summary>
        public int GetOptimumService(TCCriteriaHelper policy, TCServiceData service)
        {
            return GetOptimumService(policy, service, new TSTvMode());
        }

        /// <summary>
        /// Passes a default mode, SERVICE_LIST_DISPLAYABLE and false, matching the full overload's
        /// own defaults.
        /// </summary>
        public int GetServiceList(TCCriteriaHelper criteria, List<TCServiceData> services)
        {
            return GetServiceList(criteria, services, new TSTvMode(), EServiceListType.SERVICE_LIST_DISPLAYABLE, false);
        }

        /// <summary>
        /// Passes a default mode and the displayable list type to the full GetServiceCount.
        /// </summary>
        public int GetServiceCount(TCCriteriaHelper criteria, ref int count)
        {
            return GetServiceCount(criteria, ref count, new TSTvMode(), EServiceListType.SERVICE_LIST_DISPLAYABLE);
        }

        /// <summary>
        /// Service id, direction, cache flag and app id are pushed in that order; when the caller
        /// omits them, the defaults are the none direction, false and an empty app id.
        /// </summary>
        public unsafe int SetService(ulong serviceId, EServiceChangeDirection changeDirection = EServiceChangeDirection.SERVICE_CHANGE_DIRECTION_NONE, bool cacheOnly = false, string appID = "")
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushIn(changeDirection);
            helper.PushIn(cacheOnly);
            helper.PushIn(appID);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetService", (short)EFunctionCode_IServiceNavigation.FC_SETSERVICE, false) ? ret : -1;
        }

        /// <summary>
        /// Services matching the criteria are delivered into the caller's service object.
        /// </summary>
        public unsafe int GetQuietServiceInfo(TCCriteriaHelper fetchCriteria, TCServiceData service)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(fetchCriteria);
            helper.PushOut(service);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetQuietServiceInfo", (short)EFunctionCode_IServiceNavigation.FC_GETQUIETSERVICEINFO, false) ? ret : -1;
        }

        /// <summary>
        /// SetQuietService and SetQuietServiceNonDestructive send the same id and differ only in
        /// function code.
        /// </summary>
        public unsafe int SetQuietService(ulong serviceId)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetQuietService", (short)EFunctionCode_IServiceNavigation.FC_SETQUIETSERVICE, false) ? ret : -1;
        }

        public unsafe int SetQuietServiceNonDestructive(ulong serviceId)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetQuietServiceNonDestructive", (short)EFunctionCode_IServiceNavigation.FC_SETQUIETSERVICENONDESTRUCTIVE, false) ? ret : -1;
        }

        /// <summary>
        /// Scan parameters are pushed before the app id; TuneForFeedingSI below sends the same pair
        /// to a different function.
        /// </summary>
        public unsafe int TuneAlone(TSScanChannel tuneParams, string appID = "")
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tuneParams);
            helper.PushIn(appID);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "TuneAlone", (short)EFunctionCode_IServiceNavigation.FC_TUNEALONE, false) ? ret : -1;
        }

        public unsafe int TuneForFeedingSI(TSScanChannel tuneParams, string appID = "")
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tuneParams);
            helper.PushIn(appID);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "TuneForFeedingSI", (short)EFunctionCode_IServiceNavigation.FC_TUNEFORFEEDINGSI, false) ? ret : -1;
        }

        /// <summary>
        /// The current mode is delivered into the caller's TSTvMode object, using the
        /// FC_GETTVMODE_2 code.
        /// </summary>
        public unsafe int GetTvMode(TSTvMode tsTvMode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(tsTvMode);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetTvMode", (short)EFunctionCode_IServiceNavigation.FC_GETTVMODE_2, false) ? ret : -1;
        }

        /// <summary>
        /// Fills the caller's list with the available modes.
        /// </summary>
        public unsafe int GetAvailableTvModes(List<TSTvMode> tvModes)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(tvModes);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetAvailableTvModes", (short)EFunctionCode_IServiceNavigation.FC_GETAVAILABLETVMODES, false) ? ret : -1;
        }

        /// <summary>
        /// The app id defaults to empty and is pushed after the mode.
        /// </summary>
        public unsafe int SetTvMode(TSTvMode tvMode, string appID = "")
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushIn(appID);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetTvMode", (short)EFunctionCode_IServiceNavigation.FC_SETTVMODE, false) ? ret : -1;
        }

        /// <summary>
        /// cacheOnly defaults to false and is pushed after the mode.
        /// </summary>
        public unsafe int SetTvModeInfo(TSTvMode tvMode, bool cacheOnly = false)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushIn(cacheOnly);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetTvModeInfo", (short)EFunctionCode_IServiceNavigation.FC_SETTVMODEINFO, false) ? ret : -1;
        }

        /// <summary>
        /// ResetCurrentTvModeInfo, ResetCurrentServiceInfo and ResetPreviousServiceInfo send only
        /// the profile prefix and differ only in function code.
        /// </summary>
        public unsafe int ResetCurrentTvModeInfo()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ResetCurrentTvModeInfo", (short)EFunctionCode_IServiceNavigation.FC_RESETCURRENTTVMODEINFO, false) ? ret : -1;
        }

        public unsafe int ResetCurrentServiceInfo()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ResetCurrentServiceInfo", (short)EFunctionCode_IServiceNavigation.FC_RESETCURRENTSERVICEINFO, false) ? ret : -1;
        }

        public unsafe int ResetPreviousServiceInfo()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ResetPreviousServiceInfo", (short)EFunctionCode_IServiceNavigation.FC_RESETPREVIOUSSERVICEINFO, false) ? ret : -1;
        }

        /// <summary>
        /// Unlike the three resets above, this one names the mode explicitly.
        /// </summary>
        public unsafe int ResetServiceInfo(TSTvMode tvMode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ResetServiceInfo", (short)EFunctionCode_IServiceNavigation.FC_RESETSERVICEINFO, false) ? ret : -1;
        }

        /// <summary>
        /// Mode first, service id second; SetPreviousServiceInfo below sends the same pair to a
        /// different function.
        /// </summary>
        public unsafe int SetCurrentServiceInfo(TSTvMode tvMode, ulong service)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushIn(service);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetCurrentServiceInfo", (short)EFunctionCode_IServiceNavigation.FC_SETCURRENTSERVICEINFO, false) ? ret : -1;
        }

        /// <summary>
        /// This overload names the mode and uses FC_GETCURRENTSERVICEINFO; the overload below
        /// leaves it out and uses the _2 code.
        /// </summary>
        public unsafe int GetCurrentServiceInfo(TSTvMode tvMode, TCCriteriaHelper fetchCriteria, TCServiceData service)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushIn(fetchCriteria);
            helper.PushOut(service);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetCurrentServiceInfo", (short)EFunctionCode_IServiceNavigation.FC_GETCURRENTSERVICEINFO, false) ? ret : -1;
        }

        /// <summary>
        /// The current service is delivered into the caller's service object.
        /// </summary>
        public unsafe int GetCurrentServiceInfo(TCCriteriaHelper fetchCriteria, TCServiceData service)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(fetchCriteria);
            helper.PushOut(service);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetCurrentServiceInfo", (short)EFunctionCode_IServiceNavigation.FC_GETCURRENTSERVICEINFO_2, false) ? ret : -1;
        }

        public unsafe int SetPreviousServiceInfo(TSTvMode tvMode, ulong service)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushIn(service);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetPreviousServiceInfo", (short)EFunctionCode_IServiceNavigation.FC_SETPREVIOUSSERVICEINFO, false) ? ret : -1;
        }

        /// <summary>
        /// service is seeded into o0 and copied back even when Run fails.
        /// </summary>
        public unsafe int GetPreviousServiceInfo(TSTvMode tvMode, ref ulong service)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ulong o0 = service;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushOut(new ValueWrapper(&o0, typeof(ulong)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetPreviousServiceInfo", (short)EFunctionCode_IServiceNavigation.FC_GETPREVIOUSSERVICEINFO, false);
            service = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// The remote status is the whole answer; no output slot besides it.
        /// </summary>
        public unsafe int CheckService(ulong service)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(service);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "CheckService", (short)EFunctionCode_IServiceNavigation.FC_CHECKSERVICE, false) ? ret : -1;
        }

        /// <summary>
        /// SetServiceWithoutChangingServiceInfo and SetServiceWithoutChangingPreviousServiceInfo
        /// send the same id and differ only in function code.
        /// </summary>
        public unsafe int SetServiceWithoutChangingServiceInfo(ulong service)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(service);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetServiceWithoutChangingServiceInfo", (short)EFunctionCode_IServiceNavigation.FC_SETSERVICEWITHOUTCHANGINGSERVICEINFO, false) ? ret : -1;
        }

        public unsafe int SetServiceWithoutChangingPreviousServiceInfo(ulong service)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(service);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetServiceWithoutChangingPreviousServiceInfo", (short)EFunctionCode_IServiceNavigation.FC_SETSERVICEWITHOUTCHANGINGPREVIOUSSERVICEINFO, false) ? ret : -1;
        }

        /// <summary>
        /// Full form called by the shortcut above; policy, reference id and mode go in that order,
        /// and the result fills the caller's service object.
        /// </summary>
        public unsafe int GetNextService(TCCriteriaHelper policy, ulong referenceServiceId, TCServiceData service, TSTvMode tvMode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(policy);
            helper.PushIn(referenceServiceId);
            helper.PushIn(tvMode);
            helper.PushOut(service);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetNextService", (short)EFunctionCode_IServiceNavigation.FC_GETNEXTSERVICE_2, false) ? ret : -1;
        }

        /// <summary>
        /// Mirrors GetNextService under the FC_GETPREVIOUSSERVICE_3 code.
        /// </summary>
        public unsafe int GetPreviousService(TCCriteriaHelper policy, ulong referenceServiceId, TCServiceData service, TSTvMode tvMode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(policy);
            helper.PushIn(referenceServiceId);
            helper.PushIn(tvMode);
            helper.PushOut(service);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetPreviousService", (short)EFunctionCode_IServiceNavigation.FC_GETPREVIOUSSERVICE_3, false) ? ret : -1;
        }

        /// <summary>
        /// Policy then mode; no reference service is sent.
        /// </summary>
        public unsafe int GetOptimumService(TCCriteriaHelper policy, TCServiceData service, TSTvMode tvMode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(policy);
            helper.PushIn(tvMode);
            helper.PushOut(service);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetOptimumService", (short)EFunctionCode_IServiceNavigation.FC_GETOPTIMUMSERVICE, false) ? ret : -1;
        }

        /// <summary>
        /// The two SetNextService overloads share a name; the one with outService uses
        /// FC_SETNEXTSERVICE_2 and also fills that object.
        /// </summary>
        public unsafe int SetNextService(TCCriteriaHelper criteria)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(criteria);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetNextService", (short)EFunctionCode_IServiceNavigation.FC_SETNEXTSERVICE, false) ? ret : -1;
        }

        public unsafe int SetNextService(TCCriteriaHelper criteria, TCServiceData outService)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(criteria);
            helper.PushOut(outService);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetNextService", (short)EFunctionCode_IServiceNavigation.FC_SETNEXTSERVICE_2, false) ? ret : -1;
        }

        /// <summary>
        /// Same pairing as SetNextService; the overload with an output object uses
        /// FC_SETPREVIOUSSERVICE_3.
        /// </summary>
        public unsafe int SetPreviousService(TCCriteriaHelper criteria)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(criteria);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetPreviousService", (short)EFunctionCode_IServiceNavigation.FC_SETPREVIOUSSERVICE, false) ? ret : -1;
        }

        public unsafe int SetPreviousService(TCCriteriaHelper criteria, TCServiceData outService)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(criteria);
            helper.PushOut(outService);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetPreviousService", (short)EFunctionCode_IServiceNavigation.FC_SETPREVIOUSSERVICE_3, false) ? ret : -1;
        }

        /// <summary>
        /// The overload below with outService uses FC_SETOPTIMUMSERVICE_2 and also fills that
        /// object.
        /// </summary>
        public unsafe int SetOptimumService(TCCriteriaHelper criteria)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(criteria);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetOptimumService", (short)EFunctionCode_IServiceNavigation.FC_SETOPTIMUMSERVICE, false) ? ret : -1;
        }

        public unsafe int SetOptimumService(TCCriteriaHelper criteria, TCServiceData outService)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(criteria);
            helper.PushOut(outService);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetOptimumService", (short)EFunctionCode_IServiceNavigation.FC_SETOPTIMUMSERVICE_2, false) ? ret : -1;
        }

        /// <summary>
        /// Criteria, mode, list type and the include flag are pushed in that order, before the
        /// output list.
        /// </summary>
        public unsafe int GetServiceList(TCCriteriaHelper criteria, List<TCServiceData> services, TSTvMode tvMode, EServiceListType serviceListType = EServiceListType.SERVICE_LIST_DISPLAYABLE, bool includeDefaultCurrent = false)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(criteria);
            helper.PushIn(tvMode);
            helper.PushIn(serviceListType);
            helper.PushIn(includeDefaultCurrent);
            helper.PushOut(services);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetServiceList", (short)EFunctionCode_IServiceNavigation.FC_GETSERVICELIST, false) ? ret : -1;
        }

        /// <summary>
        /// count is seeded into o0 and copied back whatever Run returns.
        /// </summary>
        public unsafe int GetServiceCount(TCCriteriaHelper criteria, ref int count, TSTvMode tvMode, EServiceListType serviceListType = EServiceListType.SERVICE_LIST_DISPLAYABLE)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = count;
            _AddInterfaceProfiling(helper);
            helper.PushIn(criteria);
            helper.PushIn(tvMode);
            helper.PushIn(serviceListType);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetServiceCount", (short)EFunctionCode_IServiceNavigation.FC_GETSERVICECOUNT, false);
            count = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Two outputs in order, the service id then the source; both are copied back even when Run
        /// fails.
        /// </summary>
        public unsafe int GetStartService(ref ulong serviceId, ref ESource source)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ulong o0 = serviceId;
            ESource o1 = source;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ulong)));
            helper.PushOut(new ValueWrapper(&o1, typeof(ESource)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetStartService", (short)EFunctionCode_IServiceNavigation.FC_GETSTARTSERVICE, false);
            serviceId = o0;
            source = o1;
            return ok ? ret : -1;
        }

        /// <summary>
        /// service follows the same seed-and-copy-back pattern as GetPreviousServiceInfo.
        /// </summary>
        public unsafe int GetDefaultServiceInfo(TSTvMode tvMode, ref ulong service)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ulong o0 = service;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushOut(new ValueWrapper(&o0, typeof(ulong)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetDefaultServiceInfo", (short)EFunctionCode_IServiceNavigation.FC_GETDEFAULTSERVICEINFO, false);
            service = o0;
            return ok ? ret : -1;
        }

        public unsafe int SetServiceNonDestructive(ulong serviceId)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetServiceNonDestructive", (short)EFunctionCode_IServiceNavigation.FC_SETSERVICENONDESTRUCTIVE, false) ? ret : -1;
        }

        /// <summary>
        /// The mode is pushed before the on/off flag.
        /// </summary>
        public unsafe int SetDTVMode(EDTVModeType mode, bool enable)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(mode);
            helper.PushIn(enable);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetDTVMode", (short)EFunctionCode_IServiceNavigation.FC_SETDTVMODE, false) ? ret : -1;
        }

        /// <summary>
        /// Pushes video pid, encoding, then pcr pid; swapping the two pids would be sent as is.
        /// </summary>
        public unsafe int SetVideoPID(ushort video_pid, EVideoEncodeType vEncType, ushort pcr_pid)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(video_pid);
            helper.PushIn(vEncType);
            helper.PushIn(pcr_pid);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetVideoPID", (short)EFunctionCode_IServiceNavigation.FC_SETVIDEOPID, false) ? ret : -1;
        }

        /// <summary>
        /// Audio pid first, then its encoding.
        /// </summary>
        public unsafe int SetAudioPID(ushort audio_pid, EAudioEncodeType aEncType)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(audio_pid);
            helper.PushIn(aEncType);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetAudioPID", (short)EFunctionCode_IServiceNavigation.FC_SETAUDIOPID, false) ? ret : -1;
        }

        /// <summary>
        /// Both service ids are pushed in order, and result comes back through o0 even when Run
        /// fails.
        /// </summary>
        public unsafe int NonDestructiveTuneAllowed(ulong serviceId1, ulong serviceId2, ref bool result)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = result;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId1);
            helper.PushIn(serviceId2);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "NonDestructiveTuneAllowed", (short)EFunctionCode_IServiceNavigation.FC_NONDESTRUCTIVETUNEALLOWED, false);
            result = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// StartSatelliteSetting and StopSatelliteSetting send only the profile prefix and differ
        /// only in function code.
        /// </summary>
        public unsafe int StartSatelliteSetting()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "StartSatelliteSetting", (short)EFunctionCode_IServiceNavigation.FC_STARTSATELLITESETTING, false) ? ret : -1;
        }

        public unsafe int StopSatelliteSetting()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "StopSatelliteSetting", (short)EFunctionCode_IServiceNavigation.FC_STOPSATELLITESETTING, false) ? ret : -1;
        }

        /// <summary>
        /// active is seeded from the caller and copied back regardless of the result.
        /// </summary>
        public unsafe int GetDynamicSIState(ref bool active)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = active;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetDynamicSIState", (short)EFunctionCode_IServiceNavigation.FC_GETDYNAMICSISTATE, false);
            active = o0;
            return ok ? ret : -1;
        }

        public unsafe int SetDynamicSIState(bool active)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(active);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetDynamicSIState", (short)EFunctionCode_IServiceNavigation.FC_SETDYNAMICSISTATE, false) ? ret : -1;
        }

        /// <summary>
        /// When no id is given, the all-ones 64-bit value (ulong.MaxValue) is sent as the service
        /// id.
        /// </summary>
        public unsafe int TuneBarkerChannel(ulong serviceId = 0xFFFFFFFFFFFFFFFF)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(serviceId);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "TuneBarkerChannel", (short)EFunctionCode_IServiceNavigation.FC_TUNEBARKERCHANNEL, false) ? ret : -1;
        }
    }
}
