/*
 * Forwards context-aware service calls to the native bridge through one lazily created shared
 * instance, turning blank string results and failed removals into InvalidOperationException.
 * Channel notifications are reference counted on the private event: the first added handler
 * registers a native callback, and removing the last one unregisters it. The callback delegate is
 * stored in a field and raises the event with a null sender. The finalizer unregisters if handlers
 * are still attached.
 */
using System;

using static Interop;

namespace Tizen.TV.ContextAware
{
    /// <summary>
    /// This Context Aware Implementation will be used for control the Context Aware module.
    /// </summary>
    /// <remarks>
    /// get the most watched ordered channel list and apply context,
    /// it identifies watched programs by the channel name and number.
    /// </remarks>
    internal class ContextAwareImpl
    {
        /// <summary>
        /// Keeps the delegate handed to native code reachable, so the garbage collector does not
        /// collect it while the native side may still invoke it.
        /// </summary>
        private Interop.BridgeAPI.ChannelChangedCallback _channelChangedCallback = null;
        private static ContextAwareImpl _instance;

        private ContextAwareImpl()
        {

        }

        /// <summary>
        /// Releases the native registration when handlers are still attached at finalization.
        /// </summary>
        ~ContextAwareImpl()
        {
            if (_channelChanged != null)
            {
                UnRegisterChannelChangeEvent();
            }
        }

        private event EventHandler<ChannelChangedEventArgs> _channelChanged;
        internal event EventHandler<ChannelChangedEventArgs> ChannelChanged
        {
            add
            {
                // Registers natively only for the first handler; if registration fails, the
                // handler is not added and the exception reaches the subscriber.
                if (_channelChanged == null)
                {
                    if (!RegisterChannelChangeEvent())
                    {
                        throw new InvalidOperationException("error! register channel change event");
                    }
                }
                _channelChanged += value;
            }
            remove
            {
                _channelChanged -= value;
                // Unregisters once the last handler is gone; this also runs when remove is called
                // with no handlers attached, since the field stays null.
                if (_channelChanged == null)
                {
                    UnRegisterChannelChangeEvent();
                }
            }
        }


        // init service
        internal bool InitService()
        {
            return BridgeAPI.CS_InitService();
        }

        // fini service
        internal bool FiniService()
        {
            return BridgeAPI.CS_FiniService();
        }

        // set source and model type
        internal bool SetSourceAndModel(ContextAwareSrcType srcType, ContextAwareModelType modelType)
        {
            return BridgeAPI.CS_SetSourceAndModel(srcType, modelType);
        }

        // get source and model type
        internal bool GetSourceAndModel(ref ContextAwareSrcType srcType, ref ContextAwareModelType modelType)
        {
            return BridgeAPI.CS_GetSourceAndModel(ref srcType, ref modelType);
        }

        // get the most watched list
        internal bool GetChannelList(out string channelList, ref int elementSize)
        {
            // elementSize is passed by ref, so the native call may update it alongside the
            // returned list.
            var result = BridgeAPI.CS_GetChannelList(ref elementSize);
            // Null, empty or whitespace-only text counts as failure, so this method either returns
            // true with non-blank text or throws, and never returns false.
            if (string.IsNullOrWhiteSpace(result))
            {
                throw new InvalidOperationException("error! get most watched channel lists");
            }
            channelList = result;
            return true;
        }

        // get the current channel info
        internal bool GetCurrentChannelInfo(out string channelInfo)
        {
            var result = BridgeAPI.CS_GetCurrentChannelInfo();
            if (string.IsNullOrWhiteSpace(result))
            {
                throw new InvalidOperationException("error! get the current channel info");
            }
            channelInfo = result;
            return true;
        }

        // remove the most watched channel
        internal void RemoveChannelFromList(int major, int minor, ContextAwareSrcExtType srcExtType)
        {
            // A false native result becomes an exception, because this method has no return value
            // to report it.
            if (!BridgeAPI.CS_RemoveChannelFromList(major, minor, srcExtType))
            {
                throw new InvalidOperationException("error! remove the most watched channel");
            }
        }

        private bool RegisterChannelChangeEvent()
        {
            // The lambda reads _channelChanged when it is invoked, so handlers added after
            // registration are raised too; the null check covers a callback arriving after the
            // last handler was removed.
            _channelChangedCallback = ((ContextAwareEventType EventType, string EventData, int EventSize, IntPtr UserData) =>
            {
                if (_channelChanged != null)
                {
                    _channelChanged(null, new ChannelChangedEventArgs(EventType, EventData, EventSize));
                }
            });
            // UserData is not used by the lambda, so IntPtr.Zero is passed.
            return BridgeAPI.CS_RegisterChannelCallback(_channelChangedCallback, IntPtr.Zero);
        }

        private bool UnRegisterChannelChangeEvent()
        {
            return BridgeAPI.CS_UnRegisterChannelCallback();
        }

        internal static ContextAwareImpl Instance
        {
            get
            {
                // Created on first access; later calls return the same object.
                if (_instance == null)
                {
                    _instance = new ContextAwareImpl();
                }
                return _instance;
            }
        }
    }
}
