using Tizen.TV.Broadcast.TVService.API.Interface;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    class SOSpecControl : ISOSpecControl
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static SOSpecControl Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new SOSpecControl();
                    }
                }
            }
            return _instance;
        }

        protected SOSpecControl()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        private static SOSpecControl _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private string _interfaceName = "com.quavilor.ISOSpecControl";
        private static object looker = new object();
    }
}
