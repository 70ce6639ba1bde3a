/*
 * Singleton bridge to the remote satellite database. Its calls carry no instance prefix: they push
 * criteria or values, register the caller's objects or lists as outputs for Run to fill, and
 * return the service result or -1 when the IPC run fails.
 */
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
			// Requires InitTVSConnection to have set the connection first.
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			Satellite._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// Double-checked creation. The unlocked test avoids locking after creation, and the locked
		/// retest keeps a single instance when threads race.
		/// </summary>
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

		/// <summary>
		/// Sends the criteria and fills the caller's list with matching satellites from the reply.
		/// </summary>
		public unsafe int FindSatelliteList(TCCriteriaHelper criteria, List<TSSatellite> satellites)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(criteria);
			helper.PushOut(satellites);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "FindSatelliteList", (short)EFunctionCode_ISatellite.FC_FINDSATELLITELIST, false) ? ret : -1;
		}

		/// <summary>
		/// Single-result form: the criteria go in, and the caller's TSSatellite is filled in place.
		/// </summary>
		public unsafe int FindSatellite(TCCriteriaHelper criteria, TSSatellite satellite)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(criteria);
			helper.PushOut(satellite);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "FindSatellite", (short)EFunctionCode_ISatellite.FC_FINDSATELLITE, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the satellite id, the direction and the position value in that order.
		/// </summary>
		public unsafe int SetSatellitePosition(ESatelliteId satelliteId, ECardinalDirection direction, uint position)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(satelliteId);
			helper.PushIn(direction);
			helper.PushIn(position);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetSatellitePosition", (short)EFunctionCode_ISatellite.FC_SETSATELLITEPOSITION, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the criteria and fills the caller's transponder list from the reply.
		/// </summary>
		public unsafe int FindTransponderList(TCCriteriaHelper criteria, List<TSTransponder> transponders)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(criteria);
			helper.PushOut(transponders);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "FindTransponderList", (short)EFunctionCode_ISatellite.FC_FINDTRANSPONDERLIST, false) ? ret : -1;
		}

		/// <summary>
		/// Fills one caller-supplied transponder object from the reply.
		/// </summary>
		public unsafe int FindTransponder(TCCriteriaHelper criteria, TSTransponder transponder)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(criteria);
			helper.PushOut(transponder);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "FindTransponder", (short)EFunctionCode_ISatellite.FC_FINDTRANSPONDER, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the transponder and gets the id it was stored under back through a local ushort,
		/// copied to the ref parameter after Run.
		/// </summary>
		public unsafe int AddUserTransponder(TSTransponder transponder, ref ushort userTransponderId)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			ushort o0 = userTransponderId;
			helper.PushIn(transponder);
			helper.PushOut(new ValueWrapper(&o0, typeof(ushort)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "AddUserTransponder", (short)EFunctionCode_ISatellite.FC_ADDUSERTRANSPONDER, false);
			userTransponderId = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Takes the id returned by AddUserTransponder.
		/// </summary>
		public unsafe int RemoveUserTransponder(ushort userTransponderId)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(userTransponderId);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "RemoveUserTransponder", (short)EFunctionCode_ISatellite.FC_REMOVEUSERTRANSPONDER, false) ? ret : -1;
		}

		/// <summary>
		/// Sends only the reset type enum.
		/// </summary>
		public unsafe int Reset(ESatDbResetType resetType)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(resetType);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "Reset", (short)EFunctionCode_ISatellite.FC_RESET, false) ? ret : -1;
		}

		/// <summary>
		/// Reads an updated flag back through a local copy of the ref parameter.
		/// </summary>
		public unsafe int CheckDbUpdated(ref bool dbUpdated)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = dbUpdated;
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckDbUpdated", (short)EFunctionCode_ISatellite.FC_CHECKDBUPDATED, false);
			dbUpdated = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends no arguments and returns only the result code.
		/// </summary>
		public unsafe int ConfirmDbUpdate()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "ConfirmDbUpdate", (short)EFunctionCode_ISatellite.FC_CONFIRMDBUPDATE, false) ? ret : -1;
		}
	}
}
