namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;

	public class SatelliteSettings : ISatelliteSettings
	{
		private static SatelliteSettings _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.ISatelliteSettings";

		protected SatelliteSettings()
		{
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			SatelliteSettings._pTVSConnection = pTVSConnection;
		}

		public static SatelliteSettings Instance()
		{
			if (SatelliteSettings._instance == null)
			{
				lock (SatelliteSettings.looker)
				{
					if (SatelliteSettings._instance == null)
					{
						SatelliteSettings._instance = new SatelliteSettings();
						return SatelliteSettings._instance;
					}
				}
			}
			return SatelliteSettings._instance;
		}
	}
}
