using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public partial class Util : IUtil
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static Util Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new Util();
                    }
                }
            }
            return _instance;
        }

        protected Util()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        public int GetPreferredLanguage(TVSHandle handle, ref uint language)
        {
            return GetPreferredLanguage(handle.profileId, (int)handle.subId, ref language);
        }

        private static Util _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.IUtil";
    }
}
