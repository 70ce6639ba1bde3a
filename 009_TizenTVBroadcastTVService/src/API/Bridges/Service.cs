/*
 * Reads and edits the stored service list, favourites, bouquets, hotel banks, countries and genres
 * through one shared proxy to the TV service. No profile or sub id is sent, so every call acts on
 * the same data whichever screen asks. Each method pushes inputs, then output slots, in a fixed
 * order, runs the remote function by code, and returns the remote status or -1 when Run fails.
 * Output collections are passed in by the caller and handed to the helper as output slots.
 * InitTVSConnection must come before Instance.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    class Service : IService
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// Double-checked creation: the first null test avoids the lock on later calls, and the
        /// second keeps two waiting threads from each building a proxy.
        /// </summary>
        public static Service Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new Service();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// Uses the static connection at once, so it throws NullReferenceException if
        /// InitTVSConnection has not run.
        /// </summary>
        protected Service()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        private static Service _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.IService";

        /// <summary>
        /// Sends one service record; the remote status is the only result.
        /// </summary>
        public unsafe int UpdateService(TCServiceData service)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(service);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "UpdateService", (short)EFunctionCode_IService.FC_UPDATESERVICE, false) ? ret : -1;
        }

        /// <summary>
        /// Same as UpdateService but for a whole list in one call.
        /// </summary>
        public unsafe int UpdateServiceList(List<TCServiceData> services)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(services);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "UpdateServiceList", (short)EFunctionCode_IService.FC_UPDATESERVICELIST, false) ? ret : -1;
        }

        /// <summary>
        /// forceDelete defaults to false and is pushed after the criteria; the helper matches
        /// values by position only.
        /// </summary>
        public unsafe int DeleteServiceList(TCCriteriaHelper criteria, bool forceDelete = false)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(criteria);
            helper.PushIn(forceDelete);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "DeleteServiceList", (short)EFunctionCode_IService.FC_DELETESERVICELIST, false) ? ret : -1;
        }

        /// <summary>
        /// The caller's dictionary is handed to the helper as the output slot, so the caller passes
        /// an instance and reads the favourites from it after the call.
        /// </summary>
        public unsafe int GetFavorites(ulong serviceId, SortedDictionary<byte, byte> favorites)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(serviceId);
            helper.PushOut(favorites);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetFavorites", (short)EFunctionCode_IService.FC_GETFAVORITES, false) ? ret : -1;
        }

        /// <summary>
        /// onlyStored defaults to true and is pushed between the criteria and the output, so its
        /// position matters; the found service is delivered into the caller's service object.
        /// </summary>
        public unsafe int FindService(TCCriteriaHelper criteria, TCServiceData service, bool onlyStored = true)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(criteria);
            helper.PushIn(onlyStored);
            helper.PushOut(service);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "FindService", (short)EFunctionCode_IService.FC_FINDSERVICE, false) ? ret : -1;
        }

        /// <summary>
        /// Bouquets for the TV mode are delivered into the caller's dictionary, keyed by a 64-bit
        /// id.
        /// </summary>
        public unsafe int GetBouquets(TSTvMode tvmode, SortedDictionary<ulong, string> bouquets)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(tvmode);
            helper.PushOut(bouquets);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetBouquets", (short)EFunctionCode_IService.FC_GETBOUQUETS, false) ? ret : -1;
        }

        /// <summary>
        /// count is seeded into o0 and copied back whatever Run returns, so check the status before
        /// using it.
        /// </summary>
        public unsafe int GetBouquetCount(TSTvMode tvmode, ref uint count)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            uint o0 = count;
            helper.PushIn(tvmode);
            helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetBouquetCount", (short)EFunctionCode_IService.FC_GETBOUQUETCOUNT, false);
            count = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// The wrapper is built from the caller's current name and its Str is read back after the
        /// call, even when Run fails, so an unfilled reply leaves the name as the caller passed it.
        /// </summary>
        public unsafe int GetBouquetName(ulong bouquetId, ref string bouquetName)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            StringUTF8Wrapper o0 = new StringUTF8Wrapper(bouquetName);
            helper.PushIn(bouquetId);
            helper.PushOut(o0);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetBouquetName", (short)EFunctionCode_IService.FC_GETBOUQUETNAME, false);
            bouquetName = o0.Str;
            return ok ? ret : -1;
        }

        /// <summary>
        /// The ids of the bouquets holding the service are delivered into the caller's list.
        /// </summary>
        public unsafe int GetServiceBouquets(ulong serviceId, List<ulong> bouquetsIds)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(serviceId);
            helper.PushOut(bouquetsIds);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetServiceBouquets", (short)EFunctionCode_IService.FC_GETSERVICEBOUQUETS, false) ? ret : -1;
        }

        /// <summary>
        /// Matching services are delivered into the caller's list instead of being returned.
        /// </summary>
        public unsafe int FindServiceList(TCCriteriaHelper criteria, List<TCServiceData> services)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(criteria);
            helper.PushOut(services);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "FindServiceList", (short)EFunctionCode_IService.FC_FINDSERVICELIST, false) ? ret : -1;
        }

        /// <summary>
        /// Count follows the same seed-and-copy-back pattern as GetBouquetCount.
        /// </summary>
        public unsafe int GetServiceCount(TCCriteriaHelper criteria, ref int Count)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = Count;
            helper.PushIn(criteria);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetServiceCount", (short)EFunctionCode_IService.FC_GETSERVICECOUNT, false);
            Count = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Sends the whole list in one call; the remote status covers the list as a whole.
        /// </summary>
        public unsafe int InsertServiceList(List<TCServiceData> services)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(services);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "InsertServiceList", (short)EFunctionCode_IService.FC_INSERTSERVICELIST, false) ? ret : -1;
        }

        /// <summary>
        /// The pairs go first and the favourites group byte second.
        /// </summary>
        public unsafe int UpdateFavorites(List<FavoritesPair> services, byte favgroup)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(services);
            helper.PushIn(favgroup);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "UpdateFavorites", (short)EFunctionCode_IService.FC_UPDATEFAVORITES, false) ? ret : -1;
        }

        /// <summary>
        /// Sends the service ids, the target position and then the group, in that order.
        /// </summary>
        public unsafe int MoveFavorites(List<ulong> services, ushort targetPos, byte favgroup)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(services);
            helper.PushIn(targetPos);
            helper.PushIn(favgroup);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "MoveFavorites", (short)EFunctionCode_IService.FC_MOVEFAVORITES, false) ? ret : -1;
        }

        /// <summary>
        /// Sends a map from service id to a byte per service.
        /// </summary>
        public unsafe int CopyServiceList(SortedDictionary<ulong, byte> services)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(services);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "CopyServiceList", (short)EFunctionCode_IService.FC_COPYSERVICELIST, false) ? ret : -1;
        }

        /// <summary>
        /// Only the TV mode goes out; the remote status is the whole result.
        /// </summary>
        public unsafe int ReorderServiceList(TSTvMode mode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(mode);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ReorderServiceList", (short)EFunctionCode_IService.FC_REORDERSERVICELIST, false) ? ret : -1;
        }

        /// <summary>
        /// Providers matching the criteria are delivered into the caller's list.
        /// </summary>
        public unsafe int GetProviderList(TCCriteriaHelper criteria, List<TSServiceProvider> providers)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(criteria);
            helper.PushOut(providers);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetProviderList", (short)EFunctionCode_IService.FC_GETPROVIDERLIST, false) ? ret : -1;
        }

        /// <summary>
        /// SetBank and RemoveBank send the same pair, service id then bank, and differ only in
        /// function code.
        /// </summary>
        public unsafe int SetBank(ulong serviceid, EHotelBank bank)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(serviceid);
            helper.PushIn(bank);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetBank", (short)EFunctionCode_IService.FC_SETBANK, false) ? ret : -1;
        }

        public unsafe int RemoveBank(ulong serviceid, EHotelBank bank)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(serviceid);
            helper.PushIn(bank);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "RemoveBank", (short)EFunctionCode_IService.FC_REMOVEBANK, false) ? ret : -1;
        }

        /// <summary>
        /// Fills the caller's dictionary with each service id and its list of banks for the mode.
        /// </summary>
        public unsafe int GetBanks(TSTvMode mode, SortedDictionary<ulong, List<EHotelBank>> serviceBanksIds)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(mode);
            helper.PushOut(serviceBanksIds);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetBanks", (short)EFunctionCode_IService.FC_GETBANKS, false) ? ret : -1;
        }

        /// <summary>
        /// Sends the service id and its full country list; GetCountries below reads the same kind
        /// of list back into a caller's list.
        /// </summary>
        public unsafe int SetCountries(ulong serviceid, List<EHotelCountry> countries)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(serviceid);
            helper.PushIn(countries);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetCountries", (short)EFunctionCode_IService.FC_SETCOUNTRIES, false) ? ret : -1;
        }

        public unsafe int GetCountries(ulong serviceid, List<EHotelCountry> countries)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(serviceid);
            helper.PushOut(countries);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetCountries", (short)EFunctionCode_IService.FC_GETCOUNTRIES, false) ? ret : -1;
        }

        /// <summary>
        /// SetHotelGenre and RemoveHotelGenre send the same pair and differ only in function code.
        /// </summary>
        public unsafe int SetHotelGenre(ulong serviceid, EHotelGenre genre)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(serviceid);
            helper.PushIn(genre);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetHotelGenre", (short)EFunctionCode_IService.FC_SETHOTELGENRE, false) ? ret : -1;
        }

        public unsafe int RemoveHotelGenre(ulong serviceid, EHotelGenre genre)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(serviceid);
            helper.PushIn(genre);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "RemoveHotelGenre", (short)EFunctionCode_IService.FC_REMOVEHOTELGENRE, false) ? ret : -1;
        }

        /// <summary>
        /// Fills the caller's dictionary with each service id and its genres for the mode.
        /// </summary>
        public unsafe int GetHotelGenres(TSTvMode mode, SortedDictionary<ulong, List<EHotelGenre>> servicesWithGenres)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(mode);
            helper.PushOut(servicesWithGenres);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetHotelGenres", (short)EFunctionCode_IService.FC_GETHOTELGENRES, false) ? ret : -1;
        }

        /// <summary>
        /// startMajor is sent as a ushort after the mode.
        /// </summary>
        public unsafe int ReorderDigitalServices(TSTvMode mode, ushort startMajor)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(mode);
            helper.PushIn(startMajor);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ReorderDigitalServices", (short)EFunctionCode_IService.FC_REORDERDIGITALSERVICES, false) ? ret : -1;
        }

        /// <summary>
        /// Restores one service by id; RestoreServiceList below does the same for many ids in one
        /// call.
        /// </summary>
        public unsafe int RestoreService(ulong serviceid)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(serviceid);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "RestoreService", (short)EFunctionCode_IService.FC_RESTORESERVICE, false) ? ret : -1;
        }

        public unsafe int RestoreServiceList(List<ulong> serviceIds)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(serviceIds);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "RestoreServiceList", (short)EFunctionCode_IService.FC_RESTORESERVICELIST, false) ? ret : -1;
        }

        /// <summary>
        /// serviceData is pushed as an input, not as an output slot, so this method itself writes
        /// nothing back into it.
        /// </summary>
        public unsafe int FetchFavorites(TCServiceData serviceData)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(serviceData);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "FetchFavorites", (short)EFunctionCode_IService.FC_FETCHFAVORITES, false) ? ret : -1;
        }
    }
}
