/*
 * Sends spec-change and broadcaster queries to the TV service through one shared proxy, with no
 * profile or sub id prefix on any call. Each method builds a fresh MarshalHelperProxy, pushes its
 * inputs, adds output slots that point at locals, and runs the remote function by code. It returns
 * the remote status, or -1 when Run fails. InitTVSConnection must be called before Instance,
 * because the constructor uses the stored connection.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    class SOSpecControl : ISOSpecControl
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// Double-checked creation: after the first call, the unlocked null test returns the
        /// existing proxy, and the test inside the lock keeps two racing threads from both
        /// constructing one.
        /// </summary>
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
            // The constructor runs before _instance is assigned, so other threads see the proxy
            // only after its interface name has been handed to the connection.
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        private static SOSpecControl _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private string _interfaceName = "com.quavilor.ISOSpecControl";
        private static object looker = new object();

        /// <summary>
        /// Sends the TV mode first and the broadcaster second; the helper has no argument names, so
        /// this order is what ties each value to its remote parameter.
        /// </summary>
        public unsafe int ChangeDigitalSOSpec(TSTvMode tvMode, EBroadCaster broadcaster)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(tvMode);
            helper.PushIn(broadcaster);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ChangeDigitalSOSpec", (short)EFunctionCode_ISOSpecControl.FC_CHANGEDIGITALSOSPEC, false) ? ret : -1;
        }

        /// <summary>
        /// Shares its remote method name with the overload above; FC_CHANGEDIGITALSOSPEC_2 is what
        /// tells the two apart, so the function code must match the arguments pushed.
        /// </summary>
        public unsafe int ChangeDigitalSOSpec(int country)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(country);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ChangeDigitalSOSpec", (short)EFunctionCode_ISOSpecControl.FC_CHANGEDIGITALSOSPEC_2, false) ? ret : -1;
        }

        /// <summary>
        /// This overload and the int overload below call the same method name with different
        /// function codes, FC_CHANGEANALOGSOSPEC and FC_CHANGEANALOGSOSPEC_2.
        /// </summary>
        public unsafe int ChangeAnalogSOSpec(ECountry country)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(country);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ChangeAnalogSOSpec", (short)EFunctionCode_ISOSpecControl.FC_CHANGEANALOGSOSPEC, false) ? ret : -1;
        }

        public unsafe int ChangeAnalogSOSpec(int country)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(country);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ChangeAnalogSOSpec", (short)EFunctionCode_ISOSpecControl.FC_CHANGEANALOGSOSPEC_2, false) ? ret : -1;
        }

        /// <summary>
        /// broadcaster is both seed and result: o0 starts from it and is copied back even when Run
        /// fails, so check the returned status before trusting it.
        /// </summary>
        public unsafe int GetBroadcaster(TSTvMode tvMode, ref EBroadCaster broadcaster)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EBroadCaster o0 = broadcaster;
            helper.PushIn(tvMode);
            helper.PushOut(new ValueWrapper(&o0, typeof(EBroadCaster)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetBroadcaster", (short)EFunctionCode_ISOSpecControl.FC_GETBROADCASTER, false);
            broadcaster = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Same shape as GetBroadcaster but calls the default-broadcaster function; if the reply
        /// does not fill the slot, the caller's broadcaster comes back unchanged.
        /// </summary>
        public unsafe int GetDefaultBroadcaster(TSTvMode tvMode, ref EBroadCaster broadcaster)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EBroadCaster o0 = broadcaster;
            helper.PushIn(tvMode);
            helper.PushOut(new ValueWrapper(&o0, typeof(EBroadCaster)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetDefaultBroadcaster", (short)EFunctionCode_ISOSpecControl.FC_GETDEFAULTBROADCASTER, false);
            broadcaster = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// country defaults to -1 and is sent exactly as given, after the broadcaster; supported
        /// follows the same seed-and-copy-back pattern as the broadcaster queries.
        /// </summary>
        public unsafe int CheckBroadcasterSupported(EBroadCaster broadcaster, ref bool supported, int country = -1)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = supported;
            helper.PushIn(broadcaster);
            helper.PushIn(country);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckBroadcasterSupported", (short)EFunctionCode_ISOSpecControl.FC_CHECKBROADCASTERSUPPORTED, false);
            supported = o0;
            return ok ? ret : -1;
        }
    }
}
