/*
 * Provides one shared MultiScreen proxy, created the first time Instance is called and reused
 * after that. Creation uses double-checked locking, and InitTVSConnection must come first, because
 * the constructor blocks on the connection until the service has created the interface.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class MultiScreen : IMultiScreen
    {
        private static MultiScreen _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private string _interfaceName = "com.quavilor.IMultiScreen";

        private static object looker = new object();

        protected MultiScreen()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static MultiScreen Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    // A thread that waited on the lock finds the proxy already built here and does
                    // not create another.
                    if (_instance == null)
                    {
                        _instance = new MultiScreen();
                    }
                }
            }
            return _instance;
        }
    }
}
