/*
 * Keeps one DataSubscriber proxy per TVSHandle and routes caption messages from the service to
 * registered callbacks. The first proxy created registers the static OnCallback for caption
 * messages on the shared connection. Incoming messages are matched by id against a shared table,
 * decoded into a list of captions and delivered one caption per call. The finalizer removes the
 * registration, unsubscribes table entries whose handle still has a proxy and drops every proxy.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
using System.Diagnostics;
using System.Collections.Generic;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public partial class DataSubscriber : IDataSubscriber
    {
        /// <summary>
        /// Ties a caption callback to the handle it belongs to and to an opaque user pointer that
        /// is passed back on every call.
        /// </summary>
        private class TSCaptionCallback
        {
            public TSCaptionCallback()
            {
                this.callback = null;
                this.tvsHandle = new TVSHandle();
                this.pUserData = System.IntPtr.Zero;
            }
            public TSCaptionCallback(CaptionCallback call, TVSHandle handle, System.IntPtr pData)
            {
                this.callback = call;
                this.tvsHandle = handle;
                this.pUserData = pData;
            }
            public CaptionCallback callback { get; set; }
            public TVSHandle tvsHandle { get; set; }
            public System.IntPtr pUserData { get; set; }
        }
        private static DataSubscriber _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static SortedDictionary<TVSHandle, DataSubscriber> _instances = new SortedDictionary<TVSHandle, DataSubscriber>();
        private static object looker = new object();
        private static readonly IPCCallbackFunction _ipcCallback = OnCallback;
        private string _interfaceName = "com.quavilor.IDataSubscriber";
        /// <summary>
        /// Shared by all proxies and keyed by message id. OnCallback dispatches only ids found
        /// here.
        /// </summary>
        private static SortedDictionary<int, TSCaptionCallback> _captionUserData = new SortedDictionary<int, TSCaptionCallback>();
        private TVSHandle _tvsHandle = new TVSHandle();

        public DataSubscriber(TVSHandle tvsHandle)
        {
            _tvsHandle = new TVSHandle(tvsHandle);
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static DataSubscriber Instance(TVSHandle tvsHandle)
        {
            lock (looker)
            {
                if (_instances.TryGetValue(tvsHandle, out _instance))
                    Logger.Debug("@@@ Old Instance");
                else
                {
                    Logger.Debug("@@@ New Instance");
                    _instance = new DataSubscriber(tvsHandle);
                    // Count is read before Add, so the caption handler is registered only while
                    // the table is empty, that is, by the first proxy added.
                    if (_instances.Count == 0)
                    {
                        _pTVSConnection.SetCallbackFunction(EIPCMessageType.IPC_MESSAGE_DATA, _ipcCallback);
                    }
                    _instances.Add(tvsHandle, _instance);
                }
                return _instance;
            }
        }

        ~DataSubscriber()
        {
            lock (looker)
            {
                // Nothing is torn down when no proxies remain or the connection is already
                // cleared, as it is after an earlier finalizer run.
                if (_instances.Count == 0 || _pTVSConnection == null)
                {
                    return;
                }

                _pTVSConnection.UnsetCallbackFunction(EIPCMessageType.IPC_MESSAGE_DATA, _ipcCallback);
                
                // Entries whose handle has no proxy left are skipped, because Unsubscribe is
                // called on the proxy that owns the handle.
                foreach (var caption in _captionUserData)
                {
                    if (_instances.ContainsKey(caption.Value.tvsHandle))
                    {
                        _instances[caption.Value.tvsHandle].Unsubscribe(caption.Key);
                    }
                }
                _instances.Clear();
                // With the table empty and the connection cleared, any later finalizer returns at
                // the first check.
                _pTVSConnection = null;
            }
        }

        /// <summary>
        /// Holds the shared lock, so caption delivery never runs at the same time as Instance or
        /// the finalizer.
        /// </summary>
        public static void OnCallback(int messageId, System.IntPtr messageBuffer)
        {
            lock (looker)
            {
                if (_captionUserData == null)
                {
                    return;
                }
                MessageBuffer messageBuf = new MessageBuffer(messageBuffer);
                if (_captionUserData.ContainsKey(messageId))
                {
                    TSCaptionCallback data = _captionUserData[messageId];
                    List<TSCaption> captionList = new List<TSCaption>();
                    MarshalHelperProxy helper = new MarshalHelperProxy();
                    // The empty list is pushed as an output slot before Load reads the buffer, and
                    // the list is read only after Load.
                    helper.PushOut(captionList);
                    helper.Load(messageBuf);

                    foreach (TSCaption v in captionList)
                    {
                        // Each caption is delivered in its own call with the same user pointer. An
                        // empty list makes no call.
                        data.callback(v, data.pUserData);
                    }
                }
                // The wrapper is disposed whether or not the id matched a table entry.
                messageBuf.Dispose();
            }
        }

        private void _AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(_tvsHandle.profileId);
            helper.PushIn((int)_tvsHandle.subId);
        }

        public unsafe int SubscribeForCaption(CaptionCallback captionCallback, IntPtr pUserData, ref int handle)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = handle;
            _AddInterfaceProfiling(helper);
            helper.PushIn(pUserData);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "SubscribeForCaption", (short)EFunctionCode_IDataSubscriber.FC_SUBSCRIBEFORCAPTION, false);
            handle = o0;
            if (ok && ret == 0)
                lock (looker)
                    _captionUserData[handle] = new TSCaptionCallback(captionCallback, _tvsHandle, pUserData);
            return ok ? ret : -1;
        }

        public unsafe int Unsubscribe(int handle)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(handle);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            lock (looker)
                _captionUserData.Remove(handle);
            return helper.Run(_pTVSConnection, _interfaceName, "Unsubscribe", (short)EFunctionCode_IDataSubscriber.FC_UNSUBSCRIBE, false) ? ret : -1;
        }
    }
}
