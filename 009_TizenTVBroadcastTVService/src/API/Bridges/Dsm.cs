/*
 * Turns DSM-CC messages from the broadcast service into typed objects and passes each one to a
 * single caller-supplied delegate. The one internal proxy is created lazily, and creating it also
 * registers the static _OnCallback handler for DSM messages on the shared connection. The
 * finalizer removes that registration and clears the statics. Each incoming message is decoded,
 * according to its type, into a fresh object and handed to the delegate set through
 * SetCallbackFunction.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
using System.Diagnostics;
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    internal class Dsm : IDsm
    {
        /// <summary>
        /// Besides being the cached proxy, this field is the flag _OnCallback checks before it
        /// decodes anything.
        /// </summary>
        private static Dsm _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private string _interfaceName = "com.quavilor.IDsm";
        /// <summary>
        /// Holds only one delegate, so each SetCallbackFunction call replaces the previous one.
        /// </summary>
        private DsmCallback _dsmCallback = null;
        private static object looker = new object();
        private static readonly IPCCallbackFunction _ipcCallback = _OnCallback;

        /// <summary>
        /// Blocks until the service has created the DSM interface, so InitTVSConnection must
        /// already have supplied the connection.
        /// </summary>
        protected Dsm()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// The outer test avoids the lock once the proxy exists. The inner test stops two racing
        /// threads from both constructing a proxy and registering the handler.
        /// </summary>
        public static Dsm Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        // The handler is registered only on the path that creates the proxy, so
                        // one proxy means one registration.
                        _instance = new Dsm();
                        // SET IPC callback message
                        _pTVSConnection.SetCallbackFunction(EIPCMessageType.IPC_MESSAGE_DSM, _ipcCallback);
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// Clears both statics as well, so a later Instance call needs a fresh InitTVSConnection
        /// before it can build a new proxy.
        /// </summary>
        ~Dsm()
        {
            lock (looker)
            {
                // UNSET IPC callback message
                _pTVSConnection.UnsetCallbackFunction(EIPCMessageType.IPC_MESSAGE_DSM, _ipcCallback);

                _instance = null;
                _pTVSConnection = null;
            }
        }

        /// <summary>
        /// The first argument is the DSM message type, compared against EDsmMsgType values. The
        /// pointer is the raw message, wrapped below in a MessageBuffer.
        /// </summary>
        private static void _OnCallback(int messagetype, System.IntPtr IntPtr)
        {
            lock (looker)
            {
                // Messages that arrive while no proxy exists are dropped without their buffer
                // being wrapped or read.
                if (_instance != null && _instance._dsmCallback != null)
                {
                    MessageBuffer message = new MessageBuffer(IntPtr);
                    MarshalHelperProxy helper = new MarshalHelperProxy();
                    // Every handled case takes the same steps. It creates an empty object of the
                    // type for that message, pushes it as the output slot, loads the buffer into
                    // it and then invokes the delegate. The delegate is invoked directly, so
                    // SetCallbackFunction must have run before any message of a handled type
                    // arrives.
                    switch (messagetype)
                    {
                        case (int)EDsmMsgType.ATTACH:
                            {
                                TSDsmAttach attach = new TSDsmAttach();
                                helper.PushOut(attach);
                                helper.Load(message);
                                _instance._dsmCallback(attach);
                            }
                            break;
                        case (int)EDsmMsgType.OBJECT:
                            {
                                TSDsmObject obj = new TSDsmObject();
                                helper.PushOut(obj);
                                helper.Load(message);
                                _instance._dsmCallback(obj);
                            }
                            break;
                        case (int)EDsmMsgType.GET_DIRENTRIES:
                            {
                                TSDsmDirEntries entries = new TSDsmDirEntries();
                                helper.PushOut(entries);
                                helper.Load(message);
                                _instance._dsmCallback(entries);
                            }
                            break;
                        case (int)EDsmMsgType.STREAM:
                            {
                                TSDsmStream stream = new TSDsmStream();
                                helper.PushOut(stream);
                                helper.Load(message);
                                _instance._dsmCallback(stream);
                            }
                            break;
                        case (int)EDsmMsgType.STREAM_INFO:
                            {
                                TSDsmStreamInfo streamInfo = new TSDsmStreamInfo();
                                helper.PushOut(streamInfo);
                                helper.Load(message);
                                _instance._dsmCallback(streamInfo);
                            }
                            break;
                        case (int)EDsmMsgType.STREAM_TAPLIST:
                            {
                                TSDsmStreamTapList tapList = new TSDsmStreamTapList();
                                helper.PushOut(tapList);
                                helper.Load(message);
                                _instance._dsmCallback(tapList);
                            }
                            break;
                        // EIT monitoring decodes into a list of events, while PARSE_EIT below
                        // decodes into a single event.
                        case (int)EDsmMsgType.MONITOR_EIT:
                            {
                                TSDsmEventList tapList = new TSDsmEventList();
                                helper.PushOut(tapList);
                                helper.Load(message);
                                _instance._dsmCallback(tapList);
                            }
                            break;
                        case (int)EDsmMsgType.PARSE_EIT:
                            {
                                TSDsmEvent parseEit = new TSDsmEvent();
                                helper.PushOut(parseEit);
                                helper.Load(message);
                                _instance._dsmCallback(parseEit);
                            }
                            break;
                        // Section data is decoded with the same attach type that ATTACH uses.
                        case (int)EDsmMsgType.RECEIVE_SECTION:
                            {
                                TSDsmAttach receiveSection = new TSDsmAttach();
                                helper.PushOut(receiveSection);
                                helper.Load(message);
                                _instance._dsmCallback(receiveSection);
                            }
                            break;
                        case (int)EDsmMsgType.SET_LIVETIME:
                            {
                                TSDsmMessage setLivetime = new TSDsmMessage();
                                helper.PushOut(setLivetime);
                                helper.Load(message);
                                _instance._dsmCallback(setLivetime);
                            }
                            break;
                        case (int)EDsmMsgType.NAME:
                            {
                                TSDsmObjectName name = new TSDsmObjectName();
                                helper.PushOut(name);
                                helper.Load(message);
                                _instance._dsmCallback(name);
                            }
                            break;
                        case (int)EDsmMsgType.OBJECT_CHANGED:
                            {
                                TSDsmObjectChanged objChanged = new TSDsmObjectChanged();
                                helper.PushOut(objChanged);
                                helper.Load(message);
                                _instance._dsmCallback(objChanged);
                            }
                            break;
                        case (int)EDsmMsgType.MONITOR_DELETED:
                            {
                                TSDsmMonitorDeleted monitorDeleted = new TSDsmMonitorDeleted();
                                helper.PushOut(monitorDeleted);
                                helper.Load(message);
                                _instance._dsmCallback(monitorDeleted);
                            }
                            break;
                        // Unknown types are logged with their number and reach no delegate, but
                        // the buffer is still disposed after the switch.
                        default:
                            string debuglog = string.Format("_OnCallback Not supported message type: {0}", messagetype);
                            Logger.Debug(debuglog);
                            break;
                    }
                    // Frees the wrapped buffer once the delegate has returned. The decoded objects
                    // are not disposed here.
                    message.Dispose();
                }
            }
        }

        /// <summary>
        /// Takes effect from the next message handled, since _OnCallback reads the field anew each
        /// time.
        /// </summary>
        public void SetCallbackFunction(DsmCallback callback)
        {
            _dsmCallback = callback;
        }

        public unsafe int RequestAttach(ref uint sessionHandle, List<byte> nsap, EDsmDataServiceType dataServiceType, EDsmAttachType attachType, IntPtr userParam, bool clearCache = false)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            uint o0 = sessionHandle;
            helper.PushIn(nsap);
            helper.PushIn(dataServiceType);
            helper.PushIn(attachType);
            helper.PushIn(userParam);
            helper.PushIn(clearCache);
            helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "RequestAttach", (short)EFunctionCode_IDsm.FC_REQUESTATTACH, false);
            sessionHandle = o0;
            return ok ? ret : -1;
        }

        public unsafe int Detach(uint sessionHandle)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(sessionHandle);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "Detach", (short)EFunctionCode_IDsm.FC_DETACH, false) ? ret : -1;
        }

        public unsafe int RequestObjectLoad(uint sessionHandle, String path, EDsmObjectLoadType loadType, IntPtr userParam)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(sessionHandle);
            helper.PushIn(path);
            helper.PushIn(loadType);
            helper.PushIn(userParam);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "RequestObjectLoad", (short)EFunctionCode_IDsm.FC_REQUESTOBJECTLOAD, false) ? ret : -1;
        }

        public unsafe int AbortObjectLoad(uint sessionHandle, String path)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(sessionHandle);
            helper.PushIn(path);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "AbortObjectLoad", (short)EFunctionCode_IDsm.FC_ABORTOBJECTLOAD, false) ? ret : -1;
        }

        public unsafe int AddMonitor(uint sessionHandle, String path, IntPtr userParam)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(sessionHandle);
            helper.PushIn(path);
            helper.PushIn(userParam);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "AddMonitor", (short)EFunctionCode_IDsm.FC_ADDMONITOR, false) ? ret : -1;
        }

        public unsafe int DeleteMonitor(uint sessionHandle, String path, IntPtr userParam)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(sessionHandle);
            helper.PushIn(path);
            helper.PushIn(userParam);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "DeleteMonitor", (short)EFunctionCode_IDsm.FC_DELETEMONITOR, false) ? ret : -1;
        }

        public unsafe int RequestObjectName(uint sessionHandle, String parentDirPath, TSDsmObjectLocation objectLocation, IntPtr userParam)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(sessionHandle);
            helper.PushIn(parentDirPath);
            helper.PushIn(objectLocation);
            helper.PushIn(userParam);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "RequestObjectName", (short)EFunctionCode_IDsm.FC_REQUESTOBJECTNAME, false) ? ret : -1;
        }

        public unsafe int GetServiceContextList(uint sessionHandle, ref uint SclCount, List<byte> serviceContextData)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            uint o0 = SclCount;
            helper.PushIn(sessionHandle);
            helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
            helper.PushOut(serviceContextData);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetServiceContextList", (short)EFunctionCode_IDsm.FC_GETSERVICECONTEXTLIST, false);
            SclCount = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetUserInfoBytes(uint sessionHandle, List<byte> userInfoBytes)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(sessionHandle);
            helper.PushOut(userInfoBytes);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetUserInfoBytes", (short)EFunctionCode_IDsm.FC_GETUSERINFOBYTES, false) ? ret : -1;
        }

        public unsafe int RequestStreamOpen(uint sessionHandle, ref uint streamHandle, String path, IntPtr userParam)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            uint o0 = streamHandle;
            helper.PushIn(sessionHandle);
            helper.PushIn(path);
            helper.PushIn(userParam);
            helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "RequestStreamOpen", (short)EFunctionCode_IDsm.FC_REQUESTSTREAMOPEN, false);
            streamHandle = o0;
            return ok ? ret : -1;
        }

        public unsafe int CloseStream(uint streamHandle)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(streamHandle);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "CloseStream", (short)EFunctionCode_IDsm.FC_CLOSESTREAM, false) ? ret : -1;
        }

        public unsafe int RequestStreamInfo(uint streamHandle, IntPtr userParam)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(streamHandle);
            helper.PushIn(userParam);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "RequestStreamInfo", (short)EFunctionCode_IDsm.FC_REQUESTSTREAMINFO, false) ? ret : -1;
        }

        public unsafe int RequestStreamTap(uint streamHandle, IntPtr userParam)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(streamHandle);
            helper.PushIn(userParam);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "RequestStreamTap", (short)EFunctionCode_IDsm.FC_REQUESTSTREAMTAP, false) ? ret : -1;
        }

        public unsafe int RequestEventList(uint streamHandle, IntPtr userParam)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(streamHandle);
            helper.PushIn(userParam);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "RequestEventList", (short)EFunctionCode_IDsm.FC_REQUESTEVENTLIST, false) ? ret : -1;
        }

        public unsafe int SubscribeEvent(uint streamHandle, ushort eventID, IntPtr userParam)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(streamHandle);
            helper.PushIn(eventID);
            helper.PushIn(userParam);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SubscribeEvent", (short)EFunctionCode_IDsm.FC_SUBSCRIBEEVENT, false) ? ret : -1;
        }

        public unsafe int SubscribeEvent(uint streamHandle, string eventName, IntPtr userParam)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(streamHandle);
            helper.PushIn(eventName);
            helper.PushIn(userParam);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SubscribeEvent", (short)EFunctionCode_IDsm.FC_SUBSCRIBEEVENT_2, false) ? ret : -1;
        }

        public unsafe int UnsubscribeEvent(uint streamHandle, ushort eventID)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(streamHandle);
            helper.PushIn(eventID);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "UnsubscribeEvent", (short)EFunctionCode_IDsm.FC_UNSUBSCRIBEEVENT, false) ? ret : -1;
        }

        public unsafe int UnsubscribeEvent(uint streamHandle, string eventName)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(streamHandle);
            helper.PushIn(eventName);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "UnsubscribeEvent", (short)EFunctionCode_IDsm.FC_UNSUBSCRIBEEVENT_2, false) ? ret : -1;
        }

        public unsafe int SetServedApplicationProfile(ushort applicationProfile, byte versionMajor, byte versionMinor, byte versionMicro)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(applicationProfile);
            helper.PushIn(versionMajor);
            helper.PushIn(versionMinor);
            helper.PushIn(versionMicro);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetServedApplicationProfile", (short)EFunctionCode_IDsm.FC_APPLICATIONPROFILE, false) ? ret : -1;
        }
    }
}
