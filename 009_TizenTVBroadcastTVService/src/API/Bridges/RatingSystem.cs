namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;
	using global::Tizen.TV.Broadcast.TVService.Types;
	using System.Collections.Generic;

	internal class RatingSystem : IRatingSystem
	{
		private static RatingSystem _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		private static Dictionary<int, RatingSystem> _instances = new Dictionary<int, RatingSystem>();

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IRating";

		private int _regionIndex = 0;

		protected RatingSystem(ERRTRegion regionIndex)
		{
			this._regionIndex = (int)regionIndex;
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			RatingSystem._pTVSConnection = pTVSConnection;
		}

		public static RatingSystem Instance(ERRTRegion regionIndex)
		{
			lock (RatingSystem.looker)
			{
				if (RatingSystem._instances.TryGetValue((int)regionIndex, out RatingSystem._instance))
				{
					Logger.Debug("@@@ Old Instance");
				}
				else
				{
					Logger.Debug("@@@ New Instance");
					RatingSystem._instance = new RatingSystem(regionIndex);
					RatingSystem._instances.Add((int)regionIndex, RatingSystem._instance);
				}
			}
			return RatingSystem._instance;
		}

		private void _AddInterfaceProfiling(MarshalHelperProxy helper)
		{
			helper.PushIn(this._regionIndex);
		}
	}
}
