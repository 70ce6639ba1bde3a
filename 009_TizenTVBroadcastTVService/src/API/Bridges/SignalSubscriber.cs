/*
 * Subscribes to signal notifications per signal type, profile and screen, and delivers each
 * notification with the user data given at subscription. UserDataMap, keyed by TSSignalKey,
 * records that user data. SetCallback registers OnSignalCallback for signal IPC messages and
 * stores a single static user callback. OnSignalCallback decodes type, profile, screen and data,
 * then looks up the matching key under the lock. It calls the user callback after leaving the
 * lock, and only for subscribed keys. The proxy is a singleton with no profile prefix; profile and
 * screen travel as explicit arguments.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public partial class SignalSubscriber : ISignalSubscriber
    {
        /// <summary>
        /// Key for UserDataMap; SortedDictionary orders keys through the non-generic IComparable,
        /// since no other comparer is given.
        /// </summary>
        private class TSSignalKey : IComparable
        {
            private ESignalType type;
            private EProfile profile;
            private UInt16 screen;

            public TSSignalKey(ESignalType t, EProfile p, UInt16 s)
            {
                type = t;
                profile = p;
                screen = s;
            }

            /// <summary>
            /// Fills in the main profile and screen 0, the same defaults that Subscribe and
            /// Unsubscribe use.
            /// </summary>
            public TSSignalKey(ESignalType t)
            {
                type = t;
                profile = EProfile.PROFILE_TYPE_MAIN;
                screen = 0;
            }

            /// <summary>
            /// Orders by type, then profile, then screen; for two keys with equal type and profile
            /// and screens 0 and 1, the first compares as -1, so lookups find a key only when all
            /// three fields match.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (type > ((TSSignalKey)obj).type)
                    return 1;
                if (type == ((TSSignalKey)obj).type)
                {
                    if (profile > ((TSSignalKey)obj).profile)
                        return 1;
                    if (profile == ((TSSignalKey)obj).profile)
                    {
                        if (screen > ((TSSignalKey)obj).screen)
                            return 1;
                        if (screen == ((TSSignalKey)obj).screen)
                            return 0;
                        return -1;
                    }
                    return -1;
                }
                return -1;
            }

            //<
            public static bool operator <(TSSignalKey key1, TSSignalKey key2)
            {
                if (key1.type == key2.type)
                    if (key1.profile == key2.profile)
                        return (key1.screen != key2.screen && key1.screen < key2.screen);
                    else
                        return (key1.profile < key2.profile);

                return (key1.type < key2.type);
            }

            //>
            public static bool operator >(TSSignalKey key1, TSSignalKey key2)
            {
                if (key1.type == key2.type)
                    if (key1.profile == key2.profile)
                        return (key1.screen != key2.screen && key1.screen > key2.screen);
                    else
                        return (key1.profile > key2.profile);

                return (key1.type > key2.type);
            }

        }

        /// <summary>
        /// Shared by all callers and guarded by looker; the value is the user data for one
        /// subscription.
        /// </summary>
        private static SortedDictionary<TSSignalKey, object> UserDataMap = new SortedDictionary<TSSignalKey, object>();

        private static SignalSubscriber _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private string _interfaceName = "com.quavilor.ISignalSubscriber";
        private static TTSignalCallbackobj m_callbackobj;
        /// <summary>
        /// Created once and kept in this static field, so repeated SetCallback calls register the
        /// same delegate and it stays reachable.
        /// </summary>
        private static IPCCallbackFunction _ipcCallback;
        private static object looker = new object();

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static SignalSubscriber Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        Logger.Debug("@@@ New Instance");
                        _instance = new SignalSubscriber();
                    }
                }
            }
            return _instance;
        }

        protected SignalSubscriber()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        /// <summary>
        /// Replaces the user callback; the IPC delegate is built only on the first call.
        /// </summary>
        public static void SetCallback(TTSignalCallbackobj callbackobj)
        {
            m_callbackobj = callbackobj;
            IPCCallbackFunction cb = _ipcCallback = (_ipcCallback ?? new IPCCallbackFunction(OnSignalCallback));
            string debugString = string.Format("CallbackFunction :{0}", cb);
            Logger.Debug(debugString);
            _pTVSConnection.SetCallbackFunction(EIPCMessageType.IPC_MESSAGE_SIGNAL, cb);
        }

        /// <summary>
        /// Subscribes with a fresh object as user data, so the callback receives a non-null object
        /// it cannot recognise.
        /// </summary>
        public int Subscribe(ESignalType type)
        {
            return Subscribe(type, new object(), EProfile.PROFILE_TYPE_MAIN, 0);
        }

        /// <summary>
        /// Type, profile and screen are pushed in the same order that OnSignalCallback reads them
        /// back.
        /// </summary>
        public unsafe int Subscribe(ESignalType type, object pUserData, EProfile profileid = EProfile.PROFILE_TYPE_MAIN, ushort screenid = 0)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(type);
            helper.PushIn(profileid);
            helper.PushIn(screenid);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            // The user data is stored before the remote call, so it is already in place when a
            // notification can arrive; a later Subscribe with the same key replaces it.
            lock (looker)
                UserDataMap[new TSSignalKey(type, profileid, screenid)] = pUserData;
            return helper.Run(_pTVSConnection, _interfaceName, "Subscribe", (short)EFunctionCode_ISignalSubscriber.FC_SUBSCRIBE, false) ? ret : -1;
        }

        public unsafe int Unsubscribe(ESignalType type, EProfile profileid = EProfile.PROFILE_TYPE_MAIN, ushort screenid = 0)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(type);
            helper.PushIn(profileid);
            helper.PushIn(screenid);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            // The entry is removed before the remote call, so notifications for this key are
            // dropped even if the remote unsubscribe fails.
            lock (looker)
                UserDataMap.Remove(new TSSignalKey(type, profileid, screenid));
            return helper.Run(_pTVSConnection, _interfaceName, "Unsubscribe", (short)EFunctionCode_ISignalSubscriber.FC_UNSUBSCRIBE, false) ? ret : -1;
        }

        public static unsafe void OnSignalCallback(int messageId, IntPtr messageBuffer)
        {
            // The three ids are read as plain ints and cast afterwards; a screen value of 65537
            // would become 1 after the ushort cast.
            int type = 0, profile = 0, screen = 0;
            TSSignalData data = new TSSignalData();
            object userData = null;
            MarshalHelperProxy helper = new MarshalHelperProxy();
            helper.PushOut(new ValueWrapper(&type, typeof(int)));
            helper.PushOut(new ValueWrapper(&profile, typeof(int)));
            helper.PushOut(new ValueWrapper(&screen, typeof(int)));
            // Taking &data needs TSSignalData to be an unmanaged struct, so the callback receives
            // its own copy of the data.
            helper.PushOut(new ValueWrapper(&data, typeof(TSSignalData)));
            // The buffer wrapper is disposed as soon as Load has filled the locals.
            using (MessageBuffer buffer = new MessageBuffer(messageBuffer))
                helper.Load(buffer);
            // Only the look-up runs under the lock; a missing callback or an unsubscribed key ends
            // the call without delivery.
            lock (looker)
            {
                if (m_callbackobj == null || !UserDataMap.TryGetValue(new TSSignalKey((ESignalType)type, (EProfile)profile, (ushort)screen), out userData))
                    return;
            }
            // Called outside the lock, so a slow callback does not hold up Subscribe or
            // Unsubscribe on other threads.
            m_callbackobj((ESignalType)type, (EProfile)profile, (ushort)screen, data, userData);
        }
    }
}
