/*
 * Hands out a single process-wide MultiView proxy, built lazily with double-checked locking.
 * InitTVSConnection must have supplied the shared connection beforehand, as the constructor waits
 * on it until the remote interface is available.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class MultiView : IMultiView
    {
        private static MultiView _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private string _interfaceName = "com.quavilor.IMultiView";

        private static object looker = new object();

        protected MultiView()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static MultiView Instance()
        {
            // Once the proxy exists, calls return it without taking the lock.
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new MultiView();
                    }
                }
            }
            return _instance;
        }

        public unsafe int StartSubView(EProfile profile, ESource source, TCServiceData serviceData)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(profile);
            helper.PushIn(source);
            helper.PushIn(serviceData);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "StartSubView", (short)EFunctionCode_IMultiView.FC_STARTSUBVIEW, false) ? ret : -1;
        }

        public unsafe int StopSubView(EProfile profile)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(profile);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "StopSubView", (short)EFunctionCode_IMultiView.FC_STOPSUBVIEW, false) ? ret : -1;
        }
    }
}
