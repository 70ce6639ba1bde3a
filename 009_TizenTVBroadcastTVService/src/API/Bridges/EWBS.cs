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

        public unsafe int GetEWBSData(ref Byte packageId, ref EDisasterStatus disasterStatus, ref EDisasterCode disasterCode, ref UInt32 areaCode, ref String areaDescription)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            Byte o0 = packageId;
            EDisasterStatus o1 = disasterStatus;
            EDisasterCode o2 = disasterCode;
            UInt32 o3 = areaCode;
            StringUTF8Wrapper o4 = new StringUTF8Wrapper(areaDescription);
            helper.PushOut(o4);
            helper.PushOut(new ValueWrapper(&o0, typeof(Byte)));
            helper.PushOut(new ValueWrapper(&o1, typeof(EDisasterStatus)));
            helper.PushOut(new ValueWrapper(&o2, typeof(EDisasterCode)));
            helper.PushOut(new ValueWrapper(&o3, typeof(UInt32)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetEWBSData", (short)EFunctionCode_IEWBS.FC_GETEWBSDATA, false);
            packageId = o0;
            disasterStatus = o1;
            disasterCode = o2;
            areaCode = o3;
            areaDescription = o4.Str;
            return ok ? ret : -1;
        }
    }
}
