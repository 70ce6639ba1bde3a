namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;

	public class ScanControl : IScanControl
	{
		private static ScanControl _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IScanControl";

		protected ScanControl()
		{
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			ScanControl._pTVSConnection = pTVSConnection;
		}

		public static ScanControl Instance()
		{
			if (ScanControl._instance == null)
			{
				lock (ScanControl.looker)
				{
					if (ScanControl._instance == null)
					{
						ScanControl._instance = new ScanControl();
						return ScanControl._instance;
					}
				}
			}
			return ScanControl._instance;
		}
	}
}
