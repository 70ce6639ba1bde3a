/*
 * Singleton bridge for program-data subscriptions. The subscribe calls send a request and, when
 * the service returns 0, remember the returned handle in _handles. SetCallback stores one
 * process-wide delegate and registers an IPC callback. OnProgramCallback decodes each incoming
 * message and forwards it only if its handle is still remembered and a delegate is set. The handle
 * list and the callback check share the looker lock.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;
	using global::Tizen.TV.Broadcast.TVService.Types;
	using System;
	using System.Collections.Generic;

	public class ProgramSubscriber : IProgramSubscriber
	{
		private static ProgramSubscriber _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IProgramSubscriber";

		/// <summary>
		/// Single delegate for all subscriptions; each SetCallback replaces it.
		/// </summary>
		private static ProgramCallback _callback;

		/// <summary>
		/// Created on the first SetCallback and reused afterwards, so the connection is always
		/// given the same delegate object.
		/// </summary>
		private static IPCCallbackFunction _ipcCallback;

		/// <summary>
		/// Handles from successful subscribe calls. A List allows duplicates, and removal drops
		/// only the first match.
		/// </summary>
		private static List<int> _handles = new List<int>();

		protected ProgramSubscriber()
		{
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			ProgramSubscriber._pTVSConnection = pTVSConnection;
		}

		public static ProgramSubscriber Instance()
		{
			if (ProgramSubscriber._instance == null)
			{
				lock (ProgramSubscriber.looker)
				{
					if (ProgramSubscriber._instance == null)
					{
						ProgramSubscriber._instance = new ProgramSubscriber();
						return ProgramSubscriber._instance;
					}
				}
			}
			return ProgramSubscriber._instance;
		}

		/// <summary>
		/// Stores the caller's delegate, creates the IPC delegate on the first call, logs it and
		/// registers it for program messages. Calling it again swaps the user delegate but
		/// re-registers the same IPC delegate.
		/// </summary>
		public static void SetCallback(ProgramCallback callback)
		{
			ProgramSubscriber._callback = callback;
			IPCCallbackFunction callbackcall = _ipcCallback = (_ipcCallback ?? new IPCCallbackFunction(ProgramSubscriber.OnProgramCallback));
			string debug = string.Format("CallbackFunction :{0}", callbackcall);
			Logger.Debug(debug);
			ProgramSubscriber._pTVSConnection.SetCallbackFunction(EIPCMessageType.IPC_MESSAGE_PROGRAM, callbackcall);
		}

		/// <summary>
		/// Decodes a TCProgramSubscribeData from the buffer outside the lock. Under the lock it
		/// forwards the data only when the message's handle is still subscribed and a delegate is
		/// set. changeType is cast to EProgramChangeType.
		/// </summary>
		public static void OnProgramCallback(int changeType, IntPtr buffer)
		{
			MessageBuffer messageBuffer = new MessageBuffer(buffer);
			TCProgramSubscribeData progSubData = new TCProgramSubscribeData();
			MarshalHelperProxy memberHelper = new MarshalHelperProxy();
			memberHelper.PushOut(progSubData);
			memberHelper.Load(messageBuffer);
			lock (ProgramSubscriber.looker)
			{
				// Find returns default(int), which is 0, when nothing matches. A nonzero result
				// therefore means the handle is in the list.
				int handle = ProgramSubscriber._handles.Find((int item) => item == progSubData.handle);
				if (handle != 0 && ProgramSubscriber._callback != null)
				{
					ProgramSubscriber._callback((EProgramChangeType)changeType, progSubData.programData, progSubData.userParam, progSubData.handle);
				}
			}
		}

		/// <summary>
		/// Sends the filtering item. A handle is read back through a local copy of the ref
		/// parameter and is added to _handles only when Run succeeds and the service returns 0.
		/// </summary>
		public unsafe int SubscribeProgram(TCProgramFilteringItem progItem, ref int handle)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			int o0 = handle;
			helper.PushIn(progItem);
			helper.PushOut(new ValueWrapper(&o0, typeof(int)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "SubscribeProgram", (short)EFunctionCode_IProgramSubscriber.FC_SUBSCRIBEPROGRAM, false);
			handle = o0;
			if (ok && ret == 0)
				lock (ProgramSubscriber.looker)
					ProgramSubscriber._handles.Add(handle);
			return ok ? ret : -1;
		}

		/// <summary>
		/// Drops the handle locally before the remote call, so callbacks for it stop even if Run
		/// fails.
		/// </summary>
		public unsafe int UnSubscribeProgram(int handle)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(handle);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			lock (ProgramSubscriber.looker)
				ProgramSubscriber._handles.Remove(handle);
			return helper.Run(_pTVSConnection, _interfaceName, "UnSubscribeProgram", (short)EFunctionCode_IProgramSubscriber.FC_UNSUBSCRIBEPROGRAM, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the user parameter, service id and subscribe type. A handle returned with a 0
		/// result is tracked for callback filtering.
		/// </summary>
		public unsafe int SubscribeProgramListPF(int userParam, ulong serviceId, ESubscribeType type, ref int handle)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			int o0 = handle;
			helper.PushIn(userParam);
			helper.PushIn(serviceId);
			helper.PushIn(type);
			helper.PushOut(new ValueWrapper(&o0, typeof(int)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "SubscribeProgramListPF", (short)EFunctionCode_IProgramSubscriber.FC_SUBSCRIBEPROGRAMLISTPF, false);
			handle = o0;
			if (ok && ret == 0)
				lock (ProgramSubscriber.looker)
					ProgramSubscriber._handles.Add(handle);
			return ok ? ret : -1;
		}

		/// <summary>
		/// Like the PF variant, but it also sends a start time and duration between the service id
		/// and the type.
		/// </summary>
		public unsafe int SubscribeProgramList(int userParam, ulong serviceId, uint startTime, uint duration, ESubscribeType type, ref int handle)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			int o0 = handle;
			helper.PushIn(userParam);
			helper.PushIn(serviceId);
			helper.PushIn(startTime);
			helper.PushIn(duration);
			helper.PushIn(type);
			helper.PushOut(new ValueWrapper(&o0, typeof(int)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "SubscribeProgramList", (short)EFunctionCode_IProgramSubscriber.FC_SUBSCRIBEPROGRAMLIST, false);
			handle = o0;
			if (ok && ret == 0)
				lock (ProgramSubscriber.looker)
					ProgramSubscriber._handles.Add(handle);
			return ok ? ret : -1;
		}

		/// <summary>
		/// Same local-first removal as UnSubscribeProgram, using the list function code.
		/// </summary>
		public unsafe int UnSubscribeProgramList(int handle)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(handle);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			lock (ProgramSubscriber.looker)
				ProgramSubscriber._handles.Remove(handle);
			return helper.Run(_pTVSConnection, _interfaceName, "UnSubscribeProgramList", (short)EFunctionCode_IProgramSubscriber.FC_UNSUBSCRIBEPROGRAMLIST, false) ? ret : -1;
		}

		/// <summary>
		/// Reads the monitoring type back as an enum through a local, which is copied to the ref
		/// parameter after Run.
		/// </summary>
		public unsafe int MonitoringType(ref EProgramMonitoringType out_monitoring_type)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			EProgramMonitoringType o0 = out_monitoring_type;
			helper.PushOut(new ValueWrapper(&o0, typeof(EProgramMonitoringType)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "MonitoringType", (short)EFunctionCode_IProgramSubscriber.FC_MONITORINGTYPE, false);
			out_monitoring_type = o0;
			return ok ? ret : -1;
		}
	}
}
