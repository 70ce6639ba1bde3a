/*
 * Keeps one ServiceNavigation per profile and sub-id pair in a static dictionary, creating it
 * under a lock on first request. Each instance holds that pair as a handle and pushes it onto
 * marshalled calls through _AddInterfaceProfiling. InitTVSConnection must set the shared
 * connection before Instance first creates an object, because the constructor waits on that
 * connection. The two short overloads forward to fuller overloads, passing a new TvMode and the
 * displayable list type.
 */
using System.Collections.Generic;

using Tizen.TV.Broadcast.TVService.Types;
using Tizen.TV.Broadcast.TVService.Core;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
  public partial class ServiceNavigation : Interface.IServiceNavigation
  {
    /// <summary>
    /// Every member has an explicit value, so the number a member stands for changes only if its
    /// value is edited.
    /// </summary>
    internal enum FunctionCode:int
    {
      SetService = 0,
      SetQuietService = 1,
      TuneAlone = 2,
      TuneForFeedingSI = 3,
      GetTVMode2 = 4,
      SetTVMode = 5,
      SetTVModeInfo = 6,
      ResetCurrentTVModeInfo = 7,
      ResetCurrentServiceInfo = 8,
      ResetPreviousServiceInfo = 9,
      ResetServiceInfo = 10,
      GetCurrentServiceInfo = 11,
      SetPreviousServiceInfo = 12,
      GetPreviousServiceInfo = 13,
      CheckService = 14,
      SetServiceWithoutChangingServiceInfo = 15,
      SetServiceWithoutChangingPreviousServiceInfo = 16,
      GetNextService2 = 17,
      GetPreviousService3 = 18,
      GetOptimumService = 19,
      GetDefaultServiceInfo = 20,
      SetServiceNonDestructive = 21,
      SetDTVMode = 22,
      SetVideoPID = 23,
      SetAudioPID = 24,
      StartSatelliteSetting = 25,
      StopSatelliteSetting = 26,
      GetDynamicSIState = 27,
      SetDynamicSIState = 28,
      SetQuietServiceNonDestructive = 29,
      GetStartService = 30,
      GetServiceList = 31,
      GetQuietServiceInfo = 32,
      GetServiceCount = 33,
      SetCurrentServiceInfo = 34,
      NonDestructiveTuneAllowed = 35,
      GetCurrentServiceInfo2 = 36,
      TuneBarkerChannel = 37,
      SetNextService = 38,
      SetPreviousService = 39,
      SetOptimumService = 40,
      SetNextService2 = 41,
      SetPreviousService3 = 42,
      SetOptimumService2 = 43,
      GetAvailableTVModes = 44,
      GetLatestTVPlusService = 45,
      SetDynamicLinkageService = 46,
      GetLatestTVPlusService2 = 47,
      SetLatestTVPlusService = 48,
      GetLatestRFService = 49,
      SetServiceBG = 50,
      GetDRMErrorCode = 51,
      NotifyTVPlusTuneCompleted = 52
    };

    private string _interfaceName = "com.quavilor.IServiceNavigation";
    private static object looker = new object();
    /// <summary>
    /// Static and shared by all keys: every Instance call overwrites it, so it only holds the
    /// result of the most recent call.
    /// </summary>
    private static ServiceNavigation _instance;
    /// <summary>
    /// Read and written only inside the lock on looker in Instance.
    /// </summary>
    private static Dictionary<TVSHandle, ServiceNavigation> m_instances = new Dictionary<TVSHandle, ServiceNavigation>();
    private TVSHandle m_tvsHandle = new TVSHandle();
    private static TVServiceAPIConnection _pTVSConnection;

    protected ServiceNavigation( Profile profileId, ushort subId)
    {
      m_tvsHandle.profileId = profileId;
      m_tvsHandle.subId = subId;
      // Blocks until the named interface is created; if InitTVSConnection has not run yet,
      // _pTVSConnection is null and this throws.
      _pTVSConnection.WaitForCreateInterface(_interfaceName);
    }

    public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
    {
      _pTVSConnection = pTVSConnection;
    }

    public static ServiceNavigation Instance( Profile profileId, ushort subId)
    {
      TVSHandle key = new TVSHandle();
      key.profileId = profileId;
      key.subId = subId;
      lock (looker) {
        // On a miss TryGetValue sets _instance to null, and the else branch then replaces it with
        // a new object.
        bool bRet = m_instances.TryGetValue(key, out _instance);
        if (bRet)
        {
          Logger.Debug("@@@ Old Instance");
        }
        else
        {
          Logger.Debug("@@@ New Instance");
          _instance = new ServiceNavigation(profileId, subId);
          // Add runs only after TryGetValue missed inside the same lock, so the key cannot already
          // be present here.
          m_instances.Add(key, _instance);
        }
        return _instance;
      }
    }

    void _AddInterfaceProfiling( MarshalHelperProxy helper )
    {
      // Profile is pushed first and sub id second.
      helper.PushIn( m_tvsHandle.profileId );
      // The ushort sub id is widened to int before it is pushed.
      helper.PushIn( (int)m_tvsHandle.subId );
    }

    public int GetServiceList(CriteriaHelper criteria, List<ServiceData> services)
    {
      // Requests the displayable list for a new TvMode, passing false as the final argument.
      return GetServiceList(criteria, services, new TvMode(), ServiceListType.Displayable, false ) ;
    }

    public int GetServiceCount(CriteriaHelper criteria, ref int count)
    {
      return GetServiceCount(criteria, ref count, new TvMode(), ServiceListType.Displayable );
    }
  }

}
