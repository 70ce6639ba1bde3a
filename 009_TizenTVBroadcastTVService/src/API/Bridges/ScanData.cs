namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;
	using global::Tizen.TV.Broadcast.TVService.Types;

	public partial class ScanData : IScanData
	{
		private static ScanData _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IScanData";

		protected ScanData()
		{
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			ScanData._pTVSConnection = pTVSConnection;
		}

		public static ScanData Instance()
		{
			if (ScanData._instance == null)
			{
				lock (ScanData.looker)
				{
					if (ScanData._instance == null)
					{
						ScanData._instance = new ScanData();
						return ScanData._instance;
					}
				}
			}
			return ScanData._instance;
		}

		public int GetScanOption(TCScanOption option)
		{
			TSScanOptionCriteria scanOptionCriteria = new TSScanOptionCriteria();
			return this.GetScanOption(option, scanOptionCriteria);
		}

		public int SetScanOption(TCScanOption option)
		{
			TSScanOptionCriteria scanOptionCriteria = new TSScanOptionCriteria();
			return this.SetScanOption(option, scanOptionCriteria);
		}

		public int StoreScanOption(EScanOption option, EStoreMode mode)
		{
			TSScanOptionCriteria scanOptionCriteria = new TSScanOptionCriteria();
			return this.StoreScanOption(option, mode, scanOptionCriteria);
		}
	}
}
