namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;

	internal class PVREx : IPVREx
	{
		private static PVREx _instance;

		private static TVServiceAPIConnection _pTVSConnection;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IPVREx";

		protected PVREx()
		{
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			PVREx._pTVSConnection = pTVSConnection;
		}

		public static PVREx Instance()
		{
			if (PVREx._instance == null)
			{
				lock (PVREx.looker)
				{
					if (PVREx._instance == null)
					{
						PVREx._instance = new PVREx();
						return PVREx._instance;
					}
				}
			}
			return PVREx._instance;
		}
	}
}
