namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;

	public class RatingUtil : IRatingUtil
	{
		private static RatingUtil _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IRatingUtil";

		protected RatingUtil()
		{
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			RatingUtil._pTVSConnection = pTVSConnection;
		}

		public static RatingUtil Instance()
		{
			if (RatingUtil._instance == null)
			{
				lock (RatingUtil.looker)
				{
					if (RatingUtil._instance == null)
					{
						RatingUtil._instance = new RatingUtil();
						return RatingUtil._instance;
					}
				}
			}
			return RatingUtil._instance;
		}
	}
}
