/*
 * Exposes one shared Service bridge for the channel list API over a connection injected by
 * InitTVSConnection. InitTVSConnection must run first: the first Instance call builds the object,
 * and its constructor immediately waits on that connection for the interface, so a null connection
 * throws NullReferenceException there.
 */
using Tizen.TV.Broadcast.TVService;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    /// <summary>
    /// Serivce API
    /// </summary>
    internal class Service : Interface.IService
    {
        /// <summary>
        /// Members take consecutive values from zero, so GetServiceCount is 2 and FetchFavorites is
        /// 29; inserting or reordering a member shifts every later value.
        /// </summary>
        internal enum FunctionCode
        {
            FindServiceList = 0,
            FindService,
            GetServiceCount,
            UpdateService,
            UpdateServiceList,
            InsertServiceList,
            GetFavorites,
            UpdateFavorites,
            MoveFavorites,
            CopyServiceList,
            ReorderServiceList,
            DeleteServiceList,
            GetProviderList,
            GetBouquets,
            GetBouquetCount,
            GetBouquetName,
            GetServiceBouquets,
            ReorderDigitalServices,
            SaveMemoryDB,
            SetBank,
            RemoveBank,
            GetBankS,
            SetCountries,
            GetCountries,
            SetHotelGenre,
            RemoveHotelGenre,
            GetHotelGenres,
            RestoreService,
            RestoreServiceList,
            FetchFavorites
        };
        static Service _instance = null;
        static TVServiceAPIConnection _pTVSConnection;
        string _interfaceName = "com.quavilor.IService";
        static object looker = new object();

        /// <summary>
        /// Serivce Constructor
        /// </summary>
        protected Service()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }
        /// <summary>
        /// Serivce API instance
        /// </summary>
        public static Service Instance()
        {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test keeps two threads that both saw null from constructing twice.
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
    };
}
