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
            }
            return _instance;
        }

        protected ServiceNavigation(EProfile profileId, UInt16 subId)
        {
            m_tvsHandle.profileId = profileId;
            m_tvsHandle.subId = subId;
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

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
        private static Dictionary<TVSHandle, ServiceNavigation> m_instances = new Dictionary<TVSHandle, ServiceNavigation>();
        public int GetNextService(TCCriteriaHelper policy, UInt64 referenceServiceId, TCServiceData service)
        {
            return GetNextService(policy, referenceServiceId, service, new TSTvMode());
        }

        public int GetPreviousService(TCCriteriaHelper policy, UInt64 referenceServiceId, TCServiceData service)
        {
            return GetPreviousService(policy, referenceServiceId, service, new TSTvMode());
        }

        public int GetOptimumService(TCCriteriaHelper policy, TCServiceData service)
        {
            return GetOptimumService(policy, service, new TSTvMode());
        }

        public int GetServiceList(TCCriteriaHelper criteria, List<TCServiceData> services)
        {
            return GetServiceList(criteria, services, new TSTvMode(), EServiceListType.SERVICE_LIST_DISPLAYABLE, false);
        }

        public int GetServiceCount(TCCriteriaHelper criteria, ref int count)
        {
            return GetServiceCount(criteria, ref count, new TSTvMode(), EServiceListType.SERVICE_LIST_DISPLAYABLE);
        }

    }
}
