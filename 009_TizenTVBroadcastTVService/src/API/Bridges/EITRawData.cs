/*
 * Exposes one shared EITRawData proxy for the whole process, built on first use with
 * double-checked locking. InitTVSConnection has to run first, because the constructor waits on
 * that connection until the remote interface is ready.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class EITRawData : IEITRawData
    {
        private static EITRawData _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private string _interfaceName = "com.quavilor.IEITRawData";
        private static object looker = new object();

        protected EITRawData()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static EITRawData Instance()
        {
            // The outer test lets callers skip the lock after creation, and the inner test keeps a
            // racing thread from building a second proxy.
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new EITRawData();
                    }
                }
            }
            return _instance;
        }
    }
}
