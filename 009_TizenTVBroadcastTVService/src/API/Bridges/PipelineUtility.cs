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

		private static SortedDictionary<TVSHandle, PipelineUtility> _instances = new SortedDictionary<TVSHandle, PipelineUtility>();

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IPipelineUtility";

		private TVSHandle _tvsHandle = new TVSHandle();

		public PipelineUtility(TVSHandle tvsHandle)
		{
			this._tvsHandle = new TVSHandle(tvsHandle);
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			PipelineUtility._pTVSConnection = pTVSConnection;
		}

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
			}
			return PipelineUtility._instance;
		}

		private void _AddInterfaceProfiling(MarshalHelperProxy helper)
		{
			helper.PushIn(this._tvsHandle.profileId);
			helper.PushIn((int)this._tvsHandle.subId);
		}
	}
}
