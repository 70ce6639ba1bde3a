/*
 * Bridges packetized-data subscriptions to the remote TV service and routes the service's replies
 * back to caller delegates. Instance caches one subscriber per TVSHandle. Subscribe sends an IPC
 * request and, when the service answers 0, stores the caller's delegate under the handle the
 * service returned. The first subscriber created registers two static IPC callbacks on the shared
 * connection. Incoming messages carry that subscription handle as messageId and are decoded by
 * MarshalHelperProxy before the stored delegate runs. InitTVSConnection must run before Instance,
 * because the constructor dereferences the connection.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast;
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;
	using global::Tizen.TV.Broadcast.TVService.Types;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;

	public partial class PESDataSubscriber : IPESDataSubscriber
	{
		/// <summary>
		/// Scratch slot that receives the result of each TryGetValue in Instance. It is overwritten
		/// on every lookup, so it only holds the wrapper most recently returned.
		/// </summary>
		private static PESDataSubscriber _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		/// <summary>
		/// One wrapper per handle. A SortedDictionary with the default comparer needs TVSHandle to
		/// supply an ordering. Its Count also acts as the "IPC callbacks registered" flag in
		/// Instance and in the finalizer.
		/// </summary>
		private static SortedDictionary<TVSHandle, PESDataSubscriber> _instances = new SortedDictionary<TVSHandle, PESDataSubscriber>();

		/// <summary>
		/// Guards every static table here. A C# lock is reentrant on the same thread, so the
		/// finalizer can call Unsubscribe, which takes this lock again, without deadlocking.
		/// </summary>
		private static object looker = new object();

		/// <summary>
		/// Static readonly delegates, so the very same instances passed to SetCallbackFunction are
		/// later handed to UnsetCallbackFunction and stay reachable while registered.
		/// </summary>
		private static readonly IPCCallbackFunction _ipcCallback = OnCallback, _ipcExCallback = OnExCallback;

		/// <summary>
		/// Plain subscriptions keyed by the handle the service returned from the first Subscribe
		/// overload. OnCallback finds the target by treating messageId as this key.
		/// </summary>
		private static SortedDictionary<int, TSPESDataCallback<PESDataCallback>> _pesData = new SortedDictionary<int, TSPESDataCallback<PESDataCallback>>();

		/// <summary>
		/// Extended subscriptions keyed by the handle from the second Subscribe overload.
		/// Unsubscribe removes a handle from both tables, so the two overloads are treated as
		/// sharing one int key space.
		/// </summary>
		private static SortedDictionary<int, TSPESDataCallback<ExPESDataCallback>> _exPesData = new SortedDictionary<int, TSPESDataCallback<ExPESDataCallback>>();

		private string _interfaceName = "com.quavilor.IPESDataSubscriber";

		private TVSHandle _tvsHandle = new TVSHandle();

		/// <summary>
		/// Binds a delegate to the wrapper handle that created it and to an opaque user pointer.
		/// The pointer is passed back unchanged on every dispatch, and the handle lets the
		/// finalizer find the owning wrapper.
		/// </summary>
		private class TSPESDataCallback<T>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private T _callback;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private TVSHandle _tvsHandle;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private IntPtr _pUserData;

			public T callback
			{
				get
				{
					return this._callback;
				}
				set
				{
					this._callback = value;
				}
			}

			public TVSHandle tvsHandle
			{
				get
				{
					return this._tvsHandle;
				}
				set
				{
					this._tvsHandle = value;
				}
			}

			public IntPtr pUserData
			{
				get
				{
					return this._pUserData;
				}
				set
				{
					this._pUserData = value;
				}
			}

			public TSPESDataCallback()
			{
				this.callback = default(T);
				this.tvsHandle = new TVSHandle();
				this.pUserData = IntPtr.Zero;
			}

			public TSPESDataCallback(T call, TVSHandle handle, IntPtr pData)
			{
				this.callback = call;
				this.tvsHandle = handle;
				this.pUserData = pData;
			}
		}

		/// <summary>
		/// Copies the caller's handle, so later edits to the caller's object do not change the
		/// profile fields pushed on each call. It then calls WaitForCreateInterface, which needs
		/// _pTVSConnection already set.
		/// </summary>
		public PESDataSubscriber(TVSHandle tvsHandle)
		{
			this._tvsHandle = new TVSHandle(tvsHandle);
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		/// <summary>
		/// Tears down all shared state, not just this instance's. Under the lock it unregisters
		/// both IPC callbacks, asks each owning wrapper to unsubscribe its records, empties the
		/// instance table and drops the connection.
		/// </summary>
		~PESDataSubscriber()
		{
			lock (PESDataSubscriber.looker)
			{
				// Once a finalizer has cleared _instances, later finalizers find Count at 0 and do
				// nothing.
				if (PESDataSubscriber._instances.Count != 0)
				{
					_pTVSConnection.UnsetCallbackFunction(EIPCMessageType.IPC_MESSAGE_PESDATA, _ipcCallback);
					_pTVSConnection.UnsetCallbackFunction(EIPCMessageType.IPC_MESSAGE_EXPESDATA, _ipcExCallback);
					foreach (KeyValuePair<int, TSPESDataCallback<PESDataCallback>> current in PESDataSubscriber._pesData)
					{
						// Unsubscribe must run on the wrapper that created the record, because it
						// pushes that wrapper's profile fields. A record whose wrapper is no
						// longer in the table is skipped.
						if (PESDataSubscriber._instances.ContainsKey(current.Value.tvsHandle))
						{
							PESDataSubscriber._instances[current.Value.tvsHandle].Unsubscribe(current.Key);
						}
					}
					foreach (KeyValuePair<int, TSPESDataCallback<ExPESDataCallback>> current2 in PESDataSubscriber._exPesData)
					{
						if (PESDataSubscriber._instances.ContainsKey(current2.Value.tvsHandle))
						{
							PESDataSubscriber._instances[current2.Value.tvsHandle].Unsubscribe(current2.Key);
						}
					}
					PESDataSubscriber._instances.Clear();
					PESDataSubscriber._pTVSConnection = null;
				}
			}
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			PESDataSubscriber._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// Returns the cached wrapper for the handle, or creates and caches one. Example: with an
		/// empty table, a call for handle A builds a wrapper, registers both IPC callbacks and adds
		/// A. A later call for B only builds and adds. A further call for A returns the cached
		/// wrapper from the first call.
		/// </summary>
		public static PESDataSubscriber Instance(TVSHandle tvsHandle)
		{
			lock (PESDataSubscriber.looker)
			{
				if (PESDataSubscriber._instances.TryGetValue(tvsHandle, out PESDataSubscriber._instance))
				{
					Logger.Debug("@@@ Old Instance");
				}
				else
				{
					Logger.Debug("@@@ New Instance");
					PESDataSubscriber._instance = new PESDataSubscriber(tvsHandle);
					// Count is read before the new wrapper is added, so callbacks are registered
					// exactly when the table was empty.
					if (PESDataSubscriber._instances.Count == 0)
					{
						PESDataSubscriber._pTVSConnection.SetCallbackFunction(EIPCMessageType.IPC_MESSAGE_PESDATA, _ipcCallback);
						PESDataSubscriber._pTVSConnection.SetCallbackFunction(EIPCMessageType.IPC_MESSAGE_EXPESDATA, _ipcExCallback);
					}
					PESDataSubscriber._instances.Add(tvsHandle, PESDataSubscriber._instance);
				}
				return PESDataSubscriber._instance;
			}
		}

		/// <summary>
		/// IPC entry for plain packetized data. Messages whose id is not a live subscription handle
		/// are ignored. Otherwise the buffer is decoded into a list, and the stored delegate is
		/// invoked once per item while looker is held.
		/// </summary>
		public static void OnCallback(int messageId, IntPtr messageBuffer)
		{
			lock (PESDataSubscriber.looker)
			{
				if (PESDataSubscriber._pesData.ContainsKey(messageId))
				{
					List<TSPESData> _list = new List<TSPESData>();
					MessageBuffer _buffer = new MessageBuffer(messageBuffer);
					TSPESDataCallback<PESDataCallback> tSPESDataCallback = PESDataSubscriber._pesData[messageId];
					MarshalHelperProxy memberHelper = new MarshalHelperProxy();
					// The list is registered as an output before Load, so Load fills it from the
					// message buffer.
					memberHelper.PushOut(_list);
					memberHelper.Load(_buffer);
					foreach (var i in _list)
					{
						tSPESDataCallback.callback(i, tSPESDataCallback.pUserData);
					}
				}
			}
		}

		/// <summary>
		/// IPC entry for extended data. It decodes one TSExPESData from the buffer and passes its
		/// pesData, serviceId and componentTag, plus the stored user pointer, to the delegate while
		/// the lock is held.
		/// </summary>
		public static void OnExCallback(int messageId, IntPtr messageBuffer)
		{
			lock (PESDataSubscriber.looker)
			{
				if (PESDataSubscriber._exPesData.ContainsKey(messageId))
				{
					TSPESDataCallback<ExPESDataCallback> tSPESDataCallback = PESDataSubscriber._exPesData[messageId];
					MessageBuffer _buffer = new MessageBuffer(messageBuffer);
					TSExPESData val = new TSExPESData();
					MarshalHelperProxy memberHelper = new MarshalHelperProxy();
					memberHelper.PushOut(val);
					memberHelper.Load(_buffer);
					tSPESDataCallback.callback(val.pesData, val.serviceId, val.componentTag, tSPESDataCallback.pUserData);
				}
			}
		}

		/// <summary>
		/// Every remote call on this interface starts with the wrapper's profileId followed by
		/// subId widened to int. This prefix identifies which pipeline the service acts on.
		/// </summary>
		private void _AddInterfaceProfiling(MarshalHelperProxy helper)
		{
			helper.PushIn(this._tvsHandle.profileId);
			helper.PushIn((int)this._tvsHandle.subId);
		}

		/// <summary>
		/// Remote call that creates a plain subscription. On success the handle written by the
		/// service is returned through the ref parameter and mapped to the delegate, so OnCallback
		/// can route messages for it.
		/// </summary>
		public unsafe int Subscribe(PESDataCallback pesDataCallback, IntPtr pUserData, ref int handle)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			// The ref parameter is copied to a local because unsafe code cannot take the address
			// of a ref parameter without fixed. The local is written back after Run whether or not
			// Run succeeded.
			int o0 = handle;
			_AddInterfaceProfiling(helper);
			helper.PushIn(pUserData);
			helper.PushOut(new ValueWrapper(&o0, typeof(int)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "Subscribe", (short)EFunctionCode_IPESDataSubscriber.FC_SUBSCRIBE, false);
			handle = o0;
			// The delegate is recorded only when transport succeeded and the service returned 0.
			// The indexer replaces any earlier record under the same handle rather than throwing.
			if (ok && ret == 0)
				lock (PESDataSubscriber.looker)
					_pesData[handle] = new TSPESDataCallback<PESDataCallback>(pesDataCallback, _tvsHandle, pUserData);
			// -1 signals an IPC failure; otherwise the caller gets the service's own result code.
			return ok ? ret : -1;
		}

		/// <summary>
		/// Same flow as the plain Subscribe, but it also sends the service id and component tag and
		/// records the delegate in _exPesData for OnExCallback.
		/// </summary>
		public unsafe int Subscribe(ExPESDataCallback exPesDataCallback, ulong serviceId, int componentTag, IntPtr pUserData, ref int handle)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			int o0 = handle;
			_AddInterfaceProfiling(helper);
			helper.PushIn(serviceId);
			helper.PushIn(componentTag);
			helper.PushIn(pUserData);
			helper.PushOut(new ValueWrapper(&o0, typeof(int)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "Subscribe", (short)EFunctionCode_IPESDataSubscriber.FC_SUBSCRIBE_2, false);
			handle = o0;
			if (ok && ret == 0)
				lock (PESDataSubscriber.looker)
					_exPesData[handle] = new TSPESDataCallback<ExPESDataCallback>(exPesDataCallback, _tvsHandle, pUserData);
			return ok ? ret : -1;
		}

		/// <summary>
		/// Removes the handle from both local tables before the remote call, so local dispatch
		/// stops even if Run then fails. Removing a handle that is absent has no effect.
		/// </summary>
		public unsafe int Unsubscribe(int handle)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushIn(handle);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			lock (PESDataSubscriber.looker)
			{
				_pesData.Remove(handle);
				_exPesData.Remove(handle);
			}
			return helper.Run(_pTVSConnection, _interfaceName, "Unsubscribe", (short)EFunctionCode_IPESDataSubscriber.FC_UNSUBSCRIBE, false) ? ret : -1;
		}
	}
}
