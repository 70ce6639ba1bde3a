/*
 * Singleton bridge for scan configuration data kept by the remote service, such as options, homing
 * channels, regions, networks, service lists, post codes and analog colour and sound systems. Each
 * call pushes its inputs in parameter order, registers outputs as local wrappers or
 * caller-supplied objects that Run fills, and returns the service result or -1 when the IPC run
 * fails. The short overloads supply a default criteria object.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;
	using global::Tizen.TV.Broadcast.TVService.Types;

	public partial class ScanData : IScanData
	{
		private static ScanData _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IScanData";

		protected ScanData()
		{
			// Needs the connection set by InitTVSConnection.
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			ScanData._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// Double-checked creation: an unlocked null test, then a locked retest before
		/// constructing.
		/// </summary>
		public static ScanData Instance()
		{
			if (ScanData._instance == null)
			{
				lock (ScanData.looker)
				{
					if (ScanData._instance == null)
					{
						ScanData._instance = new ScanData();
						return ScanData._instance;
					}
				}
			}
			return ScanData._instance;
		}

		/// <summary>
		/// Convenience overload that forwards with a newly constructed TSScanOptionCriteria.
		/// </summary>
		public int GetScanOption(TCScanOption option)
		{
			TSScanOptionCriteria scanOptionCriteria = new TSScanOptionCriteria();
			return this.GetScanOption(option, scanOptionCriteria);
		}

		/// <summary>
		/// Forwards to the two-argument SetScanOption with a default criteria object.
		/// </summary>
		public int SetScanOption(TCScanOption option)
		{
			TSScanOptionCriteria scanOptionCriteria = new TSScanOptionCriteria();
			return this.SetScanOption(option, scanOptionCriteria);
		}

		/// <summary>
		/// Forwards to the three-argument StoreScanOption with a default criteria object.
		/// </summary>
		public int StoreScanOption(EScanOption option, EStoreMode mode)
		{
			TSScanOptionCriteria scanOptionCriteria = new TSScanOptionCriteria();
			return this.StoreScanOption(option, mode, scanOptionCriteria);
		}

		/// <summary>
		/// Sends the mode and the cloud-scan setting, which defaults to disabled, and fills the
		/// caller's info object from the reply.
		/// </summary>
		public unsafe int GetScanInfo(EScanMode mode, TSScanInfo info, ECloudScan cloudScan = ECloudScan.CLOUD_SCAN_DISABLED)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(mode);
			helper.PushIn(cloudScan);
			helper.PushOut(info);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetScanInfo", (short)EFunctionCode_IScanData.FC_GETSCANINFO, false) ? ret : -1;
		}

		/// <summary>
		/// Both the option and the criteria are registered as outputs, so this sends no inputs and
		/// both objects are filled from the reply.
		/// </summary>
		public unsafe int GetScanOption(TCScanOption option, TSScanOptionCriteria scanOptionCriteria)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(option);
			helper.PushOut(scanOptionCriteria);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetScanOption", (short)EFunctionCode_IScanData.FC_GETSCANOPTION, false) ? ret : -1;
		}

		/// <summary>
		/// The same two objects as in GetScanOption, here sent as inputs.
		/// </summary>
		public unsafe int SetScanOption(TCScanOption option, TSScanOptionCriteria scanOptionCriteria)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(option);
			helper.PushIn(scanOptionCriteria);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetScanOption", (short)EFunctionCode_IScanData.FC_SETSCANOPTION, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the option, the store mode and the criteria, in that order.
		/// </summary>
		public unsafe int StoreScanOption(EScanOption option, EStoreMode mode, TSScanOptionCriteria scanOptionCriteria)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(option);
			helper.PushIn(mode);
			helper.PushIn(scanOptionCriteria);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "StoreScanOption", (short)EFunctionCode_IScanData.FC_STORESCANOPTION, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the TV mode and the homing channel locator.
		/// </summary>
		public unsafe int SetHomingChannel(TSTvMode tvMode, TSHomingChannelLocator homingChannel)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(tvMode);
			helper.PushIn(homingChannel);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetHomingChannel", (short)EFunctionCode_IScanData.FC_SETHOMINGCHANNEL, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the TV mode and the broadcaster id, and fills the caller's locator from the reply.
		/// </summary>
		public unsafe int GetHomingChannel(TSTvMode tvMode, EBroadCaster broadCasterId, TSHomingChannelLocator homingChannel)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(tvMode);
			helper.PushIn(broadCasterId);
			helper.PushOut(homingChannel);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetHomingChannel", (short)EFunctionCode_IScanData.FC_GETHOMINGCHANNEL, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the TV mode and fills the caller's candidate list from the reply.
		/// </summary>
		public unsafe int GetHomingChannelCandidates(TSTvMode tvMode, List<TSHomingChannelLocator> homingChannelCandidates)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(tvMode);
			helper.PushOut(homingChannelCandidates);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetHomingChannelCandidates", (short)EFunctionCode_IScanData.FC_GETHOMINGCHANNELCANDIDATES, false) ? ret : -1;
		}

		public unsafe int ResetHomingChannel()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "ResetHomingChannel", (short)EFunctionCode_IScanData.FC_RESETHOMINGCHANNEL, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the region id as the only input.
		/// </summary>
		public unsafe int SetPreferredTargetRegion(uint regionId)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(regionId);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetPreferredTargetRegion", (short)EFunctionCode_IScanData.FC_SETPREFERREDTARGETREGION, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the depth byte and reads the region id back through a local, copied to the ref
		/// parameter after Run.
		/// </summary>
		public unsafe int GetPreferredTargetRegion(byte depth, ref uint regionId)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			uint o0 = regionId;
			helper.PushIn(depth);
			helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetPreferredTargetRegion", (short)EFunctionCode_IScanData.FC_GETPREFERREDTARGETREGION, false);
			regionId = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends only the active flag.
		/// </summary>
		public unsafe int SetCamOperatorProfileScanActive(bool active)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(active);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetCamOperatorProfileScanActive", (short)EFunctionCode_IScanData.FC_SETCAMOPERATORPROFILESCANACTIVE, false) ? ret : -1;
		}

		public unsafe int SetAppScanActive(bool active)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(active);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetAppScanActive", (short)EFunctionCode_IScanData.FC_SETAPPSCANACTIVE, false) ? ret : -1;
		}

		/// <summary>
		/// Reads a boolean back through a local copy of flag.
		/// </summary>
		public unsafe int CheckServiceListsRegistered(ref bool flag)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = flag;
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckServiceListsRegistered", (short)EFunctionCode_IScanData.FC_CHECKSERVICELISTSREGISTERED, false);
			flag = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// The caller's dictionary is registered as an output and filled from the reply.
		/// </summary>
		public unsafe int GetNetworks(SortedDictionary<ushort, string> networks)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(networks);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetNetworks", (short)EFunctionCode_IScanData.FC_GETNETWORKS, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the network id, then the TV mode.
		/// </summary>
		public unsafe int SetPreferredNetwork(ushort preferNetworkId, TSTvMode tvMode)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(preferNetworkId);
			helper.PushIn(tvMode);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetPreferredNetwork", (short)EFunctionCode_IScanData.FC_SETPREFERREDNETWORK, false) ? ret : -1;
		}

		public unsafe int DeleteNetworks()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "DeleteNetworks", (short)EFunctionCode_IScanData.FC_DELETENETWORKS, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the default list id, the menu language and the country, in that order, then fills
		/// the caller's dictionary. menuLanguage defaults to LANGUAGE_CODE_DIGITAL_MIN and country
		/// to 0.
		/// </summary>
		public unsafe int GetServiceLists(SortedDictionary<ushort, string> serviceLists, ushort defaultServiceListId, ELanguageCode menuLanguage = ELanguageCode.LANGUAGE_CODE_DIGITAL_MIN, int country = 0)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(defaultServiceListId);
			helper.PushIn(menuLanguage);
			helper.PushIn(country);
			helper.PushOut(serviceLists);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetServiceLists", (short)EFunctionCode_IScanData.FC_GETSERVICELISTS, false) ? ret : -1;
		}

		/// <summary>
		/// Sends no inputs and fills the caller's dictionary from the reply.
		/// </summary>
		public unsafe int GetRegionalServiceLists(SortedDictionary<ushort, string> serviceLists)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(serviceLists);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetRegionalServiceLists", (short)EFunctionCode_IScanData.FC_GETREGIONALSERVICELISTS, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the id of the service list to select.
		/// </summary>
		public unsafe int SetServiceList(ushort serviceListId)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(serviceListId);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetServiceList", (short)EFunctionCode_IScanData.FC_SETSERVICELIST, false) ? ret : -1;
		}

		public unsafe int SetRegionalServiceList(ushort serviceListId)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(serviceListId);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetRegionalServiceList", (short)EFunctionCode_IScanData.FC_SETREGIONALSERVICELIST, false) ? ret : -1;
		}

		/// <summary>
		/// Fills a dictionary that maps each service id to a list of service ids from the reply.
		/// </summary>
		public unsafe int GetServicesForReplacement(SortedDictionary<ulong, List<ulong>> services)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(services);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetServicesForReplacement", (short)EFunctionCode_IScanData.FC_GETSERVICESFORREPLACEMENT, false) ? ret : -1;
		}

		/// <summary>
		/// Same flag-readback shape as CheckServiceListsRegistered, with its own function code.
		/// </summary>
		public unsafe int CheckServicesForReplacement(ref bool flag)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = flag;
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckServicesForReplacement", (short)EFunctionCode_IScanData.FC_CHECKSERVICESFORREPLACEMENT, false);
			flag = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Reads a scan-active flag back through a local copy of the ref parameter.
		/// </summary>
		public unsafe int CheckScanActive(ref bool flag)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = flag;
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckScanActive", (short)EFunctionCode_IScanData.FC_CHECKSCANACTIVE, false);
			flag = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the TV mode and reads the boolean answer back through a local.
		/// </summary>
		public unsafe int CheckManualScanPerformed(TSTvMode tvMode, ref bool flag)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = flag;
			helper.PushIn(tvMode);
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckManualScanPerformed", (short)EFunctionCode_IScanData.FC_CHECKMANUALSCANPERFORMED, false);
			flag = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the parent region id and fills the caller's dictionary with sub-regions.
		/// </summary>
		public unsafe int GetTargetSubRegions(uint parentRegion, SortedDictionary<uint, string> subRegions)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(parentRegion);
			helper.PushOut(subRegions);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetTargetSubRegions", (short)EFunctionCode_IScanData.FC_GETTARGETSUBREGIONS, false) ? ret : -1;
		}

		/// <summary>
		/// Two dictionaries are registered as outputs and filled in order, group allocations first.
		/// </summary>
		public unsafe int GetInteractiveStorageAllocations(SortedDictionary<ushort, uint> groupAlloc, SortedDictionary<ushort, uint> serviceAlloc)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(groupAlloc);
			helper.PushOut(serviceAlloc);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetInteractiveStorageAllocations", (short)EFunctionCode_IScanData.FC_GETINTERACTIVESTORAGEALLOCATIONS, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the post code string as the only input.
		/// </summary>
		public unsafe int SetPostCode(string postCode)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(postCode);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetPostCode", (short)EFunctionCode_IScanData.FC_SETPOSTCODE, false) ? ret : -1;
		}

		/// <summary>
		/// Strings cannot be wrapped through a pointer the way value types are, so the output goes
		/// through a StringUTF8Wrapper.
		/// </summary>
		public unsafe int GetPostCode(ref string postCode)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			// The wrapper starts from the caller's current string, and its Str is copied back
			// after Run whether or not Run succeeded.
			StringUTF8Wrapper o0 = new StringUTF8Wrapper(postCode);
			helper.PushOut(o0);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetPostCode", (short)EFunctionCode_IScanData.FC_GETPOSTCODE, false);
			postCode = o0.Str;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the candidate post code and returns the service's verdict as the result code.
		/// </summary>
		public unsafe int VerifyPostCode(string postCode)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(postCode);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "VerifyPostCode", (short)EFunctionCode_IScanData.FC_VERIFYPOSTCODE, false) ? ret : -1;
		}

		/// <summary>
		/// Reads a found flag back through a local copy of the ref parameter.
		/// </summary>
		public unsafe int CheckMissingTranspondersFound(ref bool found)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = found;
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckMissingTranspondersFound", (short)EFunctionCode_IScanData.FC_CHECKMISSINGTRANSPONDERSFOUND, false);
			found = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Both enums come back through locals, mode first, and are copied to the ref parameters
		/// after Run.
		/// </summary>
		public unsafe int GetColorSystem(ref EChannelColorSystem mode, ref EChannelColor value)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			EChannelColorSystem o0 = mode;
			EChannelColor o1 = value;
			helper.PushOut(new ValueWrapper(&o0, typeof(EChannelColorSystem)));
			helper.PushOut(new ValueWrapper(&o1, typeof(EChannelColor)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetColorSystem", (short)EFunctionCode_IScanData.FC_GETCOLORSYSTEM, false);
			mode = o0;
			value = o1;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the mode and the value, in the same order GetColorSystem returns them.
		/// </summary>
		public unsafe int SetColorSystem(EChannelColorSystem mode, EChannelColor value)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(mode);
			helper.PushIn(value);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetColorSystem", (short)EFunctionCode_IScanData.FC_SETCOLORSYSTEM, false) ? ret : -1;
		}

		/// <summary>
		/// Same two-output pattern as GetColorSystem, for the sound system enums.
		/// </summary>
		public unsafe int GetSoundSystem(ref EChannelSoundSystem mode, ref EChannelSound value)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			EChannelSoundSystem o0 = mode;
			EChannelSound o1 = value;
			helper.PushOut(new ValueWrapper(&o0, typeof(EChannelSoundSystem)));
			helper.PushOut(new ValueWrapper(&o1, typeof(EChannelSound)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetSoundSystem", (short)EFunctionCode_IScanData.FC_GETSOUNDSYSTEM, false);
			mode = o0;
			value = o1;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the sound mode and value, mirroring GetSoundSystem.
		/// </summary>
		public unsafe int SetSoundSystem(EChannelSoundSystem mode, EChannelSound value)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(mode);
			helper.PushIn(value);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetSoundSystem", (short)EFunctionCode_IScanData.FC_SETSOUNDSYSTEM, false) ? ret : -1;
		}
	}
}
