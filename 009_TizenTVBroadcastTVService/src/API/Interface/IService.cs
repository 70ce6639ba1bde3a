/*
 * Manages stored broadcast services. It covers updating, inserting, deleting, finding, counting,
 * restoring and reordering services, along with favorites, bouquets, providers, and hotel banks,
 * countries and genres. Queries fill caller-supplied lists or sorted dictionaries, and single
 * values come back through ref. Most calls identify a service by its ulong id.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IService
    {
        int UpdateService(TCServiceData service);

        int UpdateServiceList(List<TCServiceData> services);

        /// <summary>
        /// When omitted, forceDelete is false.
        /// </summary>
        int DeleteServiceList(TCCriteriaHelper criteria, bool forceDelete = false);

        /// <summary>
        /// Favorites for one service come back as byte-to-byte pairs in ascending key order.
        /// </summary>
        int GetFavorites(ulong serviceId, SortedDictionary<byte, byte> favorites);

        /// <summary>
        /// onlyStored defaults to true, so unless the caller passes false the lookup is limited to
        /// stored services.
        /// </summary>
        int FindService(TCCriteriaHelper criteria, TCServiceData service, bool onlyStored = true);

        int GetBouquets(TSTvMode tvmode, SortedDictionary<ulong, string> bouquets);

        int GetBouquetCount(TSTvMode tvmode, ref uint count);

        int GetBouquetName(ulong bouquetId, ref string bouquetName);

        int GetServiceBouquets(ulong serviceId, List<ulong> bouquetsIds);

        int FindServiceList(TCCriteriaHelper criteria, List<TCServiceData> services);

        int GetServiceCount(TCCriteriaHelper criteria, ref int Count);

        int InsertServiceList(List<TCServiceData> services);

        /// <summary>
        /// Takes a list of FavoritesPair entries and applies them to the single favorite group
        /// given by favgroup.
        /// </summary>
        int UpdateFavorites(List<FavoritesPair> services, byte favgroup);

        /// <summary>
        /// Moves the listed service ids to a ushort target position within one favorite group.
        /// </summary>
        int MoveFavorites(List<ulong> services, ushort targetPos, byte favgroup);

        /// <summary>
        /// Takes service ids mapped to a byte value each.
        /// </summary>
        int CopyServiceList(SortedDictionary<ulong, byte> services);

        int ReorderServiceList(TSTvMode mode);

        int GetProviderList(TCCriteriaHelper criteria, List<TSServiceProvider> providers);

        int SetBank(ulong serviceid, EHotelBank bank);

        int RemoveBank(ulong serviceid, EHotelBank bank);

        /// <summary>
        /// Returns, for each service id, the list of hotel banks assigned to it.
        /// </summary>
        int GetBanks(TSTvMode mode, SortedDictionary<ulong, List<EHotelBank>> serviceBanksIds);

        int SetCountries(ulong serviceid, List<EHotelCountry> countries);

        int GetCountries(ulong serviceid, List<EHotelCountry> countries);

        int SetHotelGenre(ulong serviceid, EHotelGenre genre);

        int RemoveHotelGenre(ulong serviceid, EHotelGenre genre);

        /// <summary>
        /// Returns, for each service id, its hotel genres, mirroring GetBanks.
        /// </summary>
        int GetHotelGenres(TSTvMode mode, SortedDictionary<ulong, List<EHotelGenre>> servicesWithGenres);

        /// <summary>
        /// Renumbers digital services for the mode, starting from startMajor.
        /// </summary>
        int ReorderDigitalServices(TSTvMode mode, ushort startMajor);

        int RestoreService(ulong serviceid);

        /// <summary>
        /// This is the batch form of RestoreService.
        /// </summary>
        int RestoreServiceList(List<ulong> serviceIds);

        int FetchFavorites(TCServiceData serviceData);
    }
}
