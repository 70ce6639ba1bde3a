/*
 * Bridges pipeline timing and state calls to the remote service for one TVSHandle. Instance caches
 * one wrapper per handle under the looker lock. Each call pushes the handle's profile fields
 * first, then its own arguments, registers output holders, and returns the service result or -1
 * when the IPC run fails.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;
	using global::Tizen.TV.Broadcast.TVService.Types;
	using System.Collections.Generic;

	public class PipelineUtility : IPipelineUtility
	{
		private static PipelineUtility _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		/// <summary>
		/// SortedDictionary with the default comparer, so TVSHandle must supply an ordering for Add
		/// and TryGetValue to work.
		/// </summary>
		private static SortedDictionary<TVSHandle, PipelineUtility> _instances = new SortedDictionary<TVSHandle, PipelineUtility>();

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IPipelineUtility";

		private TVSHandle _tvsHandle = new TVSHandle();

		/// <summary>
		/// Copies the handle so the stored profile fields cannot change afterwards, then calls
		/// WaitForCreateInterface on the connection set by InitTVSConnection.
		/// </summary>
		public PipelineUtility(TVSHandle tvsHandle)
		{
			this._tvsHandle = new TVSHandle(tvsHandle);
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			PipelineUtility._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// Returns the cached wrapper for the handle, or creates and adds one while holding the
		/// lock. Add cannot collide, because it only runs after TryGetValue missed under the same
		/// lock.
		/// </summary>
		public static PipelineUtility Instance(TVSHandle tvsHandle)
		{
			lock (PipelineUtility.looker)
			{
				if (PipelineUtility._instances.TryGetValue(tvsHandle, out PipelineUtility._instance))
				{
					Logger.Debug("@@@ Old Instance");
				}
				else
				{
					Logger.Debug("@@@ New Instance");
					PipelineUtility._instance = new PipelineUtility(tvsHandle);
					PipelineUtility._instances.Add(tvsHandle, PipelineUtility._instance);
				}
				return PipelineUtility._instance;
			}
		}

		/// <summary>
		/// Prefix for every call: profileId, then subId widened to int.
		/// </summary>
		private void _AddInterfaceProfiling(MarshalHelperProxy helper)
		{
			helper.PushIn(this._tvsHandle.profileId);
			helper.PushIn((int)this._tvsHandle.subId);
		}

		/// <summary>
		/// Reads one unsigned time value back through local o0, which is copied to the ref
		/// parameter after Run.
		/// </summary>
		public unsafe int GetStreamTime(ref uint streamTime)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			uint o0 = streamTime;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetStreamTime", (short)EFunctionCode_IPipelineUtility.FC_GETSTREAMTIME, false);
			streamTime = o0;
			return ok ? ret : -1;
		}

		public unsafe int FlagStreamDST()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "FlagStreamDST", (short)EFunctionCode_IPipelineUtility.FC_FLAGSTREAMDST, false) ? ret : -1;
		}

		/// <summary>
		/// Three outputs come back in the order time of change, next offset, current offset. Each
		/// goes through a local so its address can be taken, and all three are copied back after
		/// Run.
		/// </summary>
		public unsafe int GetTimeOffset(ref uint timeOfTimeChange, ref int nextTimeOffset, ref int currentTimeOffset)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			uint o0 = timeOfTimeChange;
			int o1 = nextTimeOffset;
			int o2 = currentTimeOffset;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
			helper.PushOut(new ValueWrapper(&o1, typeof(int)));
			helper.PushOut(new ValueWrapper(&o2, typeof(int)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetTimeOffset", (short)EFunctionCode_IPipelineUtility.FC_GETTIMEOFFSET, false);
			timeOfTimeChange = o0;
			nextTimeOffset = o1;
			currentTimeOffset = o2;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Reads a single availability flag back through a local copy of the ref parameter.
		/// </summary>
		public unsafe int CheckPipelineAvailable(ref bool available)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = available;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckPipelineAvailable", (short)EFunctionCode_IPipelineUtility.FC_CHECKPIPELINEAVAILABLE, false);
			available = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// When the caller omits serviceId it defaults to UInt64.MaxValue, 18446744073709551615.
		/// The state, receiver id, ready flag and service id are pushed in that order after the
		/// profile prefix.
		/// </summary>
		public unsafe int NotifyReceiverState(EStateChange state, string receiverId, bool ready, ulong serviceId = UInt64.MaxValue)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushIn(state);
			helper.PushIn(receiverId);
			helper.PushIn(ready);
			helper.PushIn(serviceId);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "NotifyReceiverState", (short)EFunctionCode_IPipelineUtility.FC_NOTIFYRECEIVERSTATE, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the state, receiver id and timeout flag; useTimeout is false unless the caller
		/// passes true.
		/// </summary>
		public unsafe int RegisterForStateChange(EStateChange state, string receiverId, bool useTimeout = false)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushIn(state);
			helper.PushIn(receiverId);
			helper.PushIn(useTimeout);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "RegisterForStateChange", (short)EFunctionCode_IPipelineUtility.FC_REGISTERFORSTATECHANGE, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the same state and receiver-id pair as the register call and returns only the
		/// result code.
		/// </summary>
		public unsafe int UnregisterFromStateChange(EStateChange state, string receiverId)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushIn(state);
			helper.PushIn(receiverId);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "UnregisterFromStateChange", (short)EFunctionCode_IPipelineUtility.FC_UNREGISTERFROMSTATECHANGE, false) ? ret : -1;
		}

		/// <summary>
		/// The caller's status object is registered as an output and filled in place from the
		/// reply.
		/// </summary>
		public unsafe int GetCurrentTPMSStatus(TCTPMSStatus status)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushOut(status);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetCurrentTPMSStatus", (short)EFunctionCode_IPipelineUtility.FC_GETCURRENTTPMSSTATUS, false) ? ret : -1;
		}

		/// <summary>
		/// Reads a completion flag back through a local, which is copied to done after Run.
		/// </summary>
		public unsafe int GetPIDSetStatus(ref bool done)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = done;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetPIDSetStatus", (short)EFunctionCode_IPipelineUtility.FC_GETPIDSETSTATUS, false);
			done = o0;
			return ok ? ret : -1;
		}
	}
}
