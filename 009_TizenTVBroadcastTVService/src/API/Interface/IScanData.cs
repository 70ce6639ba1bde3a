/*
 * Reads and stores scan state and options, including homing channels, target regions, networks,
 * service lists, replacement services, post codes, and color and sound systems. Results come back
 * through ref arguments or caller-supplied collections. SortedDictionary outputs keep their keys
 * in ascending order. Several calls have overloads with and without a TSScanOptionCriteria.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IScanData
    {
        /// <summary>
        /// When the caller omits cloudScan, CLOUD_SCAN_DISABLED is passed.
        /// </summary>
        int GetScanInfo(EScanMode mode, TSScanInfo info, ECloudScan cloudScan = ECloudScan.CLOUD_SCAN_DISABLED);
        /// <summary>
        /// GetScanOption and SetScanOption each come in a form with a TSScanOptionCriteria and a
        /// form without one.
        /// </summary>
        int GetScanOption(TCScanOption option, TSScanOptionCriteria scanOptionCriteria);
        int GetScanOption(TCScanOption option);
        int SetScanOption(TCScanOption option, TSScanOptionCriteria scanOptionCriteria);
        int SetScanOption(TCScanOption option);
        /// <summary>
        /// StoreScanOption adds an EStoreMode and also has forms with and without the criteria.
        /// </summary>
        int StoreScanOption(EScanOption option, EStoreMode mode, TSScanOptionCriteria scanOptionCriteria);
        int StoreScanOption(EScanOption option, EStoreMode mode);
        int SetHomingChannel(TSTvMode tvMode, TSHomingChannelLocator homingChannel);
        /// <summary>
        /// Unlike SetHomingChannel, this lookup also takes a broadcaster id.
        /// </summary>
        int GetHomingChannel(TSTvMode tvMode, EBroadCaster broadCasterId, TSHomingChannelLocator homingChannel);
        int GetHomingChannelCandidates(TSTvMode tvMode, List<TSHomingChannelLocator> homingChannelCandidates);
        int ResetHomingChannel();
        int SetPreferredTargetRegion(uint regionId);
        /// <summary>
        /// The depth byte selects which level of region is returned through ref regionId.
        /// </summary>
        int GetPreferredTargetRegion(byte depth, ref uint regionId);
        int SetCamOperatorProfileScanActive(bool active);
        int SetAppScanActive(bool active);
        int CheckServiceListsRegistered(ref bool flag);
        /// <summary>
        /// Network names are keyed by ushort id, so enumeration yields ids in ascending order.
        /// </summary>
        int GetNetworks(SortedDictionary<ushort, string> networks);
        /// <summary>
        /// Pairs the chosen network id with a TV mode.
        /// </summary>
        int SetPreferredNetwork(ushort preferNetworkId, TSTvMode tvMode);
        int DeleteNetworks();
        /// <summary>
        /// defaultServiceListId is passed by value and is not written back. When omitted,
        /// menuLanguage is LANGUAGE_CODE_DIGITAL_MIN and country is 0.
        /// </summary>
        int GetServiceLists(SortedDictionary<ushort, string> serviceLists, ushort defaultServiceListId, ELanguageCode menuLanguage = ELanguageCode.LANGUAGE_CODE_DIGITAL_MIN, int country = 0);
        int GetRegionalServiceLists(SortedDictionary<ushort, string> serviceLists);
        int SetServiceList(ushort serviceListId);
        int SetRegionalServiceList(ushort serviceListId);
        /// <summary>
        /// Maps each ulong key to a list of ulong values, with the keys kept in ascending order.
        /// </summary>
        int GetServicesForReplacement(SortedDictionary<ulong, List<ulong>> services);
        int CheckServicesForReplacement(ref bool flag);
        int CheckScanActive(ref bool flag);
        int CheckManualScanPerformed(TSTvMode tvMode, ref bool flag);
        /// <summary>
        /// Sub-region names are keyed by uint id below the given parent region.
        /// </summary>
        int GetTargetSubRegions(uint parentRegion, SortedDictionary<uint, string> subRegions);
        /// <summary>
        /// Fills two dictionaries in one call, one for groups and one for services, each mapping a
        /// ushort key to a uint.
        /// </summary>
        int GetInteractiveStorageAllocations(SortedDictionary<ushort, uint> groupAlloc, SortedDictionary<ushort, uint> serviceAlloc);
        int SetPostCode(string postCode);
        int GetPostCode(ref string postCode);
        /// <summary>
        /// VerifyPostCode takes a post code directly and does not read the value stored by
        /// SetPostCode.
        /// </summary>
        int VerifyPostCode(string postCode);
        int CheckMissingTranspondersFound(ref bool found);
        /// <summary>
        /// Color and sound each move as a pair of mode and value, through ref in the getters.
        /// </summary>
        int GetColorSystem(ref EChannelColorSystem mode, ref EChannelColor value);
        int SetColorSystem(EChannelColorSystem mode, EChannelColor value);
        int GetSoundSystem(ref EChannelSoundSystem mode, ref EChannelSound value);
        int SetSoundSystem(EChannelSoundSystem mode, EChannelSound value);
    }
}
