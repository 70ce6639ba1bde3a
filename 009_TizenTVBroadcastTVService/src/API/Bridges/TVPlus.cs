using Tizen.TV.Broadcast.TVService.API.Interface;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class TVPlus : ITVPlus
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static TVPlus Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new TVPlus();
                    }
                }
            }
            return _instance;
        }

        protected TVPlus()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        private static TVPlus _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.ITVPlus";
    }
}
