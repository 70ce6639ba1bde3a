using Tizen.TV.Broadcast.TVService.API.Interface;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    class Service : IService
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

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

        protected Service()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        private static Service _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.IService";
    }
}
