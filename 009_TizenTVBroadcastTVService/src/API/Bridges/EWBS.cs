/*
 * Returns one process-wide EWBS proxy, created lazily under a lock with a check both before and
 * after the lock is taken. The shared connection must be set through InitTVSConnection first,
 * since the constructor blocks on it until the remote interface exists.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class EWBS : IEWBS
    {
        private static EWBS _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private string _interfaceName = "com.quavilor.IEWBS";

        private static object looker = new object();

        protected EWBS()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static EWBS Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    // The second check ensures that only the first thread through the lock
                    // constructs the proxy.
                    if (_instance == null)
                    {
                        _instance = new EWBS();
                    }
                }
            }
            return _instance;
        }
    }
}
