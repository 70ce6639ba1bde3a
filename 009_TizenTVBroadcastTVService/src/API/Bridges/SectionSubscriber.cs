/*
 * Subscribes to sections through the TV service and routes section notifications back to one
 * static callback shared by all proxies. SetCallback stores the user callback and registers
 * OnSectionCallback for section IPC messages. Subscribe and SubscribeByFilter record each returned
 * handle in _receivers when the remote call succeeds, and Unsubscribe removes it.
 * OnSectionCallback decodes each message and forwards it only if its handle is still recorded, all
 * under the same lock. One proxy exists per TVSHandle, and each call carries that handle's profile
 * and sub id.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class SectionSubscriber : ISectionSubscriber
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// Look-up and creation run under the lock shared with the subscription map, so creating a
        /// proxy can briefly wait behind a running notification.
        /// </summary>
        public static SectionSubscriber Instance(TVSHandle tvsHandle)
        {
            lock (looker)
            {
                if (_instances.TryGetValue(tvsHandle, out _instance))
                {
                    Logger.Debug("@@@ Old Instance");
                }
                else
                {
                    Logger.Debug("@@@ New Instance");
                    _instance = new SectionSubscriber(tvsHandle);
                    _instances.Add(tvsHandle, _instance);
                }
                return _instance;
            }
        }


        /// <summary>
        /// The constructor is public, so a proxy built directly works but is not stored in
        /// _instances and is not returned by Instance.
        /// </summary>
        public SectionSubscriber(TVSHandle tvsHandle)
        {
            _tvsHandle = new TVSHandle(tvsHandle);
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        /// <summary>
        /// The IPC delegate is created once and kept in a static field, so repeated SetCallback
        /// calls register the same delegate instance and it stays reachable; only the user callback
        /// is replaced.
        /// </summary>
        public static void SetCallback(SectionCallback callback)
        {
            _callback = callback;
            _pTVSConnection.SetCallbackFunction(EIPCMessageType.IPC_MESSAGE_SECTION, _ipcCallback = (_ipcCallback ?? new IPCCallbackFunction(OnSectionCallback)));
        }

        private void _AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(_tvsHandle.profileId);
            helper.PushIn((int)_tvsHandle.subId);
        }

        /// <summary>
        /// Loads the raw message into a TCSectionSubscribeData through the helper, then forwards it
        /// only for handles recorded by a successful subscribe. The user callback runs inside the
        /// lock, so Subscribe, SubscribeByFilter and Unsubscribe on other threads wait until it
        /// returns.
        /// </summary>
        public static void OnSectionCallback(int handle, IntPtr messageBuffer)
        {
            MessageBuffer buf = new MessageBuffer(messageBuffer);
            TCSectionSubscribeData tSectionSubscribe = new TCSectionSubscribeData();

            MarshalHelperProxy helper = new MarshalHelperProxy();
            helper.PushOut(tSectionSubscribe);
            helper.Load(buf);

            // Always false on this path; it is passed through to the user callback unchanged.
            bool inRecovery = false;
            lock (looker)
            {
                if (_receivers.ContainsKey(tSectionSubscribe.handle))
                {
                    // The section length is narrowed to ushort in an unchecked cast, so a length
                    // of 70000 would arrive as 4464.
                    _callback(inRecovery, (ushort)tSectionSubscribe.length, tSectionSubscribe.pSection, tSectionSubscribe.handle);
                }
            }
        }

        private static SectionCallback _callback;
        private static IPCCallbackFunction _ipcCallback;
        private static SectionSubscriber _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        /// <summary>
        /// Proxies per TVSHandle, ordered by TVSHandle's default comparer.
        /// </summary>
        private static SortedDictionary<TVSHandle, SectionSubscriber> _instances = new SortedDictionary<TVSHandle, SectionSubscriber>();
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.ISectionSubscriber";
        private TVSHandle _tvsHandle = new TVSHandle();
        /// <summary>
        /// Maps each live subscription handle to the TVSHandle of the proxy that made it; the map
        /// is static, so a handle reported twice keeps only the later entry.
        /// </summary>
        private static SortedDictionary<Int32, TVSHandle> _receivers = new SortedDictionary<Int32, TVSHandle>();

        public unsafe int Subscribe(int userParam, TCSectionCriteriaHelper criteria, ref int handle)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            // o0 starts from the caller's handle and is copied back even when the call fails.
            int o0 = handle;
            _AddInterfaceProfiling(helper);
            helper.PushIn(userParam);
            helper.PushIn(criteria);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "Subscribe", (short)EFunctionCode_ISectionSubscriber.FC_SUBSCRIBE, false);
            handle = o0;
            // The handle is recorded only when both the call and the remote status succeed, so
            // notifications for a failed subscription are dropped.
            if (ok && ret == 0)
                lock (looker)
                    _receivers[handle] = _tvsHandle;
            return ok ? ret : -1;
        }

        public unsafe int SubscribeByFilter(int userParam, TCSectionFilterCriteriaHelper filterCriteria, ref int handle)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = handle;
            _AddInterfaceProfiling(helper);
            helper.PushIn(userParam);
            helper.PushIn(filterCriteria);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "SubscribeByFilter", (short)EFunctionCode_ISectionSubscriber.FC_SUBSCRIBEBYFILTER, false);
            handle = o0;
            // Same recording rule as Subscribe: only a successful call with a zero status adds the
            // handle.
            if (ok && ret == 0)
                lock (looker)
                    _receivers[handle] = _tvsHandle;
            return ok ? ret : -1;
        }

        public unsafe int Unsubscribe(int handle)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(handle);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            // The handle is removed before the remote call, so notifications for it stop even if
            // the remote unsubscribe then fails.
            lock (looker)
                _receivers.Remove(handle);
            return helper.Run(_pTVSConnection, _interfaceName, "Unsubscribe", (short)EFunctionCode_ISectionSubscriber.FC_UNSUBSCRIBE, false) ? ret : -1;
        }
    }
}
