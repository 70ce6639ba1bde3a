/*
 * Forwards spec reads, spec writes and primary-spec changes to the TV service for one profile and
 * sub id, over a connection that every instance shares. InitTVSConnection must store that
 * connection before Instance is first called, because the constructor uses it at once. Instance
 * hands out one proxy per TVSHandle from a locked dictionary. Each call then builds a fresh
 * MarshalHelperProxy and pushes the handle's profile and sub id, then the method's inputs, then
 * its output slots, in a fixed order. It finally runs the remote function picked by its function
 * code.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    /// <summary>
    /// The constructor is protected, so outside code reaches a proxy only through Instance, which
    /// keeps one per handle.
    /// </summary>
    class SOSpecApp : ISOSpecApp
    {
        /// <summary>
        /// Stores the connection in a static field that every proxy of this class uses; until it is
        /// set, the constructor dereferences null and throws NullReferenceException.
        /// </summary>
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// The whole look-up-or-create step runs inside the lock, so two threads asking for the
        /// same handle at once get the same proxy, and the constructor runs only once. Whether two
        /// handle objects count as the same key depends on how TVSHandle compares as a dictionary
        /// key. The found or new proxy passes through the static _instance field on its way out.
        /// </summary>
        public static SOSpecApp Instance(TVSHandle tvsHandle)
        {
            lock (looker)
            {
                if (m_instances.TryGetValue(tvsHandle, out _instance))
                {
                    Logger.Debug("@@@ Old Instance");
                }
                else
                {
                    Logger.Debug("@@@ New Instance");
                    _instance = new SOSpecApp(tvsHandle);
                    m_instances.Add(tvsHandle, _instance);
                }
                return _instance;
            }
        }

        protected SOSpecApp(TVSHandle tvsHandle)
        {
            // Keeps a TVSHandle built from the argument rather than the argument itself. It then
            // hands the interface name to the connection before any remote call is made.
            m_tvsHandle = new TVSHandle(tvsHandle);
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        /// <summary>
        /// Every remote call of this class begins with these two values, so the remote side can
        /// tell which profile and sub id a request belongs to; the sub id is widened to int, so a
        /// sub id of 1 travels as the int 1.
        /// </summary>
        private void AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(m_tvsHandle.profileId);
            helper.PushIn((int)m_tvsHandle.subId);
        }
        /// <summary>
        /// Scratch slot used by Instance; it holds whichever proxy was looked up last, not one
        /// global proxy.
        /// </summary>
        private static SOSpecApp _instance = null;
        private TVSHandle m_tvsHandle;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static string _interfaceName = "com.quavilor.ISOSpecApp";
        private static object looker = new object();
        /// <summary>
        /// One proxy per TVSHandle; entries are never removed here, so a proxy lives as long as the
        /// process.
        /// </summary>
        private static Dictionary<TVSHandle, SOSpecApp> m_instances = new Dictionary<TVSHandle, SOSpecApp>();

        /// <summary>
        /// The tag goes out, and the remote value comes back as a raw int in o0.
        /// </summary>
        public unsafe bool Get(ESOSpecTag tag, ref object value)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushIn(tag);
            int o0 = 0;
            // The wrappers hold the addresses of the stack locals o0 and ret, which are valid only
            // until this method returns.
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "Get", (short)EFunctionCode_ISOSpecApp.FC_T_GET, false);
            // value is overwritten with the boxed int even when Run fails, so it means something
            // only when the method returns true.
            value = o0;
            // Success needs both a completed call and a zero status; a status of 3, for example,
            // gives false while value still holds whatever came back.
            return ok && ret == 0;
        }

        public unsafe bool Set(ESOSpecTag tag, object value)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushIn(tag);
            // value is pushed as the object it is; no conversion to int happens here, unlike the
            // int that Get reads back.
            helper.PushIn(value);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "Set", (short)EFunctionCode_ISOSpecApp.FC_T_SET, false) && ret == 0;
        }

        /// <summary>
        /// Returns the remote status when the call goes through and -1 when Run fails, so a remote
        /// status of -1 and a failed call look the same to the caller.
        /// </summary>
        public unsafe int SetPrimarySpec(ESpecCode specCode)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushIn(specCode);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetPrimarySpec", (short)EFunctionCode_ISOSpecApp.FC_SETPRIMARYSPEC, false) ? ret : -1;
        }

        /// <summary>
        /// Sends only the profile prefix; the remote status is the whole result.
        /// </summary>
        public unsafe int UnsetPrimarySpec()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "UnsetPrimarySpec", (short)EFunctionCode_ISOSpecApp.FC_UNSETPRIMARYSPEC, false) ? ret : -1;
        }

        public unsafe int GetCurrentDataServiceType(ref EDataServiceSupportType dataType)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            // o0 starts from the caller's value, so a reply that leaves the slot untouched returns
            // what the caller passed in; it is copied back even when Run fails.
            EDataServiceSupportType o0 = dataType;
            AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(EDataServiceSupportType)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetCurrentDataServiceType", (short)EFunctionCode_ISOSpecApp.FC_GETCURRENTDATASERVICETYPE, false);
            dataType = o0;
            return ok ? ret : -1;
        }
    }
}
