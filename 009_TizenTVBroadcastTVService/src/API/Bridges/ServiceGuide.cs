using Tizen.TV.Broadcast.TVService.API.Interface;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class ServiceGuide : IServiceGuide
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static ServiceGuide Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new ServiceGuide();
                    }
                }
            }
            return _instance;
        }

        protected ServiceGuide()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        private static ServiceGuide _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.IServiceGuide";
    }
}
