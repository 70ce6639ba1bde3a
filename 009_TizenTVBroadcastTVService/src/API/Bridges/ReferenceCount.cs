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

		private static SortedDictionary<TVSHandle, ReferenceCount> _instances = new SortedDictionary<TVSHandle, ReferenceCount>();

		private static object looker = new object();

		private int _pid;

		private string _interfaceName = "com.quavilor.IReferenceCount";

		private TVSHandle _tvsHandle = new TVSHandle();

		private string _pName = "";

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
			}
			return ReferenceCount._instance;
		}

		private void _AddInterfaceProfiling(MarshalHelperProxy helper)
		{
			helper.PushIn(this._tvsHandle.profileId);
			helper.PushIn((int)this._tvsHandle.subId);
		}
	}
}
