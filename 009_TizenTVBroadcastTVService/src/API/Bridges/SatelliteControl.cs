namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;

	public class SatelliteControl : ISatelliteControl
	{
		private static SatelliteControl _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.ISatelliteControl";

		protected SatelliteControl()
		{
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			SatelliteControl._pTVSConnection = pTVSConnection;
		}

		public static SatelliteControl Instance()
		{
			if (SatelliteControl._instance == null)
			{
				lock (SatelliteControl.looker)
				{
					if (SatelliteControl._instance == null)
					{
						SatelliteControl._instance = new SatelliteControl();
						return SatelliteControl._instance;
					}
				}
			}
			return SatelliteControl._instance;
		}
	}
}
