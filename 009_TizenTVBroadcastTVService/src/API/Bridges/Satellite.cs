namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;

	internal class Satellite : ISatellite
	{
		private static Satellite _instance;

		private static TVServiceAPIConnection _pTVSConnection;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.ISatellite";

		protected Satellite()
		{
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			Satellite._pTVSConnection = pTVSConnection;
		}

		public static Satellite Instance()
		{
			if (Satellite._instance == null)
			{
				lock (Satellite.looker)
				{
					if (Satellite._instance == null)
					{
						Satellite._instance = new Satellite();
						return Satellite._instance;
					}
				}
			}
			return Satellite._instance;
		}
	}
}
