/*
 * Bridges reference-count calls to the remote service for one TVSHandle. The counts live in the
 * service; the wrapper only sends requests prefixed by the handle's profile fields and returns the
 * service result or -1 when the IPC run fails. Instance caches one wrapper per handle under the
 * looker lock.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;
	using global::Tizen.TV.Broadcast.TVService.Types;
	using System.Collections.Generic;
	using System.Diagnostics;

	public class ReferenceCount : IReferenceCount
	{
		private static ReferenceCount _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		/// <summary>
		/// SortedDictionary with the default comparer, so TVSHandle needs an ordering for the cache
		/// to work.
		/// </summary>
		private static SortedDictionary<TVSHandle, ReferenceCount> _instances = new SortedDictionary<TVSHandle, ReferenceCount>();

		private static object looker = new object();

		/// <summary>
		/// Id of the current process, captured once at construction.
		/// </summary>
		private int _pid;

		private string _interfaceName = "com.quavilor.IReferenceCount";

		private TVSHandle _tvsHandle = new TVSHandle();

		/// <summary>
		/// Name of the current process, captured at construction alongside _pid.
		/// </summary>
		private string _pName = "";

		/// <summary>
		/// Waits on the interface first and then records the process id and name. The connection
		/// must already be set by InitTVSConnection.
		/// </summary>
		protected ReferenceCount(TVSHandle tvsHandle)
		{
			this._tvsHandle = new TVSHandle(tvsHandle);
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
			this._pid = Process.GetCurrentProcess().Id;
			this._pName = Process.GetCurrentProcess().ProcessName;
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			ReferenceCount._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// On a miss it stores the new wrapper with the indexer rather than Add. A duplicate key
		/// would therefore replace the entry instead of throwing, although the lock and the failed
		/// TryGetValue already rule that out.
		/// </summary>
		public static ReferenceCount Instance(TVSHandle tvsHandle)
		{
			lock (ReferenceCount.looker)
			{
				if (ReferenceCount._instances.TryGetValue(tvsHandle, out ReferenceCount._instance))
				{
					Logger.Debug("@@@ Old Instance");
				}
				else
				{
					Logger.Debug("@@@ New Instance");
					ReferenceCount._instance = new ReferenceCount(tvsHandle);
					ReferenceCount._instances[tvsHandle] = ReferenceCount._instance;
				}
				return ReferenceCount._instance;
			}
		}

		/// <summary>
		/// Every call starts with profileId, then subId widened to int.
		/// </summary>
		private void _AddInterfaceProfiling(MarshalHelperProxy helper)
		{
			helper.PushIn(this._tvsHandle.profileId);
			helper.PushIn((int)this._tvsHandle.subId);
		}

		/// <summary>
		/// Sends only the profile prefix; any change to the count happens in the service, and the
		/// result code is returned.
		/// </summary>
		public unsafe int IncreaseCount()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "IncreaseCount", (short)EFunctionCode_IReferenceCount.FC_INCREASECOUNT, false) ? ret : -1;
		}

		/// <summary>
		/// Same shape as IncreaseCount with the decrease function code.
		/// </summary>
		public unsafe int DecreaseCount()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "DecreaseCount", (short)EFunctionCode_IReferenceCount.FC_DECREASECOUNT, false) ? ret : -1;
		}

		/// <summary>
		/// Sends only the prefix and returns the service's result code.
		/// </summary>
		public unsafe int ClearReferenceCount()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "ClearReferenceCount", (short)EFunctionCode_IReferenceCount.FC_CLEARREFERENCECOUNT, false) ? ret : -1;
		}

		/// <summary>
		/// Sends only the profile prefix, like the other count calls.
		/// </summary>
		public unsafe int AddReferenceCount()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "AddReferenceCount", (short)EFunctionCode_IReferenceCount.FC_ADDREFERENCECOUNT, false) ? ret : -1;
		}

		public unsafe int ReleaseReferenceCount()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "ReleaseReferenceCount", (short)EFunctionCode_IReferenceCount.FC_RELEASEREFERENCECOUNT, false) ? ret : -1;
		}

		/// <summary>
		/// The count is read back through local o0, because the address of a ref parameter cannot
		/// be taken without fixed. It is copied to value after Run.
		/// </summary>
		public unsafe int GetReferenceCount(ref int value)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			int o0 = value;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&o0, typeof(int)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetReferenceCount", (short)EFunctionCode_IReferenceCount.FC_GETREFERENCECOUNT, false);
			value = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Works on a count separate from the one AddReferenceCount uses, selected by its own
		/// function code.
		/// </summary>
		public unsafe int AddReferenceCountReady()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "AddReferenceCountReady", (short)EFunctionCode_IReferenceCount.FC_ADDREFERENCECOUNTREADY, false) ? ret : -1;
		}

		public unsafe int ReleaseReferenceCountReady()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "ReleaseReferenceCountReady", (short)EFunctionCode_IReferenceCount.FC_RELEASEREFERENCECOUNTREADY, false) ? ret : -1;
		}

		/// <summary>
		/// Reads that separate count back through a local, which is copied to value after Run.
		/// </summary>
		public unsafe int GetReferenceCountReady(ref int value)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			int o0 = value;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&o0, typeof(int)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetReferenceCountReady", (short)EFunctionCode_IReferenceCount.FC_GETREFERENCECOUNTREADY, false);
			value = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Reads one more int through the same local-copy pattern, with its own function code.
		/// </summary>
		public unsafe int GetReferenceCountHelp(ref int value)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			int o0 = value;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&o0, typeof(int)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetReferenceCountHelp", (short)EFunctionCode_IReferenceCount.FC_GETREFERENCECOUNTHELP, false);
			value = o0;
			return ok ? ret : -1;
		}
	}
}
